/*
 * Each ReferralsAndAdmissionsSubscriptionType value listed is mapped to a product name. All four
 * entries, including Not_Active and RA_Internal_Only, map to "ICSRT".
 */
namespace zalrorel.product.shared;

public static class ReferralsAndAdmissionsSubscriptions
{
    public static readonly List<ReferralsAndAdmissionsApplicationMapping>
        ReferralsAndAdmissionsSubscriptionsMap = new()
        {
            new ReferralsAndAdmissionsApplicationMapping(ReferralsAndAdmissionsSubscriptionType.Not_Active, "ICSRT"),
            new ReferralsAndAdmissionsApplicationMapping(ReferralsAndAdmissionsSubscriptionType.RA_Internal_Only,
                "ICSRT"),
            new ReferralsAndAdmissionsApplicationMapping(ReferralsAndAdmissionsSubscriptionType.RA_Demo, "ICSRT"),
            new ReferralsAndAdmissionsApplicationMapping(ReferralsAndAdmissionsSubscriptionType.RA_Client, "ICSRT")
        };

    /// <summary>
    /// Positional record, so mappings with the same entitlement and product are equal by value.
    /// </summary>
    public record ReferralsAndAdmissionsApplicationMapping(ReferralsAndAdmissionsSubscriptionType Entitlement,
        string Product);
}
