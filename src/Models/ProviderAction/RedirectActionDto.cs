/*
 * Immutable record holding the redirect target URL as a plain string, compared by value.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;

public sealed record RedirectActionDto(string Url);
