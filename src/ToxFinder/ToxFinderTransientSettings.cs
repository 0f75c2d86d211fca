/*
 * Holds process-wide, non-persistent ToxFinder state in one lazily created instance. The
 * experiment type is read and written under a reader-writer lock, while CurrentCdb is a plain
 * auto-property with no locking.
 */
using System.Threading;
using Thermo.Sherpa.Common.CoreData;
using Thermo.Sherpa.Common.Interfaces;

namespace ThermoFisher.CommonApp.CommonApplication.ToxFinder
{
    /// <summary>
    /// Non-persistent settings for ToxFinder
    /// </summary>
    public sealed class ToxFinderTransientSettings
    {
        #region Fields
        private static ToxFinderTransientSettings _instance;

        private ExperimentType _expType;
        #endregion

        [System.NonSerialized]
        private readonly ReaderWriterLockSlim _rwLock =
            new ReaderWriterLockSlim();


        private ToxFinderTransientSettings()
        {
        }

        /// <summary>
        /// If several threads race here, EnsureInitialized may build more than one object but
        /// publishes only one, so every caller gets the same instance.
        /// </summary>
        public static ToxFinderTransientSettings Instance { get { return LazyInitializer.EnsureInitialized(ref _instance, () => new ToxFinderTransientSettings()); } }
        public ExperimentType ExperimentType
        {
            get
            {
                // The lock is entered before the try, so the finally block only exits a lock that
                // was actually taken.
                _rwLock.EnterReadLock();
                try
                {
                    return _expType;
                }
                finally
                {
                    _rwLock.ExitReadLock();
                }
            }
            set
            {
                _rwLock.EnterWriteLock();
                try
                {
                    _expType = value;
                }
                finally
                {
                    _rwLock.ExitWriteLock();
                }
            }
        }

        public IImportDestinationCdb CurrentCdb { get; set; }

    }
}
