/*
 * Immutable outcome of an execution attempt: only Result is required, while the payment id, quote,
 * action, error, expiry and raw provider payload may be null.
 */
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;
using SYRENO.Types.Time;

namespace SYRENO.ShardController.ProviderAdapter.Models;

public sealed record ExecuteResponse(
    ProviderResultType Result,
    string? ProviderPaymentId,
    ProviderQuoteDto? Quote,
    ProviderActionDto? Action,
    ErrorDto? Error,
    UtcDateTime? ExpiresAtUtc,
    string? RawProviderResponsePayload
);
