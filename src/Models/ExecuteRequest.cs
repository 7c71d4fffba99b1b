/*
 * Immutable input for one provider execution attempt, bundling the provider, payment method,
 * traffic type, requested amount, client details and three redirect URLs.
 */
using SYRENO.Finance;
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models.ClientInfo;
using SYRENO.Types.Codes;
using SYRENO.Types.Time;
using SYRENO.Types.Web;

namespace SYRENO.ShardController.ProviderAdapter.Models;

/// <summary>
/// No field is declared nullable, so callers must supply all three URLs: callback, success redirect
/// and fail redirect.
/// </summary>
public sealed record ExecuteRequest(
    ProviderCode ProviderCode,
    Guid AttemptId,
    PaymentMethodCode PaymentMethodCode,
    TrafficType TrafficType,
    Money RequestedAmount,
    ClientInfoDto ClientInfo,
    RedirectUrl CallbackUrl,
    RedirectUrl SuccessRedirectUrl,
    RedirectUrl FailRedirectUrl
);
