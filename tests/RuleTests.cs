/*
 * Checks the defaults and value equality that the models promise. Every enum's default is Unknown,
 * and optional members left out of initializers or constructors come back as Guid.Empty, empty
 * strings, a default time, a non-null metadata, or null. Positional records compare by their
 * contents, including nested records.
 */
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;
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
    public void UnsetOptionalPartsTakeTheirPromisedDefaults()
    {
        var payin = new CallbackEvent { ProviderCode = new ProviderCode("p"), ProviderPaymentId = "1", Type = CallbackEventType.NoAction };
        var payout = new PayoutCallbackEvent { ProviderCode = new ProviderCode("p"), ProviderPaymentId = "1", Type = CallbackEventType.NoAction };
        var proof = new PayinProofSubmitResponse(PayinProofSubmitResultType.Unsupported, null, null) { ResultType = PayinProofSubmitResultType.Unsupported };

        // AttemptId and RawProviderPayload are never set above, so these are their defaults.
        Assert.Equal((Guid.Empty, string.Empty), (payin.AttemptId, payin.RawProviderPayload));
        Assert.Equal((Guid.Empty, string.Empty, default(UtcDateTime)), (payout.AttemptId, payout.RawProviderPayload, payout.OccurredAtUtc));
        // Metadata was not passed to the constructor, yet it comes back non-null.
        Assert.NotNull(proof.Metadata);
        Assert.Null(JobTests.Payout().ClientInfo);
        // Path is not among the three constructor arguments, so it stays null.
        Assert.Null(new ProviderCallbackContext("", new Dictionary<string, string>(), new Dictionary<string, string>()).Path);
    }

    [Fact]
    public void PositionalRecordsCompareByValue()
    {
        var request = JobTests.Payout();

        // An empty with expression builds a new recipient with the same values, so the request
        // still equals the original; changing only the IBAN breaks equality, which shows the
        // nested recipient takes part in the comparison.
        Assert.Equal(request with { Recipient = request.Recipient with { } }, request);
        Assert.NotEqual(request with { Recipient = request.Recipient with { Iban = "DE99" } }, request);
    }
}
