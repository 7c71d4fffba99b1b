namespace SYRENO.ShardController.ProviderAdapter.Enums;

public enum TrafficType
{
    /// <summary>
    /// UNSPECIFIED.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// First Time Deposit.
    /// </summary>
    FTD = 1,

    /// <summary>
    /// Standard Time Deposit.
    /// </summary>
    STD = 2,

    /// <summary>
    /// VIP Deposit.
    /// </summary>
    VIP = 3
}
