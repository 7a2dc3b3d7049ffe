// The example host: does the measurement host application's part for the scenario panel.
// ExampleHost CONFIGURATION_FILE [SCENARIO_FILE [DATABASE_FILE...]]
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Wlan;

namespace ExampleHost
{
    /// <summary>
    /// Builds a stand-alone window around the scenario panel and plays the host's measurement calls
    /// from two menu items. The first argument is the configuration file and is required. The
    /// second is a scenario file, which an empty string skips, and every later argument is a
    /// database file.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // The application is created first: restoring a saved proxy below resolves its
            // application reference to the instance constructed last.
            var application = new HostApplication();
            var scenarioManager = application.GetCar2xScenarioManager();
            // Database files are from the third argument on and are loaded before any scenario or
            // panel exists. LoadDatabase is not on the interface, hence the cast.
            foreach (var databaseFile in args.Skip(2))
                ((Car2xDataManager)application.GetCar2xDataManager()).LoadDatabase(databaseFile);
            if (args.Length > 1 && args[1] != "")
                scenarioManager.LoadScenario(args[1]);

            // The same path is read at start-up when it exists and is written when the window
            // closes.
            string configurationFile = args[0];
            ScenarioManagerProxy proxy;
            if (File.Exists(configurationFile))
            {
                // The restored proxy also brings back the saved run-on-measurement-start setting,
                // which overwrites the manager's value.
                using (var stream = File.OpenRead(configurationFile))
                    proxy = (ScenarioManagerProxy)new BinaryFormatter().Deserialize(stream);
            }
            else
            {
                proxy = new ScenarioManagerProxy(application);
            }

            var form = new Form { Text = proxy.Control.Text, Width = 500, Height = 400 };
            var menu = new MenuStrip();
            var startItem = new ToolStripMenuItem("Start measurement");
            var stopItem = new ToolStripMenuItem("Stop measurement") { Enabled = false };
            // The running flag is set before InitMeasurement, and the scenario is started, when
            // the manager asks for it, before StartMeasurement.
            startItem.Click += (sender, e) =>
            {
                startItem.Enabled = false;
                stopItem.Enabled = true;
                application.IsMeasurementRunning = true;
                proxy.InitMeasurement();
                if (scenarioManager.RunOnMeasurementStart)
                    scenarioManager.Start();
                proxy.StartMeasurement();
            };
            // The running flag is cleared before EndMeasurement, as the tests do: a scenario file
            // change postponed during the measurement is then applied at EndMeasurement.
            stopItem.Click += (sender, e) =>
            {
                startItem.Enabled = true;
                stopItem.Enabled = false;
                proxy.StopMeasurement();
                scenarioManager.Stop();
                application.IsMeasurementRunning = false;
                proxy.EndMeasurement();
            };
            menu.Items.AddRange(new ToolStripItem[] { startItem, stopItem });
            proxy.Control.Dock = DockStyle.Fill;
            // The Fill control is added before the menu. The menu, later in the collection, is
            // docked first and keeps its strip at the top.
            form.Controls.Add(proxy.Control);
            form.Controls.Add(menu);
            form.FormClosed += (sender, e) =>
            {
                // The proxy is saved before it is disposed, so the next start restores it from
                // this file.
                using (var stream = File.Create(configurationFile))
                    new BinaryFormatter().Serialize(stream, proxy);
                proxy.Dispose();
            };
            Application.Run(form);
        }
    }
}
