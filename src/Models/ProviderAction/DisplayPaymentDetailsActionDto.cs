/*
 * Carries payment details to display: a required kind and bank name, plus optional card, phone,
 * account, QR, deeplink and IBAN blocks.
 */
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;

namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;

public sealed record DisplayPaymentDetailsActionDto
{
	public required PaymentDetailsType Type { get; init; }
	public required string Bank { get; init; }
	/// <summary>
	/// Nothing here ties Type to which optional blocks are filled, so callers must keep them
	/// consistent.
	/// </summary>
	public CardPaymentDetails? Card { get; init; }
	public PhonePaymentDetails? Phone { get; init; }
	public BankAccountPaymentDetails? BankAccount { get; init; }
	public QrPaymentDetails? Qr { get; init; }
	public Deeplink? Deeplink { get; init; }
	public IbanPaymentDetails? Iban { get; init; }
}
