using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer;

namespace NordeNix.WhosNearMe.Client.WinMobile.UILogic.Images
{
    /// <summary>
    /// Profile images from the web service, each fetched once and kept by its URL.
    /// </summary>
    public static class WebImages
    {
        /// <summary>
        /// The default image, image id 1. Its art is missing: a blank placeholder.
        /// </summary>
        public static readonly Bitmap m_defaultImage = new Bitmap(65, 72);
        static readonly Dictionary<string, Image> mImages = new Dictionary<string, Image>();

        static WebImages()
        {
            using (Graphics graphics = Graphics.FromImage(m_defaultImage))
            {
                graphics.Clear(Color.LightGray);
            }
        }

        /// <summary>
        /// The image's address at the web service, full size or as a thumbnail; empty for image
        /// id 1, which needs no request.
        /// </summary>
        public static string GetImageUrl(int imageId, bool fullSize)
        {
            if (imageId == 1)
                return "";
            return DeviceManager.ServiceUrl + (fullSize ? "images/" : "thumbnails/") + imageId;
        }

        /// <summary>
        /// Shows the image at url in the box, or m_defaultImage for an empty url. The box's Image
        /// is set only when it changes, so a call from the box's Paint handler does not repaint it.
        /// </summary>
        public static void LoadImageToPictureBox(string url, PictureBox pictureBox)
        {
            Image image = m_defaultImage;
            if (url.Length > 0 && !mImages.TryGetValue(url, out image))
            {
                using (WebClient client = new WebClient())
                {
                    image = new Bitmap(new MemoryStream(client.DownloadData(url)));
                }
                mImages[url] = image;
            }
            if (pictureBox.Image != image)
                pictureBox.Image = image;
        }
    }
}
