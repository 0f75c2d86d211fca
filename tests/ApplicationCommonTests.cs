/*
 * Tests ApplicationCommon through a minimal subclass, mostly through the ICommonApplication
 * interface. The tests cover the shared process key, change-only selection events, setting and
 * clearing the database, batch folder creation, about-box data from the deriving assembly,
 * resource flags, shared styles and ConfigureApplication signals. They also check that the
 * ToxFinder settings singleton holds up under a race, and that the compiled view is present.
 * PathManager, RunningApp and the notification event are process-wide, so state one test leaves
 * there is seen by the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Thermo.Sherpa.Base.Eventing;
using Thermo.Sherpa.Common.CoreData;
using Thermo.Sherpa.Common.Interfaces;
using Thermo.Sherpa.UI;
using ThermoFisher.CommonApp.CommonApplication.ToxFinder;
using ThermoFisher.CommonApp.CoreData;
using Xunit;

namespace ThermoFisher.CommonApp.CommonApplication.Tests
{
    /// <summary>
    /// An application as a program derives it: it registers itself as the running one.
    /// </summary>
    public class TestApplication : ApplicationCommon
    {
        public TestApplication()
        {
            // Registers in the constructor, as a real program does.
            SetRunningApp(this);
        }
    }

    /// <summary>
    /// An empty implementation is enough, because the tests compare only references.
    /// </summary>
    public class TestCdb : IImportDestinationCdb
    {
    }

    public class ApplicationCommonTests
    {
        [Fact]
        public void NewApplicationsShareTheProcessKeyAndTheLastIsRunning()
        {
            TestApplication first = new TestApplication();
            TestApplication second = new TestApplication();

            // The key is the process's notification key and does not belong to each object. That
            // is why two applications report the same key, and why its length is 36, the length of
            // a default-format Guid.
            Assert.Equal(NotificationApplicationEvents.Instance.UniqueKey, second.UniqueKey);
            Assert.Equal(36, second.UniqueKey.Length);
            Assert.Equal(first.UniqueKey, second.UniqueKey);
            // The later registration replaces the earlier one.
            Assert.Same(second, ApplicationCommon.RunningApp);
        }

        [Fact]
        public void SelectionEventsFireOnlyOnARealChange()
        {
            ICommonApplication app = new TestApplication();
            var raised = new List<string>();
            app.SelectedSampleKeyChanged += (sender, key) => raised.Add("sample " + key);
            app.SelectedCompoundIdChanged += (sender, id) => raised.Add("compound " + id);
            app.SampleProcessed += (sender, e) => raised.Add("processed");
            app.ColumnWidthChanged += (sender, width, column) => raised.Add(column + " " + width);

            // S1 raises the event, the repeated S1 does not, and S2 does. C1 then raises once,
            // which gives the five entries expected below.
            app.SelectedSampleKey = "S1";
            app.SelectedSampleKey = "S1";
            app.SelectedSampleKey = "S2";
            app.SelectedCompoundId = "C1";
            app.SelectedCompoundId = "C1";
            app.TriggerSampleProcessed();
            // The lambda writes the column before the width, which gives "Area 120".
            app.SetColumnWidth(120, "Area");

            Assert.Equal(new[] { "sample S1", "sample S2", "compound C1", "processed", "Area 120" }, raised);
            Assert.Equal("S2", app.SelectedSampleKey);
        }

        [Fact]
        public void CurrentCdbIsSetAndCleared()
        {
            ICommonApplication app = new TestApplication();
            var cdb = new TestCdb();

            app.SetCdb(cdb);
            Assert.Same(cdb, app.CurrentCdb);
            app.ClearCdb();
            Assert.Null(app.CurrentCdb);
        }

        [Fact]
        public void BatchFoldersAreCreatedWherePathManagerSays()
        {
            ICommonApplication app = new TestApplication();
            // A Guid-named root keeps each run's folders apart under the temp folder.
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string batch = Path.Combine(root, "Batches");
            // PathManager is shared by the whole process, so this local path stays set after the
            // test.
            PathManager.Instance.SetBatchPath(BatchLocation.Local, batch);

            app.InitializeBatchFolders(BatchLocation.Local);
            // Template folders go under root/Template, separate from the batch path.
            app.InitializeBatchTemplateFolders(root, "Template");
            // No path is set for the network, so nothing is made and nothing throws.
            app.InitializeBatchFolders(BatchLocation.Network);

            foreach (string folder in new[] { "Data", "ReportOutput", "Methods", Path.Combine("Methods", "Backup") })
                Assert.True(Directory.Exists(Path.Combine(batch, folder)), folder);
            Assert.True(Directory.Exists(Path.Combine(root, "Template", "Data")));
            Assert.Equal(string.Empty, PathManager.Instance.BatchPath(BatchLocation.Network));
            Directory.Delete(root, true);
        }

        [Fact]
        public void AboutDataComesFromTheDerivingAssembly()
        {
            ICommonApplication app = new TestApplication();

            // The test assembly is version 1.2.3.4, its description is 2 and its company Test Company.
            Assert.Equal("1.2.3 SP2", app.ApplicationVersion);
            Assert.Equal("4", app.ApplicationBuildNumber);
            Assert.Equal("Test Company", app.CompanyName);
            Assert.Equal(typeof(TestApplication).Assembly.Location, app.AboutBoxText);
        }

        [Fact]
        public void FlagsComeFromTheResourcesAndStylesAreShared()
        {
            ICommonApplication app = new TestApplication();

            // These texts come from the library's resource strings as built.
            Assert.Equal("Blank", app.ApplicationBlankFlag);
            Assert.Equal("Solvent Blank", app.ApplicationSolventBlankFlag);
            Assert.Same(DisplayStyles.Instance.NormalStyle, app.NormalStyle);
            // A second application returns the same object, so the style is shared and not copied
            // for each application.
            Assert.Same(DisplayStyles.Instance.BlankStyle, new TestApplication().BlankStyle);
            Assert.Same(DisplayStyles.Instance.DisabledStyle, app.DisabledStyle);
        }

        [Fact]
        public void ConfigureApplicationSignalsUpdateDefaultSettings()
        {
            ICommonApplication app = new TestApplication();
            var signals = new List<NotificationEventArgs>();
            // The sender must be the application itself.
            EventHandler<NotificationEventArgs> listener = (sender, e) => { Assert.Same(app, sender); signals.Add(e); };
            NotificationEventHandler.EventSignaled += listener;
            try
            {
                app.ConfigureApplication();
                app.ConfigureApplication(true);
                app.ConfigureApplication(false);
            }
            finally
            {
                // Removing the listener in finally keeps the static event from holding it, and the
                // application with it, into later tests, even if a call throws.
                NotificationEventHandler.EventSignaled -= listener;
            }

            Assert.All(signals, e => Assert.Equal(NotificationStandardEvent.UpdateDefaultSettings, e.StandardEvent));
            // Only ConfigureApplication(true) carries ExperimentTypeEventArgs; the parameterless
            // call and false both send EventArgs.Empty.
            Assert.Same(EventArgs.Empty, signals[0].EventArgs);
            Assert.True(((ExperimentTypeEventArgs)signals[1].EventArgs).ExperimentTypeCausedSave);
            Assert.Same(EventArgs.Empty, signals[2].EventArgs);
        }

        [Fact]
        public void ToxFinderTransientSettingsIsOneObjectThatKeepsItsValues()
        {
            // Threads that read Instance first at the same moment all get one object.
            var instanceField = typeof(ToxFinderTransientSettings).GetField("_instance",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            for (var trial = 0; trial < 200; trial++)
            {
                // Clearing the private field makes every trial a first read of Instance.
                instanceField.SetValue(null, null);
                var seen = new ToxFinderTransientSettings[8];
                // The barrier releases all eight threads together, so they race on the first read.
                var start = new System.Threading.Barrier(seen.Length);
                var threads = new System.Threading.Thread[seen.Length];
                for (var i = 0; i < seen.Length; i++)
                {
                    var index = i;
                    threads[i] = new System.Threading.Thread(() => { start.SignalAndWait(); seen[index] = ToxFinderTransientSettings.Instance; });
                    threads[i].Start();
                }
                foreach (var thread in threads)
                    thread.Join();
                // Any trial that built two objects would show up here as a different reference.
                Assert.All(seen, instance => Assert.Same(seen[0], instance));
            }

            var cdb = new TestCdb();
            ToxFinderTransientSettings.Instance.ExperimentType = ExperimentType.Screening;
            ToxFinderTransientSettings.Instance.CurrentCdb = cdb;

            Assert.Same(ToxFinderTransientSettings.Instance, ToxFinderTransientSettings.Instance);
            Assert.Equal(ExperimentType.Screening, ToxFinderTransientSettings.Instance.ExperimentType);
            Assert.Same(cdb, ToxFinderTransientSettings.Instance.CurrentCdb);
        }

        [Fact]
        public void LegacyDataPopupIsCompiledIntoTheLibrary()
        {
            // The WPF build places compiled XAML in the assembly's "g.resources" stream.
            var library = typeof(ApplicationCommon).Assembly;

            // WPF cannot run here: the view is checked as the build left it, the compiled XAML.
            using (var stream = library.GetManifestResourceStream("ThermoFisher.CommonApp.CommonApplication.g.resources"))
            using (var reader = new System.Resources.ResourceReader(stream))
            {
                var names = new List<string>();
                foreach (System.Collections.DictionaryEntry entry in reader)
                    names.Add((string)entry.Key);
                // The WPF build stores compiled views under lower-case names with a .baml
                // extension.
                Assert.Contains("legacydatapopup.baml", names);
            }
        }
    }
}
