namespace zalrorel.product.shared.Contracts.Configuration.V1.Configuration;

/// <summary>
/// The display settings of the visit recommendation errors, one for each error code.
/// </summary>
public class VisitRecommendationDisplayConfiguration
{
    /// <summary>
    /// Each setting's ErrorCode must equal the code its property names, or
    /// ValidateErrorConfiguration throws; null settings are not checked.
    /// </summary>
    public VisitRecommendationError? NotSupported { get; set; }
    public VisitRecommendationError? IncompleteOasis { get; set; }
    public VisitRecommendationError? NoScoreHighAcuity { get; set; }
    public VisitRecommendationError? NoScoreLowAcuity { get; set; }
    public VisitRecommendationError? NoScoreAgeRequirement { get; set; }
    public VisitRecommendationError? MultipleRequirementsNotMet { get; set; }
    public VisitRecommendationError? UnknownError { get; set; }
}
