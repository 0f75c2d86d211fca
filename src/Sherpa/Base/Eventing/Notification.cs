/*
 * Provides the process-wide notification pieces: one service object carries a key made when it is
 * created, and a static event broadcasts standard signals. Any code can signal, and every
 * subscriber in the process receives the signal.
 */
using System;

namespace Thermo.Sherpa.Base.Eventing
{
    /// <summary>
    /// The process's notification service, made once by Utilities.PerformStartupTasks. Null until
    /// then.
    /// </summary>
    public sealed class NotificationApplicationEvents
    {
        /// <summary>
        /// A Guid in its default format has 36 characters. Utilities makes only one instance, so
        /// this key serves the whole process.
        /// </summary>
        private readonly string _uniqueKey = Guid.NewGuid().ToString();

        internal NotificationApplicationEvents()
        {
        }

        /// <summary>
        /// The setter is internal, so only code inside this assembly can replace the instance.
        /// </summary>
        public static NotificationApplicationEvents Instance { get; internal set; }

        public string UniqueKey
        {
            get { return _uniqueKey; }
        }
    }

    public enum NotificationStandardEvent
    {
        UpdateDefaultSettings
    }

    public class NotificationEventArgs : EventArgs
    {
        public NotificationEventArgs(NotificationStandardEvent standardEvent, EventArgs eventArgs)
        {
            StandardEvent = standardEvent;
            // Listeners cast this payload to a specific type, such as ExperimentTypeEventArgs,
            // when the signal carries one.
            EventArgs = eventArgs;
        }

        public NotificationStandardEvent StandardEvent { get; private set; }

        public EventArgs EventArgs { get; private set; }
    }

    public static class NotificationEventHandler
    {
        /// <summary>
        /// Raised for every signal, to whoever listens anywhere in the process.
        /// </summary>
        public static event EventHandler<NotificationEventArgs> EventSignaled;

        public static void SignalEvent(object sender, NotificationEventArgs e)
        {
            // The handler is copied before the check, so a listener that unsubscribes between the
            // check and the call cannot turn it into null.
            EventHandler<NotificationEventArgs> handler = EventSignaled;
            if (handler != null)
                handler(sender, e);
        }
    }
}
