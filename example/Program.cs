/*
 * Starts the example program: it builds the application object, which registers itself as the
 * running one. With a first argument, it points the local batch location at that folder and
 * creates the batch folders there. It then prints the name, version and key, and shows a help
 * window until that window is closed.
 */
using System;
using System.Windows.Forms;
using ThermoFisher.CommonApp.CommonApplication;
using ThermoFisher.CommonApp.CoreData;

namespace ThermoFisher.CommonApp.Example
{
    /// <summary>
    /// The host program's part: the application object registers itself and names the application.
    /// </summary>
    public class ExampleApplication : ApplicationCommon
    {
        public ExampleApplication()
        {
            // As the tests check, each construction replaces ApplicationCommon.RunningApp, so the
            // last object made is the running one.
            SetRunningApp(this);
        }

        public override string ApplicationName
        {
            get { return "Example"; }
            // Assignments are ignored, so the name stays "Example".
            set { }
        }
    }

    public static class Program
    {
        /// <summary>
        /// Usage: ThermoFisher.CommonApp.Example.exe [batch folder] [help folder]
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            ExampleApplication app = new ExampleApplication();
            if (args.Length > 0)
            {
                // The path must be set first, because InitializeBatchFolders reads the folder for
                // the location from PathManager.
                PathManager.Instance.SetBatchPath(BatchLocation.Local, args[0]);
                app.InitializeBatchFolders(BatchLocation.Local);
            }
            Console.WriteLine(app.ApplicationName + " " + app.ApplicationVersion + " " + app.UniqueKey);

            HelpProvider2 help = new HelpProvider2();
            help.ApplicationName = app.ApplicationName;
            // The second argument overrides the help folder the application reports.
            help.HelpPath = args.Length > 1 ? args[1] : app.ApplicationHelpPath;
            help.HelpTopic = "";
            Application.Run(help);
        }
    }
}
