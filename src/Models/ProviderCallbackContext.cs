/*
 * Immutable record holding a provider callback's raw body, headers, query values and optional
 * path.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models;

public sealed record ProviderCallbackContext(
    string Body,
    IReadOnlyDictionary<string, string> Headers,
    IReadOnlyDictionary<string, string> Query,
    string? Path = null);
