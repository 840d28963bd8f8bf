using System.Drawing;
using System.Windows.Forms;

namespace NordeNix.WhosNearMe.Client.WinMobile.UILogic.NativeMethods.MeasureStringSample
{
    /// <summary>
    /// Measures text as a control shows it. This platform measures wrapped text itself, so no
    /// native call is needed.
    /// </summary>
    public static class CFMeasureString
    {
        /// <summary>
        /// The size the text takes in the control's font, wrapped at the rectangle's width.
        /// </summary>
        public static Size MeasureString(Control control, string text, Rectangle rectangle)
        {
            return TextRenderer.MeasureText(text, control.Font, new Size(rectangle.Width, int.MaxValue), TextFormatFlags.WordBreak);
        }
    }
}
