/*
 * Immutable record of one provider callback about a payment. It carries the provider, the payment
 * and attempt identifiers, what happened, and an optional amount, an error and the raw payload.
 */
using SYRENO.Finance;
using SYRENO.Types.Codes;
using SYRENO.Types.Time;

namespace SYRENO.ShardController.ProviderAdapter.Models.Callback;

public sealed record CallbackEvent
{
    /// <summary>
    /// These members are required, so every object initializer must set them.
    /// </summary>
    public required ProviderCode ProviderCode { get; init; }

    public required string ProviderPaymentId { get; init; }

    public Guid AttemptId { get; init; }

    public required CallbackEventType Type { get; init; }

    public string? EventId { get; init; }

    public UtcDateTime OccurredAtUtc { get; init; }

    public Money? ProcessedAmount { get; init; }

    public ErrorDto? Error { get; init; }

    public string RawProviderPayload { get; init; } = string.Empty;
}
