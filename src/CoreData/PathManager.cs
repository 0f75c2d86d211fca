using System.Collections.Generic;

namespace ThermoFisher.CommonApp.CoreData
{
    /// <summary>
    /// Where a batch is kept.
    /// </summary>
    public enum BatchLocation
    {
        Local,
        Network
    }

    /// <summary>
    /// Holds the batch folder of each location for the whole process. A program sets the folders;
    /// a location with none set gives an empty string.
    /// </summary>
    public sealed class PathManager
    {
        private static readonly PathManager _instance = new PathManager();
        private readonly Dictionary<BatchLocation, string> _batchPaths = new Dictionary<BatchLocation, string>();

        private PathManager()
        {
        }

        public static PathManager Instance { get { return _instance; } }

        public string BatchPath(BatchLocation location)
        {
            string path;
            return _batchPaths.TryGetValue(location, out path) ? path : string.Empty;
        }

        public void SetBatchPath(BatchLocation location, string path)
        {
            _batchPaths[location] = path;
        }
    }
}
