using SYRENO.Types.Codes;

namespace SYRENO.ShardController.ProviderAdapter;

/// <summary>
/// Base interface for all provider capabilities.
/// Provides common provider identification across all capability interfaces.
/// </summary>
public interface IProviderCapability
{
    /// <summary>
    /// Identifies which provider a capability belongs to, so capabilities for one provider can be
    /// grouped.
    /// </summary>
    ProviderCode ProviderCode { get; }
}
