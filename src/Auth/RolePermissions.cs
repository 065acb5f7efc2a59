using zalrorel.product.shared.common;
using zalrorel.product.shared.Common.ZalrorelProducts;
using System.ComponentModel;

namespace zalrorel.product.shared;

/// <summary>
/// Maps roles to permission name lists. A role is looked up either by enum alone or by its name and
/// product pair, so the same name can grant different permissions per product.
/// </summary>
public static class RolePermissions
{
    /// <summary>
    /// Expression-bodied, so Permissions.List() runs on every access, unlike the other role lists,
    /// which are built once when the type initializes.
    /// </summary>
    [Description("SuperAdministrator with access to everything and only for internal user")]
    public static IList<string> SuperAdministrator => Permissions.List();

    /// <summary>
    /// True when any of the roles grants the permission. The loop never exits early, so every role
    /// is still resolved, and a role with an unmatched name and product throws
    /// InvalidEnumArgumentException even after an earlier role matched.
    /// </summary>
    public static bool HasPermission(string permission, List<UserRole> roles)
    {
        bool isAuthorized = false;
        // Checked before roles is touched, so a null or empty permission returns false without
        // enumerating roles. An empty roles list also returns false.
        if (string.IsNullOrEmpty(permission)) return false;

        foreach (var role in roles)
        {
            if (GetPermissions(role).Contains(permission)) isAuthorized = true;
        }

        return isAuthorized;
    }

    /// <summary>
    /// Has no product dimension and no empty check. Roles.None yields an empty list and so false,
    /// and an undefined enum value throws.
    /// </summary>
    public static bool HasPermission(Roles role, string permission) => GetPermissions(role).Contains(permission);

    /// <summary>
    /// Each comma-separated piece of authorizedRoles is checked as a permission name against the
    /// roles. For example, "CanA,CanB" passes if any role grants CanA or CanB. Pieces are not
    /// trimmed, so "CanA, CanB" checks " CanB" with its leading space. Empty pieces from ",," fail
    /// the HasPermission guard.
    /// </summary>
    public static bool IsAuthorized(string? authorizedRoles, List<UserRole> roles)
    {
        // An empty string or no roles returns false before splitting.
        if (string.IsNullOrEmpty(authorizedRoles) || !roles.Any()) return false;

        List<string?>? rolesArray = authorizedRoles.Split(',').ToList();

        bool isAuthorized = false;

        foreach (string? role in rolesArray)
        {
            if (RolePermissions.HasPermission(role, roles)) isAuthorized = true;
        }

        return isAuthorized;
    }

    /// <summary>
    /// Stops at the first role that shares at least one permission with the list, so roles after a
    /// match are never resolved. An empty permissions or roles list returns false.
    /// </summary>
    public static bool HasAnyPermission(List<string> permissions, List<UserRole> roles)
    {
        if (!permissions.Any() || !roles.Any()) return false;

        foreach (var role in roles)
        {
            if (GetPermissions(role).Intersect(permissions).Any()) return true;
        }

        return false;
    }

    /// <summary>
    /// Always resolves to the Pulse or Bridge lists, never the Icsrt variants, since the enum
    /// carries no product.
    /// </summary>
    private static IList<string> GetPermissions(Roles role)
    {
        return role switch
        {
            Roles.SuperAdministrator => SuperAdministrator,
            Roles.BillingAdministrator => BillingAdministrator,
            Roles.DelegatedAdministrator => DelegatedAdministrator,
            Roles.BranchManager => BranchManager,
            Roles.ClinicalManager => ClinicalManager,
            Roles.TransitionNavigator => TransitionNavigator,
            Roles.TransitionAdministrator => TransitionAdministrator,
            Roles.None => None,
            Roles.Inactive => Inactive,
            Roles.PreAdmission => PreAdmission,
            Roles.QualityCoding => QualityCoding,
            Roles.FieldClinician => FieldClinician,
            _ => throw new InvalidEnumArgumentException("invalid role")
        };
    }

    /// <summary>
    /// Role names are compared as exact, case-sensitive strings. None and Inactive match any
    /// product. Any other pair not listed, such as BillingAdministrator with Icsrt, throws
    /// InvalidEnumArgumentException.
    /// </summary>
    private static IList<string> GetPermissions(UserRole role)
    {
        return (role.Name, role.Product) switch
        {
            (nameof(Roles.SuperAdministrator), PulseProduct.Pulse) => SuperAdministrator,
            (nameof(Roles.BillingAdministrator), PulseProduct.Pulse) => BillingAdministrator,
            (nameof(Roles.DelegatedAdministrator), PulseProduct.Pulse) => DelegatedAdministrator,
            (nameof(Roles.BranchManager), PulseProduct.Pulse) => BranchManager,
            (nameof(Roles.ClinicalManager), PulseProduct.Pulse) => ClinicalManager,
            (nameof(Roles.TransitionNavigator), PulseProduct.Bridge) => TransitionNavigator,
            (nameof(Roles.TransitionAdministrator), PulseProduct.Bridge) => TransitionAdministrator,

            ////Pulse+ICSRT Prefix as IcsrtRole for duplicate roles with same name but with different permissions
            (nameof(Roles.SuperAdministrator), PulseProduct.Icsrt) => IcsrtSuperAdministrator,
            (nameof(Roles.DelegatedAdministrator), PulseProduct.Icsrt) => IcsrtDelegatedAdministrator,
            (nameof(Roles.BranchManager), PulseProduct.Icsrt) => IcsrtBranchManager,

            (nameof(Roles.PreAdmission), PulseProduct.Icsrt) => PreAdmission,
            (nameof(Roles.QualityCoding), PulseProduct.Icsrt) => QualityCoding,
            (nameof(Roles.FieldClinician), PulseProduct.Icsrt) => FieldClinician,
            (nameof(Roles.None), _) => None,
            (nameof(Roles.Inactive), _) => Inactive,
            _ => throw new InvalidEnumArgumentException("invalid role")
        };
    }

    /// <summary>
    /// BillingAdministrator with access to the following permission for internal user
    /// </summary>
    [Description("BillingAdministrator with access to the following permission for internal user")]
    public static IList<string> BillingAdministrator { get; } = Permissions.SystemAccess.Union(Permissions.AnalyticsAccess).Union(new[] {Permissions.CanReadEntitlements, Permissions.CanUpsertEntitlements, Permissions.CanAccessProductEntitlementsPage, Permissions.CanAccessBillingPage, Permissions.CanAccessAdministrationPage, Permissions.CanReadSystemIds, Permissions.CanReadManageBranches }).ToList();

    /// <summary>
    /// DelegatedAdministrator with access to the following permission for both external and internal user
    /// </summary>
    [Description("DelegatedAdministrator with access to the following permission for both external and internal user")]
    public static IList<string> DelegatedAdministrator { get; } = Permissions.SystemAccess.Union(Permissions.PatientAccess).Union(Permissions.AnalyticsAccess).Union(new[] { Permissions.CanAccessAdministrationUserPage, Permissions.CanAccessAdministrationBranchPage, Permissions.CanAccessAdministrationPage, Permissions.CanAccessAdminUserPage, Permissions.CanReadSystemIds, Permissions.CanReadManageBranches }).ToList();

    /// <summary>
    /// BranchManager with access to the following permission for both external and internal user
    /// </summary>
    [Description("BranchManager with access to the following permission for both external and internal user")]
    public static IList<string> BranchManager { get; } = Permissions.SystemAccess.Union(Permissions.PatientAccess).Union(Permissions.AnalyticsAccess).ToList();

    /// <summary>
    /// ClinicalManager with access to the following permission for both external and internal user
    /// </summary>
    [Description("ClinicalManager with access to the following permission for both external and internal user")]
    public static IList<string> ClinicalManager { get; } = Permissions.SystemAccess.Union(Permissions.PatientAccess).ToList();

    /// <summary>
    /// TransitionNavigator with access to the following permission for both external and internal user
    /// </summary>
    [Description("TransitionNavigator with access to the following permission for both external and internal user")]
    public static IList<string> TransitionNavigator { get; } = Permissions.SystemAccess.Union(Permissions.PatientAccess).Union(new[]{Permissions.CanAccessBridgeModule }).ToList();

    /// <summary>
    /// TransitionAdministrator with access to the following permission for both external and internal user
    /// </summary>
    [Description("TransitionAdministrator with access to the following permission for both external and internal user")]
    public static IList<string> TransitionAdministrator { get; } = Permissions.SystemAccess.Union(Permissions.PatientAccess).Union(new[] { Permissions.CanAccessBridgeModule }).ToList();

    /// <summary>
    /// PreAdmission with access to the following permission for both external and internal user
    /// </summary>
    [Description("PreAdmission with access to the following permission for both external and internal user")]
    public static IList<string> IcsrtSuperAdministrator { get; } = new[] { Permissions.CanAccessIcsrtModule }.ToList();

    /// <summary>
    /// PreAdmission with access to the following permission for both external and internal user
    /// </summary>
    [Description("PreAdmission with access to the following permission for both external and internal user")]
    public static IList<string> IcsrtDelegatedAdministrator { get; } = new[] { Permissions.CanAccessIcsrtModule }.ToList();

    /// <summary>
    /// PreAdmission with access to the following permission for both external and internal user
    /// </summary>
    [Description("PreAdmission with access to the following permission for both external and internal user")]
    public static IList<string> IcsrtBranchManager { get; } = new[] { Permissions.CanAccessIcsrtModule }.ToList();

    /// <summary>
    /// PreAdmission with access to the following permission for both external and internal user
    /// </summary>
    [Description("PreAdmission with access to the following permission for both external and internal user")]
    public static IList<string> PreAdmission { get; } = new[] {Permissions.CanAccessIcsrtModule}.ToList();

    /// <summary>
    /// QualityCoding with access to the following permission for both external and internal user
    /// </summary>
    [Description("QualityCoding with access to the following permission for both external and internal user")]
    public static IList<string> QualityCoding { get; } = new[] { Permissions.CanAccessIcsrtModule }.ToList();

    /// <summary>
    /// FieldClinician with access to the following permission for both external and internal user
    /// </summary>
    [Description("FieldClinician with access to the following permission for both external and internal user")]
    public static IList<string> FieldClinician { get; } = new[] { Permissions.CanAccessIcsrtModule }.ToList();

    /// <summary>
    /// user with access to nothing
    /// </summary>
    [Description("user with access to nothing")]
    public static IList<string> None { get; } = Array.Empty<string>();

    /// <summary>
    /// inactive user with access to own profile only
    /// </summary>
    [Description("inactive user with access to own profile only")]
    public static IList<string> Inactive { get; } = new List<string> { Permissions.CanAccessOwnProfile };
}
