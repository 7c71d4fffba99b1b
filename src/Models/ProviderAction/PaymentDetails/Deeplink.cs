/*
 * Immutable record wrapping a single URL string, compared by value.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;

public sealed record Deeplink(string Url);
