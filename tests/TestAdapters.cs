using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;
using SYRENO.ShardController.ProviderAdapter.PayinCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayinExecutor;
using SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;
using SYRENO.ShardController.ProviderAdapter.PayoutCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayoutExecutor;
using SYRENO.Types.Codes;

namespace SYRENO.ShardController.ProviderAdapter.Tests;

#pragma warning disable CS0618 // an adapter still on the obsolete interfaces is one of the jobs

/// <summary>
/// A provider adapter as a caller writes one: the new payin capabilities and the old all-in-one
/// interface, served by the same method bodies.
/// </summary>
internal sealed class TestPayinAdapter : IPayinExecutor, IPayinCallbackHandler, IPayinProofSubmitter, IProviderAdapter
{
    public ProviderCode ProviderCode { get; } = new("test-payin");

    public Task<ExecuteResponse> ExecuteAsync(ExecuteRequest request, CancellationToken cancellationToken) =>
        Task.FromResult(request.RequestedAmount.Amount > 0
            ? new ExecuteResponse(
                ProviderResultType.Accepted,
                $"pay-{request.AttemptId:N}",
                new ProviderQuoteDto(request.RequestedAmount, null, null, null),
                new ProviderActionDto
                {
                    Type = ProviderActionType.Redirect,
                    Redirect = new RedirectActionDto($"https://pay.test/checkout/{request.AttemptId}")
                },
                null, null, null)
            : new ExecuteResponse(
                ProviderResultType.Declined, null, null, null,
                new ErrorDto("invalid_amount", "Amount must be positive", null), null, null));

    public Task<CallbackEvent> HandleCallbackAsync(ProviderCallbackContext callback, CancellationToken cancellationToken) =>
        Task.FromResult(new CallbackEvent
        {
            ProviderCode = ProviderCode,
            ProviderPaymentId = callback.Query["id"],
            Type = callback.Query["status"] switch
            {
                "paid" => CallbackEventType.PaymentSucceeded,
                "failed" => CallbackEventType.PaymentFailed,
                "expired" => CallbackEventType.PaymentExpired,
                _ => CallbackEventType.NoAction
            },
            RawProviderPayload = callback.Body
        });

    public Task<PayinProofSubmitResponse> SubmitProofAsync(PayinProofSubmitRequest request, CancellationToken cancellationToken) =>
        Task.FromResult(new PayinProofSubmitResponse(PayinProofSubmitResultType.Accepted, null, request.DocumentUrl.Value)
        {
            ResultType = PayinProofSubmitResultType.Accepted,
            Description = $"{request.Name} received for {request.ProviderPaymentId}"
        });
}

/// <summary>
/// The payout side of the same provider: new capabilities and the old payout interface together.
/// </summary>
internal sealed class TestPayoutAdapter : IPayoutExecutor, IPayoutCallbackHandler, IPayoutProviderAdapter
{
    public ProviderCode ProviderCode { get; } = new("test-payout");

    public Task<ExecuteResponse> ExecutePayoutAsync(PayoutExecuteRequest request, CancellationToken cancellationToken) =>
        Task.FromResult(new ExecuteResponse(
            ProviderResultType.Accepted, $"out-{request.AttemptId:N}", null, null, null,
            request.ExpiresAtUtc, $"{request.Recipient.BankCode.Value}:{request.Recipient.Iban}"));

    public Task<PayoutCallbackEvent> HandleCallbackAsync(ProviderCallbackContext callback, CancellationToken cancellationToken) =>
        Task.FromResult(new PayoutCallbackEvent
        {
            ProviderCode = ProviderCode,
            ProviderPaymentId = callback.Query["id"],
            Type = callback.Query["status"] == "sent" ? CallbackEventType.PaymentSucceeded : CallbackEventType.PaymentFailed,
            RawProviderPayload = callback.Body
        });
}
