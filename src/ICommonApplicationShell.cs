using ThermoFisher.CommonApp.CoreData;

namespace ThermoFisher.CommonApp.CommonApplication
{
    /// <summary>
    /// This interface is used to set the CommonApplication at the right location.
    /// The specific MainWindow class to a specific application should derive from
    /// this class, where ever the UI has the relationship to the rest of the
    /// application.
    /// </summary>
    public interface ICommonApplicationShell
    {
        /// <summary>
        /// Called by the window that hosts the application so it can reach the shared application
        /// object.
        /// </summary>
        void SetCommonApplication(ICommonApplication commonApplication);
    }
}
