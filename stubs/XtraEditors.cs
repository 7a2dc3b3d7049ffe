// Stand-in for the grid and editor component library's editors, built on Windows Forms:
// only the members that the scenario panel uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Look-and-feel flags; they are stored only.
    /// </summary>
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A captioned group box holding controls; Text is the caption.
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; }
        public object Value { get; }
        public int ImageIndex { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Editor settings for a column whose cells show the image of the item whose Value equals
    /// the cell value.
    /// </summary>
    public class RepositoryItemImageComboBox : RepositoryItem, ISupportInitialize
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public ImageList SmallImages { get; set; }
        public event EventHandler SelectedIndexChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
