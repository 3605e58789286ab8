#region Using Statements

using System.ComponentModel;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    [DbType(PgSqlDbType.Integer)]
    public enum ActivityReportingRole : int
    {
        /// <summary>
        /// Reporting roles reuse the ActivityType numbers for the matching names (Recipe = 7 …
        /// SitePostProcess = 21), so a value can be converted by integer between the two enums.
        /// Keep new entries aligned with ActivityType.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Describes an Activity Type containing a set of primitive settings for the user to edit.
        /// </summary>
        [Description("Recipe")]
        Recipe = 7,

        /// <summary>
        /// Describes an Activity Type used for environment settings (PreRun/PostRun) which repeats for every visit of a site during its processing flow.
        /// </summary>
        [Description("SiteProcess")]
        SiteProcess = 8,

        /// <summary>
        /// Describes an ActivityType type used for synchronizing the activties belonging to an activity execution of this type.
        /// </summary>
        [Description("MetrologySession")]
        MetrologySession = 9,

        /// <summary>
        /// The Description text equals the member name. Code that looks a value up by its
        /// description depends on that, so it must not be changed independently of the member.
        /// </summary>
        [Description("DataOperation")]
        DataOperation = 10,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that can be driven by a remote recipe (or just preparatory attributes) on a non-microscope machine.
        /// </summary>
        [Description("AutomatedJob")]
        AutomatedJob = 11,

        /// <summary>
        /// Describes an Activity Type that allows to preset the operating conditions on a single machine, and then operate on a series of samples after the preset.
        /// </summary>
        [Description("ManualJob")]
        ManualJob = 12,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that can be driven directly by a remote recipe (or just preparatory attributes) on a non-microscope machine.
        /// </summary>
        [Description("FactoryAutomationProcessJob")]
        FactoryAutomationProcessJob = 13,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that can be driven directly by a sequence of FA control commands (SEC/SECs Devices Library).
        /// </summary>
        [Description("FactoryAutomationControlJob")]
        FactoryAutomationControlJob = 14,

        /// <summary>
        /// Describes an Activity Type that can be driven by a Manual Recipe/Ad-hoc Job in offline mode.
        /// </summary>
        [Description("OfflineJob")]
        OfflineJob = 15,

        /// <summary>
        /// Describes an Activity Type that allows to preset the operating conditions on a single machine, and then operate on a series of samples after the preset.
        /// </summary>
        [Description("FactoryAutomationSampleProcess")]
        FactoryAutomationSampleProcess = 16,

        /// <summary>
        /// Describes an activity version of the activity type DiagnosticUseCase
        /// </summary>
        [Description("DiagnosticUseCase")]
        DiagnosticUseCase = 17,

        /// <summary>
        /// Describes an activity version of the activity type DiagnosticModule
        /// </summary>
        [Description("DiagnosticModule")]
        DiagnosticModule = 18,

        /// <summary> 
        /// Describes an activity version of the core activity type AnnotationTemplate
        /// </summary>
        [Description("AnnotationTemplate")]
        AnnotationTemplate = 19,

        /// <summary> 
        /// Describes an activity type which is used to define the Annotation activity template type
        /// </summary>
        [Description("AnnotationType")]
        AnnotationType = 20,

        /// <summary>
        /// This is the last value shared with ActivityType, where it is also 21.
        /// </summary>
        [Description("SitePostProcess")]
        SitePostProcess = 21
    }
}
