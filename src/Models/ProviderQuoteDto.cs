/*
 * Quote record pairing an amount with an optional FX rate and optional settlement gross and fee.
 */
using SYRENO.Finance;

namespace SYRENO.ShardController.ProviderAdapter.Models;

public sealed record ProviderQuoteDto(
    Money Amount,
    FxRate? FxRate,
    Money? SettlementGross,
    Money? SettlementFee);
