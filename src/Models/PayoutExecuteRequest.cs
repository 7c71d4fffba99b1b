/*
 * Immutable records describing a payout to execute: provider, attempt ID, payment method,
 * requested amount, recipient details, expiry and callback URL, with client info defaulting to
 * null when omitted.
 */
using SYRENO.ShardController.ProviderAdapter.Models.ClientInfo;
using SYRENO.Finance;
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.Types.Codes;
using SYRENO.Types.Time;
using SYRENO.Types.Web;

namespace SYRENO.ShardController.ProviderAdapter.Models;

public sealed record PayoutExecuteRequest(
    ProviderCode ProviderCode,
    Guid AttemptId,
    PaymentMethodCode PaymentMethodCode,
    Money RequestedAmount,
    string? CustomerId,

    PaymentDetailsType PaymentDetailsType,
    PayoutRecipientDto Recipient,

    UtcDateTime ExpiresAtUtc,
    RedirectUrl CallbackUrl,

    ClientInfoDto? ClientInfo = null);

/// <summary>
/// Name and bank code are required, while phone, card number, account number and IBAN may each be
/// null.
/// </summary>
public sealed record PayoutRecipientDto(
    string RecipientName,
    BankCode BankCode,
    long? Phone,
    string? CardNumber,
    string? AccountNumber,
    string? Iban);
