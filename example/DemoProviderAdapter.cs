/*
 * Serves one made-up provider through both the payin execute and callback interfaces on a single
 * class, without calling anything outside the process. ExecuteAsync turns a request into either an
 * accepted response with a quote and a redirect, or a declined response with an error.
 * HandleCallbackAsync parses a semicolon-separated body into fields and maps the status field to a
 * callback event type. The provider payment id that ExecuteAsync hands out is what a later
 * callback body carries back in its id field, though the handler takes whatever id it is given.
 */
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.Callback;
using SYRENO.ShardController.ProviderAdapter.Models.ProviderAction;
using SYRENO.ShardController.ProviderAdapter.PayinCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayinExecutor;
using SYRENO.Types.Codes;

namespace SYRENO.ShardController.ProviderAdapter.Example;

/// <summary>
/// A made-up provider adapter: a positive amount is accepted with a redirect that carries the
/// attempt id, anything else is declined; callback bodies read as <c>id=...;status=...</c>.
/// </summary>
public sealed class DemoProviderAdapter : IPayinExecutor, IPayinCallbackHandler
{
    public ProviderCode ProviderCode { get; } = new("demo");

    public Task<ExecuteResponse> ExecuteAsync(ExecuteRequest request, CancellationToken cancellationToken)
    {
        var amount = request.RequestedAmount;
        // Zero and negative amounts both decline: 0 EUR yields Declined with code invalid_amount
        // and the message "0 EUR is not a positive amount", and every other slot of the response
        // is null.
        if (amount.Amount <= 0)
        {
            var error = new ErrorDto("invalid_amount", $"{amount.Amount} {amount.Currency} is not a positive amount", null);
            return Task.FromResult(new ExecuteResponse(ProviderResultType.Declined, null, null, null, error, null, null));
        }

        var action = new ProviderActionDto
        {
            Type = ProviderActionType.Redirect,
            Redirect = new RedirectActionDto($"https://checkout.demo.test/pay?attempt={request.AttemptId}")
        };
        // The N format writes the attempt Guid as 32 hex digits with no hyphens, so the provider
        // payment id is "demo-" plus those digits, while the redirect URL above uses the default
        // hyphenated form; the quote echoes the requested amount unchanged.
        return Task.FromResult(new ExecuteResponse(
            ProviderResultType.Accepted, $"demo-{request.AttemptId:N}", new ProviderQuoteDto(amount, null, null, null),
            action, null, null, null));
    }

    public Task<CallbackEvent> HandleCallbackAsync(ProviderCallbackContext callback, CancellationToken cancellationToken)
    {
        // Each ;-separated part is split at its first = only, so a value may itself contain =, and
        // a part with no = maps to a null value. ToDictionary throws on a repeated key such as two
        // id parts, and an empty body yields one empty-string key with a null value.
        var fields = callback.Body.Split(';').Select(part => part.Split('=', 2)).ToDictionary(kv => kv[0], kv => kv.ElementAtOrDefault(1));
        // A missing id becomes an empty string, and a status outside the three listed, or no
        // status at all, reads as NoAction.
        return Task.FromResult(new CallbackEvent
        {
            ProviderCode = ProviderCode,
            ProviderPaymentId = fields.GetValueOrDefault("id") ?? string.Empty,
            Type = fields.GetValueOrDefault("status") switch
            {
                "paid" => CallbackEventType.PaymentSucceeded,
                "failed" => CallbackEventType.PaymentFailed,
                "expired" => CallbackEventType.PaymentExpired,
                _ => CallbackEventType.NoAction
            },
            RawProviderPayload = callback.Body
        });
    }
}
