/*
 * Times a block of code and logs the elapsed milliseconds when disposed. The factory passes its
 * injected logger to each new scope, and the scope starts its stopwatch in the constructor.
 * Dispose then stops the stopwatch and logs the time with the given context label, so a using
 * block marks the measured span.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace zalrorel.product.shared.Services;

public class MonitoredScopeFactory
{
    private readonly ILogger<MonitoredScope> _logger;

    public MonitoredScopeFactory(ILogger<MonitoredScope> logger)
    {
        _logger = logger;
    }

    public MonitoredScope Create(string context)
    {
        return new MonitoredScope(_logger, context);
    }
}

public class MonitoredScope : IDisposable
{
    private readonly Stopwatch _timer = new();
    private readonly ILogger<MonitoredScope>? _logger;
    private bool _disposedValue;
    private readonly string _context;

    public MonitoredScope(ILogger<MonitoredScope> logger, string context)
    {
        _disposedValue = false;
        _logger = logger;
        _context = context;
        // Timing starts at construction, so create the scope just before the work to be measured.
        _timer.Start();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_disposedValue)
        {
            _disposedValue = true;
        }

        _timer?.Stop();

        _logger?.LogInformation("scope {Context} completed in {ms}ms", _context, _timer?.ElapsedMilliseconds);
    }
}
