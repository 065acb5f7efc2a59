/*
 * Checks RolePermissions against the permission strings on Permissions. A role's permissions
 * depend on the product it is held in, SuperAdministrator holds every listed permission, checks
 * over several permissions pass on a single match, and a role or product with no mapping throws
 * InvalidEnumArgumentException.
 */
using System.ComponentModel;
using zalrorel.product.shared;
using zalrorel.product.shared.common;

namespace Zalrorel.Product.Shared.Tests;

public class RolePermissionsTests
{
    /// <summary>
    /// The role is passed as a string, so tests can also pass names that are not Roles members.
    /// </summary>
    private static List<UserRole> User(string role, string product) => new() { new UserRole(role, product) };

    [Fact]
    public void Each_product_grants_its_own_permission_set_to_a_role()
    {
        // The same role and permission give opposite answers under PULSE and ICSRT.
        Assert.True(RolePermissions.HasPermission(Permissions.CanAccessAnalyticsPage, User("BranchManager", "PULSE")));
        Assert.False(RolePermissions.HasPermission(Permissions.CanAccessAnalyticsPage, User("BranchManager", "ICSRT")));
        Assert.True(RolePermissions.HasPermission(Permissions.CanAccessIcsrtModule, User("BranchManager", "ICSRT")));
        Assert.True(RolePermissions.HasPermission(Permissions.CanAccessBridgeModule, User("TransitionNavigator", "BRIDGE")));
        // An Inactive role may still open its own profile under BRIDGE but gets no client access
        // under PULSE.
        Assert.True(RolePermissions.HasPermission(Permissions.CanAccessOwnProfile, User("Inactive", "BRIDGE")));
        Assert.False(RolePermissions.HasPermission(Permissions.CanAccessOwnClients, User("Inactive", "PULSE")));
        // An empty permission is refused even for SuperAdministrator.
        Assert.False(RolePermissions.HasPermission("", User("SuperAdministrator", "PULSE")));
        // This overload takes a Roles value and no product.
        Assert.True(RolePermissions.HasPermission(Roles.ClinicalManager, Permissions.CanAccessPatientDetail));
        Assert.False(RolePermissions.HasPermission(Roles.ClinicalManager, Permissions.CanAccessAnalyticsPage));
    }

    [Fact]
    public void SuperAdministrator_holds_every_permission()
    {
        // All must equal List(), so the check below covers every permission List reports.
        Assert.Equal(Permissions.All, Permissions.List());
        Assert.Contains(Permissions.CanAccessIcsrtModule, Permissions.All);
        Assert.All(Permissions.All, permission => Assert.True(RolePermissions.HasPermission(Roles.SuperAdministrator, permission)));
    }

    [Fact]
    public void IsAuthorized_and_HasAnyPermission_need_one_match()
    {
        var manager = User("BranchManager", "PULSE");
        // A comma-separated string is authorized because analytics matches, even though billing
        // does not.
        Assert.True(RolePermissions.IsAuthorized($"{Permissions.CanAccessBillingPage},{Permissions.CanAccessAnalyticsPage}", manager));
        Assert.False(RolePermissions.IsAuthorized(Permissions.CanAccessBillingPage, manager));
        // An empty role list is never authorized.
        Assert.False(RolePermissions.IsAuthorized(Permissions.CanAccessAnalyticsPage, new List<UserRole>()));
        Assert.True(RolePermissions.HasAnyPermission(new() { Permissions.CanAccessBillingPage, Permissions.CanReadBanners }, manager));
        Assert.False(RolePermissions.HasAnyPermission(new() { Permissions.CanAccessBillingPage }, manager));
    }

    [Fact]
    public void An_unknown_role_or_product_throws()
    {
        // BranchManager has no mapping under BRIDGE, so even Permissions.None throws instead of
        // returning false.
        Assert.Throws<InvalidEnumArgumentException>(() => RolePermissions.HasPermission(Permissions.None, User("BranchManager", "BRIDGE")));
        Assert.Throws<InvalidEnumArgumentException>(() => RolePermissions.HasPermission(Permissions.None, User("Nobody", "PULSE")));
        // Roles has twelve members numbered 0 to 11, so 99 names none of them.
        Assert.Throws<InvalidEnumArgumentException>(() => RolePermissions.HasPermission((Roles)99, Permissions.None));
    }
}
