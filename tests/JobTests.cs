/*
 * Exercises each adapter capability through its interface, using two file-local adapters that
 * implement the new capability interfaces and the obsolete combined ones on the same members.
 * Shared builders make a payin request for any amount, a fixed payout request with a recipient and
 * an expiry, and a callback whose id and status sit in the query while the body holds only the
 * status text. Later tests check that the obsolete interfaces answer with results equal to the new
 * ones, and that capabilities can be picked out of a mixed list by provider code.
 */
using SYRENO.Finance;
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.ShardController.ProviderAdapter.Models.ClientInfo;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;
using SYRENO.ShardController.ProviderAdapter.PayinCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayinExecutor;
using SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;
using SYRENO.ShardController.ProviderAdapter.PayoutCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayoutExecutor;
using SYRENO.Types.Codes;
using SYRENO.Types.Time;
using SYRENO.Types.Web;

namespace SYRENO.ShardController.ProviderAdapter.Tests;

#pragma warning disable CS0618 // adapters still on the obsolete interfaces are one of the jobs

/// <summary>
/// One test a job, calling adapters through the library's interfaces as the controller does.
/// </summary>
public sealed class JobTests
{
    private static readonly CancellationToken None = CancellationToken.None;

    /// <summary>
    /// Every payin request uses card, FTD traffic, BRL and a fresh attempt Guid, so two calls never
    /// share an attempt id and only the amount varies.
    /// </summary>
    internal static ExecuteRequest Payin(decimal amount) => new(
        new ProviderCode("test-payin"), Guid.NewGuid(), new PaymentMethodCode("card"), TrafficType.FTD,
        new Money(amount, "BRL"),
        new ClientInfoDto("client-1", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null),
        new RedirectUrl("https://controller.test/cb"), new RedirectUrl("https://shop.test/ok"), new RedirectUrl("https://shop.test/fail"));

    /// <summary>
    /// Builds a fixed 50 EUR payout with a null client info and a recipient whose bank code BANK1
    /// and IBAN DE00123 feed the payout adapter's id; RuleTests reuses this builder.
    /// </summary>
    internal static PayoutExecuteRequest Payout() => new(
        new ProviderCode("test-payout"), Guid.NewGuid(), new PaymentMethodCode("iban"), new Money(50m, "EUR"), null,
        PaymentDetailsType.Iban, new PayoutRecipientDto("Ana", new BankCode("BANK1"), null, null, null, "DE00123"),
        new UtcDateTime(new DateTime(2026, 12, 31, 0, 0, 0, DateTimeKind.Utc)), new RedirectUrl("https://controller.test/cb"));

    /// <summary>
    /// The body is "status=" plus the status, and the query carries id pay-1 and the same status,
    /// which is what both test adapters read; the body only reaches RawProviderPayload.
    /// </summary>
    private static ProviderCallbackContext Callback(string status) => new(
        $"status={status}", new Dictionary<string, string>(),
        new Dictionary<string, string> { ["id"] = "pay-1", ["status"] = status });

    [Fact]
    public async Task PayinExecutorAcceptsWithRedirectOrDeclinesWithError()
    {
        IPayinExecutor executor = new TestPayinAdapter();
        var request = Payin(100m);

        var accepted = await executor.ExecuteAsync(request, None);
        // Payin(0m) builds a second request with its own attempt id, and zero is the smallest
        // amount that declines.
        var declined = await executor.ExecuteAsync(Payin(0m), None);

        Assert.Equal(ProviderResultType.Accepted, accepted.Result);
        Assert.Equal(request.RequestedAmount, accepted.Quote!.Amount);
        // The test adapter puts the attempt Guid in default hyphenated form at the end of the
        // redirect URL, so EndsWith against ToString matches.
        Assert.EndsWith(request.AttemptId.ToString(), accepted.Action!.Redirect!.Url);
        Assert.Equal(ProviderResultType.Declined, declined.Result);
        Assert.Equal("invalid_amount", declined.Error!.Code);
    }

    [Fact]
    public async Task PayinCallbackHandlerTurnsCallbackIntoEvent()
    {
        IPayinCallbackHandler handler = new TestPayinAdapter();

        var paid = await handler.HandleCallbackAsync(Callback("paid"), None);
        // pending is not paid, so the payin test adapter maps it to NoAction.
        var other = await handler.HandleCallbackAsync(Callback("pending"), None);

        // The tuple checks all three fields in one assertion, and the raw payload expected is the
        // body, not the query.
        Assert.Equal((CallbackEventType.PaymentSucceeded, "pay-1", "status=paid"), (paid.Type, paid.ProviderPaymentId, paid.RawProviderPayload));
        Assert.Equal(CallbackEventType.NoAction, other.Type);
    }

    [Fact]
    public async Task ProofSubmitterReturnsMergedResponse()
    {
        IPayinProofSubmitter submitter = new TestPayinAdapter();

        var response = await submitter.SubmitProofAsync(
            new PayinProofSubmitRequest(Guid.NewGuid(), "pay-1", "receipt.pdf", new RedirectUrl("https://files.test/r.pdf")), None);

        // The response takes Result positionally and ResultType through an initializer, and the
        // adapter sets both, so both are checked.
        Assert.Equal(PayinProofSubmitResultType.Accepted, response.Result);
        Assert.Equal(PayinProofSubmitResultType.Accepted, response.ResultType);
        // The adapter builds the description as the proof's name, then "for", then the provider
        // payment id.
        Assert.Equal("receipt.pdf for pay-1", response.Description);
    }

    [Fact]
    public async Task PayoutExecutorTakesRequestWithRecipient()
    {
        IPayoutExecutor executor = new TestPayoutAdapter();
        var request = Payout();

        var response = await executor.ExecutePayoutAsync(request, None);

        Assert.Equal(ProviderResultType.Accepted, response.Result);
        // The id is the recipient's bank code value and IBAN joined by a colon.
        Assert.Equal("BANK1:DE00123", response.ProviderPaymentId);
        // The payout adapter copies the request's expiry into the response unchanged.
        Assert.Equal(request.ExpiresAtUtc, response.ExpiresAtUtc);
    }

    [Fact]
    public async Task PayoutCallbackHandlerTurnsCallbackIntoPayoutEvent()
    {
        IPayoutCallbackHandler handler = new TestPayoutAdapter();

        var sent = await handler.HandleCallbackAsync(Callback("sent"), None);

        // sent maps to PaymentSucceeded, and any other status would map to PaymentFailed in this
        // adapter.
        Assert.Equal((CallbackEventType.PaymentSucceeded, "pay-1"), (sent.Type, sent.ProviderPaymentId));
    }

    [Fact]
    public async Task ObsoleteAdaptersAnswerAsTheNewCapabilities()
    {
        var payin = new TestPayinAdapter();
        var payout = new TestPayoutAdapter();
        var request = Payin(10m);
        var payoutRequest = Payout();

        // Each pair reaches the same method body through a new and an obsolete interface with the
        // same input, so the two results must come out equal.
        Assert.Equal(await ((IPayinExecutor)payin).ExecuteAsync(request, None), await ((IProviderAdapter)payin).ExecuteAsync(request, None));
        Assert.Equal(await ((IPayinCallbackHandler)payin).HandleCallbackAsync(Callback("paid"), None),
            await ((IProviderAdapter)payin).HandleCallbackAsync(Callback("paid"), None));
        Assert.Equal(await ((IPayoutExecutor)payout).ExecutePayoutAsync(payoutRequest, None),
            await ((IPayoutProviderAdapter)payout).ExecutePayoutAsync(payoutRequest, None));
        Assert.Equal(await ((IPayoutCallbackHandler)payout).HandleCallbackAsync(Callback("sent"), None),
            await ((IPayoutProviderAdapter)payout).HandleCallbackAsync(Callback("sent"), None));
    }

    [Fact]
    public void CapabilitiesAreFoundByProviderCode()
    {
        IProviderCapability[] capabilities = [new TestPayinAdapter(), new TestPayoutAdapter()];

        // Selection relies on ProviderCode value equality, so a newly built code with the same
        // string matches the adapter's own code.
        var payout = capabilities.Where(c => c.ProviderCode == new ProviderCode("test-payout")).ToList();

        Assert.IsType<TestPayoutAdapter>(Assert.Single(payout));
        // The payout adapter does not implement the payin executor, so filtering the match by that
        // interface leaves nothing.
        Assert.Empty(payout.OfType<IPayinExecutor>());
    }
}

/// <summary>
/// A payin adapter as a caller writes one: the new capabilities and the old interface share bodies.
/// </summary>
file sealed class TestPayinAdapter : IPayinExecutor, IPayinCallbackHandler, IPayinProofSubmitter, IProviderAdapter
{
    /// <summary>
    /// This code is the same one the Payin builder puts into requests.
    /// </summary>
    public ProviderCode ProviderCode { get; } = new("test-payin");

    public Task<ExecuteResponse> ExecuteAsync(ExecuteRequest request, CancellationToken cancellationToken) =>
        Task.FromResult(request.RequestedAmount.Amount > 0
            ? new ExecuteResponse(ProviderResultType.Accepted, $"pay-{request.AttemptId:N}",
                new ProviderQuoteDto(request.RequestedAmount, null, null, null),
                new ProviderActionDto { Type = ProviderActionType.Redirect, Redirect = new($"https://pay.test/{request.AttemptId}") },
                null, null, null)
            : new ExecuteResponse(ProviderResultType.Declined, null, null, null,
                new ErrorDto("invalid_amount", "Amount must be positive", null), null, null));

    /// <summary>
    /// Reads id and status from the query through the indexer, which throws if either key is
    /// absent; only paid counts as success.
    /// </summary>
    public Task<CallbackEvent> HandleCallbackAsync(ProviderCallbackContext callback, CancellationToken cancellationToken) =>
        Task.FromResult(new CallbackEvent
        {
            ProviderCode = ProviderCode,
            ProviderPaymentId = callback.Query["id"],
            Type = callback.Query["status"] == "paid" ? CallbackEventType.PaymentSucceeded : CallbackEventType.NoAction,
            RawProviderPayload = callback.Body
        });

    /// <summary>
    /// Result is passed positionally and ResultType is set in the initializer, and both receive
    /// Accepted.
    /// </summary>
    public Task<PayinProofSubmitResponse> SubmitProofAsync(PayinProofSubmitRequest request, CancellationToken cancellationToken) =>
        Task.FromResult(new PayinProofSubmitResponse(PayinProofSubmitResultType.Accepted, null, null)
        {
            ResultType = PayinProofSubmitResultType.Accepted,
            Description = $"{request.Name} for {request.ProviderPaymentId}"
        });
}

/// <summary>
/// A payout adapter on the new capabilities and the old payout interface at once.
/// </summary>
file sealed class TestPayoutAdapter : IPayoutExecutor, IPayoutCallbackHandler, IPayoutProviderAdapter
{
    public ProviderCode ProviderCode { get; } = new("test-payout");

    /// <summary>
    /// Returns no quote or action; the id is built from bank code and IBAN, and the request's
    /// expiry is passed back.
    /// </summary>
    public Task<ExecuteResponse> ExecutePayoutAsync(PayoutExecuteRequest request, CancellationToken cancellationToken) =>
        Task.FromResult(new ExecuteResponse(ProviderResultType.Accepted,
            $"{request.Recipient.BankCode.Value}:{request.Recipient.Iban}", null, null, null, request.ExpiresAtUtc, null));

    /// <summary>
    /// Only sent succeeds, while any other status, including an unknown one, reads as
    /// PaymentFailed; no raw payload is set.
    /// </summary>
    public Task<PayoutCallbackEvent> HandleCallbackAsync(ProviderCallbackContext callback, CancellationToken cancellationToken) =>
        Task.FromResult(new PayoutCallbackEvent
        {
            ProviderCode = ProviderCode,
            ProviderPaymentId = callback.Query["id"],
            Type = callback.Query["status"] == "sent" ? CallbackEventType.PaymentSucceeded : CallbackEventType.PaymentFailed
        });
}
