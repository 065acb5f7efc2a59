namespace zalrorel.product.shared.common;

/// <summary>
/// The roles a user may hold in a product.
/// </summary>
public enum Roles
{
    /// <summary>
    /// UserRole.Name stores member names, so renaming a member breaks names already held.
    /// </summary>
    SuperAdministrator,
    BillingAdministrator,
    DelegatedAdministrator,
    BranchManager,
    ClinicalManager,
    TransitionNavigator,
    TransitionAdministrator,
    None,
    Inactive,
    PreAdmission,
    QualityCoding,
    FieldClinician
}
