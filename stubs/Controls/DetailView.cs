// Stand-in for Resco's DetailView (Resco.Controls.DetailView), which no registry serves: only the
// members that SettingsForm uses, showing each item with a plain Windows Forms control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.DetailView
{
    public enum FillDirection { Horizontal }
    public enum RescoPageStyle { Bottom }
    public enum RescoItemStyle { Label }
    public enum ItemBorder { None, Bottom }
    public enum RescoComboBoxStyle { DropDown, DropDownList }

    /// <summary>
    /// A background fading from one colour to another; the stand-in paints the first colour.
    /// </summary>
    public class GradientColor
    {
        internal readonly Color StartColor;

        public GradientColor(Color startColor, Color endColor, FillDirection fillDirection)
        {
            StartColor = startColor;
        }
    }

    /// <summary>
    /// Shows its items top to bottom, each editor beside its label, and scrolls when they do not fit.
    /// </summary>
    public class DetailView : Panel
    {
        readonly List<Item> mItems = new List<Item>();

        public DetailView()
        {
            AutoScroll = true;
        }

        public List<Item> Items
        {
            get { return mItems; }
        }

        public GradientColor GradientBackColor
        {
            set { BackColor = value.StartColor; }
        }

        public bool KeyNavigation { get; set; }
        public int LabelWidth { get; set; }
        public int PagerHeight { get; set; }
        public RescoPageStyle PagingStyle { get; set; }
        public int SeparatorWidth { get; set; }
        public bool SplitArrows { get; set; }

        /// <summary>
        /// Lays the items out when the control is created, once all of them have been added.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            int y = 0;
            foreach (Item item in mItems)
                y = item.Place(this, y);
        }
    }

    /// <summary>
    /// A row of a DetailView: its label, or with no label a gap of LabelHeight.
    /// </summary>
    public class Item
    {
        int mLabelWidth = -1;

        public bool AutoHeight { get; set; }
        public bool Enabled { get; set; }
        public int Height { get; set; }
        public ItemBorder ItemBorder { get; set; }
        public string Label { get; set; }
        public HorizontalAlignment LabelAlignment { get; set; }
        public Color LabelBackColor { get; set; }
        public Font LabelFont { get; set; }
        public Color LabelForeColor { get; set; }
        public int LabelHeight { get; set; }
        public string Name { get; set; }
        public bool NewLine { get; set; }
        public RescoItemStyle Style { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// The width of the label beside the editor; -1, the default, takes the DetailView's.
        /// </summary>
        public int LabelWidth
        {
            get { return mLabelWidth; }
            set { mLabelWidth = value; }
        }

        /// <summary>
        /// The control that edits the item's value; a plain item has none.
        /// </summary>
        internal virtual Control Editor
        {
            get { return null; }
        }

        /// <summary>
        /// Adds the item's controls to the view at y and returns the y below them.
        /// </summary>
        internal int Place(DetailView view, int y)
        {
            int width = view.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            int labelWidth = Editor == null ? width : mLabelWidth < 0 ? view.LabelWidth : mLabelWidth;
            int height = Editor == null ? LabelHeight : Math.Max(Height, Editor.Height);
            if (Label != null && labelWidth > 0)
            {
                Label label = new Label();
                label.Text = Label;
                if (LabelFont != null)
                    label.Font = LabelFont;
                if (!LabelForeColor.IsEmpty)
                    label.ForeColor = LabelForeColor;
                label.SetBounds(0, y, labelWidth, height);
                view.Controls.Add(label);
            }
            if (Editor != null)
            {
                Editor.SetBounds(labelWidth, y, width - labelWidth, height);
                view.Controls.Add(Editor);
            }
            return y + height;
        }
    }

    /// <summary>
    /// A drop-down list of StringData.
    /// </summary>
    public class ItemComboBox : Item
    {
        readonly ComboBox mComboBox = new ComboBox();
        int mSelectedIndex = -1;

        internal override Control Editor
        {
            get { return mComboBox; }
        }

        public RescoComboBoxStyle DropDownStyle
        {
            set { mComboBox.DropDownStyle = value == RescoComboBoxStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// The chosen entry of StringData; it may be set before StringData is.
        /// </summary>
        public int SelectedIndex
        {
            get { return mComboBox.Items.Count > 0 ? mComboBox.SelectedIndex : mSelectedIndex; }
            set
            {
                mSelectedIndex = value;
                if (value < mComboBox.Items.Count)
                    mComboBox.SelectedIndex = value;
            }
        }

        public string[] StringData
        {
            set
            {
                mComboBox.Items.Clear();
                mComboBox.Items.AddRange(value);
                SelectedIndex = mSelectedIndex;
            }
        }

        public string Text
        {
            get { return mComboBox.Text; }
            set { mComboBox.Text = value; }
        }
    }

    /// <summary>
    /// A number between Minimum and Maximum, stepped by Increment.
    /// </summary>
    public class ItemNumeric : Item
    {
        readonly NumericUpDown mNumeric = new NumericUpDown();

        internal override Control Editor
        {
            get { return mNumeric; }
        }

        public decimal Increment
        {
            set { mNumeric.Increment = value; }
        }

        public decimal Maximum
        {
            set { mNumeric.Maximum = value; }
        }

        public decimal Minimum
        {
            set { mNumeric.Minimum = value; }
        }

        public decimal NumericValue
        {
            get { return mNumeric.Value; }
            set { mNumeric.Value = value; }
        }
    }

    /// <summary>
    /// A check box with its Text.
    /// </summary>
    public class ItemCheckBox : Item
    {
        readonly CheckBox mCheckBox = new CheckBox();

        internal override Control Editor
        {
            get { return mCheckBox; }
        }

        public bool Checked
        {
            get { return mCheckBox.Checked; }
            set { mCheckBox.Checked = value; }
        }

        public bool QuickChange { get; set; }

        public string Text
        {
            get { return mCheckBox.Text; }
            set { mCheckBox.Text = value; }
        }

        public bool ThreeState
        {
            set { mCheckBox.ThreeState = value; }
        }
    }

    /// <summary>
    /// The end of a page of items, shown as a separator bar with its Text.
    /// </summary>
    public class ItemPageBreak : Item
    {
        readonly Label mBar = new Label();

        public ItemPageBreak()
        {
            LabelWidth = 0;
            mBar.BackColor = Color.LightGray;
            mBar.TextAlign = ContentAlignment.MiddleCenter;
        }

        internal override Control Editor
        {
            get { return mBar; }
        }

        public string Text
        {
            set { mBar.Text = value; }
        }
    }
}
