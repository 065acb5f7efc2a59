namespace zalrorel.product.shared;

/// <summary>
/// The entitlements of a Pulse subscription.
/// </summary>
public enum PulseSubscriptionType
{
    /// <summary>
    /// Not_Active is zero, so an unset value means not active.
    /// </summary>
    Not_Active,
    Internal_Only,
    Pulse_Standard,
    Pulse_Enterprise,
    Pulse_Enterprise_DEMO
}
