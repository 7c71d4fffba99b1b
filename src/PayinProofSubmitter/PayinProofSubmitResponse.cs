using SYRENO.ShardController.ProviderAdapter.Models;

namespace SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;

/// <summary>
/// Result of a proof submission; Error and raw payload are nullable and may be absent.
/// </summary>
public sealed partial record PayinProofSubmitResponse(
    PayinProofSubmitResultType Result,
    ErrorDto? Error,
    string? RawProviderResponsePayload
);
