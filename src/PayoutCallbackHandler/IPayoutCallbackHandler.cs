/*
 * Defines the payout callback capability. It maps a provider callback context to a
 * PayoutCallbackEvent, and ProviderCode comes from the shared base interface.
 */
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;

namespace SYRENO.ShardController.ProviderAdapter.PayoutCallbackHandler;

public interface IPayoutCallbackHandler : IProviderCapability
{
    Task<PayoutCallbackEvent> HandleCallbackAsync(
        ProviderCallbackContext callback,
        CancellationToken cancellationToken);
}
