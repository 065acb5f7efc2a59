namespace zalrorel.product.shared;

/// <summary>
/// The entitlements of a Referrals and Admissions (ICSRT) subscription.
/// </summary>
public enum ReferralsAndAdmissionsSubscriptionType
{
    /// <summary>
    /// Not_Active is zero, so an unset value means not active.
    /// </summary>
    Not_Active,
    RA_Internal_Only,
    RA_Demo,
    RA_Client
}
