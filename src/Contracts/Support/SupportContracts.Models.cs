/*
 * Declares the positional record pairing a support category name with its numeric id.
 */
namespace zalrorel.product.shared.Contracts.Support;

public static partial class SupportContracts
{
    public static class Models
    {
        public record GivaCategory(string Name, int NorId);
    }
}
