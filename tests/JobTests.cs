using SYRENO.Finance;
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.ShardController.ProviderAdapter.Models.ClientInfo;
using SYRENO.ShardController.ProviderAdapter.PayinCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayinExecutor;
using SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;
using SYRENO.ShardController.ProviderAdapter.PayoutCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayoutExecutor;
using SYRENO.Types.Codes;
using SYRENO.Types.Contacts;
using SYRENO.Types.Time;
using SYRENO.Types.Web;

namespace SYRENO.ShardController.ProviderAdapter.Tests;

#pragma warning disable CS0618 // the obsolete adapters are one of the jobs

/// <summary>
/// One test a job, calling the adapters through the library's interfaces as the controller does.
/// </summary>
public sealed class JobTests
{
    private static readonly ClientInfoDto Client = new(
        "client-1", new Email("payer@example.test"), null, "Ana", "Lopez", new IPAddress("127.0.0.1"),
        null, null, new CountryCode("BR"), null, null, null, null, null, null, null);

    internal static ExecuteRequest Payin(decimal amount) => new(
        new ProviderCode("test-payin"), Guid.NewGuid(), new PaymentMethodCode("card"), TrafficType.FTD,
        new Money(amount, "BRL"), Client, new RedirectUrl("https://controller.test/callback"),
        new RedirectUrl("https://shop.test/ok"), new RedirectUrl("https://shop.test/fail"));

    internal static PayoutExecuteRequest Payout() => new(
        new ProviderCode("test-payout"), Guid.NewGuid(), new PaymentMethodCode("iban"), new Money(50m, "EUR"), null,
        PaymentDetailsType.Iban, new PayoutRecipientDto("Ana Lopez", new BankCode("BANK1"), null, null, null, "DE00123"),
        new UtcDateTime(new DateTime(2026, 12, 31, 0, 0, 0, DateTimeKind.Utc)), new RedirectUrl("https://controller.test/payout"));

    private static ProviderCallbackContext Callback(string id, string status) => new(
        $"id={id};status={status}", new Dictionary<string, string>(),
        new Dictionary<string, string> { ["id"] = id, ["status"] = status });

    [Fact]
    public async Task PayinExecutorAcceptsWithRedirectOrDeclinesWithError()
    {
        IPayinExecutor executor = new TestPayinAdapter();
        var request = Payin(100m);

        var accepted = await executor.ExecuteAsync(request, CancellationToken.None);
        var declined = await executor.ExecuteAsync(Payin(0m), CancellationToken.None);

        Assert.Equal(ProviderResultType.Accepted, accepted.Result);
        Assert.Equal(request.RequestedAmount, accepted.Quote!.Amount);
        Assert.Contains(request.AttemptId.ToString(), accepted.Action!.Redirect!.Url);
        Assert.Null(accepted.Error);
        Assert.Equal(ProviderResultType.Declined, declined.Result);
        Assert.Equal("invalid_amount", declined.Error!.Code);
        Assert.Null(declined.Action);
    }

    [Fact]
    public async Task PayinCallbackHandlerTurnsCallbackIntoEvent()
    {
        IPayinCallbackHandler handler = new TestPayinAdapter();

        var paid = await handler.HandleCallbackAsync(Callback("pay-1", "paid"), CancellationToken.None);
        var other = await handler.HandleCallbackAsync(Callback("pay-1", "pending"), CancellationToken.None);

        Assert.Equal(CallbackEventType.PaymentSucceeded, paid.Type);
        Assert.Equal("pay-1", paid.ProviderPaymentId);
        Assert.Equal("id=pay-1;status=paid", paid.RawProviderPayload);
        Assert.Equal(CallbackEventType.NoAction, other.Type);
    }

    [Fact]
    public async Task ProofSubmitterReturnsMergedResponse()
    {
        IPayinProofSubmitter submitter = new TestPayinAdapter();
        var request = new PayinProofSubmitRequest(Guid.NewGuid(), "pay-1", "receipt.pdf", new RedirectUrl("https://files.test/receipt.pdf"));

        var response = await submitter.SubmitProofAsync(request, CancellationToken.None);

        Assert.Equal(PayinProofSubmitResultType.Accepted, response.Result);
        Assert.Equal(PayinProofSubmitResultType.Accepted, response.ResultType);
        Assert.Equal("receipt.pdf received for pay-1", response.Description);
        Assert.Equal("https://files.test/receipt.pdf", response.RawProviderResponsePayload);
        Assert.NotNull(response.Metadata);
    }

    [Fact]
    public async Task PayoutExecutorTakesRequestWithRecipient()
    {
        IPayoutExecutor executor = new TestPayoutAdapter();
        var request = Payout();

        var response = await executor.ExecutePayoutAsync(request, CancellationToken.None);

        Assert.Equal(ProviderResultType.Accepted, response.Result);
        Assert.Equal($"out-{request.AttemptId:N}", response.ProviderPaymentId);
        Assert.Equal(request.ExpiresAtUtc, response.ExpiresAtUtc);
        Assert.Equal("BANK1:DE00123", response.RawProviderResponsePayload);
    }

    [Fact]
    public async Task PayoutCallbackHandlerTurnsCallbackIntoPayoutEvent()
    {
        IPayoutCallbackHandler handler = new TestPayoutAdapter();

        var sent = await handler.HandleCallbackAsync(Callback("out-1", "sent"), CancellationToken.None);

        Assert.Equal(CallbackEventType.PaymentSucceeded, sent.Type);
        Assert.Equal(new ProviderCode("test-payout"), sent.ProviderCode);
        Assert.Equal("out-1", sent.ProviderPaymentId);
    }

    [Fact]
    public async Task ObsoleteAdaptersAnswerAsTheNewCapabilities()
    {
        var payin = new TestPayinAdapter();
        var payout = new TestPayoutAdapter();
        var request = Payin(10m);
        var payoutRequest = Payout();
        var callback = Callback("pay-2", "expired");

        Assert.Equal(
            await ((IPayinExecutor)payin).ExecuteAsync(request, CancellationToken.None),
            await ((IProviderAdapter)payin).ExecuteAsync(request, CancellationToken.None));
        Assert.Equal(
            await ((IPayinCallbackHandler)payin).HandleCallbackAsync(callback, CancellationToken.None),
            await ((IProviderAdapter)payin).HandleCallbackAsync(callback, CancellationToken.None));
        Assert.Equal(
            await ((IPayoutExecutor)payout).ExecutePayoutAsync(payoutRequest, CancellationToken.None),
            await ((IPayoutProviderAdapter)payout).ExecutePayoutAsync(payoutRequest, CancellationToken.None));
        Assert.Equal(
            await ((IPayoutCallbackHandler)payout).HandleCallbackAsync(callback, CancellationToken.None),
            await ((IPayoutProviderAdapter)payout).HandleCallbackAsync(callback, CancellationToken.None));
    }

    [Fact]
    public void CapabilitiesAreFoundByProviderCode()
    {
        IProviderCapability[] capabilities = [new TestPayinAdapter(), new TestPayoutAdapter()];

        var forPayout = capabilities.Where(c => c.ProviderCode == new ProviderCode("test-payout")).ToList();

        Assert.IsType<TestPayoutAdapter>(Assert.Single(forPayout));
        Assert.Empty(forPayout.OfType<IPayinExecutor>());
        Assert.Single(capabilities.Where(c => c.ProviderCode == new ProviderCode("test-payin")).OfType<IPayinProofSubmitter>());
    }
}
