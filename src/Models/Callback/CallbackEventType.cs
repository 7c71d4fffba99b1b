namespace SYRENO.ShardController.ProviderAdapter.Models.Callback;

public enum CallbackEventType
{
    /// <summary>
    /// UNSPECIFIED.
    /// </summary>
    Unknown = 0,

    PaymentExpired = 1,

    PaymentSucceeded = 2,
    
    PaymentFailed = 3,
    /// <summary>
    /// Callback is valid, but no controller action is required.
    /// </summary>
    NoAction = 100
}
