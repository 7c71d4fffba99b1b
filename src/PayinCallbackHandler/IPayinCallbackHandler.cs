using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;

namespace SYRENO.ShardController.ProviderAdapter.PayinCallbackHandler;

/// <summary>
/// Interface for handling payin provider callbacks.
/// Inherits ProviderCode from IProviderCapability.
/// </summary>
public interface IPayinCallbackHandler : IProviderCapability
{
    /// <summary>
    /// Turns a raw provider callback into a platform event; NoAction means the callback was valid
    /// but needs no controller work.
    /// </summary>
    Task<CallbackEvent> HandleCallbackAsync(
        ProviderCallbackContext callback,
        CancellationToken cancellationToken
    );
}
