/*
 * Defines the contract through which a program's views reach the shared application object. It
 * covers the current sample, peak and compound selection and the change events for them, and the
 * open compound database. It also covers the folder paths, the about-box data, the flag texts, the
 * shared grid styles and the start-up, configure and shutdown calls. The tests exercise it through
 * ApplicationCommon, which is the implementation used here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Thermo.Sherpa.Common.Interfaces;

namespace ThermoFisher.CommonApp.CoreData
{
    /// <summary>
    /// The handler receives the width first and then the column, in that order, as passed to
    /// SetColumnWidth.
    /// </summary>
    public delegate void OnColumnWidthChangedHandler(object sender, int width, string column);
    public delegate void OnSelectedSampleKeyChangedHandler(object sender, string sampleKey);
    public delegate void OnSelectedCompoundIdChangedHandler(object sender, string compoundId);
    public delegate void OnSampleProcessedHandler(object sender, EventArgs e);

    /// <summary>
    /// The shared application object as the shells and views of a program see it.
    /// </summary>
    public interface ICommonApplication
    {
        Dictionary<string, string> HelpContexts { get; }
        string ApplicationBlankFlag { get; }
        string ApplicationSolventBlankFlag { get; }
        System.Windows.Window MainWindow { get; }
        Icon ApplicationIcon { get; }
        Bitmap AboutBoxBitmap { get; }
        /// <summary>
        /// In ApplicationCommon, as the tests check, assigning the value already held raises no
        /// SelectedSampleKeyChanged; only a real change does.
        /// </summary>
        string SelectedSampleKey { get; set; }
        string SelectedPeakId { get; set; }
        string SelectedCompoundId { get; set; }
        /// <summary>
        /// SetCdb sets this value, and ClearCdb sets it back to null.
        /// </summary>
        ICdb CurrentCdb { get; }
        string ApplicationHelpPath { get; }
        string AssemblyLocation { get; }
        System.Windows.Forms.HelpProvider HelpProvider { get; }
        string MethodsPath { get; set; }
        string MethodsBackupPath { get; set; }
        string BatchPath { get; set; }
        List<string> AppSampleTypes { get; }
        string MethodTemplatePath { get; set; }
        string DefaultSampleType { get; }
        string BatchTemplatePath { get; set; }
        string CompanyName { get; }
        DateTime BuildDate { get; }
        string ApplicationBuildNumber { get; }
        string ApplicationPath { get; set; }
        string ApplicationDataPath { get; set; }
        string ApplicationVersion { get; }
        string ApplicationName { get; set; }
        string AboutBoxText { get; }
        string LicenseText { get; }
        System.Windows.Forms.DataGridViewCellStyle NormalStyle { get; }
        System.Windows.Forms.DataGridViewCellStyle BlankStyle { get; }
        System.Windows.Forms.DataGridViewCellStyle DisabledStyle { get; }
        bool IsDirty { get; set; }

        void TriggerSampleProcessed();
        void SetCdb(ICdb cdb);
        void ClearCdb();
        void SetColumnWidth(int width, string column);
        /// <summary>
        /// Creates Data, ReportOutput, Methods and Methods/Backup under the path PathManager holds
        /// for the location. With no path set, nothing is created and nothing throws.
        /// </summary>
        void InitializeBatchFolders(BatchLocation location);
        void InitializeBatchTemplateFolders(string batchFolderPath, string batchName);
        List<string> ReportSampleTypes(string reportName);
        /// <summary>
        /// The default value is bound at the call site from the caller's static type, so calls made
        /// through this interface pass true unless told otherwise.
        /// </summary>
        void ApplicationShutdown(bool killChildProcesses = true);
        void PrepareForRestart();
        void UpdateDefaultModes();
        void ConfigureApplication();
        /// <summary>
        /// In ApplicationCommon, true sends an ExperimentTypeEventArgs with the
        /// UpdateDefaultSettings signal. False, like the parameterless overload, sends
        /// EventArgs.Empty.
        /// </summary>
        void ConfigureApplication(bool experimentTypeCausedSave);

        event OnColumnWidthChangedHandler ColumnWidthChanged;
        event OnSelectedSampleKeyChangedHandler SelectedSampleKeyChanged;
        event OnSelectedCompoundIdChangedHandler SelectedCompoundIdChanged;
        /// <summary>
        /// Raised by TriggerSampleProcessed.
        /// </summary>
        event OnSampleProcessedHandler SampleProcessed;
    }
}
