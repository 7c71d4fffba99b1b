namespace SYRENO.ShardController.ProviderAdapter.Enums;

public enum ProviderResultType
{
    /// <summary>
    /// Zero default; an unset result is neither accepted nor declined and should not count as
    /// either.
    /// </summary>
    Unknown = 0,

    // External provider accepted the operation.
    // This does NOT guarantee payout processing or completion.
    Accepted = 1,

    // External provider declined the operation.
    // Examples:
    // - insufficient balance
    // - invalid account
    // - invalid payment method
    // - non-retryable business rejection
    Declined = 2,

    // Technical/provider failure.
    // Examples:
    // - timeout
    // - network issue
    // - provider unavailable
    // - parser/integration error
    Error = 3
}
