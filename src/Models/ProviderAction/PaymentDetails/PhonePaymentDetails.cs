/*
 * Pairs a recipient name with a phone held as a long, so any leading zero or plus sign is lost.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;

public sealed record PhonePaymentDetails(long Phone, string RecipientName);
