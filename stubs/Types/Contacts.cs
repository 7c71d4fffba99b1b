// Stand-in for the maker's SYRENO.Types package (SYRENO.Types.Contacts), which no registry serves.
namespace SYRENO.Types.Contacts;

/// <summary>
/// An email address held as given; it is not checked.
/// </summary>
public readonly record struct Email(string Value);
