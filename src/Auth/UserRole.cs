namespace zalrorel.product.shared.common;

/// <summary>
/// A role held by a user in a product.
/// </summary>
/// <param name="Name">The name of a <see cref="Roles"/> member.</param>
/// <param name="Product">The product the role is held in.</param>
public record UserRole(string Name, string Product);
