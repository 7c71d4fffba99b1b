/*
 * Immutable record of a provider callback about a payout. It has the same shape as the payment
 * callback record, but without a processed amount.
 */
using SYRENO.Types.Codes;
using SYRENO.Types.Time;

namespace SYRENO.ShardController.ProviderAdapter.Models.Callback;

public sealed record PayoutCallbackEvent
{
    public required ProviderCode ProviderCode { get; init; }

    public required string ProviderPaymentId { get; init; }

    /// <summary>
    /// This member is not required, so it keeps the default Guid unless it is set.
    /// </summary>
    public Guid AttemptId { get; init; }

    public required CallbackEventType Type { get; init; }

    public string? EventId { get; init; }

    public UtcDateTime OccurredAtUtc { get; init; }

    public ErrorDto? Error { get; init; }

    public string RawProviderPayload { get; init; } = string.Empty;
}
