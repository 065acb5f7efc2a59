/*
 * Checks that Fluxor effects built on ApiEffectBase and MonitoredApiEffectBase act only on their
 * own action and route failures to the right hook. The HTTP handler answers three paths with a
 * report, a body that is not JSON and a 404. Fluxor scans this assembly, so it finds both effect
 * records, and each effect writes what it saw into the shared Probe singleton, which the test
 * reads in dispatch order. The store must be initialized before anything is dispatched. A final
 * pause and an empty probe show that no late or unhandled outcome arrived.
 */
using System.Net;
using System.Threading.Channels;
using Fluxor;
using Fluxor.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using zalrorel.product.shared.Services;
using static Zalrorel.Product.Shared.Tests.BffHandler;

namespace Zalrorel.Product.Shared.Tests;

public record Load(string Path);

public record MonitoredLoad(string Path);

public record Unrelated;

/// <summary>
/// What the effects saw, in order.
/// </summary>
public class Probe
{
    /// <summary>
    /// An unbounded channel lets Add write without waiting, and the reader can await outcomes that
    /// effects write on other threads.
    /// </summary>
    private readonly Channel<string> _outcomes = Channel.CreateUnbounded<string>();

    public void Add(string outcome) => _outcomes.Writer.TryWrite(outcome);

    /// <summary>
    /// Holds the outcomes written but not yet read; the test ends by expecting zero.
    /// </summary>
    public int Count => _outcomes.Reader.Count;

    /// <summary>
    /// Waits at most five seconds and then throws TimeoutException, so an effect that never reports
    /// fails the test instead of hanging it.
    /// </summary>
    public async Task<string> Next() => await _outcomes.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(5));
}

public record LoadEffect(IBffApiService Service, ILogger<Load> Log, Probe Probe) : ApiEffectBase<Load>(Service, Log)
{
    protected override async Task HandleAsyncInternal(Load action, IDispatcher dispatcher) =>
        Probe.Add((await Api.GetAsync<Report>(action.Path)).Name);

    /// <summary>
    /// For the 404 case the status code's enum name gives "http NotFound".
    /// </summary>
    protected override void OnHttpException(HttpRequestException exception, IDispatcher dispatcher) => Probe.Add($"http {exception.StatusCode}");

    /// <summary>
    /// Gets any other failure; the malformed reply is expected to arrive here as "JsonException".
    /// </summary>
    protected override void OnException(Exception exception, IDispatcher dispatcher) => Probe.Add(exception.GetType().Name);
}

public record MonitoredLoadEffect(IMonitoredBffApiService Service, ILogger<MonitoredLoad> Log, Probe Probe)
    : MonitoredApiEffectBase<MonitoredLoad>(Service, Log)
{
    /// <summary>
    /// The monitored service wraps the decoded reply, so the name is read from Response.
    /// </summary>
    protected override async Task HandleAsyncInternal(MonitoredLoad action, IDispatcher dispatcher) =>
        Probe.Add((await Api.GetAsync<Report>(action.Path)).Response.Name);

    protected override void OnHttpException(HttpRequestException exception, IDispatcher dispatcher) => Probe.Add($"http {exception.StatusCode}");

    protected override void OnException(Exception exception, IDispatcher dispatcher) => Probe.Add(exception.GetType().Name);
}

public class EffectTests
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task Effects_handle_their_action_and_route_exceptions(bool monitored)
    {
        // "/reports/1" gets a valid report, "/reports/broken" gets status 200 with a body that is
        // not JSON, and any other path gets 404.
        var client = new BffHandler(request => request.RequestUri!.AbsolutePath switch
        {
            "/reports/1" => Json("""{"name":"census"}"""),
            "/reports/broken" => Json("not json"),
            _ => Json("{}", HttpStatusCode.NotFound)
        }).Client();
        var probe = new Probe();
        // Both services share one client, so both kinds of effect see the same replies; the open
        // generic ILogger registration lets the loggers the effect records take be resolved.
        var services = new ServiceCollection()
            .AddSingleton(typeof(ILogger<>), typeof(NullLogger<>))
            .AddSingleton<IBffApiService>(new BffApiService(client, NullLogger<BffApiService>.Instance))
            .AddSingleton<IMonitoredBffApiService>(new MonitoredJsonBffApiService(client))
            .AddSingleton(probe)
            .AddFluxor(options => options.ScanAssemblies(typeof(EffectTests).Assembly))
            .BuildServiceProvider();
        var store = services.GetRequiredService<IStore>();
        // Subscribed before initialization, so an exception that escapes an effect shows up as an
        // "unhandled" outcome and fails the next check.
        store.UnhandledException += (_, e) => probe.Add($"unhandled {e.Exception.GetType().Name}");
        await store.InitializeAsync();
        var dispatcher = services.GetRequiredService<IDispatcher>();

        // Unrelated has no effect; if either effect reacted to it, the first outcome read would
        // not be "census".
        dispatcher.Dispatch(new Unrelated());
        foreach (var (path, outcome) in new[] { ("reports/1", "census"), ("reports/missing", "http NotFound"), ("reports/broken", "JsonException") })
        {
            // Each outcome is awaited before the next dispatch, so the probe's order matches the
            // cases.
            dispatcher.Dispatch(monitored ? new MonitoredLoad(path) : new Load(path));
            Assert.Equal(outcome, await probe.Next());
        }

        await Task.Delay(500); // Fluxor reports an effect that failed on another action late
        Assert.Equal(0, probe.Count);
    }
}
