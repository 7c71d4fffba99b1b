/*
 * Immutable request to submit a named proof document, by URL, for the attempt's provider payment
 * id.
 */
using SYRENO.Types.Web;

namespace SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;

public sealed record PayinProofSubmitRequest(
    Guid AttemptId,
    string ProviderPaymentId,
    string Name,
    RedirectUrl DocumentUrl
);
