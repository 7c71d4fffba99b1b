/*
 * Immutable error record, reused by the execute and proof-submit responses, whose RawPayload may
 * be null.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models;

public sealed record ErrorDto(
    string Code,
    string Message,
    string? RawPayload
);
