namespace zalrorel.product.shared.Contracts.Support;

/// <summary>
/// Defines the structure of the support related information for version 1.
/// </summary>
public static partial class SupportContracts
{
    /// <summary>
    /// The current version of the support contracts.
    /// </summary>
    public const string Version = "1.0.0";
}
