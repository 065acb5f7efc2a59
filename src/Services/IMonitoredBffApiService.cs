namespace zalrorel.product.shared.Services;

/// <summary>
/// Calls the BFF API and reports the metrics of each call.
/// </summary>
public interface IMonitoredBffApiService
{
    /// <summary>
    /// Throws on a non-success status rather than returning metrics.
    /// </summary>
    Task<MonitoredApiResult<TResponse>> GetAsync<TResponse>(string path);
}
