/*
 * Immutable positional record pairing a card number with the recipient's name.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;

public sealed record CardPaymentDetails(string CardNumber, string RecipientName);
