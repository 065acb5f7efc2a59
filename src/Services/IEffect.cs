using Fluxor;
using System.Runtime.ExceptionServices;

namespace zalrorel.product.shared.Services;

/// <summary>
/// Base interface for Fluxor effects
/// </summary>
/// <typeparam name="TTriggerAction">Type of action triggering this effect</typeparam>
public interface IEffect<in TTriggerAction> : IEffect
{
    Task HandleAsync(TTriggerAction action, IDispatcher dispatcher);
    /// <summary>
    /// Relies on ShouldReactToAction filtering first. An action of another type would throw
    /// InvalidCastException.
    /// </summary>
    Task IEffect.HandleAsync(object action, IDispatcher dispatcher) => HandleAsync((TTriggerAction)action, dispatcher);
    bool IEffect.ShouldReactToAction(object action) => action is TTriggerAction;
    /// <summary>
    /// ExceptionDispatchInfo keeps the original stack trace when rethrowing.
    /// </summary>
    protected static void Rethrow(Exception exception) => ExceptionDispatchInfo.Throw(exception);
}
