using static zalrorel.product.shared.SharedDefinitions.Enumerations;
using static zalrorel.product.shared.SharedDefinitions.Models;

namespace zalrorel.product.shared.Contracts.PopulationFilter;

/// <summary>
/// Every method builds a new list on each call, so callers may change what they get back.
/// </summary>
public static class PopulationFilterMap
{
    /// <summary>
    /// Maps to a collection of filters configured for the Resumption Of Care dashboard.
    /// </summary>
    public static List<FilterModel> ResumptionOfCareFilterMode()
        => new()
        {
            new FilterModel(ColumnFilters.RECENTOASIS, "ROC,ROC/RECERT", LogicalOperators.EQUAL),
            new FilterModel(ColumnFilters.RECENTOASISDATE, "<7", LogicalOperators.DATERANGE)
        };

    /// <summary>
    /// Maps to a collection of filters configured for the Start Of Care dashboard.
    /// </summary>
    public static List<FilterModel> StartOfCareFilterMode()
        => new()
        {
            new FilterModel(ColumnFilters.DAYSINTOEPISODE, "1-14", LogicalOperators.BETWEEN),
            new FilterModel(ColumnFilters.RECENTOASIS, "SOC,NULL", LogicalOperators.EQUAL),
            new FilterModel(ColumnFilters.EPISODENUMBER, "1", LogicalOperators.EQUAL)
        };

    /// <summary>
    /// Maps to a collection of filters configured for the Plan of Care "Open Orders" dashboard.
    /// </summary>
    public static List<FilterModel> PlanOfCareOpenMode()
        => new()
        {
            new FilterModel(ColumnFilters.PLAN_OF_CARE_OPEN, ((int)PlanOfCare.Open).ToString(), LogicalOperators.EQUAL),
        };

    /// <summary>
    /// Maps to a collection of filters configured for the Patients Currently Hospitalized dashboard.
    /// </summary>
    public static List<FilterModel> HospitalizedMode() =>
        new() { new FilterModel(ColumnFilters.PATIENTHOSPITALIZED, Boolean.TrueString.ToUpper(), LogicalOperators.EQUAL) };

    /// <summary>
    /// Maps to a collection of filters configured for the Patients Needing Visit Recommendation dashboard.
    /// </summary>
    public static List<FilterModel> NeedVisitRecommendationMode() =>
        new()
        {
            new FilterModel(ColumnFilters.UTILIZATIONRECOMMENDATIONFILTER, VisitRecStatus.NotRetrieved.GetHashCode().ToString(),
                LogicalOperators.EQUAL)
        };
    
    /// <summary>
    /// FilterModel.Name carries these strings, so the value, not the member name, must stay stable.
    /// </summary>
    public static class ColumnFilters
    {
        public const string CODE = "CODE";
        public const string GROUP = "GROUP";
        public const string CASEMANAGER = "CASEMANAGER";
        public const string TEAM = "TEAM";
        public const string TIFRISK = "TIFRISK";
        public const string SOC = "SOC";
        public const string LASTVISIT = "LASTVISIT";
        public const string NEXTVISIT = "NEXTVISIT";
        public const string VISITSREMAINING = "VISITSREMAINING";
        public const string PERIOD1LUPAWARNING = "PERIOD1LUPAWARNING";
        public const string PERIOD2LUPAWARNING = "PERIOD2LUPAWARNING";
        public const string PAYORTYPE = "PAYORTYPE";
        /// <summary>
        /// Presets send comma-separated values with EQUAL here, such as "SOC,NULL" and
        /// "ROC,ROC/RECERT".
        /// </summary>
        public const string RECENTOASIS = "RECENTOASIS";
        public const string PAYORSOURCE = "PAYORSOURCE";
        /// <summary>
        /// The Start of Care preset pairs this with BETWEEN and "1-14".
        /// </summary>
        public const string DAYSINTOEPISODE = "DAYSINTOEPISODE";
        public const string CARETYPE = "CARETYPE";
        /// <summary>
        /// The Resumption of Care preset pairs this with DATERANGE and "&lt;7".
        /// </summary>
        public const string RECENTOASISDATE = "RECENTOASISDATE";
        public const string EPISODENUMBER = "EPISODENUMBER";
        /// <summary>
        /// HospitalizedMode sends "TRUE", which is Boolean.TrueString upper-cased.
        /// </summary>
        public const string PATIENTHOSPITALIZED = "PATIENTHOSPITALIZED";
        public const string ENDOFEPISODE = "ENDOFEPISODE";
        public const string COMPLETEDVISITS = "COMPLETEDVISITS";
        public const string TIFRISKTREND = "TIFRISKTREND";
        /// <summary>
        /// Takes a PlanOfCare value as an integer string; Open gives "1".
        /// </summary>
        public const string PLAN_OF_CARE_OPEN = "PLAN_OF_CARE_OPEN";
        public const string SCHED_DC_P1 = "SCHED_DC_P1";
        /// <summary>
        /// Same string as ComplexFilters.UTILIZATIONRECOMMENDATIONFILTER, so a Name alone cannot
        /// tell the two apart.
        /// </summary>
        public const string UTILIZATIONRECOMMENDATIONFILTER = "UTILIZATIONRECOMMENDATIONFILTER";
    }

    public static class ComplexFilters
    {
        public const string CARECOORDINATION = "CARECOORDINATION";
        public const string LUPAWARNING = "LUPAWARNING";
        public const string SCHED_DC_RECERT = "SCHED_DC_RECERT";
        public const string UTILIZATIONRECOMMENDATIONFILTER = "UTILIZATIONRECOMMENDATIONFILTER";
    }
        
    /// <summary>
    /// NeedVisitRecommendationMode sends GetHashCode of NotRetrieved; for an int enum that is the
    /// value itself, "0". Keep these numbers fixed.
    /// </summary>
    public enum VisitRecStatus
    {
        NotRetrieved = 0,
        RetrievedRecommendation = 1,
        RetrievedException = 2,
        RetrievedHighAcuity = 3,
    }
}
