// Stand-in for the maker's SYRENO.Types package (SYRENO.Types.Web), which no registry serves.
namespace SYRENO.Types.Web;

/// <summary>
/// An IP address held as given; it is not parsed.
/// </summary>
public readonly record struct IPAddress(string Value);

/// <summary>
/// A URL held as given; it is not parsed.
/// </summary>
public readonly record struct RedirectUrl(string Value);
