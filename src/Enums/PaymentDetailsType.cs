/*
 * Enumerates the kinds of payment details, with Unknown as zero.
 */
namespace SYRENO.ShardController.ProviderAdapter.Enums;

public enum PaymentDetailsType
{
    Unknown = 0,
    Card = 1,
    Phone = 2,
    BankAccount = 3,
    Qr = 4,
    Iban = 5
}
