/*
 * Immutable record pairing an IBAN string with the recipient's name.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;

public sealed record IbanPaymentDetails(string Iban, string RecipientName);
