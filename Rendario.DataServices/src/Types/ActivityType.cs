#region Using Statements

using System.ComponentModel;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The values 7–21 are mirrored by ActivityReportingRole, and 7–20 by DataExtractReportingRole.
    /// Renumbering any one of these enums breaks the integer correspondence with the others.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum ActivityType : int
    {
        /// <summary>
        /// 0 marks an unset type. Values 1–4 have no reporting-role counterpart.
        /// </summary>
        Unknown = 0,

        PrimitiveContainer = 1,

        PrimitiveAction = 2,

        CompoundAction = 3,

        EZStemTaskList = 4,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that are executed using on FactoryAutomation capable hardware.
        /// </summary>
        FactoryAutomationJob = 5,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that are executed using Field Controller and DST capable hardware
        /// </summary>
        AutomationFrameworkWorkflow = 6,

        /// <summary>
        /// Describes an Activity Type containing a set of primitive settings for the user to edit.
        /// </summary>
        Recipe = 7,

        /// <summary>
        /// Describes an Activity Type used for environment settings (PreRun/PostRun) which repeats for every visit of a site during its processing flow.
        /// </summary>
        SiteProcess = 8,

        /// <summary>
        /// Describes an ActivityType type used for synchronizing the activties belonging to an activity execution of this type.
        /// </summary>
        MetrologySession = 9,

        /// <summary>
        /// Number 10 here means the same as ActivityReportingRole.DataOperation. It does not equal
        /// ActivityExecutionType.DataOperation, which is 5.
        /// </summary>
        DataOperation = 10,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that can be driven by a remote recipe (or just preparatory attributes) on a non-microscope machine.
        /// </summary>
        AutomatedJob = 11,

        /// <summary>
        /// Describes an Activity Type that allows to preset the operating conditions on a single machine, and then operate on a series of samples after the preset.
        /// </summary>
        ManualJob = 12,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that can be driven directly by a remote recipe (or just preparatory attributes) on a non-microscope machine.
        /// </summary>
        FactoryAutomationProcessJob = 13,

        /// <summary>
        /// Describes an Activity Type containing a set of actions that can be driven directly by a sequence of FA control commands (SEC/SECs Devices Library).
        /// </summary>
        FactoryAutomationControlJob = 14,

        /// <summary>
        /// Describes an Activity Type that can be driven by a Manual Recipe/Ad-hoc Job in offline mode.
        /// </summary>
        OfflineJob = 15,

        /// <summary>
        /// Describes an Activity Type that allows to preset the operating conditions on a single machine, and then operate on a series of samples after the preset.
        /// </summary>
        FactoryAutomationSampleProcess = 16,

        /// <summary>
        /// Describes an activity version of the activity type DiagnosticUseCase
        /// This is for instruments that support Diagnostics
        /// </summary>
        DiagnosticUseCase = 17,

        /// <summary>
        /// Describes an activity version of the activity type DiagnosticModule
        /// This is for instruments that support Diagnostics
        /// </summary>
        DiagnosticModule = 18,

        /// <summary>
        /// Describes an activity version of the core activity type AnnotationTemplate
        /// </summary>
        AnnotationTemplate = 19,

        /// <summary>
        /// Describes an activity type which is used to define the Annotation activity template type. The types itself are accessed programmatically for easier access and reporting.
        /// </summary>
        AnnotationType = 20,

        /// <summary>
        /// Describes an Activity Type used for environment settings (PreCut/PostCut) during a vitrication workflow. 
        /// </summary>
        [Description("SitePostProcess")]
        SitePostProcess = 21,
    }
}
