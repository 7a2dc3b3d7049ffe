// Stand-in for the measurement host application: its application object with the
// scenario manager and the data manager, reading plain text files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Vector.CANalyzer.Wlan.Types;

namespace Vector.CANalyzer
{
    /// <summary>
    /// The running application. It serializes as a reference to the running instance, so a
    /// plug-in restored from a saved configuration binds to the live application; the
    /// reference carries the scenario manager's run-on-measurement-start setting.
    /// </summary>
    [Serializable]
    public class HostApplication : IApplication, IWlanApplication, ISerializable
    {
        private static HostApplication sRunning;
        private readonly Car2xScenarioManager mScenarioManager = new Car2xScenarioManager();
        private readonly Car2xDataManager mDataManager = new Car2xDataManager();

        public HostApplication()
        {
            sRunning = this;
        }

        public bool IsMeasurementRunning { get; set; }

        public IConfiguration Configuration { get; } = new HostConfiguration();

        public ICar2xScenarioManager GetCar2xScenarioManager()
        {
            return mScenarioManager;
        }

        public ICar2xDataManager GetCar2xDataManager()
        {
            return mDataManager;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.SetType(typeof(RunningApplication));
            info.AddValue("mRunOnMeasurementStart", mScenarioManager.RunOnMeasurementStart);
        }

        [Serializable]
        private class RunningApplication : IObjectReference
        {
            // Filled by the formatter from the value that GetObjectData adds.
            private bool mRunOnMeasurementStart;

            public object GetRealObject(StreamingContext context)
            {
                sRunning.mScenarioManager.RunOnMeasurementStart = mRunOnMeasurementStart;
                return sRunning;
            }
        }
    }

    public class HostConfiguration : IConfiguration
    {
        public bool IsModified { get; private set; }

        public void SetModified()
        {
            IsModified = true;
        }
    }

    /// <summary>
    /// A scenario file holds one station per non-blank line, "database::node". The loaded
    /// file is watched (written, or replaced as editors save it), and ScenarioFileChanged is
    /// raised on the watcher's thread.
    /// </summary>
    public class Car2xScenarioManager : ICar2xScenarioManager
    {
        private string mFilePath;
        private List<string> mNodes = new List<string>();
        private FileSystemWatcher mWatcher;

        public bool RunOnMeasurementStart { get; set; } = true;
        public bool IsStarted { get; private set; }
        public event EventHandler ScenarioFileChanged;

        public string GetScenarioFilePath()
        {
            return mFilePath;
        }

        public void LoadScenario(string path)
        {
            var nodes = NonBlankLines(path);
            UnloadScenario();
            mFilePath = path;
            mNodes = nodes;
            var fullPath = Path.GetFullPath(path);
            mWatcher = new FileSystemWatcher(Path.GetDirectoryName(fullPath), Path.GetFileName(fullPath));
            mWatcher.Changed += Watcher_Changed;
            mWatcher.Created += Watcher_Changed;
            mWatcher.Renamed += Watcher_Changed;
            mWatcher.EnableRaisingEvents = true;
        }

        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            ScenarioFileChanged?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerable<string> GetNodes()
        {
            return mNodes;
        }

        public void Start()
        {
            IsStarted = true;
        }

        public void Stop()
        {
            IsStarted = false;
        }

        public void UnloadScenario()
        {
            mWatcher?.Dispose();
            mWatcher = null;
            mFilePath = null;
            mNodes = new List<string>();
        }

        internal static List<string> NonBlankLines(string path)
        {
            return File.ReadAllLines(path).Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
        }
    }

    /// <summary>
    /// Databases loaded from files: a database is named after its file, without extension,
    /// and its nodes are the file's non-blank lines.
    /// </summary>
    public class Car2xDataManager : ICar2xDataManager
    {
        private readonly Dictionary<string, List<string>> mDatabases = new Dictionary<string, List<string>>();

        public void LoadDatabase(string path)
        {
            mDatabases[Path.GetFileNameWithoutExtension(path)] = Car2xScenarioManager.NonBlankLines(path);
        }

        public IEnumerable<string> GetDatabases()
        {
            return mDatabases.Keys;
        }

        public string GetDbNodeByName(string database, string node)
        {
            List<string> nodes;
            return mDatabases.TryGetValue(database, out nodes) && nodes.Contains(node) ? node : null;
        }
    }
}
