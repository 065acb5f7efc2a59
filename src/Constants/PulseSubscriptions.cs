/*
 * Each PulseSubscriptionType value listed is mapped to a product name. All five entries, including
 * Not_Active and Internal_Only, map to the same "PULSE" string.
 */
namespace zalrorel.product.shared;

public static class PulseSubscriptions
{
    public static readonly List<PulseSubscriptionApplicationMapping> PulseSubscriptionApplicationMap = new()
    {
        new PulseSubscriptionApplicationMapping(PulseSubscriptionType.Not_Active, "PULSE"),
        new PulseSubscriptionApplicationMapping(PulseSubscriptionType.Internal_Only, "PULSE"),
        new PulseSubscriptionApplicationMapping(PulseSubscriptionType.Pulse_Standard, "PULSE"),
        new PulseSubscriptionApplicationMapping(PulseSubscriptionType.Pulse_Enterprise, "PULSE"),
        new PulseSubscriptionApplicationMapping(PulseSubscriptionType.Pulse_Enterprise_DEMO, "PULSE")
    };

    /// <summary>
    /// As a positional record, two mappings with equal entitlement and product compare equal.
    /// </summary>
    public record PulseSubscriptionApplicationMapping(PulseSubscriptionType Entitlement, string Product);
}
