/*
 * Client-side timing, grid and host settings bound from configuration. Each name gives its unit,
 * and integers left unset stay 0.
 */
namespace zalrorel.product.shared.Models;
public class UISettings
{
    public int InactiveUserTimeOut { get; set; }
    public int SessionExpirationSeconds { get; set; }
    public int SessionRefreshSeconds { get; set; }
    public int PopulationDataRefreshPeriodMinutes { get; set; }
    public int CacheManageMetricsMinutes { get; set; }
    public int ChartDelayShortInMS { get; set; }
    public int ChartDelayLongInMS { get; set; }
    public int ShowPopulationGridFrozenColumnsCount { get; set; }

    public int PatientCensusGridFetchSize { get; set; }

    public string AllowedDocumentTypes { get; set; } = string.Empty;

    public TimeSpan SystemStateFadeAfter { get; set; } = TimeSpan.FromSeconds(20);

    public string AppHost { get; set; } = string.Empty;

    public string AppPath { get; set; } = string.Empty;

    /// <summary>
    /// When not configured, this is 300 seconds, which is a five-minute refresh.
    /// </summary>
    public int FeatureStateRefreshSeconds { get; set; } = 300;
}
