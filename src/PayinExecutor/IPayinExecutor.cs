using SYRENO.ShardController.ProviderAdapter.Models;

namespace SYRENO.ShardController.ProviderAdapter.PayinExecutor;

/// <summary>
/// Capability interface for executing payin requests.
/// Inherits ProviderCode from IProviderCapability.
/// </summary>
public interface IPayinExecutor : IProviderCapability
{
    /// <summary>
    /// The provider's answer is returned as an execute response rather than a final payment state.
    /// </summary>
    Task<ExecuteResponse> ExecuteAsync(
        ExecuteRequest request,
        CancellationToken cancellationToken
    );
}
