/*
 * Declares a legacy payout contract that binds payout execution and payout callback handling to
 * one provider code. The attribute marks it as replaced by the separate executor and
 * callback-handler interfaces.
 */
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.Types.Codes;

namespace SYRENO.ShardController.ProviderAdapter;

[Obsolete("Use IPayoutExecutor and IPayoutCallbackHandler instead. IPayoutProviderAdapter is retained for backward compatibility.")]
public interface IPayoutProviderAdapter
{
    ProviderCode ProviderCode { get; }

    Task<ExecuteResponse> ExecutePayoutAsync(
        PayoutExecuteRequest request,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Returns a payout-specific event, not the payin CallbackEvent.
    /// </summary>
    Task<PayoutCallbackEvent> HandleCallbackAsync(
        ProviderCallbackContext callback,
        CancellationToken cancellationToken
    );
}
