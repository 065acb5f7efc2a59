/*
 * Checks the HTTP services against BffHandler. The authenticated and unauthenticated BFF services
 * must send each verb to the expected path with a JSON body, and the monitored service must return
 * the decoded reply with its path, size and timings. A MonitoredScope must log one line when
 * disposed. A DurableNotificationMessage must convert to a Radzen NotificationMessage that keeps
 * its text but never closes on its own.
 */
using System.Net;
using Radzen;
using zalrorel.product.shared.Services;
using zalrorel.product.ui.shared.Services;
using static Zalrorel.Product.Shared.Tests.BffHandler;

namespace Zalrorel.Product.Shared.Tests;

public class ServicesTests
{
    /// <summary>
    /// Echoes the request body when it is not empty and otherwise answers with a census report, so
    /// GET yields census and POST gets back what it sent.
    /// </summary>
    private static BffHandler Echo() => new(request =>
        Json(request.Content?.ReadAsStringAsync().Result is { Length: > 0 } body ? body : """{"name":"census"}"""));

    [Fact]
    public async Task BffApiService_sends_each_verb_and_reads_the_reply()
    {
        var handler = Echo();
        var logger = new ListLogger<BffApiService>();
        IBffApiService api = new BffApiService(handler.Client(), logger);

        // GET sends no body, so the reply is the census report.
        Assert.Equal(new Report("census"), await api.GetAsync<Report>("reports/1"));
        Assert.Equal(new Report("saved"), await api.PostAsync<Report, Report>("reports", new Report("saved")));
        await api.PostAsync("reports", new Report("posted"));
        await api.PutAsync("reports/1", new Report("put"));
        await api.DeleteAsync("reports/1");

        // The expected bodies use a lower-case "name", so the services must write camel-case JSON,
        // and each path gains its leading slash from the client's base address.
        Assert.Equal(new (HttpMethod, string, string?)[]
        {
            (HttpMethod.Get, "/reports/1", null),
            (HttpMethod.Post, "/reports", """{"name":"saved"}"""),
            (HttpMethod.Post, "/reports", """{"name":"posted"}"""),
            (HttpMethod.Put, "/reports/1", """{"name":"put"}"""),
            (HttpMethod.Delete, "/reports/1", null),
        }, handler.Requests);
        // Five calls are expected to log exactly five lines.
        Assert.Equal(5, logger.Lines.Count);
        // A 400 reply must surface as HttpRequestException rather than as a decoded result.
        var refusing = new BffApiService(new BffHandler(_ => Json("""{"title":"Bad Request"}""", HttpStatusCode.BadRequest)).Client(), logger);
        await Assert.ThrowsAsync<HttpRequestException>(() => refusing.PostAsync<Report, Report>("reports", new Report("bad")));
    }

    [Fact]
    public async Task BffUnauthenticatedApiService_sends_each_verb_and_reads_the_reply()
    {
        var handler = Echo();
        // The same verbs except the typed POST, checked against the same recorded requests.
        var api = new BffUnauthenticatedApiService(handler.Client(), new ListLogger<BffUnauthenticatedApiService>());

        Assert.Equal(new Report("census"), await api.GetAsync<Report>("reports/1"));
        await api.PostAsync("reports", new Report("posted"));
        await api.PutAsync("reports/1", new Report("put"));
        await api.DeleteAsync("reports/1");

        Assert.Equal(new (HttpMethod, string, string?)[]
        {
            (HttpMethod.Get, "/reports/1", null),
            (HttpMethod.Post, "/reports", """{"name":"posted"}"""),
            (HttpMethod.Put, "/reports/1", """{"name":"put"}"""),
            (HttpMethod.Delete, "/reports/1", null),
        }, handler.Requests);
    }

    [Fact]
    public async Task Monitored_get_returns_the_reply_with_its_metrics()
    {
        const string json = """{"name":"census"}""";
        // The handler waits 200 ms before replying and SlowContent waits another 200 ms before the
        // body, which gives the 190 ms lower bounds below, with 10 ms spare for timer coarseness.
        var handler = new BffHandler(request => request.RequestUri!.AbsolutePath == "/reports/1"
            ? new HttpResponseMessage { Content = new SlowContent(json, TimeSpan.FromMilliseconds(200)) }
            : Json("{}", HttpStatusCode.NotFound), TimeSpan.FromMilliseconds(200));
        IMonitoredBffApiService api = new MonitoredJsonBffApiService(handler.Client());

        var result = await api.GetAsync<Report>("reports/1");

        Assert.Equal(new Report("census"), result.Response);
        // The path is reported as passed, without a leading slash, and the 17 ASCII characters of
        // the JSON are 17 bytes.
        Assert.Equal(("reports/1", json.Length), (result.Metrics.Path, result.Metrics.ResponseSizeBytes));
        Assert.True(result.Metrics.NetworkMs >= 190, result.Metrics.ToString());
        Assert.True(result.Metrics.ResponseReceivedMs >= 190, result.Metrics.ToString());
        // A 404 throws instead of returning a result with metrics.
        await Assert.ThrowsAsync<HttpRequestException>(() => api.GetAsync<Report>("reports/missing"));
    }

    [Fact]
    public void A_disposed_scope_logs_its_context()
    {
        var logger = new ListLogger<MonitoredScope>();

        // The block is empty, so only disposing the scope produces the log line.
        using (new MonitoredScopeFactory(logger).Create("load census"))
        {
        }

        // Only the prefix is compared, because the elapsed time differs on each run.
        Assert.StartsWith("scope load census completed in ", Assert.Single(logger.Lines));
    }

    [Fact]
    public void Durable_notification_keeps_the_message_and_stays_until_closed()
    {
        // Converts implicitly to DurableNotificationMessage and is cast back below.
        DurableNotificationMessage durable = new NotificationMessage
        {
            Severity = NotificationSeverity.Error, Summary = "Load failed", Detail = "404", Style = "width: 20rem", Duration = 3000
        };

        var shown = (NotificationMessage)durable;

        Assert.Equal((NotificationSeverity.Error, "Load failed", "404", "width: 20rem"), (shown.Severity, shown.Summary, shown.Detail, shown.Style));
        // The 3000 ms duration becomes double.MaxValue, so the notification stays until the user
        // closes it.
        Assert.Equal(double.MaxValue, shown.Duration);
    }
}
