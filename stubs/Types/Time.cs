// Stand-in for the maker's SYRENO.Types package (SYRENO.Types.Time), which no registry serves.
namespace SYRENO.Types.Time;

/// <summary>
/// A point in time held as given; a value type, so an unset one is its default.
/// </summary>
public readonly record struct UtcDateTime(DateTime Value);
