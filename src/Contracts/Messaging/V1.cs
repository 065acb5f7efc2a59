namespace zalrorel.product.shared.Contracts.Messaging;

/// <summary>
/// Version 1 of the messaging contracts. This version represents the initial set of messagers that are shipping with the ZALROREL product suite.
/// This provides access to all the integration messaging contracts that are available for the ZALROREL product suite. 
/// This version uses semantic versioning. 
/// The version number is in the format of MAJOR.MINOR.PATCH.
/// MAJOR - Changes that break backwards compatibility.
/// MINOR - Adds new features that are backwards compatible.
/// PATCH - Fixes bugs and provides backwards compatibility.
/// </summary>
public static class V1
{
    /// <summary>
    /// Because this is a const, its value is copied into every compiled caller and into every
    /// default parameter that uses it, so consumers must be rebuilt to pick up a new version.
    /// </summary>
    public const string version = "1.0.0";

    public static class Models
    {

        /// <summary>
        /// Provides the base for an integration message that is the root of all messages 
        /// that are used to integrate with the ZALROREL product suite. 
        /// </summary>
        public record IntegrationMessage(Guid Id, DateTime CreatedDateTime, string Payload, string Type,
            Guid? CorrelationId = null, string Version = version);

        /// <summary>
        /// Provides the base for an audit message that is used to audit the ZALROREL product suite.
        /// </summary>
        public record AuditMessage
            : IntegrationMessage
        {
            /// <summary>
            /// Type defaults to the record's name so receivers can tell message kinds apart.
            /// </summary>
            public AuditMessage(
                Guid Id,
                DateTime CreatedDateTime,
                string Payload,
                Guid? CorrelationId = null,
                string Type = nameof(AuditMessage),
                string Version = V1.version) :
                base(Id, CreatedDateTime, Payload, Type, CorrelationId, Version)
            { }
        }

        /// <summary>
        /// Numbering starts at 1, so an unset value of 0 matches no named member.
        /// </summary>
        public enum SessionEventType
        {
            Login = 1,
            Logout = 2
        }

        /// <summary>
        /// Each construction draws a new Guid, so two messages built from the same values never
        /// compare equal; a with-copy keeps the original Id. Payload is always empty and Version
        /// always takes the default.
        /// </summary>
        public record SessionEventMessage(DateTime CreatedDateTime, string IdentityName, SessionEventType SessionEventType)
            : IntegrationMessage(Guid.NewGuid(), CreatedDateTime, string.Empty, nameof(SessionEventMessage));

        public record CoordinationNoteMessage
            : IntegrationMessage
        {
            public CoordinationNoteMessage(
                Guid Id,
                DateTime CreatedDateTime,
                string Payload,
                Guid? CorrelationId = null,
                string Type = nameof(CoordinationNoteMessage),
                string Version = V1.version) :
                base(Id, CreatedDateTime, Payload, Type, CorrelationId, Version)
            {

            }
        }

        public record EmailMessage
            : IntegrationMessage
        {
            public EmailMessage(
                Guid Id,
                DateTime CreatedDateTime,
                string Payload,
                Guid? CorrelationId = null,
                string Type = nameof(EmailMessage),
                string Version = V1.version) :
                base(Id, CreatedDateTime, Payload, Type, CorrelationId, Version)
            {

            }
        }

    }
}
