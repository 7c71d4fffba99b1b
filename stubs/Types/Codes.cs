// Stand-in for the maker's SYRENO.Types package (SYRENO.Types.Codes), which no registry serves.
namespace SYRENO.Types.Codes;

/// <summary>
/// Names one payment provider; two codes with the same value are equal.
/// </summary>
public readonly record struct ProviderCode(string Value);

/// <summary>
/// Names one payment method; two codes with the same value are equal.
/// </summary>
public readonly record struct PaymentMethodCode(string Value);

/// <summary>
/// Names one bank; two codes with the same value are equal.
/// </summary>
public readonly record struct BankCode(string Value);

/// <summary>
/// Names one country; two codes with the same value are equal.
/// </summary>
public readonly record struct CountryCode(string Value);
