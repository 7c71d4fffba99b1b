namespace SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;

/// <summary>
/// Capability interface for submitting payment proofs to providers.
/// Inherits ProviderCode from IProviderCapability.
/// </summary>
public interface IPayinProofSubmitter : IProviderCapability
{
    /// <summary>
    /// A returned response only says whether the provider took the proof; the final payment state
    /// comes later through callbacks.
    /// </summary>
    Task<PayinProofSubmitResponse> SubmitProofAsync(
        PayinProofSubmitRequest request,
        CancellationToken cancellationToken
    );
}
