using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction.PaymentDetails;
using SYRENO.ShardController.ProviderAdapter.PayinProofSubmitter;
using SYRENO.Types.Codes;
using SYRENO.Types.Time;

namespace SYRENO.ShardController.ProviderAdapter.Tests;

/// <summary>
/// The defaults and equality the records' comments promise, which the jobs rest on.
/// </summary>
public sealed class RuleTests
{
    [Fact]
    public void UnsetEnumsReadAsUnknown()
    {
        Assert.Equal(ProviderResultType.Unknown, default(ProviderResultType));
        Assert.Equal(PaymentDetailsType.Unknown, default(PaymentDetailsType));
        Assert.Equal(PaymentScope.Unknown, default(PaymentScope));
        Assert.Equal(TrafficType.Unknown, default(TrafficType));
        Assert.Equal(CallbackEventType.Unknown, default(CallbackEventType));
        Assert.Equal(ProviderActionType.Unknown, default(ProviderActionType));
        Assert.Equal(PayinProofSubmitResultType.Unknown, default(PayinProofSubmitResultType));
    }

    [Fact]
    public void CallbackEventsDefaultWhatIsUnset()
    {
        var payin = new CallbackEvent { ProviderCode = new ProviderCode("p"), ProviderPaymentId = "1", Type = CallbackEventType.NoAction };
        var payout = new PayoutCallbackEvent { ProviderCode = new ProviderCode("p"), ProviderPaymentId = "1", Type = CallbackEventType.NoAction };

        Assert.Equal(Guid.Empty, payin.AttemptId);
        Assert.Equal(string.Empty, payin.RawProviderPayload);
        Assert.Null(payin.ProcessedAmount);
        Assert.Equal(Guid.Empty, payout.AttemptId);
        Assert.Equal(string.Empty, payout.RawProviderPayload);
        Assert.Equal(default(UtcDateTime), payout.OccurredAtUtc);
    }

    [Fact]
    public void OptionalPartsDefaultToNull()
    {
        var context = new ProviderCallbackContext("", new Dictionary<string, string>(), new Dictionary<string, string>());
        var proof = new PayinProofSubmitResponse(PayinProofSubmitResultType.Unsupported, null, null) { ResultType = PayinProofSubmitResultType.Unsupported };

        Assert.Null(context.Path);
        Assert.Null(JobTests.Payout().ClientInfo);
        Assert.NotNull(proof.Metadata);
    }

    [Fact]
    public void PositionalRecordsCompareByValue()
    {
        var request = JobTests.Payout();
        var details = new DisplayPaymentDetailsActionDto
        {
            Type = PaymentDetailsType.Card,
            Bank = "Bank",
            Card = new CardPaymentDetails("4111", "Ana"),
            Phone = new PhonePaymentDetails(5511999, "Ana"),
            BankAccount = new BankAccountPaymentDetails("001", "Ana"),
            Qr = new QrPaymentDetails("https://qr.test", "payload"),
            Deeplink = new Deeplink("bank://pay"),
            Iban = new IbanPaymentDetails("DE00", "Ana")
        };

        Assert.Equal(request with { }, request);
        Assert.NotEqual(request with { Recipient = request.Recipient with { Iban = "DE99" } }, request);
        Assert.Equal(details with { Card = new CardPaymentDetails("4111", "Ana") }, details);
        Assert.NotEqual(details with { Card = new CardPaymentDetails("4111", "Bob") }, details);
    }
}
