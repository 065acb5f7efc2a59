/*
 * Feature flag names are declared as static readonly strings, each equal to its own field name
 * through nameof, with a Description attribute giving a readable summary of what the flag turns
 * on.
 */
using System.ComponentModel;

namespace zalrorel.product.shared;

public static class FeatureFlags
{
    /// <summary>
    /// Because these are readonly fields and not constants, they cannot appear in attribute
    /// arguments or switch case labels, and reflection that filters on IsLiteral will not find
    /// them.
    /// </summary>
    [Description("This is to enable creating Outbox messages to send HCHB Coordination Notes to Pulse")]
    public static readonly string PulseHchbSendNotesEnabled = nameof(PulseHchbSendNotesEnabled);

    [Description("Enables pendo tracking.")] public static readonly string PendoEnabled = nameof(PendoEnabled);

    [Description("Enables the last refreshed time for user systems.")]
    public static readonly string PulseSystemStatusEnabled = nameof(PulseSystemStatusEnabled);

    [Description("Enables Pulse Demo Visit Recommendations")]
    public static readonly string PulseUseDemoVisitRecommendations = nameof(PulseUseDemoVisitRecommendations);

    [Description("Enables the most recent OASIS to come from Snowflake when not provided externally.")]
    public static readonly string PulseAllowSfRecentOasis = nameof(PulseAllowSfRecentOasis);

    [Description("Enables pre-finalization scenario (utilization recommendation)")]
    public static readonly string PulsePrefinalizationEnabled = nameof(PulsePrefinalizationEnabled);

    [Description("Enables pre-finalization scenario (Analytics)")]
    public static readonly string AnalyticsEnabled = nameof(AnalyticsEnabled);

    [Description("Enables Muse Platform Notes")]
    public static readonly string MusePlatformNotesEnabled = nameof(MusePlatformNotesEnabled);
}
