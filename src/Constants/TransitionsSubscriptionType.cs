namespace zalrorel.product.shared;

/// <summary>
/// The entitlements of a Transitions (Bridge) subscription.
/// </summary>
public enum TransitionsSubscriptionType
{
    /// <summary>
    /// Not_Active is zero, so an unset value means not active.
    /// </summary>
    Not_Active,
    Internal_Only,
    Transitions_Enterprise,
    Transitions_Enterprise_Demo
}
