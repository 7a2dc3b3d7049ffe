namespace Vector.CANalyzer.Wlan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraEditors;
    using DevExpress.LookAndFeel;
    using Vector.CANalyzer.Wlan.Properties;

    partial class ScenarioManagerControl
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private StatusStrip statusStrip;
        private ToolStrip tsScenMgr;
        private ToolStripButton tsBtnLoadScenario;
        private OpenFileDialog openFileDlg;
        private ToolStripButton tsBtnHelp;
        private ToolStripButton tsBtnSave;
        private ToolStripStatusLabel tsLabelStatus;
        private GroupControl groupScenarioNodes;
        private DevExpress.XtraGrid.GridControl mGridScenarioStations;
        private GridView mGridViewScenarioStations;
        private GridColumn girdColScenNodeName;
        private Label mLblScenarioName;
        private Label label1;
        private ToolStripStatusLabel tsStatus;
        private ToolStripButton tsBtnStart;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsBtnRunOnMeasurmentStart;
        private RepositoryItemImageComboBox ricDbNodes;
        private System.Windows.Forms.ImageList ilScenMgr;
        private ToolStripButton tsBtnStop;
        private ToolStripButton tsBtnUnload;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioManagerControl));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsScenMgr = new System.Windows.Forms.ToolStrip();
            this.tsBtnLoadScenario = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUnload = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnStart = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStop = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRunOnMeasurmentStart = new System.Windows.Forms.ToolStripButton();
            this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.groupScenarioNodes = new DevExpress.XtraEditors.GroupControl();
            this.mLblScenarioName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mGridScenarioStations = new DevExpress.XtraGrid.GridControl();
            this.mGridViewScenarioStations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.girdColScenNodeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricDbNodes = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ilScenMgr = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip.SuspendLayout();
            this.tsScenMgr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupScenarioNodes)).BeginInit();
            this.groupScenarioNodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridScenarioStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewScenarioStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricDbNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabelStatus,
            this.tsStatus});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // tsLabelStatus
            // 
            this.tsLabelStatus.Name = "tsLabelStatus";
            resources.ApplyResources(this.tsLabelStatus, "tsLabelStatus");
            this.tsLabelStatus.Spring = true;
            // 
            // tsStatus
            // 
            this.tsStatus.Name = "tsStatus";
            resources.ApplyResources(this.tsStatus, "tsStatus");
            // 
            // tsScenMgr
            // 
            this.tsScenMgr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnLoadScenario,
            this.tsBtnUnload,
            this.tsBtnSave,
            this.toolStripSeparator1,
            this.tsBtnStart,
            this.tsBtnStop,
            this.tsBtnRunOnMeasurmentStart,
            this.tsBtnHelp,
            this.toolStripSeparator2});
            resources.ApplyResources(this.tsScenMgr, "tsScenMgr");
            this.tsScenMgr.Name = "tsScenMgr";
            // 
            // tsBtnLoadScenario
            // 
            this.tsBtnLoadScenario.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnLoadScenario, "tsBtnLoadScenario");
            this.tsBtnLoadScenario.Name = "tsBtnLoadScenario";
            this.tsBtnLoadScenario.Click += new System.EventHandler(this.tsBtnLoadScenario_Click);
            // 
            // tsBtnUnload
            // 
            this.tsBtnUnload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUnload.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.close;
            resources.ApplyResources(this.tsBtnUnload, "tsBtnUnload");
            this.tsBtnUnload.Name = "tsBtnUnload";
            this.tsBtnUnload.Click += new System.EventHandler(this.btnUnload_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSave, "tsBtnSave");
            this.tsBtnSave.Name = "tsBtnSave";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsBtnStart
            // 
            this.tsBtnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnStart, "tsBtnStart");
            this.tsBtnStart.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.MacroStateRun;
            this.tsBtnStart.Name = "tsBtnStart";
            this.tsBtnStart.Click += new System.EventHandler(this.tsBtnStart_Click);
            // 
            // tsBtnStop
            // 
            this.tsBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnStop, "tsBtnStop");
            this.tsBtnStop.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.Stop;
            this.tsBtnStop.Name = "tsBtnStop";
            this.tsBtnStop.Click += new System.EventHandler(this.tsBtnStopScenario_Click);
            // 
            // tsBtnRunOnMeasurmentStart
            // 
            this.tsBtnRunOnMeasurmentStart.Checked = true;
            this.tsBtnRunOnMeasurmentStart.CheckOnClick = true;
            this.tsBtnRunOnMeasurmentStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtnRunOnMeasurmentStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRunOnMeasurmentStart.Image = global::Vector.CANalyzer.Wlan.Properties.Resources.Start;
            resources.ApplyResources(this.tsBtnRunOnMeasurmentStart, "tsBtnRunOnMeasurmentStart");
            this.tsBtnRunOnMeasurmentStart.Name = "tsBtnRunOnMeasurmentStart";
            this.tsBtnRunOnMeasurmentStart.Click += new System.EventHandler(this.tsBtnRunOnMeasurmentStart_Click);
            // 
            // tsBtnHelp
            // 
            this.tsBtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnHelp, "tsBtnHelp");
            this.tsBtnHelp.Name = "tsBtnHelp";
            this.tsBtnHelp.Click += new System.EventHandler(this.tsBtnHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // groupScenarioNodes
            // 
            this.groupScenarioNodes.Controls.Add(this.mLblScenarioName);
            this.groupScenarioNodes.Controls.Add(this.label1);
            this.groupScenarioNodes.Controls.Add(this.mGridScenarioStations);
            resources.ApplyResources(this.groupScenarioNodes, "groupScenarioNodes");
            this.groupScenarioNodes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupScenarioNodes.LookAndFeel.UseWindowsXPTheme = true;
            this.groupScenarioNodes.Name = "groupScenarioNodes";
            // 
            // mLblScenarioName
            // 
            resources.ApplyResources(this.mLblScenarioName, "mLblScenarioName");
            this.mLblScenarioName.Name = "mLblScenarioName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mGridScenarioStations
            // 
            resources.ApplyResources(this.mGridScenarioStations, "mGridScenarioStations");
            this.mGridScenarioStations.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mGridScenarioStations.LookAndFeel.UseWindowsXPTheme = true;
            this.mGridScenarioStations.MainView = this.mGridViewScenarioStations;
            this.mGridScenarioStations.Name = "mGridScenarioStations";
            this.mGridScenarioStations.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricDbNodes});
            this.mGridScenarioStations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridViewScenarioStations});
            // 
            // mGridViewScenarioStations
            // 
            this.mGridViewScenarioStations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.girdColScenNodeName});
            this.mGridViewScenarioStations.GridControl = this.mGridScenarioStations;
            this.mGridViewScenarioStations.Name = "mGridViewScenarioStations";
            this.mGridViewScenarioStations.OptionsView.ShowGroupPanel = false;
            // 
            // girdColScenNodeName
            // 
            resources.ApplyResources(this.girdColScenNodeName, "girdColScenNodeName");
            this.girdColScenNodeName.ColumnEdit = this.ricDbNodes;
            this.girdColScenNodeName.FieldName = "Name";
            this.girdColScenNodeName.Name = "girdColScenNodeName";
            this.girdColScenNodeName.OptionsColumn.AllowEdit = false;
            this.girdColScenNodeName.OptionsColumn.ReadOnly = true;
            // 
            // ricDbNodes
            // 
            resources.ApplyResources(this.ricDbNodes, "ricDbNodes");
            this.ricDbNodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricDbNodes.Buttons"))))});
            this.ricDbNodes.Name = "ricDbNodes";
            this.ricDbNodes.SmallImages = this.ilScenMgr;
            this.ricDbNodes.SelectedIndexChanged += new System.EventHandler(this.ricDbNodes_SelectedIndexChanged);
            // 
            // ilScenMgr
            // 
            this.ilScenMgr.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilScenMgr.ImageStream")));
            this.ilScenMgr.TransparentColor = System.Drawing.Color.Transparent;
            this.ilScenMgr.Images.SetKeyName(0, "nodeWlan.png");
            this.ilScenMgr.Images.SetKeyName(1, "no_nodeWlan.png");
            // 
            // ScenarioManagerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupScenarioNodes);
            this.Controls.Add(this.tsScenMgr);
            this.Controls.Add(this.statusStrip);
            this.Name = "ScenarioManagerControl";
            this.Load += new System.EventHandler(this.ScenarioManagerControl_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ScenarioManagerControl_HelpRequested);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tsScenMgr.ResumeLayout(false);
            this.tsScenMgr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupScenarioNodes)).EndInit();
            this.groupScenarioNodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridScenarioStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewScenarioStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricDbNodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
