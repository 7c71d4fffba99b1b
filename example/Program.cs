/*
 * Walks the demo adapter through a payin round trip as a controller would. It holds the adapter
 * only by its executor and callback interfaces, runs one positive and one zero amount, and then
 * feeds callbacks that carry the first provider payment id back to the handler.
 */
using SYRENO.Finance;
using SYRENO.ShardController.ProviderAdapter.Enums;
using SYRENO.ShardController.ProviderAdapter.Example;
using SYRENO.ShardController.ProviderAdapter.Models;
using SYRENO.ShardController.ProviderAdapter.Models.ClientInfo;
using SYRENO.ShardController.ProviderAdapter.PayinCallbackHandler;
using SYRENO.ShardController.ProviderAdapter.PayinExecutor;
using SYRENO.Types.Codes;
using SYRENO.Types.Web;

// The controller's part: it holds the adapter by its capabilities and calls them.
var adapter = new DemoProviderAdapter();
IPayinExecutor executor = adapter;
IPayinCallbackHandler handler = adapter;
var client = new ClientInfoDto("client-1", null, null, "Ana", null, null, null, null, null, null, null, null, null, null, null, null);

string? paymentId = null;
foreach (var amount in new[] { 100m, 0m })
{
    var request = new ExecuteRequest(
        adapter.ProviderCode, Guid.NewGuid(), new PaymentMethodCode("card"), TrafficType.FTD, new Money(amount, "EUR"), client,
        new RedirectUrl("https://controller.test/callback"), new RedirectUrl("https://shop.test/ok"), new RedirectUrl("https://shop.test/fail"));
    var response = await executor.ExecuteAsync(request, CancellationToken.None);
    // The ??= operator keeps the first non-null id: the 100 EUR run sets it, and the declined 0
    // EUR run returns null, which leaves it unchanged.
    paymentId ??= response.ProviderPaymentId;
    Console.WriteLine(response);
}

// The status paid maps to PaymentSucceeded, while refunded is not among the handled statuses and
// so prints as NoAction.
foreach (var status in new[] { "paid", "refunded" })
{
    var callback = new ProviderCallbackContext($"id={paymentId};status={status}", new Dictionary<string, string>(), new Dictionary<string, string>());
    Console.WriteLine(await handler.HandleCallbackAsync(callback, CancellationToken.None));
}
