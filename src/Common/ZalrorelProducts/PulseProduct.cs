namespace zalrorel.product.shared.Common.ZalrorelProducts;

/// <summary>
/// The names of the products of the ZALROREL suite.
/// </summary>
public static class PulseProduct
{
    /// <summary>
    /// Const values are copied into callers when they compile; change one and rebuild them.
    /// </summary>
    public const string Pulse = "PULSE";
    public const string Bridge = "BRIDGE";
    public const string Icsrt = "ICSRT";
}
