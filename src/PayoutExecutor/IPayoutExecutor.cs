/*
 * Defines the payout execution capability. It returns the same ExecuteResponse type that payin
 * execution uses.
 */
using SYRENO.ShardController.ProviderAdapter.Models;

namespace SYRENO.ShardController.ProviderAdapter.PayoutExecutor;

public interface IPayoutExecutor : IProviderCapability
{
    Task<ExecuteResponse> ExecutePayoutAsync(
        PayoutExecuteRequest request,
        CancellationToken cancellationToken);
}
