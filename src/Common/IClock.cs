namespace zalrorel.product.shared.Common;

/// <summary>
/// Provides the current time, handed in by the caller.
/// </summary>
public interface IClock
{
    /// <summary>
    /// The DateTime Kind is whatever the implementation returns; this interface does not fix it.
    /// </summary>
    DateTime Now { get; }
}
