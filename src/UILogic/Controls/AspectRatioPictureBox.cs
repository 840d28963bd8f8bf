using System;
using System.Drawing;
using System.Windows.Forms;

namespace NordeNix.WhosNearMe.Client.WinMobile.UILogic.Controls
{
    /// <summary>
    /// Draws its Photo as large as fits, aspect ratio kept, centred on its BackColor.
    /// </summary>
    public class AspectRatioPictureBox : Control
    {
        Image mPhoto;

        public AspectRatioPictureBox()
        {
            ResizeRedraw = true;
        }

        public Image Photo
        {
            get { return mPhoto; }
            set { mPhoto = value; Invalidate(); }
        }

        /// <summary>
        /// When true, a photo smaller than the box is not enlarged.
        /// </summary>
        public bool Restrict { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mPhoto == null)
                return;
            float scale = Math.Min((float)ClientSize.Width / mPhoto.Width, (float)ClientSize.Height / mPhoto.Height);
            if (Restrict && scale > 1)
                scale = 1;
            int width = (int)(mPhoto.Width * scale);
            int height = (int)(mPhoto.Height * scale);
            e.Graphics.DrawImage(mPhoto, new Rectangle((ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height));
        }
    }
}
