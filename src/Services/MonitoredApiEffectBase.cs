/*
 * The same error-routing base as the BFF effect base, but for effects that use the monitored API
 * service. HandleAsync awaits HandleAsyncInternal, then sends an HttpRequestException to
 * OnHttpException and any other exception to OnException. Subclasses supply both abstract members
 * and can override OnHttpException to handle HTTP failures apart from other errors.
 */
using Fluxor;
using Microsoft.Extensions.Logging;
using Radzen;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;

namespace zalrorel.product.shared.Services
{
    /// <summary>
    /// Base class for Fluxor effects that call the monitored API service
    /// </summary>
    /// <typeparam name="TTriggerAction">Type of action triggering this effect</typeparam>
    public abstract record MonitoredApiEffectBase<TTriggerAction>(IMonitoredBffApiService Api, ILogger<TTriggerAction> Logger) : IEffect<TTriggerAction>
    {
        /// <summary>
        /// Declared with the parameter's name, so the record generates no public Api property and
        /// the service stays protected.
        /// </summary>
        protected readonly IMonitoredBffApiService Api = Api;

        protected readonly ILogger<TTriggerAction> Logger = Logger;

        protected readonly string ActionName = typeof(TTriggerAction).Name;

        /// <summary>
        /// Status codes that a subclass can compare with HttpRequestException.StatusCode in its
        /// handlers.
        /// </summary>
        protected readonly ICollection<HttpStatusCode> ExceptionCodes = new[] { HttpStatusCode.BadRequest, HttpStatusCode.Unauthorized, HttpStatusCode.NotFound, HttpStatusCode.TooManyRequests, HttpStatusCode.InternalServerError };

        public virtual async Task HandleAsync(TTriggerAction action, IDispatcher dispatcher)
        {
            try
            {
                await HandleAsyncInternal(action, dispatcher);
            }
            catch (HttpRequestException exception)
            {
                OnHttpException(exception, dispatcher);
            }
            catch (Exception exception)
            {
                OnException(exception, dispatcher);
            }
        }

        /// <summary>
        /// Throws through ExceptionDispatchInfo so the original stack trace is kept.
        /// </summary>
        protected static void Rethrow(Exception exception) => IEffect<TTriggerAction>.Rethrow(exception);

        protected virtual void OnHttpException(HttpRequestException exception, IDispatcher dispatcher) => OnException(exception, dispatcher);

        protected abstract Task HandleAsyncInternal(TTriggerAction action, IDispatcher dispatcher);

        protected abstract void OnException(Exception exception, IDispatcher dispatcher);
    }
}
