using Thermo.Sherpa.Base.Eventing;

namespace Thermo.Sherpa
{
    public static class Utilities
    {
        private static readonly object _startupLock = new object();

        /// <summary>
        /// The process's one-time start-up: it creates the notification service that holds the
        /// process's UniqueKey. Later calls find it made and change nothing.
        /// </summary>
        public static void PerformStartupTasks()
        {
            lock (_startupLock)
            {
                if (NotificationApplicationEvents.Instance == null)
                    NotificationApplicationEvents.Instance = new NotificationApplicationEvents();
            }
        }
    }
}
