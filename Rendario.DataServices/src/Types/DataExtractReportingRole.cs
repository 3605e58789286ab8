/*
 * Reporting roles for data extracts, each keeping the same number as the same-named
 * ActivityReportingRole member. Unlike that enum, it carries no database type attribute.
 */
#region Using Statements

using System.ComponentModel;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for a DataExtractActivity's reporting role.
    /// </summary>
    public enum DataExtractReportingRole : int
    {
        Unknown = 0,

        [Description("Recipe")]
        Recipe = 7,

        /// <summary>
        /// The numbers jump from 7 to 11 because SiteProcess, MetrologySession and DataOperation (8
        /// to 10) are left out, as is SitePostProcess at 21.
        /// </summary>
        [Description("AutomatedJob")]
        AutomatedJob = 11,

        [Description("ManualJob")]
        ManualJob = 12,

        [Description("FactoryAutomationProcessJob")]
        FactoryAutomationProcessJob = 13,

        [Description("FactoryAutomationControlJob")]
        FactoryAutomationControlJob = 14,

        [Description("OfflineJob")]
        OfflineJob = 15,

        [Description("FactoryAutomationSampleProcess")]
        FactoryAutomationSampleProcess = 16,

        [Description("DiagnosticUseCase")]
        DiagnosticUseCase = 17,

        [Description("DiagnosticModule")]
        DiagnosticModule = 18,

        [Description("AnnotationTemplate")]
        AnnotationTemplate = 19,

        [Description("AnnotationType")]
        AnnotationType = 20
    }
}
