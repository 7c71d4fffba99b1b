// Stand-in for the maker's SYRENO.Finance package, which no registry serves.
namespace SYRENO.Finance;

/// <summary>
/// An amount in one currency; two sums are equal when both amount and currency are.
/// </summary>
public readonly record struct Money(decimal Amount, string Currency);

/// <summary>
/// An exchange rate held as given.
/// </summary>
public readonly record struct FxRate(decimal Rate);
