/*
 * Checks that each error entry of a visit recommendation display configuration carries the error
 * code that matches the slot it sits in. ValidateErrorConfiguration runs ValidateErrorCode over
 * seven slots in a fixed order and returns the same object, so it can be chained. The first
 * mismatch throws NotSupportedException and skips the remaining checks.
 */
using zalrorel.product.shared.Contracts.Configuration.V1.Configuration;
using static zalrorel.product.shared.SharedDefinitions.Enumerations;

namespace zalrorel.product.shared.extensions;
internal static class ConfigurationExtension
{
    public static VisitRecommendationError ValidateErrorCode(this VisitRecommendationError errorConfiguration, VisitRecommendationErrorCode expectedCode)

    {
        // An unset slot is allowed, so null passes through without error.
        if (errorConfiguration == null) return null;

        if (errorConfiguration.ErrorCode != expectedCode)
        {
            throw new NotSupportedException($"The {nameof(VisitRecommendationError)} must be set with the corresponding VisitRecommendationErrorCode: '{expectedCode}'; Was: '{errorConfiguration.ErrorCode}'.");
        }

        return errorConfiguration;
    }

    public static VisitRecommendationDisplayConfiguration ValidateErrorConfiguration(this VisitRecommendationDisplayConfiguration displayConfiguration)
    {
        // The return values are ignored, because each call matters only for the exception it may
        // throw.
        displayConfiguration.NotSupported.ValidateErrorCode(VisitRecommendationErrorCode.NotSupported);
        displayConfiguration.IncompleteOasis.ValidateErrorCode(VisitRecommendationErrorCode.IncompleteOasis);
        displayConfiguration.NoScoreHighAcuity.ValidateErrorCode(VisitRecommendationErrorCode.NoScoreHighAcuity);
        displayConfiguration.NoScoreLowAcuity.ValidateErrorCode(VisitRecommendationErrorCode.NoScoreLowAcuity);
        displayConfiguration.NoScoreAgeRequirement.ValidateErrorCode(VisitRecommendationErrorCode.NoScoreAgeRequirement);
        displayConfiguration.MultipleRequirementsNotMet.ValidateErrorCode(VisitRecommendationErrorCode.MultipleRequirementsNotMet);
        displayConfiguration.UnknownError.ValidateErrorCode(VisitRecommendationErrorCode.UnknownError);

        return displayConfiguration;
    }
}
