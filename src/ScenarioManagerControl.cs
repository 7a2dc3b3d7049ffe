/*
 * Shows the nodes of a loaded scenario in a grid and lets the user load, unload, start and stop
 * the scenario from toolbar buttons. All work goes through the scenario manager and data manager
 * obtained from the proxy. LoadScenario rebuilds the grid rows in a binding list and the matching
 * combo items in ricDbNodes together. When the manager reports a changed scenario file, the
 * control reloads at once. During a measurement it instead sets a flag on the proxy, and the
 * proxy's end-of-measurement handler reloads later. The proxy also sets the button enable states
 * around measurements.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Vector.Common.DevExpress;
using DevExpress.XtraEditors.Controls;
using Vector.CANalyzer.Wlan.Types;

namespace Vector.CANalyzer.Wlan
{
    public partial class ScenarioManagerControl : UserControl
    {
        /// <summary>
        /// Owner of this control and source of both managers, the measurement state and the
        /// postponed-reload flag.
        /// </summary>
        private ScenarioManagerProxy mScenarioManagerProxy = null;
        private XtraGridGeneralService mGridServiceScenarioStations = null;
        private ICar2xScenarioManager mScenarioMgr;
        private ICar2xDataManager mDataMgr;
        /// <summary>
        /// Rows bound to the grid; LoadScenario clears and refills them, and the unload button
        /// clears them.
        /// </summary>
        private BindingList<ScenarioItemPresenter> mScenarioData;


        #region ctor
        /// <summary>
        /// Both managers are fetched once here and kept for the control's lifetime. The file-change
        /// subscription made by BindEvents lasts until UnbindEvents is called, which the proxy does
        /// in Dispose. The grid service and data source are set after InitializeComponent because
        /// the grid view and grid control only exist after that call.
        /// </summary>
        public ScenarioManagerControl(ScenarioManagerProxy scenarioManagerProxy)
        {
            Text = "Car2x Scenario Manager";
            mScenarioManagerProxy = scenarioManagerProxy;
            mScenarioMgr = mScenarioManagerProxy.GetScenarioManager();
            mDataMgr = mScenarioManagerProxy.GetDataManager();

            BindEvents();
            InitializeComponent();
            
            mGridServiceScenarioStations = new XtraGridGeneralService(mGridViewScenarioStations);
            mScenarioData = new BindingList<ScenarioItemPresenter>();
            mGridScenarioStations.DataSource = mScenarioData;
        }
        #endregion

        #region Events

        /// <summary>
        /// If the manager already holds a scenario path, that scenario is shown when the control
        /// first loads. The toggle button is then synced with the manager's run-on-start setting,
        /// so it reflects the manager rather than its designer default of checked.
        /// </summary>
        private void ScenarioManagerControl_Load(object sender, EventArgs e)
        {
            ConfigureSymbolLists();

            string filePath = mScenarioMgr.GetScenarioFilePath();
            if (!String.IsNullOrEmpty(filePath))
            {
                LoadScenario(filePath);
            }
            tsBtnRunOnMeasurmentStart.Checked = mScenarioManagerProxy.GetScenarioManager().RunOnMeasurementStart;
        }

        private void BindEvents()
        {
            mScenarioMgr.ScenarioFileChanged += mScenarioMgr_ScenarioFileChanged;
        }

        internal void UnbindEvents()
        {
            mScenarioMgr.ScenarioFileChanged -= mScenarioMgr_ScenarioFileChanged;

        }
        #endregion

        #region Implementation

        private void ConfigureSymbolLists()
        {
        }

        #endregion

        #region Toolbar functionality
        private void tsBtnLoadScenario_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current scenario as it is.
            if (DialogResult.OK != openFileDlg.ShowDialog())
                return;

            LoadScenario(openFileDlg.FileName);
        }

        /// <summary>
        /// Reloading is deferred while a measurement runs; the proxy's EndMeasurement checks the
        /// flag and calls ReloadScenarioFile.
        /// </summary>
        private void mScenarioMgr_ScenarioFileChanged(object sender, EventArgs e)
        {
            if (mScenarioManagerProxy.IsMeasurementRunning)
                 mScenarioManagerProxy.ScenarioFileReloadPostponed = true;
            else
                 ReloadScenarioFile();
        }

        /// <summary>
        /// Reloads only when the scenario is not started and the path names an existing file;
        /// otherwise nothing happens. With a window handle, Invoke runs LoadScenario on the thread
        /// that owns the handle and waits for it to finish. Without a handle, only the manager
        /// loads the file and the grid is not refilled; the Load handler fills it later from the
        /// manager's path.
        /// </summary>
        public void ReloadScenarioFile()
        {
            string filePath = mScenarioMgr.GetScenarioFilePath();
            if (!mScenarioMgr.IsStarted && !String.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
            {
                if (IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                                                 {
                                                     LoadScenario(filePath);

                                                 }));
                }
                else
                {
                    mScenarioMgr.LoadScenario(filePath);
                }

            }
        }

        /// <summary>
        /// The manager must load first, because GetNodes reads the newly loaded scenario. Rows and
        /// combo items are cleared and rebuilt in the same loop, so each row name has exactly one
        /// combo item carrying its icon.
        /// </summary>
        private void LoadScenario(string sFilePath)
        {
            mScenarioMgr.LoadScenario(sFilePath);
            mScenarioData.Clear();
            ricDbNodes.Items.Clear();
            
            foreach (var node in mScenarioMgr.GetNodes())
            {
                var scenarioNodePresenter = new ScenarioItemPresenter(node);
                // Index 0 and 1 are the image list entries keyed nodeWlan.png and no_nodeWlan.png.
                // A node found in a database gets the first icon; an unmatched node gets the
                // second.
                int imageIndex = (TryFindDbNode(scenarioNodePresenter)) ? 0 : 1;
                var imageComboBoxItem = new ImageComboBoxItem(scenarioNodePresenter.Name, scenarioNodePresenter.Name, imageIndex);
                
                ricDbNodes.Items.Add(imageComboBoxItem);
                mScenarioData.Add(scenarioNodePresenter);
            }
            mGridScenarioStations.DataSource = mScenarioData;

            mLblScenarioName.Text = Path.GetFileNameWithoutExtension(sFilePath);

            tsLabelStatus.Text = sFilePath;
        }

        /// <summary>
        /// Expects names in the form database::node. The split limit of 2 cuts only at the first
        /// separator: "Db::Node" gives ("Db", "Node"), "Db::A::B" gives ("Db", "A::B"), and "Node"
        /// gives one part, so the method returns false. The loop returns on its first pass, so the
        /// database list only decides whether a lookup happens at all; with no databases the result
        /// is false.
        /// </summary>
        private bool TryFindDbNode(ScenarioItemPresenter scenarioNodePresenter)
        {
            foreach (var database in mDataMgr.GetDatabases())
            {
                var splitName = scenarioNodePresenter.Name.Split(new []{"::"}, 2, StringSplitOptions.None);
                if (splitName.Length != 2)
                    return false;
                
                var dbNode = mDataMgr.GetDbNodeByName(splitName[0], splitName[1]);
                return dbNode != null;
            }
            return false;
        }
        #endregion

        private void gridViewScenarioStations_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        #region helpers
        /// <summary>
        /// Marks the host application's configuration as modified.
        /// </summary>
        internal void SetModified()
        {
            mScenarioManagerProxy.GetCANoeApplication().Configuration.SetModified();
        }

        /// <summary>
        /// Set by the proxy when a measurement starts and ends, and by the Start and Stop clicks.
        /// </summary>
        public bool EnableStartButton
        {
            get { return tsBtnStart.Enabled; }
            set { tsBtnStart.Enabled = value; }
        }
        public bool EnableStopButton
        {
            get { return tsBtnStop.Enabled; }
            set { tsBtnStop.Enabled = value; }
        }
        public bool EnableLoadButton
        {
            set { tsBtnLoadScenario.Enabled = value; }
        }
        public bool EnableUnloadButton
        {
            set { tsBtnUnload.Enabled = value; }
        }
        #endregion

        /// <summary>
        /// After starting, only Stop stays available.
        /// </summary>
        private void tsBtnStart_Click(object sender, EventArgs e)
        {
            mScenarioManagerProxy.GetScenarioManager().Start();

            EnableStartButton = false;
            EnableStopButton = true;
        }

        private void tsBtnRunOnMeasurmentStart_Click(object sender, EventArgs e)
        {
            // Flips the manager's setting and reads it back, so the checked state matches the
            // manager even though CheckOnClick has already flipped the button.
            mScenarioManagerProxy.GetScenarioManager().RunOnMeasurementStart = !mScenarioManagerProxy.GetScenarioManager().RunOnMeasurementStart;
            tsBtnRunOnMeasurmentStart.Checked = mScenarioManagerProxy.GetScenarioManager().RunOnMeasurementStart;

        }

        /// <summary>
        /// Commits the editor value, refreshes the rows and closes the editor, so the new selection
        /// shows at once.
        /// </summary>
        private void ricDbNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            mGridViewScenarioStations.PostEditor();
            mGridViewScenarioStations.RefreshData();
            mGridViewScenarioStations.HideEditor();
        }

       
        private void tsBtnStopScenario_Click(object sender, EventArgs e)
        {
            mScenarioManagerProxy.GetScenarioManager().Stop();

            EnableStartButton = true;
            EnableStopButton = false;
        }

        private void tsBtnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp("353");
        }

        /// <summary>
        /// Clears the rows, the scenario name and the status path. The items in ricDbNodes stay
        /// until the next load replaces them.
        /// </summary>
        private void btnUnload_Click(object sender, EventArgs e)
        {
            mScenarioManagerProxy.GetScenarioManager().UnloadScenario();
            mScenarioData.Clear();
            mLblScenarioName.Text = "";
            tsLabelStatus.Text = "";
        }

        #region help handling
        private void ScenarioManagerControl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp("353");
        }
        #endregion

    }
}
