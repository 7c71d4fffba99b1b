namespace SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;

/// <summary>
/// Extra details of a proof submission; it holds no fields, so the default empty instance is all
/// a response carries.
/// </summary>
public sealed record PayinProofSubmitResponseMetadata;
