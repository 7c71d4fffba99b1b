/*
 * Declares a legacy payin contract that joins execution and callback handling under one provider
 * code. It is marked obsolete in favour of the split payin interfaces.
 */
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.Types.Codes;

namespace SYRENO.ShardController.ProviderAdapter;

[Obsolete("Use IPayinExecutor and IPayinCallbackHandler instead. IProviderAdapter is retained for backward compatibility.")]
public interface IProviderAdapter
{
    ProviderCode ProviderCode { get; }
    
    Task<ExecuteResponse> ExecuteAsync(ExecuteRequest request, CancellationToken cancellationToken);
    /// <summary>
    /// Produces the payin CallbackEvent from the raw callback context.
    /// </summary>
    Task<CallbackEvent> HandleCallbackAsync(
        ProviderCallbackContext callback,
        CancellationToken cancellationToken
    );
}
