namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;

public enum ProviderActionType
{
    /// <summary>
    /// UNSPECIFIED.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Show provider payment details to user.
    /// </summary>
    DisplayPaymentDetails = 1,

    /// <summary>
    /// Redirect user to external payment URL/app/checkout page.
    /// </summary>
    Redirect = 2
}
