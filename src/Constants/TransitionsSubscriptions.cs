/*
 * Each TransitionsSubscriptionType value listed is mapped to a product name. All four entries,
 * including Not_Active and Internal_Only, map to "BRIDGE".
 */
namespace zalrorel.product.shared;

public static class TransitionsSubscriptions
{
    public static readonly List<TransitionsSubscriptionApplicationMapping>
        TransitionsSubscriptionApplicationMap = new()
        {
            new TransitionsSubscriptionApplicationMapping(TransitionsSubscriptionType.Not_Active, "BRIDGE"),
            new TransitionsSubscriptionApplicationMapping(TransitionsSubscriptionType.Internal_Only, "BRIDGE"),
            new TransitionsSubscriptionApplicationMapping(TransitionsSubscriptionType.Transitions_Enterprise, "BRIDGE"),
            new TransitionsSubscriptionApplicationMapping(TransitionsSubscriptionType.Transitions_Enterprise_Demo,
                "BRIDGE")
        };

    /// <summary>
    /// Positional record, so mappings with equal entitlement and product compare equal by value.
    /// </summary>
    public record TransitionsSubscriptionApplicationMapping(TransitionsSubscriptionType Entitlement, string Product);
}
