// Uses the library as a Blazor client does, against the BFF API at the first argument.
using System.Text.Json;
using Fluxor;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Radzen;
using zalrorel.product.shared;
using zalrorel.product.shared.common;
using zalrorel.product.shared.Contracts.Reports.V1;
using zalrorel.product.shared.Services;

// Builds a service container with console logging, one HttpClient pointed at the BFF base address,
// the plain and monitored BFF services, and Fluxor scanning this assembly, then starts the store.
// It posts a report request and prints the saved result. Next it dispatches a LoadReport for each
// path and waits on that action's Done, which LoadReportEffect completes after its base handling
// returns. Finally it reads through the monitored service to print metrics, and prints two
// permission checks for a branch manager role.
await using var services = new ServiceCollection()
    .AddLogging(logging => logging.AddConsole())
    .AddSingleton(new HttpClient { BaseAddress = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:5080/") })
    .AddScoped<IBffApiService, BffApiService>()
    .AddScoped<IMonitoredBffApiService, MonitoredJsonBffApiService>()
    .AddFluxor(options => options.ScanAssemblies(typeof(LoadReport).Assembly))
    .BuildServiceProvider();
// The store is initialized before any Dispatch below, so the scanned effects, LoadReportEffect
// among them, are in place to react.
await services.GetRequiredService<IStore>().InitializeAsync();

var request = new DynamicReportDownloadRequest
{
    ClientId = 7, ReportId = 42,
    ReportParameters = new[] { new DownloadReportParameter { ParameterName = "Branch", ParameterValue = "North" } }
};
var saved = await services.GetRequiredService<IBffApiService>()
    .PostAsync<DynamicReportDownloadRequest, DynamicReportDownloadRequest>("reports/42", request);
Console.WriteLine($"Saved: {JsonSerializer.Serialize(saved)}");

foreach (var path in new[] { "reports/42", "reports/404" })
{
    var load = new LoadReport(path);
    services.GetRequiredService<IDispatcher>().Dispatch(load);
    // Dispatch returns without waiting for effects, so awaiting Done keeps the loads in order and
    // keeps both of them ahead of the monitored call.
    await load.Done.Task;
}

var monitored = await services.GetRequiredService<IMonitoredBffApiService>().GetAsync<DynamicReportDownloadRequest>("reports/42");
Console.WriteLine($"Metrics: {monitored.Metrics}");

var branchManager = new List<UserRole> { new(nameof(Roles.BranchManager), "PULSE") };
Console.WriteLine($"BranchManager on PULSE may open the analytics page: {RolePermissions.HasPermission(Permissions.CanAccessAnalyticsPage, branchManager)}");
Console.WriteLine($"BranchManager on PULSE may open the admin user page: {RolePermissions.HasPermission(Permissions.CanAccessAdminUserPage, branchManager)}");

/// <summary>
/// Loads the report stored at a path.
/// </summary>
public record LoadReport(string Path)
{
    public TaskCompletionSource Done { get; } = new();
}

/// <summary>
/// Prints the report that <see cref="LoadReport"/> names, or a notification when the BFF API refuses it.
/// </summary>
public record LoadReportEffect(IBffApiService Service, ILogger<LoadReport> Log) : ApiEffectBase<LoadReport>(Service, Log)
{
    public override async Task HandleAsync(LoadReport action, IDispatcher dispatcher)
    {
        // SetResult is reached only when the base handling returns normally, and the program's
        // loop waits on exactly that signal.
        await base.HandleAsync(action, dispatcher);
        action.Done.SetResult();
    }

    protected override async Task HandleAsyncInternal(LoadReport action, IDispatcher dispatcher) =>
        Console.WriteLine($"Loaded: {JsonSerializer.Serialize(await Api.GetAsync<DynamicReportDownloadRequest>(action.Path))}");

    protected override void OnHttpException(HttpRequestException exception, IDispatcher dispatcher)
    {
        // The summary uses ActionName, so the notification names the action that failed.
        DurableNotificationMessage notification = new NotificationMessage
        {
            Severity = NotificationSeverity.Error, Summary = $"{ActionName} failed", Detail = exception.Message
        };
        Console.WriteLine($"Notification: {notification}");
    }

    protected override void OnException(Exception exception, IDispatcher dispatcher) => Console.WriteLine($"Failed: {exception.Message}");
}
