/*
 * Holds a fixed set of command names as string constants in a static class, so every caller uses
 * one shared spelling instead of repeating literals that could drift apart.
 */
namespace ThermoFisher.CommonApp.CommonApplication
{
    public static class ApplicationCommands
    {
        #region Constants - Commands
        public const string OpenSequence = "OpenSequence";
        public const string ShowMethodEditor = "ShowMethodEditor";
        public const string ShowBatchEditor = "ShowBatchEditor";
        public const string ShowDataReview = "ShowDataReview";
        public const string ViewStatus = "ViewStatus";
        public const string ViewFullStatus = "ViewFullStatus";
        public const string HideStatus = "HideStatus";
        public const string ShowWizard = "ShowWizard";
        public const string WizardStep = "WizardStep";
        public const string ShowConfig = "ShowConfig";
        public const string ExitRequest = "ExitRequest";
        /// <summary>
        /// The string value is "ExitVerified", not the field name, so anything matching on the raw
        /// text must use that exact value.
        /// </summary>
        public const string ExitRequestValidated = "ExitVerified";
        public const string DashboardRequest = "DashboardRequest";
        /// <summary>
        /// As with ExitRequestValidated, the value "DashboardValidated" differs from the field
        /// name.
        /// </summary>
        public const string DashboardRequestValidated = "DashboardValidated";
        public const string WizardStateChanged = "WizardStateChanged";
        public const string MethodSelected = "MethodSelected";
        public const string LocalMethodUpdated = "LocalMethodUpdated";
        public const string LogOut = "LogOut";
        public const string UserLoggedIn = "UserLoggedIn";
        public const string ShowHelp = "ShowHelp";
        public const string MethodTemplateEditorHelp = "MethodTemplateEditorHelp";
        public const string BatchTemplateEditorHelp = "BatchTemplateEditorHelp";
        public const string BatchWizardEditorHelp = "BatchWizardEditorHelp";
        #endregion Constants - Commands
    }
}
