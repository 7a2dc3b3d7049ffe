using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Wlan;
using Vector.CANalyzer.Wlan.Types;
using Xunit;

namespace ScenarioManager.Tests
{
    /// <summary>
    /// Builds the panel as the host does and drives it through its toolbar, its Load handler
    /// and changes to the scenario file on disk.
    /// </summary>
    public sealed class ScenarioManagerPanelTests : IDisposable
    {
        /// <summary>
        /// A directory named by a new GUID under the temporary path, deleted with its contents in
        /// Dispose.
        /// </summary>
        private readonly string mDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        /// <summary>
        /// Constructing it makes it the running instance that a deserialized proxy binds to.
        /// </summary>
        private readonly HostApplication mApplication = new HostApplication();
        private readonly Form mForm = new Form();
        private ScenarioManagerProxy mProxy;

        private ICar2xScenarioManager Manager => mApplication.GetCar2xScenarioManager();

        /// <summary>
        /// Unloading the scenario disposes the manager's file watcher before the directory it
        /// watches is deleted.
        /// </summary>
        public void Dispose()
        {
            mProxy?.Dispose();
            mForm.Dispose();
            Manager.UnloadScenario();
            Directory.Delete(mDirectory, true);
        }

        private string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(mDirectory, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// The database takes the file's name without extension, so LoadDatabase("A", "x") gives
        /// database A with node x.
        /// </summary>
        private void LoadDatabase(string name, params string[] nodes)
        {
            ((Car2xDataManager)mApplication.GetCar2xDataManager()).LoadDatabase(WriteFile(name + ".txt", nodes));
        }

        /// <summary>
        /// A scenario passed here is loaded into the manager before the proxy exists, so the panel
        /// has to pick up a scenario the manager already holds.
        /// </summary>
        private ScenarioManagerControl Open(string scenarioFile = null)
        {
            if (scenarioFile != null)
                Manager.LoadScenario(scenarioFile);
            mProxy = new ScenarioManagerProxy(mApplication);
            mForm.Controls.Add(mProxy.Control);
            mForm.Show();
            return (ScenarioManagerControl)mProxy.Control;
        }

        private T Find<T>(string name) where T : Control
        {
            // Single throws unless exactly one control of that name exists anywhere under the
            // panel.
            return (T)mProxy.Control.Controls.Find(name, true).Single();
        }

        private ToolStripButton Button(string name)
        {
            return (ToolStripButton)Find<ToolStrip>("tsScenMgr").Items[name];
        }

        private void Click(string name)
        {
            // Fails the test on a disabled button rather than clicking it.
            Assert.True(Button(name).Enabled, name + " is disabled");
            Button(name).PerformClick();
        }

        private bool[] Enabled(params string[] names)
        {
            return names.Select(name => Button(name).Enabled).ToArray();
        }

        private string[] Rows()
        {
            // Each row becomes its first cell's text and image index. In these tests, 0 marks a
            // station the databases hold and 1 marks one they don't, as in "A::x 1".
            return Find<ListView>("mGridScenarioStations").Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.ImageIndex).ToArray();
        }

        private string StatusText => Find<StatusStrip>("statusStrip").Items["tsLabelStatus"].Text;

        /// <summary>
        /// Pumps the panel's messages until the condition holds, then a little longer, so that
        /// the watcher's further events for the same write are handled too.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Waits up to 10 seconds, then asserts. Fifteen more pumps of about 20 ms each let
            // later watcher events for the same write land too.
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
                Pump();
            Assert.True(condition());
            for (int i = 0; i < 15; i++)
                Pump();
        }

        private static void Pump()
        {
            // Handles the form's queued messages, then sleeps so the watcher's thread gets time to
            // run.
            Application.DoEvents();
            Thread.Sleep(20);
        }

        [Fact]
        public void OpeningThePanelKeepsRunOnMeasurementStartAndListsTheHeldScenario()
        {
            // Set before opening, to check that the panel reads the flag rather than resetting it.
            Manager.RunOnMeasurementStart = false;
            Open(WriteFile("held.txt", "A::x"));

            Assert.False(Manager.RunOnMeasurementStart);
            Assert.False(Button("tsBtnRunOnMeasurmentStart").Checked);
            Assert.Equal(new[] { "A::x 1" }, Rows());
        }

        [Fact]
        public void LoadingAScenarioListsItsStationsInFileOrderMarkedAsTheDatabasesSay()
        {
            LoadDatabase("A", "x");
            // The blank line is skipped. A::y is not in database A and shows 1, while A::x is in
            // it and shows 0. The label shows the file name without extension, and the status
            // shows the path as given.
            string scenarioFile = WriteFile("city.scn", "A::y", "", "A::x");
            var panel = Open(scenarioFile);
            panel.ReloadScenarioFile();

            Assert.Equal(new[] { "A::y 1", "A::x 0" }, Rows());
            Assert.Equal("city", Find<Label>("mLblScenarioName").Text);
            Assert.Equal(scenarioFile, StatusText);
        }

        [Fact]
        public void UnloadClearsTheStationsAndLabels()
        {
            Open(WriteFile("city.scn", "A::x"));
            Click("tsBtnUnload");

            Assert.Empty(Rows());
            Assert.Equal("", Find<Label>("mLblScenarioName").Text);
            Assert.Equal("", StatusText);
            Assert.Null(Manager.GetScenarioFilePath());
        }

        [Fact]
        public void StartAndStopDriveTheScenarioAndSwapTheirButtons()
        {
            Open(WriteFile("city.scn", "A::x"));
            // Run-on-start is turned off first. Only then does InitMeasurement leave Start
            // enabled, unlike the default case checked in the measurement test below.
            Click("tsBtnRunOnMeasurmentStart");
            mProxy.InitMeasurement();

            Click("tsBtnStart");
            Assert.True(Manager.IsStarted);
            Assert.Equal(new[] { false, true }, Enabled("tsBtnStart", "tsBtnStop"));

            Click("tsBtnStop");
            Assert.False(Manager.IsStarted);
            Assert.Equal(new[] { true, false }, Enabled("tsBtnStart", "tsBtnStop"));
        }

        [Fact]
        public void RunOnMeasurementStartButtonTogglesTheManagersFlag()
        {
            // Run-on-start is on by default, so the first click turns it off.
            Open();
            Click("tsBtnRunOnMeasurmentStart");
            Assert.False(Manager.RunOnMeasurementStart);
            Assert.False(Button("tsBtnRunOnMeasurmentStart").Checked);

            Click("tsBtnRunOnMeasurmentStart");
            Assert.True(Manager.RunOnMeasurementStart);
            Assert.True(Button("tsBtnRunOnMeasurmentStart").Checked);
        }

        [Fact]
        public void HelpShowsTopic353()
        {
            Open();
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Click("tsBtnHelp");
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("353", output.ToString());
            Assert.True(mProxy.HelpRequested());
        }

        [Fact]
        public void MeasurementBlocksLoadingAndOffersOnlyTheMatchingScenarioButton()
        {
            // With run-on-start on by default, a measurement offers only Stop. After it ends,
            // loading and unloading are offered again, while Start and Stop are not, with no
            // scenario loaded.
            Open();
            string[] buttons = { "tsBtnStart", "tsBtnStop", "tsBtnLoadScenario", "tsBtnUnload" };

            mProxy.InitMeasurement();
            Assert.Equal(new[] { false, true, false, false }, Enabled(buttons));

            mProxy.EndMeasurement();
            Assert.Equal(new[] { false, false, true, true }, Enabled(buttons));
        }

        [Fact]
        public void ScenarioFileChangeIsReloadedAtOnceOrPostponedUntilTheMeasurementEnds()
        {
            string scenarioFile = WriteFile("city.scn", "A::x");
            Open(scenarioFile);

            // While the host reports a running measurement, a file change only sets the postponed
            // flag and leaves the rows as they were.
            mApplication.IsMeasurementRunning = true;
            File.WriteAllLines(scenarioFile, new[] { "A::y" });
            WaitFor(() => mProxy.ScenarioFileReloadPostponed);
            Assert.Equal(new[] { "A::x 1" }, Rows());

            // The running flag is cleared before EndMeasurement, which then applies the postponed
            // change at once and clears the flag.
            mApplication.IsMeasurementRunning = false;
            mProxy.EndMeasurement();
            Assert.Equal(new[] { "A::y 1" }, Rows());
            Assert.False(mProxy.ScenarioFileReloadPostponed);

            // With no measurement running, a change is reloaded without waiting.
            File.WriteAllLines(scenarioFile, new[] { "A::z" });
            WaitFor(() => Rows().SequenceEqual(new[] { "A::z 1" }));
        }

        [Fact]
        public void SavedProxyIsRestoredWithANewPanelBoundToTheRunningApplication()
        {
            Open();
            // Run-on-start is turned off before saving. The restored value must come from the
            // saved reference, not from the default.
            Click("tsBtnRunOnMeasurmentStart");
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, mProxy);
            stream.Position = 0;

            // The restored proxy shares the live application and manager but builds its own
            // control.
            using (var restored = (ScenarioManagerProxy)new BinaryFormatter().Deserialize(stream))
            {
                Assert.Same(mApplication, restored.GetCANoeApplication());
                Assert.Same(Manager, restored.GetScenarioManager());
                Assert.IsType<ScenarioManagerControl>(restored.Control);
                Assert.NotSame(mProxy.Control, restored.Control);
                Assert.False(Manager.RunOnMeasurementStart);
            }
        }

        [Fact]
        public void DisposedPanelNoLongerHearsFileChanges()
        {
            string scenarioFile = WriteFile("city.scn", "A::x");
            Open(scenarioFile);
            // With the running flag set, a change the panel still heard would set the postponed
            // flag. The test's own handler on the manager proves the change event did fire.
            mApplication.IsMeasurementRunning = true;
            mProxy.Dispose();

            bool changed = false;
            Manager.ScenarioFileChanged += (sender, e) => changed = true;
            File.WriteAllLines(scenarioFile, new[] { "A::y" });
            WaitFor(() => changed);

            Assert.False(mProxy.ScenarioFileReloadPostponed);
        }

        [Fact]
        public void StationsWithoutSeparatorDatabaseOrNodeAreNotFound()
        {
            // No database is loaded yet, so every line shows 1.
            var panel = Open(WriteFile("city.scn", "A::x", "x", "B::x", "A::y"));
            Assert.Equal(new[] { "A::x 1", "x 1", "B::x 1", "A::y 1" }, Rows());

            // After A with x is loaded, only A::x is found. "x" has no separator, B is not loaded,
            // and y is not in A.
            LoadDatabase("A", "x");
            panel.ReloadScenarioFile();
            Assert.Equal(new[] { "A::x 0", "x 1", "B::x 1", "A::y 1" }, Rows());
        }

        [Fact]
        public void ReloadDoesNothingWithoutAPathForAMissingFileOrWhileStarted()
        {
            var panel = Open();
            // With no scenario path, the reload does nothing.
            panel.ReloadScenarioFile();

            string scenarioFile = WriteFile("city.scn", "A::x");
            Manager.LoadScenario(scenarioFile);
            Manager.Start();
            // While the scenario is started, the reload leaves the grid empty.
            panel.ReloadScenarioFile();
            Assert.Empty(Rows());

            Manager.Stop();
            File.Delete(scenarioFile);
            // With the file deleted, the reload neither throws nor lists anything.
            panel.ReloadScenarioFile();
            Assert.Empty(Rows());
        }
    }
}
