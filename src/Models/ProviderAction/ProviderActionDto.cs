/*
 * Describes one provider action with a required type, an optional step, and an optional
 * payment-details or redirect payload; only Redirect stays settable after initialization.
 */
using SYRENO.ShardController.ProviderAdapter.Enums;

namespace SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;

public sealed record ProviderActionDto
{
	public required ProviderActionType Type { get; init; }
	public int? Step { get; init; }
	public DisplayPaymentDetailsActionDto? DisplayPaymentDetails { get; init; }
	public RedirectActionDto? Redirect { get; set; }
}
