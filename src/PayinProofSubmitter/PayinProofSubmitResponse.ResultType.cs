namespace SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;

/// <summary>
/// Provider proof submission result.
/// Does NOT complete a payment.
/// Final payment state is determined by callbacks.
/// </summary>
public sealed partial record PayinProofSubmitResponse
{
    /// <summary>
    /// Required, so every response must state a result explicitly.
    /// </summary>
    public required PayinProofSubmitResultType ResultType { get; init; }

    /// <summary>
    /// Human-readable provider result message.
    /// Mainly useful for Declined and Error cases.
    /// </summary>
    public string? Description { get; init; }

    /// <summary>
    /// Defaults to an empty instance, so this is non-null unless a caller sets it to null.
    /// </summary>
    public PayinProofSubmitResponseMetadata Metadata { get; init; } = new();
}

public enum PayinProofSubmitResultType
{
    Unknown = 0,

    /// <summary>
    /// Provider accepted proof submission.
    /// This does NOT guarantee payout or success.
    /// </summary>
    Accepted = 1,

    /// <summary>
    /// Provider permanently declined proof submission.
    /// </summary>
    Declined = 2,

    /// <summary>
    /// Technical provider/integration error.
    /// </summary>
    Error = 3,

    /// <summary>
    /// Provider does not support proof submission capability.
    /// </summary>
    Unsupported = 4
}
