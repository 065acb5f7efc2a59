using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace zalrorel.product.shared;

/// <summary>
/// Version 1 contains classes that represent information that is exchanged between the API server and
/// clients.
/// </summary>
public static class SharedDefinitions
{
    /// <summary>
    /// Enumerations contains enumeration types that are used as part of the shared product code between
    /// the API and clients.
    /// </summary>
    public static class Enumerations
    {
        /// <summary>
        /// Tries to parse the input into a VisitType enumeration. All dashes and slashes are replaced
        /// with underscores.
        /// </summary>
        /// <param name="input">the input string</param>
        /// <param name="visitType">the result of the input string transformation.</param>
        /// <returns>True of false based on the input.</returns>
        public static bool TryParseVisitType(string input, out VisitType visitType)
        {
            // Exact parse first. Enum.TryParse is case-sensitive, accepts comma lists such as "SN,
            // PT", and accepts numbers, so "15" gives SkilledVisit and an unnamed number still
            // succeeds.
            if ( Enum.TryParse(input, out visitType) )
            {
                return true;
            }
            
            // A null input stays null here and the second parse returns false. Example: "LPN-LVN"
            // and "OTA/L" become "LPN_LVN" and "OTA_L".
            input = input?.Replace("-", "_").Replace("/", "_");

            return Enum.TryParse(input, out visitType);
        }

        /// <summary>
        /// The default risk bands of the TIF model.
        /// </summary>
        public static readonly IReadOnlyList<Models.TifModelRiskCategory> DefaultTifBands = new List<Models.TifModelRiskCategory>
        {
            new Models.TifModelRiskCategory("VERY_LOW", "Very Low", 0, 20, "0-20"),
            new Models.TifModelRiskCategory("LOW", "Low", 20, 40, "20-40"),
            new Models.TifModelRiskCategory("MODERATE", "Moderate", 40, 60, "40-60"),
            new Models.TifModelRiskCategory("ELEVATED", "Elevated", 60, 80, "60-80"),
            new Models.TifModelRiskCategory("HIGH", "High", 80, 100, "80-100"),
            new Models.TifModelRiskCategory("VERY_HIGH", "Very High", 100, 120, "100-120"),
        }.AsReadOnly();
        
        /// <summary>
        /// Identifies the various sources of configurations.
        /// </summary>
        [Flags]
        public enum ConfigurationGrain
        {
            /// <summary>
            /// Configurations that apply to all application instances.
            /// </summary>
            [Description("Configurations that apply to all application instances.")]
            ApplicationGlobal = 0x0001,
            
            /// <summary>
            /// Configurations that are specific to a client.
            /// </summary>
            [Description("Configurations that are specific to a client.")]
            Client = 0x0002,
            
            /// <summary>
            /// Configurations that are specific to a client system
            /// </summary>
            [Description("Configurations that are specific to a client system")]
            ClientSystem = 0x0004,
            
            /// <summary>
            /// Configurations that are specific to a client's system's branch
            /// </summary>
            [Description("Configurations that are specific to a client's system's branch")]
            Branch = 0x0008,
            
            /// <summary>
            /// Configurations that are specific to an individual user.
            /// </summary>
            [Description("Configurations that are specific to an individual user.")]
            User = 0x0010,
        }
        
        /// <summary>
        /// Unknown is -1, so default(CreateOutcomeRecommendationStatusCode) is Success, not
        /// Unknown.
        /// </summary>
        public enum CreateOutcomeRecommendationStatusCode
        {
            /// <summary>
            /// An unknown status.
            /// </summary>
            Unknown = -1,
            
            /// <summary>
            /// Outcome Recommendation creation was successful.
            /// </summary>
            Success = 0,
            
            /// <summary>
            /// Outcome Recommendation creation failed.
            /// </summary>
            Failure = 1,
            
            /// <summary>
            /// The possible outcome recommendation could not be found.
            /// </summary>
            NoOutcomeRecommendation = 2,
        }
        
        /// <summary>
        /// Starts at 1 and counts on implicitly up to Hospitalization at 21, so zero matches no
        /// member; inserting a member renumbers all after it.
        /// </summary>
        public enum DefaultFilterType
        {
            [Description("High Risk")]
            HighRisk=1,
            [Description("Low Risk")]
            LowRisk,
            [Description("Scheduled LUPA - Period 1")]
            ScheduledLupaPeriod1,
            [Description("Potential LUPA - Period 1")]
            PotentialLupaPeriod1,
            [Description("Start of Care")]
            StartOfCare,
            [Description("End of Episode")]
            EndOfEpisode,
            [Description("High Days Into Episode")]
            HighDaysIntoEpisode,
            [Description("Low Days Into Episode")]
            LowDaysIntoEpisode,
            [Description("High Remaining Visits")]
            HighVisits,
            [Description("Low Remaining Visits")]
            LowVisits,
            [Description("Significant Change")]
            SignificantChange,
            [Description("Scheduled LUPA - Period 2")]
            ScheduledLupaPeriod2,
            [Description("Potential LUPA - Period 2")]
            PotentialLupaPeriod2,
            [Description("Significant Decline")]
            SignificantDecline,
            [Description("Significant Improvement")]
            SignificantImprovement,
            [Description("Resumption of Care")]
            ResumptionOfCare,
            [Description("Recert")]
            Recert,
            [Description("Current Gap in Care")]
            CurrentGapInCare,
            [Description("Scheduled Gap in Care")]
            ScheduledGapInCare,
            [Description("SOC With No Visit Recommendation")]
            SOCWithNoVisitRecommendation,
            [Description("Hospitalization")]
            Hospitalization
        }
        
        /// <summary>
        /// Describes the types of displays that might be used.
        /// </summary>
        public enum DisplayType
        {
            /// <summary>
            /// Success is zero, so it is the default.
            /// </summary>
            Success,
            Warning,
            Danger
        }

        /// <summary>
        /// Identifiers an event that has happened in an episode.
        /// </summary>
        public enum EpisodeEventType
        {
            /// <summary>
            /// Undefined
            /// </summary>
            [Description("Undefined")]
            None = -1,
            
            /// <summary>
            /// Start Of Episode.
            /// </summary>
            [Description("Start Of Episode")]
            SOC = 0,
            
            /// <summary>
            /// An event wherien the patient was discharged.
            /// </summary>
            [Description("Discharge")]
            Discharge = 1,
            
            /// <summary>
            /// An event wherein the patient had a TIF
            /// </summary>
            [Description("TIF")]
            TIF = 2,
            
            /// <summary>
            /// An event wherein the patient had a Resumption Of Care.
            /// </summary>
            [Description("Resumption Of Care")]
            ROC = 3,
            
            /// <summary>
            /// ROC (3) and Recert (4) match OasisAssessmentReasonCode, but SOC does not (0 here, 1
            /// there), so casting between them misreads SOC.
            /// </summary>
            [Description("Recert")]
            Recert = 4,
        }
        
        /// <summary>
        /// None is -1, so default(EpisodeType) is FallOccured.
        /// </summary>
        public enum EpisodeType
        {
            [Description("Undefined")]
            None = -1,
            [Description("Fall Occured")]
            FallOccured = 0,
            [Description("TIF Occured")]
            TIFOccured = 1,
            [Description("Resumption of Care")]
            ResumptionOfCare = 2,
        }

        /// <summary>
        /// Starts at 1, so zero is not a member; values follow declaration order.
        /// </summary>
        public enum FilterType
        {
            [Description("Branch Group")]
            BranchGroup = 1,
            [Description("Branch Code")]
            BranchCode,
            [Description("Team")]
            Team,
            [Description("Case Manager")]
            CaseManager,
            [Description("Payor Type")]
            PayorType,
            [Description("Payor Source")]
            PayorSource,
            [Description("Care Type")]
            CareType
        }
        
        /// <summary>
        /// Conveys different data filtering operations. Not all may be supported by the underlying
        /// data model.
        /// </summary>
        public enum LogicalOperators
        {
            /// <summary>
            /// The intersection of all operands.
            /// </summary>
            AND = 0,
            
            /// <summary>
            /// the union of all operands
            /// </summary>
            OR,
            
            /// <summary>
            /// Contains operator.
            /// </summary>
            LIKE,
            
            /// <summary>
            /// Between operator. If the end date is not specified, the end date is the
            /// current time. If the end date is specified, the end date is the end of the
            /// specified day.
            /// </summary>
            BETWEEN,
            
            /// <summary>
            /// Date range operator. If the end date is not specified, the end date is the
            /// current time. If the end date is specified, the end date is the end of the
            /// specified day.
            /// </summary>
            DATERANGE,
            
            /// <summary>
            /// Values are implicit: EQUAL is 5, COMPLEX 6 and NOTLIKE 7, so moving a member changes
            /// the numbers of those after it.
            /// </summary>
            EQUAL,
            COMPLEX,
            NOTLIKE,
        }
        
        /// <summary>
        /// NoLUPA is zero and so the default.
        /// </summary>
        public enum LupaRisk
        {
            [Description("No LUPA")]
            NoLUPA = 0,
            
            [Description("Potential Lupa")]
            PotentialLUPA = 1,
            
            [Description("Scheduled Lupa")]
            ScheduledLUPA = 2,
            
            [Description("Period 1 Discharge")]
            Period1Discharge = 3,
        }
        
        /// <summary>
        /// Neither 0 nor 2 is a member, so default(OasisAssessmentReasonCode) is an unnamed value,
        /// not None.
        /// </summary>
        public enum OasisAssessmentReasonCode
        {
            /// <summary>
            /// Undefined
            /// </summary>
            [Description("Undefined")]
            None = -1,
            [Description("Start Of Care")]
            SOC = 1,
            [Description("Resumption Of Care")]
            ROC = 3,
            [Description("Recertification")]
            Recert = 4,
            [Description("Other follow-up")]
            Other = 5,
            [Description("TIF patient not discharged")]
            TifWithRetention = 6,
            [Description("TIF patient is discharged")]
            TifWithDischarge = 7,
            [Description("Death")]
            Death = 8,
            [Description("Discharge")]
            Discharge = 9,
        }
        /// <summary>
        /// Implicit values 0 to 3 in declaration order.
        /// </summary>
        public enum Operator
        {
            GreaterOrEqual,
            LessOrEqual,
            Equals,
            Contains,  
        }

        /// <summary>
        /// Active is zero, so an unset status reads as Active.
        /// </summary>
        public enum PatientStatus
        {
            Active,
            Inactive,
            Hold,
        }

        public enum PlanOfCare
        {
            [Description("Finalized POC")]
            Finalized = 0,
            /// <summary>
            /// PopulationFilterMap sends this value as the string "1".
            /// </summary>
            [Description("Open POC")]
            Open = 1,
        }

        /// <summary>
        /// Each ring's value is one below its number, and default(ReleaseRing) is Ring1, not
        /// Unknown.
        /// </summary>
        public enum ReleaseRing
        {
            Unknown = -1,
            Ring1 = 0,
            Ring2 = 1,
            Ring3 = 2,
            Ring4 = 3,

        }

        /// <summary>
        /// In each enum here Unknown is -1 and the first named member is 0, so an unset value reads
        /// as that member, not Unknown.
        /// </summary>
        public static class RuleTypes
        {

            public enum ModelInputRuleType
            {
                Unknown = -1,
                AssessmentReason = 0,
                RequirePriorSocOasis,
            }

            public enum ModelPatientRuleType
            {
                Unknown = -1,
                MinimumAge = 0,
                AllowedPayorType,
                DaysInEpisode,
                DaysInEpisodeMinimum,
                DaysInEpisodeMaximum,
                DayOfCare,
                DayOfCareMinimum,
                DayOfCareMaximum,
            }

            public enum ModelRecommendationRuleType
            {
                Unknown = -1,
                AddVisitWhenVisitResult = 0,
                TargetProbability,
                MaximumVisits,
                MinimumVisits
            }

            public enum UserRegistrationStatus
            {
                Unknown = -1,
                RegistrationNeverSent = 0,
                Active,
                PendingActivation
            }
        }

        /// <summary>
        /// Starts at 1 with Unknown at 4, so zero is not a member and the default is unnamed.
        /// </summary>
        public enum SyncStatus
        {
            
            [Description("Processing")]
            Processing = 1,
            [Description("Up-To-Date")]
            UpToDate,
            [Description("Is Fetching")]
            IsFetching,
            [Description("Unknown")]
            Unknown,
        }
        
        /// <summary>
        /// SelfCareMeasures is zero and so the default.
        /// </summary>
        public enum ValueBasedMeasureGroup
        {
            [Description("Self Care Measures")]
            SelfCareMeasures =0,

            [Description("Mobility Measures")]
            MobilityMeasures,

            [Description("Other Measures")]
            OtherMeasures
        }
        
        /// <summary>
        /// UnknownError is 0, so an unset code reads as it. Codes 0 to 6 each have a setting in
        /// VisitRecommendationDisplayConfiguration, checked by ValidateErrorConfiguration.
        /// </summary>
        public enum VisitRecommendationErrorCode
        {
            /// <summary>
            /// UnknownError
            /// </summary>
            UnknownError = 0,
            /// <summary>
            /// NotSupported
            /// </summary>
            NotSupported = 1,
            /// <summary>
            /// IncompleteOasis
            /// </summary>
            IncompleteOasis = 2,
            /// <summary>
            /// NoScoreHighAcuity
            /// </summary>
            NoScoreHighAcuity = 3,
            /// <summary>
            /// NoScoreLowAcuity
            /// </summary>
            NoScoreLowAcuity = 4,
            /// <summary>
            /// NoScoreAgeRequirement
            /// </summary>
            NoScoreAgeRequirement = 5,
            /// <summary>
            /// MultipleRequirementsNotMet
            /// </summary>
            MultipleRequirementsNotMet = 6,
            /// <summary>
            /// UnableToAccessSoc
            /// </summary>
            UnableToAccessSoc = 7,
            /// <summary>
            /// DaysInEpisodeMaximum
            /// </summary>
            DaysInEpisodeMaximum = 8,
            /// <summary>
            /// EmrConnectionError
            /// </summary>
            EmrConnectionError = 9,
            /// <summary>
            /// NoScoreDayOfCareMaximum
            /// </summary>
            NoScoreDayOfCareMaximum = 10,
            /// <summary>
            /// HchbOasisWorkFlowNotFinalized
            /// </summary>
            HchbOasisWorkFlowNotFinalized = 11
        }
        
        /// <summary>
        /// Defines Time Visit Status Code for specifying the visit
        /// </summary>
        public enum VisitStatus
        {
            /// <summary>
            /// Each base status is one bit, from 1 to 262144, and the groups below are ORs of them.
            /// The enum has no [Flags], so ToString of an unnamed mix prints its number. Test
            /// groups with a mask, as in (status &amp; Scheduled) != 0, not with equality.
            /// </summary>
            [Description("Undefined")]
            None =0,
            /// <summary>
            /// Accepted
            /// </summary>
            [Description("Accepted")]
            Accepted =1,
            /// <summary>
            /// Began
            /// </summary>
            [Description("Began")]
            Began =2,
            /// <summary>
            /// Completed
            /// </summary>
            [Description("Completed")] 
            CompletedState =4,
            /// <summary>
            /// Declined
            /// </summary>
            [Description("Declined")] 
            Declined=8,
            /// <summary>
            /// Resumed
            /// </summary>
            [Description("Resumed")]
            Resumed=16,
            /// <summary>
            /// Drive Start Time
            /// </summary>
            [Description("Drive Start Time")]
            DriveStartTime=32,
            /// <summary>
            /// Drive End Time
            /// </summary>
            [Description("Drive End Time")]
            DriveEndTime=64,
            /// <summary>
            /// Late
            /// </summary>
            [Description("Late")]
            Late=128,
            /// <summary>
            /// Missed
            /// </summary>
            [Description("Missed")]
            MissedState=256,
            /// <summary>
            /// Non-Admit
            /// </summary>
            [Description("Non-Admit")]
            NonAdmit=512,
            /// <summary>
            /// Office Reassigned
            /// </summary>
            [Description("Office Reassigned")]
            OfficeReassigned=1024,
            /// <summary>
            /// Pending
            /// </summary>
            [Description("Pending")]
            Pending=2048,
            /// <summary>
            /// Almost Completed
            /// </summary>
            [Description("Almost Completed")]
            AlmostCompleted=4096,
            /// <summary>
            /// Requested
            /// </summary>
            [Description("Requested")] 
            RequestedState=8192,
            /// <summary>
            /// Incomplete
            /// </summary>
            [Description("Incomplete")]
            IncompleteState=16384,
            /// <summary>
            /// Reassigned
            /// </summary>
            [Description("Reassigned")]
            Reassigned=32768,
            /// <summary>
            /// Paused
            /// </summary>
            [Description("Pasued")] 
            Paused=65536,
            /// <summary>
            /// Checked Out
            /// </summary>
            [Description("Checked Out")]
            CheckedOut=131072,
            /// <summary>
            /// Denied
            /// </summary>
            [Description("Denied")] 
            Denied=262144,
            /// <summary>
            /// 1 | 1024 | 2048 | 32768 | 131072 = 166913.
            /// </summary>
            [Description("Scheduled")] 
            Scheduled = Accepted | OfficeReassigned | Pending | Reassigned | CheckedOut,
            /// <summary>
            /// 2 | 16 | 128 | 4096 | 16384 | 65536 = 86162. Shares the description "Incomplete"
            /// with IncompleteState, so a lookup by description finds two members.
            /// </summary>
            [Description("Incomplete")]
            Incomplete = Began | Resumed | Late | AlmostCompleted | IncompleteState | Paused, 
            /// <summary>
            /// Same value, 4, as CompletedState, so ToString of 4 may return either name; both also
            /// share the description "Completed".
            /// </summary>
            [Description("Completed")] 
            Completed = CompletedState,

            /// <summary>
            /// 8 | 8192 | 262144 = 270344. Its description repeats that of RequestedState.
            /// </summary>
            [Description("Requested")] 
            Requested = Declined | RequestedState | Denied,
            /// <summary>
            /// Same value, 256, and same description as MissedState.
            /// </summary>
            [Description("Missed")]
            Missed = MissedState,
            /// <summary>
            /// 166913 | 4 = 166917.
            /// </summary>
            [Description("ScheduledOrCompleted")]
            ScheduledOrCompleted = Scheduled | Completed,
        }
        
        /// <summary>
        /// Defines the codes for specifying the visit type.
        /// </summary>
        [Flags]
        public enum VisitType
        {
            /// <summary>
            /// Undefined
            /// </summary>
            [Description("Undefined")]
            None = 0,
            /// <summary>
            /// Nurse Practitioner Visit
            /// </summary>
            [Description("Nurse Practitioner Visit")]
            NP,
            /// <summary>
            /// Skilled Nurse Visit
            /// </summary>
            [Description("Skilled Nurse Visit")]
            SN = 0x0002,
            /// <summary>
            /// Registered Nurse Visit
            /// </summary>
            [Description("Registered Nurse Visit")]
            RN = 0x0004,
            /// <summary>
            /// Licensed Practical Nurse Visit
            /// </summary>
            [Description("Licensed Practical Nurse Visit")]
            LPN_LVN = 0x0008,
            /// <summary>
            /// Physical Therapy
            /// </summary>
            [Description("Physical Therapy")]
            PT = 0x0010,
            /// <summary>
            /// Occupational Therapy
            /// </summary>
            [Description("Occupational Therapy")]
            OT = 0x0020,
            /// <summary>
            /// Speech Therapy
            /// </summary>
            [Description("Speech Therapy")]
            ST = 0x0040,
            /// <summary>
            /// Occupational Therapy Assistant
            /// </summary>
            [Description("Occupational Therapy Assistant")]
            COTA = 0x0080,
            /// <summary>
            /// Masters of Occupational Therapy
            /// </summary>
            [Description("Masters of Occupational Therapy")]
            MOTR_L = 0x0100,
            /// <summary>
            /// Occupational Therapist, Licensed
            /// </summary>
            [Description("Occupational Therapist, Licensed")]
            OT_L = 0x0200,
            /// <summary>
            /// Occupational Therapist - Assistant/Licensed
            /// </summary>
            [Description("Occupational Therapist - Assistant/Licensed")]
            OTA_L = 0x0400,
            /// <summary>
            /// Occupational Therapist
            /// </summary>
            [Description("Occupational Therapist")]
            OTR = 0x0800,
            /// <summary>
            /// Licensed Physical Therapy Assistant
            /// </summary>
            [Description("Licensed Physical Therapy Assistant")]
            LPTA = 0x1000,
            /// <summary>
            /// Physical Therapist Assistant
            /// </summary>
            [Description("Physical Therapist Assistant")]
            PTA = 0x4000,
            /// <summary>
            /// Speech Language Pathologist
            /// </summary>
            [Description("Speech Language Pathologist")]
            SLP_ST = 0x8000,

            /// <summary>
            /// NP takes 1 implicitly after None = 0, so this is 1 | 2 | 4 | 8 = 15 (0x000F).
            /// </summary>
            [Description("Nursing Visit")]
            SkilledVisit = NP | SN | RN | LPN_LVN,
            
            /// <summary>
            /// 0x1FF0 | 0x4000 | 0x8000 = 0xDFF0 (57328); test membership with a mask or HasFlag.
            /// </summary>
            [Description("Therapy Visit")]
            TherapyVisit = PT | OT | ST | COTA | MOTR_L | OT_L | OTA_L | OTR | LPTA | PTA | SLP_ST
        }
    }

    /// <summary>
    /// Models contains classes that are used as shared models between the API server and clients.
    /// </summary>
    public static class Models
    {
        /// <summary>
        /// TifModelRiskCategory is a data structure container for TIF model risk categories.
        /// </summary>
        public record TifModelRiskCategory(string Category, string Description, double? LowerProbability, double? UpperProbability, string Range);

        /// <summary>
        /// FilterModel is a data structure that represents a filter within the data store.
        /// </summary>
        public record FilterModel(string Name, string Values, Enumerations.LogicalOperators Operator);
    }

}
