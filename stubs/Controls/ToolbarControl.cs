// Stand-in for Resco's ToolbarControl (Resco.Controls.CommonControls), which no registry serves:
// only the members that ViewProfile uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.CommonControls
{
    public enum Alignment { Left }
    public enum ToolbarItemSizeType { Large }

    /// <summary>
    /// A button of a ToolbarControl, drawn in its CustomSize.
    /// </summary>
    public class ToolbarItem
    {
        public Color BackColor { get; set; }
        public Size CustomSize { get; set; }
        public Image ImageDefault { get; set; }
        public Image ImagePressed { get; set; }
        public ToolbarItemSizeType ItemSizeType { get; set; }
    }

    /// <summary>
    /// A row of buttons from the left. Each click on a button selects it and raises
    /// SelectionChanged, also when it was selected already.
    /// </summary>
    public class ToolbarControl : Control
    {
        const int Gap = 4;
        readonly List<ToolbarItem> mItems = new List<ToolbarItem>();
        int mPressed = -1;

        public event EventHandler SelectionChanged;

        public List<ToolbarItem> Items
        {
            get { return mItems; }
        }

        public int ArrowsTransparency { get; set; }
        public Alignment ItemsAlignment { get; set; }
        public int SelectedIndex { get; set; }
        public bool StretchBackgroundImage { get; set; }

        Rectangle ItemBounds(int index)
        {
            int x = Gap;
            for (int i = 0; i < index; i++)
                x += mItems[i].CustomSize.Width + Gap;
            Size size = mItems[index].CustomSize;
            return new Rectangle(x, (Height - size.Height) / 2, size.Width, size.Height);
        }

        int IndexAt(Point point)
        {
            for (int i = 0; i < mItems.Count; i++)
            {
                if (ItemBounds(i).Contains(point))
                    return i;
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < mItems.Count; i++)
            {
                Rectangle bounds = ItemBounds(i);
                using (Brush brush = new SolidBrush(mItems[i].BackColor))
                    e.Graphics.FillRectangle(brush, bounds);
                Image image = i == mPressed ? mItems[i].ImagePressed : mItems[i].ImageDefault;
                if (image != null)
                    e.Graphics.DrawImage(image, bounds);
                using (Pen pen = new Pen(ForeColor))
                    e.Graphics.DrawRectangle(pen, bounds);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mPressed = IndexAt(e.Location);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int pressed = mPressed;
            mPressed = -1;
            Invalidate();
            if (pressed >= 0 && pressed == IndexAt(e.Location))
            {
                SelectedIndex = pressed;
                if (SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
