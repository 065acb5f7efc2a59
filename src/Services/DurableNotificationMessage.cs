/*
 * Carries a Radzen notification's severity, summary, detail and style, and converts to and from
 * NotificationMessage so that the shown notification does not time out.
 */
using Fluxor;
using Radzen;
using System.Diagnostics.CodeAnalysis;

namespace zalrorel.product.shared.Services
{
    public record DurableNotificationMessage(NotificationSeverity Severity, string? Summary, string? Detail, string? Style)
    {
        /// <summary>
        /// The largest possible duration, so the notification effectively stays until it is
        /// dismissed.
        /// </summary>
        private static double? Duration => double.MaxValue;

        public static implicit operator DurableNotificationMessage(NotificationMessage m) =>
            new DurableNotificationMessage(m.Severity, m.Summary, m.Detail, m.Style);

        /// <summary>
        /// Converting back always uses that duration, whatever duration the source message had.
        /// </summary>
        [SuppressMessage("Style", "IDE0305:Simplify collection initialization", Justification = "<Pending>")]
        public static explicit operator NotificationMessage(DurableNotificationMessage m) => new NotificationMessage
        {
            Severity = m.Severity,
            Summary = m.Summary,
            Detail = m.Detail,
            Style = m.Style,
            Duration = Duration,
        };
    }
}
