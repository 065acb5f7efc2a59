namespace zalrorel.product.shared.Contracts.Configuration.V1.Configuration;

/// <summary>
/// The display settings of one visit recommendation error.
/// </summary>
public class VisitRecommendationError
{
    /// <summary>
    /// Left unset, this is zero, which is UnknownError.
    /// </summary>
    public SharedDefinitions.Enumerations.VisitRecommendationErrorCode ErrorCode { get; set; }
}
