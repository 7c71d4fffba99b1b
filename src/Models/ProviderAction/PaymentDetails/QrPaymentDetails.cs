/*
 * Record that pairs a QR code's URL with its payload string.
 */
namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;

public sealed record QrPaymentDetails(string Url, string Payload);
