/*
 * Provides a base implementation of ICommonApplication that application classes extend, with most
 * members virtual and returning empty, null or stored-field values by default. The constructor
 * runs the shared startup tasks and takes its key from the notification events singleton. A
 * protected static setter records one process-wide running application for RunningApp to return.
 * Selection setters raise their events only on a real change. Version, company and build details
 * are read from the runtime type's assembly. Batch folder trees are created on disk on request,
 * and ConfigureApplication broadcasts an UpdateDefaultSettings notification.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using Thermo.Sherpa;
using Thermo.Sherpa.Base;
using Thermo.Sherpa.Base.Eventing;
using Thermo.Sherpa.UI;
using ThermoFisher.CommonApp.CoreData;
using Thermo.Sherpa.Common.CoreData;
using Thermo.Sherpa.Common.Interfaces;

namespace ThermoFisher.CommonApp.CommonApplication
{
    /// <summary>
    /// UniqueKey satisfies IKeyable with the key captured in the constructor. Selection state, the
    /// current ICdb and IsDirty live in instance fields, while the running application is static
    /// and shared across instances.
    /// </summary>
    public class ApplicationCommon : ICommonApplication, IKeyable
    {
        #region Protected, Private Variables
        /// <summary>
        /// The path fields start empty. The matching property setters below discard their values,
        /// so only a derived class that assigns these fields changes what the getters return.
        /// </summary>
        protected string _applicationDataPath = string.Empty;
        protected string _applicationHelpPath = string.Empty;
        protected string _applicationPath = string.Empty;
        protected string _assemblyLocation = string.Empty;
        protected string _batchErrorString = string.Empty;
        protected string _batchPath = string.Empty;
        protected string _batchTemplatesPath = string.Empty;
        protected bool _enableTuneTimeTracking = true;
        protected System.Windows.Forms.HelpProvider _helpProvider = new System.Windows.Forms.HelpProvider();
        protected string _methodsBackupPath = string.Empty;
        protected string _methodsPath = string.Empty;
        protected string _methodTemplatesPath = string.Empty;
        protected string _selectedSampleKey = string.Empty;
        protected string _selectedCompoundId = string.Empty;
        protected string _batchName = string.Empty;

        protected bool _isDirty = false;
        protected Bitmap _aboutBoxBitmap = null;
        protected System.Drawing.Icon _applicationIcon = null;
        protected bool _updatingAnActiveBatch = false;
        protected string _uniqueKey = null;
        /// <summary>
        /// Static, so it holds one reference for the whole process, and only SetRunningApp writes
        /// it.
        /// </summary>
        private static ICommonApplication _runningApp;

        protected Dictionary<string, string> _helpContexts = null;
        protected ICdb _cdb = null;

        #endregion

        #region Protected methods
        /// <summary>
        /// Each call replaces the previous reference, so the last caller wins. RunningApp returns
        /// null until some derived class calls this.
        /// </summary>
        protected static void SetRunningApp(ICommonApplication app)
        {
            _runningApp = app;
        }
        public static ICommonApplication RunningApp
        {
            get
            {
                return _runningApp;
            }
        }
        #endregion Protected methods

        /// <summary>
        /// Startup tasks run before the key is read. The key is taken from
        /// NotificationApplicationEvents.Instance once and kept for the life of this object.
        /// </summary>
        public ApplicationCommon()
        {
            Utilities.PerformStartupTasks();

            _uniqueKey = NotificationApplicationEvents.Instance.UniqueKey;
        }

        public Dictionary<string, string> HelpContexts { get { return _helpContexts; } }

        public virtual string ApplicationBlankFlag
        {
            get
            {
                return Properties.Resources.BlankFlagValue;
            }
        }

        public virtual string ApplicationSolventBlankFlag
        {
            get
            {
                return Properties.Resources.SolventBlankFlagValue;
            }
        }

        #region public properties

        /// <summary>
        /// Uses GetType().Assembly, so for a derived class it reads the derived class's assembly.
        /// The exact-type comparison picks the first AssemblyDescriptionAttribute, and the result
        /// is an empty string when none exists. ApplicationVersion parses this value.
        /// </summary>
        private string AssemblyDescription
        {
            get
            {
                string strAssemblyDescription = string.Empty;

                Type type = this.GetType();
                Assembly assembly = type.Assembly;

                Attribute[] attributeArray = System.Attribute.GetCustomAttributes(assembly);
                foreach (Attribute attribute in attributeArray)
                {
                    if (attribute.GetType() == typeof(AssemblyDescriptionAttribute))
                    {
                        strAssemblyDescription = ((AssemblyDescriptionAttribute)attribute).Description;
                        break;
                    }
                }
                return strAssemblyDescription;
            }
        }

        public virtual System.Windows.Window MainWindow
        {
            get
            {
                return null;
            }
        }

        public virtual Icon ApplicationIcon
        {
            get { return null; }
        }

        public virtual Bitmap AboutBoxBitmap
        {
            get { return _aboutBoxBitmap; }
        }

        public virtual string SelectedSampleKey
        {
            get { return _selectedSampleKey; }
            set
            {
                // The change check means assigning the same key twice raises
                // SelectedSampleKeyChanged only once. Handlers receive the new value as the second
                // argument.
                if (_selectedSampleKey != value)
                {
                    _selectedSampleKey = value;
                    if (SelectedSampleKeyChanged != null)
                        SelectedSampleKeyChanged(this, value);
                }
            }
        }

        /// <summary>
        /// Unlike the sample and compound selections, this property raises no event when it
        /// changes.
        /// </summary>
        public string SelectedPeakId { get; set; }

        public virtual string SelectedCompoundId
        {
            get { return _selectedCompoundId; }
            set
            {
                if (_selectedCompoundId != value)
                {
                    _selectedCompoundId = value;
                    if (SelectedCompoundIdChanged != null)
                        SelectedCompoundIdChanged(this, value);
                }
            }
        }

        /// <summary>
        /// Handlers receive null as the event argument, so they must not dereference it.
        /// </summary>
        public virtual void TriggerSampleProcessed()
        {
            if (SampleProcessed != null)
                SampleProcessed(this, null);
        }

        /// <summary>
        /// Only stores the reference and raises no notification. CurrentCdb returns it until
        /// ClearCdb or another SetCdb replaces it.
        /// </summary>
        public virtual void SetCdb(ICdb cdb)
        {
            if (_cdb == cdb)
                return;

            _cdb = cdb;
        }

        public virtual void ClearCdb()
        {
            _cdb = null;
        }

        public virtual ICdb CurrentCdb
        {
            get { return _cdb; }
        }

        /// <summary>
        /// Built from AssemblyLocation, so a startup path of C:\App gives C:\App\Help.
        /// </summary>
        public virtual string ApplicationHelpPath
        {
            get { return AssemblyLocation + "\\Help"; }
        }

        public virtual string AssemblyLocation
        {
            get
            {
                // This is the WinForms startup directory of the executable, which can differ from
                // the folder holding this assembly.
                return System.Windows.Forms.Application.StartupPath;
            }
        }

        public virtual System.Windows.Forms.HelpProvider HelpProvider
        {
            get
            {
                return _helpProvider;
            }
        }

        /// <summary>
        /// The empty setter silently ignores assignments, so the getter keeps returning
        /// _methodsPath. The other path properties with empty setters behave the same way.
        /// </summary>
        public virtual string MethodsPath
        {
            get { return _methodsPath; }
            set { }
        }

        public virtual string MethodsBackupPath
        {
            get { return _methodsBackupPath; }
            set { }
        }

        public virtual string BatchPath
        {
            get { return _batchPath; }
            set { }
        }

        /// <summary>
        /// Returns a new empty list on every call, so changes a caller makes to it are not seen by
        /// later calls.
        /// </summary>
        public virtual List<string> AppSampleTypes
        {
            // Return a list of the sample types that are supported
            // by the application.
            get { return new List<string>(); }
        }

        public virtual string MethodTemplatePath
        {
            get { return _methodTemplatesPath; }
            set { }
        }

        public virtual string DefaultSampleType
        {
            get { return string.Empty; }
        }

        public virtual string BatchTemplatePath
        {
            get { return _batchTemplatesPath; }
            set { }
        }

        /// <summary>
        /// Stores nothing and only forwards the width and column name to ColumnWidthChanged
        /// subscribers.
        /// </summary>
        public virtual void SetColumnWidth(int width, string column)
        {
            if (ColumnWidthChanged != null)
                ColumnWidthChanged(this, width, column);
        }

        /// <summary>
        /// A null or empty path from PathManager skips all work. Otherwise the root is created
        /// first and its FullName is used as the base for Data, ReportOutput, Methods and
        /// Methods\Backup. Each folder is checked before Create, so calling this again on an
        /// existing tree only recreates folders that are missing.
        /// </summary>
        public virtual void InitializeBatchFolders(BatchLocation location)
        {
            String stringBatchPath = PathManager.Instance.BatchPath(location);

            if (!String.IsNullOrEmpty(stringBatchPath))
            {
                //create the batch folders	
                DirectoryInfo directoryInfo = new DirectoryInfo(stringBatchPath);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                // FullName resolves a relative batch path against the current directory, so the
                // subfolders are built from an absolute base.
                var folderDirectoryPath = directoryInfo.FullName;
                directoryInfo = new DirectoryInfo(folderDirectoryPath + "\\Data");
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                directoryInfo = new DirectoryInfo(folderDirectoryPath + "\\ReportOutput");
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                directoryInfo = new DirectoryInfo(folderDirectoryPath + "\\Methods");
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                directoryInfo = new DirectoryInfo(folderDirectoryPath + "\\Methods\\Backup");
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
            }
        }

        /// <summary>
        /// Only batchFolderPath is checked. The batch folder is batchFolderPath\batchName, and only
        /// a Data subfolder is added beneath it, unlike the larger tree made by
        /// InitializeBatchFolders.
        /// </summary>
        public virtual void InitializeBatchTemplateFolders(string batchFolderPath, string batchName)
        {
            if (!String.IsNullOrEmpty(batchFolderPath))
            {
                //create the batch Template folders	
                DirectoryInfo directoryInfo = new DirectoryInfo(batchFolderPath + "\\" + batchName);
                var folderDirectoryPath = directoryInfo.FullName;
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                directoryInfo = new DirectoryInfo(folderDirectoryPath + "\\Data");
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
            }
        }

        /// <summary>
        /// Uses the same attribute scan as AssemblyDescription, returning the first
        /// AssemblyCompanyAttribute's company, or empty when there is none.
        /// </summary>
        public string CompanyName
        {
            get
            {
                string strCompany = string.Empty;

                Type type = this.GetType();
                Assembly assembly = type.Assembly;

                Attribute[] attributeArray = System.Attribute.GetCustomAttributes(assembly);
                foreach (Attribute attribute in attributeArray)
                {
                    if (attribute.GetType() == typeof(AssemblyCompanyAttribute))
                    {
                        strCompany = ((AssemblyCompanyAttribute)attribute).Company;
                        break;
                    }
                }
                return strCompany;
            }
        }

        //
        //	Gets the assembly build timestamp
        //
        public DateTime BuildDate
        {
            // This is the file system creation time of the assembly file, so copying or
            // reinstalling the file changes the reported date.
            get
            {
                string assemblyLocation = this.GetType().Assembly.Location;
                return File.GetCreationTime(assemblyLocation);
            }
        }

        //	Gets the assembly build number
        //
        public virtual string ApplicationBuildNumber
        {
            get
            {
                Version version = this.GetType().Assembly.GetName().Version;
                return version.Revision.ToString();
            }
        }

        public virtual string ApplicationPath
        {
            get { return _applicationPath; }
            set { }
        }

        public virtual string ApplicationDataPath
        {
            get { return _applicationDataPath; }
            set { }
        }

        public virtual string ApplicationVersion
        {
            get
            {
                Version version = this.GetType().Assembly.GetName().Version;

                string versionDisplayString = version.Major + "." + version.Minor + "." + version.Build;
                string sp = AssemblyDescription;
                int spNum = 0;
                if (sp.Length > 0)
                {
                    // The assembly description must be an integer string, and any other text makes
                    // int.Parse throw a FormatException. A description of "2" turns "2.1.0" into
                    // "2.1.0 SP2", while "0" or an empty description adds no suffix.
                    spNum = int.Parse(sp);
                    if (spNum > 0)
                        versionDisplayString += " SP" + spNum;
                }
                return versionDisplayString;
            }
        }

        public virtual string ApplicationName
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string AboutBoxText
        {
            get
            {
                // Returns the full file path of the runtime type's assembly.
                return this.GetType().Assembly.Location;
            }
        }

        public virtual string LicenseText
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual List<string> ReportSampleTypes(string reportName)
        {
            return new List<string>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The default does nothing, and killChildProcesses is ignored at this level.
        /// </summary>
        public virtual void ApplicationShutdown(bool killChildProcesses = true)
        {
        }

        public virtual void PrepareForRestart()
        {
        }

        #endregion Public Methods

        public virtual void UpdateDefaultModes() { }
        #region UI Methods
        #endregion

        #region Column Display Styles

        /// <summary>
        /// These three styles come from the DisplayStyles singleton, so every caller gets the same
        /// style objects and changes to them are shared.
        /// </summary>
        public System.Windows.Forms.DataGridViewCellStyle NormalStyle
        {
            get { return DisplayStyles.Instance.NormalStyle; }
        }

        public System.Windows.Forms.DataGridViewCellStyle BlankStyle
        {
            get { return DisplayStyles.Instance.BlankStyle; }
        }

        public System.Windows.Forms.DataGridViewCellStyle DisabledStyle
        {
            get { return DisplayStyles.Instance.DisabledStyle; }
        }

        #endregion

        protected void CreateDataPaths()
        {
        }

        public string UniqueKey
        {
            get { return _uniqueKey; }
        }

        /// <summary>
        /// A plain flag with no change notification, so anyone who needs to react must poll it.
        /// </summary>
        public virtual bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        /// <summary>
        /// Handlers receive EventArgs.Empty, which the bool overload also sends when its argument
        /// is false.
        /// </summary>
        public void ConfigureApplication()
        {
            NotificationEventHandler.SignalEvent(this, new NotificationEventArgs(NotificationStandardEvent.UpdateDefaultSettings, System.EventArgs.Empty));
        }
        /// <summary>
        /// Only a true argument sends an ExperimentTypeEventArgs with ExperimentTypeCausedSave set.
        /// Handlers must test the argument type before reading the flag.
        /// </summary>
        public void ConfigureApplication(bool experimentTypeCausedSave)
        {
            ExperimentTypeEventArgs args = new ExperimentTypeEventArgs();
            if (experimentTypeCausedSave == true)
            {
                args.ExperimentTypeCausedSave = true;
                NotificationEventHandler.SignalEvent(this, new NotificationEventArgs(NotificationStandardEvent.UpdateDefaultSettings, args));
            }
            else
                NotificationEventHandler.SignalEvent(this, new NotificationEventArgs(NotificationStandardEvent.UpdateDefaultSettings, System.EventArgs.Empty));

        }

        #region delegeate_handler

        /// <summary>
        /// Raised by SetColumnWidth, the two selection setters and TriggerSampleProcessed
        /// respectively, each only when it has subscribers.
        /// </summary>
        public event OnColumnWidthChangedHandler ColumnWidthChanged;
        public event OnSelectedSampleKeyChangedHandler SelectedSampleKeyChanged;
        public event OnSelectedCompoundIdChangedHandler SelectedCompoundIdChanged;
        public event OnSampleProcessedHandler SampleProcessed;

        #endregion delegeate_handler
    }

    /// <summary>
    /// In this code, only ConfigureApplication(true) creates and signals an instance of this class.
    /// </summary>
    public class ExperimentTypeEventArgs : System.EventArgs
    {
        /// <summary>
        ///If the Experimenttype save the batch or method structure than this value set to true, it help to  avoid the prompt for save in the same structure
        /// </summary>
        public bool ExperimentTypeCausedSave { set; get; }
    }
}
