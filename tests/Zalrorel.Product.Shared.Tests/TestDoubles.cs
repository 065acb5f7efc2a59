/*
 * Helpers for the service and effect tests. BffHandler plugs into HttpClient, records each
 * request's method, path and body, waits an optional delay and then returns the reply built from
 * the request. SlowContent holds back its body, and ListLogger keeps each formatted log line.
 */
using System.Net;
using System.Text;
using Microsoft.Extensions.Logging;

namespace Zalrorel.Product.Shared.Tests;

public record Report(string Name);

/// <summary>
/// Stands in for the BFF server: records each request and answers with the reply it is given.
/// </summary>
public class BffHandler(Func<HttpRequestMessage, HttpResponseMessage> reply, TimeSpan delay = default) : HttpMessageHandler
{
    /// <summary>
    /// Path includes any query string; Body is null for requests without content.
    /// </summary>
    public List<(HttpMethod Method, string Path, string? Body)> Requests { get; } = new();

    /// <summary>
    /// The trailing slash in the base address makes "reports/1" resolve to "/reports/1".
    /// </summary>
    public HttpClient Client() => new(this) { BaseAddress = new Uri("http://localhost/") };

    public static HttpResponseMessage Json(string json, HttpStatusCode status = HttpStatusCode.OK) =>
        new(status) { Content = new StringContent(json, Encoding.UTF8, "application/json") };

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // The request is recorded before the delay, so it is listed even when the reply function
        // throws.
        Requests.Add((request.Method, request.RequestUri!.PathAndQuery,
            request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken)));
        // The default delay is zero, so replies come straight back.
        await Task.Delay(delay, cancellationToken);
        return reply(request);
    }
}

/// <summary>
/// A JSON body that arrives a while after the headers.
/// </summary>
public class SlowContent(string json, TimeSpan delay) : StringContent(json, Encoding.UTF8, "application/json")
{
    protected override async Task SerializeToStreamAsync(Stream stream, TransportContext? context, CancellationToken cancellationToken)
    {
        // The wait happens while the body is copied, after the headers are ready, so a client sees
        // it only when it reads the body.
        await Task.Delay(delay, cancellationToken);
        await base.SerializeToStreamAsync(stream, context, cancellationToken);
    }
}

/// <summary>
/// Keeps the lines that are logged.
/// </summary>
public class ListLogger<T> : ILogger<T>
{
    public List<string> Lines { get; } = new();

    public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

    public bool IsEnabled(LogLevel logLevel) => true;

    /// <summary>
    /// Only the formatted text is kept; the level and exception are dropped, and IsEnabled returns
    /// true for every level.
    /// </summary>
    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
        Lines.Add(formatter(state, exception));
}
