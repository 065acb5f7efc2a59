/*
 * Permission names are defined here as string constants, each equal to its own field name and
 * described by a Description attribute. List uses reflection to gather every string constant
 * declared on the class, and All holds that result once the class is first used. AnalyticsAccess,
 * PatientAccess and SystemAccess are fixed subsets of the same constants.
 */
using System.ComponentModel;
using System.Reflection;

namespace zalrorel.product.shared;

public static class Permissions
{
    [Description("can access the user admin functions")]
    public const string CanAccessIntegrationStatus = nameof(CanAccessIntegrationStatus);

    [Description("can access own profile")] public const string CanAccessOwnProfile = nameof(CanAccessOwnProfile);

    [Description("can access own client list")] public const string CanAccessOwnClients = nameof(CanAccessOwnClients);

    [Description("can access patient search")]
    public const string CanAccessPatientSearch = nameof(CanAccessPatientSearch);

    [Description("can access patient detail")]
    public const string CanAccessPatientDetail = nameof(CanAccessPatientDetail);

    [Description("can access population management")]
    public const string CanAccessPopulationManagement = nameof(CanAccessPopulationManagement);

    [Description("can access admin/user page")]
    public const string CanAccessAdminUserPage = nameof(CanAccessAdminUserPage);

    [Description("can access integration administrative page")]
    public const string CanAccessIntegrationAdminPage = nameof(CanAccessIntegrationAdminPage);

    [Description("can access coordination notes administrative page")]
    public const string CanAccessAdminCoordinationNotesPage = nameof(CanAccessAdminCoordinationNotesPage);

    [Description("can access administrative manage user page")]
    public const string CanAccessAdministrationUserPage = nameof(CanAccessAdministrationUserPage);

    [Description("can access administrative manage branch page")]
    public const string CanAccessAdministrationBranchPage = nameof(CanAccessAdministrationBranchPage);

    [Description("can access administrative page")]
    public const string CanAccessAdministrationPage = nameof(CanAccessAdministrationPage);

    [Description("can access organization settings page")]
    public const string CanAccessOrganizationSettingsPage = nameof(CanAccessOrganizationSettingsPage);

    [Description("can access clinical snapshot settings page")]
    public const string CanAccessClinicalSnapshotSettingsPage = nameof(CanAccessClinicalSnapshotSettingsPage);

    [Description("can access product banners page")]
    public const string CanAccessProductBannersPage = nameof(CanAccessProductBannersPage);

    [Description("can access coordination note settings page")]
    public const string CanAccessCoordinationNoteSettingsPage = nameof(CanAccessCoordinationNoteSettingsPage);

    [Description("can access product entitlements page")]
    public const string CanAccessProductEntitlementsPage = nameof(CanAccessProductEntitlementsPage);

    [Description("can access billing page")] public const string CanAccessBillingPage = nameof(CanAccessBillingPage);

    [Description("can access analytics  page")]
    public const string CanAccessAnalyticsPage = nameof(CanAccessAnalyticsPage);

    [Description("can access visit recommendations")]
    public const string CanAccessVisitRecommendations = nameof(CanAccessVisitRecommendations);

    [Description("can read documents")] public const string CanReadDocuments = nameof(CanReadDocuments);

    [Description("can insert, update, and delete documents")]
    public const string CanUpsertDocuments = nameof(CanUpsertDocuments);

    [Description("can read banners")] public const string CanReadBanners = nameof(CanReadBanners);

    [Description("can insert, update, and delete banners")]
    public const string CanUpsertBanners = nameof(CanUpsertBanners);

    [Description("can read entitlements")] public const string CanReadEntitlements = nameof(CanReadEntitlements);

    [Description("can insert, update, and delete entitlements")]
    public const string CanUpsertEntitlements = nameof(CanUpsertEntitlements);

    [Description("can read system Ids")] public const string CanReadSystemIds = nameof(CanReadSystemIds);

    [Description("can read manage branches")]
    public const string CanReadManageBranches = nameof(CanReadManageBranches);

    [Description("can access utilization recommendation settings")]
    public const string CanAccessUtilizationRecommendationSettings =
        nameof(CanAccessUtilizationRecommendationSettings);

    [Description("can access utilization recommendation widget on PatientDetails")]
    public const string CanAccessUtilizationRecommendationWidget = nameof(CanAccessUtilizationRecommendationWidget);

    [Description("can access client general settings page")]
    public const string CanAccessGeneralSettings = nameof(CanAccessGeneralSettings);

    [Description("can access sticky note settings page")]
    public const string CanAccessStickyNoteSettingsPage = nameof(CanAccessStickyNoteSettingsPage);

    [Description("can access functionalities of Bridge Module")]
    public const string CanAccessBridgeModule = nameof(CanAccessBridgeModule);

    [Description("can access functionalities of Icsrt Module")]
    public const string CanAccessIcsrtModule = nameof(CanAccessIcsrtModule);

    /// <summary>
    /// None is an ordinary string constant like the others, so List and All include it.
    /// </summary>
    [Description("no access, default for component targeting")]
    public const string None = nameof(None);

    /// <summary>
    /// Each call builds a new list, and its order is whatever GetFields returns, which .NET does
    /// not promise to be the order of declaration.
    /// </summary>
    public static List<string> List()
    {
        // IsLiteral keeps only const fields, !IsInitOnly rules out readonly ones, and the type
        // check drops any non-string constant, so the cast to string never yields null.
        // GetRawConstantValue reads the value straight from metadata, so no static initialization
        // has to run first. A static class inherits only from object, which has no public static
        // fields, so FlattenHierarchy adds nothing here.
        return typeof(Permissions)
            .GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
            .Where(fi => fi.IsLiteral && !fi.IsInitOnly && fi.FieldType == typeof(string))
            .Select(x => x.GetRawConstantValue() as string)
            .ToList();
    }

    /// <summary>
    /// All is filled once during the class's static initialization. Every read returns that same
    /// List instance, so a change made through it is seen by every later reader. Constants need no
    /// initializer, so the order of these property initializers does not matter for List.
    /// </summary>
    public static IList<string> All { get; } = List();

    /// <summary>
    /// AnalyticsAccess, like the other groups below, is a separate list written out by hand. Adding
    /// a new constant puts it in All but not in any group.
    /// </summary>
    public static IList<string> AnalyticsAccess { get; } = new List<string>
    {
        CanAccessAnalyticsPage,
        CanReadEntitlements
    };

    /// <summary>
    /// PatientAccess covers the patient search, detail, population, visit recommendation and
    /// utilization widget permissions.
    /// </summary>
    public static IList<string> PatientAccess { get; } = new List<string>
    {
        CanAccessPatientSearch,
        CanAccessPatientDetail,
        CanAccessPopulationManagement,
        CanAccessVisitRecommendations,
        CanAccessUtilizationRecommendationWidget
    };

    /// <summary>
    /// SystemAccess holds the self-service permissions for profile and clients, plus read-only
    /// access to documents and banners.
    /// </summary>
    public static IList<string> SystemAccess { get; } = new List<string>
    {
        CanAccessOwnProfile,
        CanAccessOwnClients,
        CanReadDocuments,
        CanReadBanners
    };
}
