/*
 * Checks shared definitions. Each subscription map must list every entitlement of its enum under
 * that product's name. The test also covers the population filter presets, parsing visit types and
 * reading enum descriptions, age from a fixed clock, validation of the visit recommendation
 * display settings, and messages that carry their type and version through JSON.
 */
using System.Text.Json;
using zalrorel.product.shared;
using zalrorel.product.shared.Common;
using zalrorel.product.shared.Contracts.Configuration.V1.Configuration;
using zalrorel.product.shared.Contracts.PopulationFilter;
using zalrorel.product.shared.Extensions;
using zalrorel.product.shared.extensions;
using static zalrorel.product.shared.Contracts.Messaging.V1.Models;
using static zalrorel.product.shared.SharedDefinitions.Enumerations;
using static zalrorel.product.shared.SharedDefinitions.Models;

namespace Zalrorel.Product.Shared.Tests;

public class SharedDefinitionsTests
{
    /// <summary>
    /// A fixed Now makes the age checks independent of the real date.
    /// </summary>
    private record FixedClock(DateTime Now) : IClock;

    [Fact]
    public void Subscription_maps_give_each_entitlement_its_product()
    {
        // Sequences are compared in order, so each map must hold one entry per enum member in
        // declaration order.
        Assert.Equal(Enum.GetValues<PulseSubscriptionType>(), PulseSubscriptions.PulseSubscriptionApplicationMap.Select(m => m.Entitlement));
        Assert.All(PulseSubscriptions.PulseSubscriptionApplicationMap, m => Assert.Equal("PULSE", m.Product));
        Assert.Equal(Enum.GetValues<TransitionsSubscriptionType>(), TransitionsSubscriptions.TransitionsSubscriptionApplicationMap.Select(m => m.Entitlement));
        Assert.All(TransitionsSubscriptions.TransitionsSubscriptionApplicationMap, m => Assert.Equal("BRIDGE", m.Product));
        Assert.Equal(Enum.GetValues<ReferralsAndAdmissionsSubscriptionType>(), ReferralsAndAdmissionsSubscriptions.ReferralsAndAdmissionsSubscriptionsMap.Select(m => m.Entitlement));
        Assert.All(ReferralsAndAdmissionsSubscriptions.ReferralsAndAdmissionsSubscriptionsMap, m => Assert.Equal("ICSRT", m.Product));
    }

    [Fact]
    public void Population_filter_presets_hold_their_dashboard_filters()
    {
        // Indexes pick the first start-of-care filter and the second resumption-of-care filter.
        Assert.Equal(new FilterModel("DAYSINTOEPISODE", "1-14", LogicalOperators.BETWEEN), PopulationFilterMap.StartOfCareFilterMode()[0]);
        Assert.Equal(new FilterModel("RECENTOASISDATE", "<7", LogicalOperators.DATERANGE), PopulationFilterMap.ResumptionOfCareFilterMode()[1]);
        // Single() also asserts that each of these presets holds exactly one filter.
        Assert.Equal("1", PopulationFilterMap.PlanOfCareOpenMode().Single().Values);
        Assert.Equal("TRUE", PopulationFilterMap.HospitalizedMode().Single().Values);
        Assert.Equal("0", PopulationFilterMap.NeedVisitRecommendationMode().Single().Values);
    }

    [Fact]
    public void Visit_types_parse_and_enumerations_describe_themselves()
    {
        // The slashed text parses to LPN_LVN, whose name has to use an underscore.
        Assert.True(TryParseVisitType("LPN/LVN", out var visitType));
        Assert.Equal(VisitType.LPN_LVN, visitType);
        Assert.True(TryParseVisitType("PT", out visitType));
        Assert.Equal(VisitType.PT, visitType);
        Assert.False(TryParseVisitType("Massage", out _));
        // A null input returns false instead of throwing.
        Assert.False(TryParseVisitType(null, out _));
        Assert.Equal("Physical Therapy", VisitType.PT.GetDescription());
        Assert.Equal("Success", DisplayType.Success.GetDescription());
        Assert.Equal(6, DefaultTifBands.Count);
    }

    [Fact]
    public void Age_turns_on_the_birthday()
    {
        var dob = new DateTime(2000, 6, 15);
        // Both dates lie in 2026, 26 years after 2000, yet a minute before the birthday the age is
        // 25, so the month and day must be compared and not just the year.
        Assert.Equal(25, dob.CalculateAge(new FixedClock(new DateTime(2026, 6, 14, 23, 59, 0))));
        Assert.Equal(26, dob.CalculateAge(new FixedClock(new DateTime(2026, 6, 15))));
    }

    [Fact]
    public void Display_configuration_needs_each_set_error_under_its_own_code()
    {
        var configuration = new VisitRecommendationDisplayConfiguration
        {
            NotSupported = new VisitRecommendationError { ErrorCode = VisitRecommendationErrorCode.NotSupported }
        };
        // Only NotSupported is set, under its own code; unset errors pass, and the same instance
        // comes back, so the call can be chained.
        Assert.Same(configuration, configuration.ValidateErrorConfiguration());

        // UnknownError carrying the IncompleteOasis code is a mismatch and must throw.
        configuration.UnknownError = new VisitRecommendationError { ErrorCode = VisitRecommendationErrorCode.IncompleteOasis };
        Assert.Throws<NotSupportedException>(() => configuration.ValidateErrorConfiguration());
    }

    [Fact]
    public void Messages_carry_their_type_and_version_through_json()
    {
        var message = new AuditMessage(Guid.NewGuid(), new DateTime(2026, 1, 2), "{}");
        // Type and Version are filled in without being passed to the constructor.
        Assert.Equal(("AuditMessage", "1.0.0"), (message.Type, message.Version));

        var json = JsonSerializer.Serialize(message);
        // Record equality compares every member, so Type and Version must survive the round trip
        // too.
        Assert.Equal(message, JsonSerializer.Deserialize<AuditMessage>(json));
        Assert.Equal("SessionEventMessage", new SessionEventMessage(DateTime.Now, "nurse", SessionEventType.Login).Type);
    }
}
