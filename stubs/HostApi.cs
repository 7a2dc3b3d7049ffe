// Stand-in for the measurement host application's plug-in API: only the members that the
// scenario panel calls. The host hands the plug-in its application object.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Vector.CANalyzer
{
    public interface IConfiguration
    {
        void SetModified();
    }

    public interface IApplication
    {
        bool IsMeasurementRunning { get; }
        IConfiguration Configuration { get; }
    }

    public interface IWlanApplication
    {
        Wlan.Types.ICar2xScenarioManager GetCar2xScenarioManager();
        Wlan.Types.ICar2xDataManager GetCar2xDataManager();
    }

    public interface IControlProvider : ISerializable, IDisposable
    {
        Control Control { get; }
        bool HelpRequested();
    }

    public interface IMeasurementClient
    {
        void InitMeasurement();
        void StartMeasurement();
        void StopMeasurement();
        void EndMeasurement();
    }

    /// <summary>
    /// The host's help viewer; this stand-in reports the topic on the console.
    /// </summary>
    public static class Help
    {
        public static void ShowHelp(string topic)
        {
            Console.WriteLine("Help topic " + topic);
        }
    }
}

namespace Vector.CANalyzer.Serialization
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RequiredApplicationVersionAttribute : Attribute
    {
        public RequiredApplicationVersionAttribute(int version)
        {
            Version = version;
        }

        public int Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class VersionableAttribute : Attribute
    {
        public VersionableAttribute(int major, int minor, int build)
        {
            Major = major;
            Minor = minor;
            Build = build;
        }

        public int Major { get; }
        public int Minor { get; }
        public int Build { get; }
    }
}

namespace Vector.CANalyzer.Wlan.Types
{
    public interface ICar2xScenarioManager
    {
        bool RunOnMeasurementStart { get; set; }
        bool IsStarted { get; }
        event EventHandler ScenarioFileChanged;
        string GetScenarioFilePath();
        void LoadScenario(string path);
        IEnumerable<string> GetNodes();
        void Start();
        void Stop();
        void UnloadScenario();
    }

    public interface ICar2xDataManager
    {
        IEnumerable<string> GetDatabases();
        string GetDbNodeByName(string database, string node);
    }
}
