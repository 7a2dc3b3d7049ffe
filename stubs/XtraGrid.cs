// Stand-in for the grid and editor component library's grid, built on a Windows Forms
// ListView in details view: only the members that the scenario panel uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource in the main view's columns: the caption as header, the
    /// row's FieldName property as cell text, and the image of an image combo column's item.
    /// </summary>
    public class GridControl : ListView, ISupportInitialize
    {
        private object mDataSource;

        public GridControl()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                if (mDataSource is IBindingList oldList)
                    oldList.ListChanged -= DataSource_ListChanged;
                mDataSource = value;
                if (mDataSource is IBindingList newList)
                    newList.ListChanged += DataSource_ListChanged;
                ShowRows();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            ShowRows();
        }

        internal void ShowRows()
        {
            var columns = ((GridView)MainView).Columns;
            BeginUpdate();
            Columns.Clear();
            Items.Clear();
            foreach (var column in columns)
            {
                Columns.Add(column.Caption, 300);
                if (column.ColumnEdit is RepositoryItemImageComboBox comboBox)
                    SmallImageList = comboBox.SmallImages;
            }
            foreach (var row in (IEnumerable)mDataSource)
            {
                var values = columns.Select(column => TypeDescriptor.GetProperties(row)[column.FieldName].GetValue(row)).ToList();
                var item = new ListViewItem(values.Select(Convert.ToString).ToArray());
                for (int i = 0; i < columns.Count; i++)
                {
                    if (columns[i].ColumnEdit is RepositoryItemImageComboBox comboBox)
                    {
                        var comboItem = comboBox.Items.FirstOrDefault(candidate => Equals(candidate.Value, values[i]));
                        item.ImageIndex = comboItem?.ImageIndex ?? -1;
                    }
                }
                Items.Add(item);
            }
            EndUpdate();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// Holds the columns; its cells are not edited in place, so there is no editor to post or hide.
    /// </summary>
    public class GridView : BaseView, ISupportInitialize
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public void PostEditor()
        {
        }

        public void RefreshData()
        {
            GridControl.ShowRows();
        }

        public void HideEditor()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }
}

namespace Vector.Common.DevExpress
{
    /// <summary>
    /// Stand-in for the maker's common grid service; the panel only creates it for its view.
    /// </summary>
    public class XtraGridGeneralService
    {
        public XtraGridGeneralService(GridView view)
        {
        }
    }
}
