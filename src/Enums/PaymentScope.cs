/*
 * Classifies how far a payment travels, with Unknown as zero.
 */
namespace SYRENO.ShardController.ProviderAdapter.Enums;

public enum PaymentScope
{
    Unknown = 0,
    Intrabank = 1,
    Local = 2,
    Crossborder = 3
}
