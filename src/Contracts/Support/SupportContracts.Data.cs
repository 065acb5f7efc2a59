/*
 * Supplies fixed support category data, built from the GivaCategory record declared in the Models
 * part of SupportContracts.
 */
using System.Collections.Generic;
using static zalrorel.product.shared.Contracts.Support.SupportContracts.Models;

namespace zalrorel.product.shared.Contracts.Support;

public static partial class SupportContracts
{
    public static class Data
    {
        /// <summary>
        /// An array exposed as a read-only list; entries keep their listed order, which differs
        /// from ascending NorId order.
        /// </summary>
        public static readonly IReadOnlyList<GivaCategory> GivaCategories = new GivaCategory[]
        {
            new GivaCategory("Login Issue", 104302),
            new GivaCategory("Missing Data", 104304),
            new GivaCategory("Performance Issue", 104303),
            new GivaCategory("Privacy Complaint", 104305),
            new GivaCategory("Other", 104306)
        };
    }
}
