/*
 * Immutable positional record pairing an account number with the recipient's name.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;
public sealed record BankAccountPaymentDetails(string AccountNumber, string RecipientName);
