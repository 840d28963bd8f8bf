/*
 * Shows one profile photo filling the screen and closes when the photo is tapped. The constructor
 * picks the image by ID: ID 1 uses the bundled default image, and any other ID downloads the image
 * from the URL that WebImages builds for it. InitializeComponent must run first so the picture box
 * exists before the photo is assigned.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WinMobile.UILogic.Images;
using NordeNix.WhosNearMe.Client.WinMobile.UILogic.Controls;
using System.Net;
using System.IO;

namespace NordeNix.WhosNearMe.Client.WinMobile
{
    public class FullScreenPhoto : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private AspectRatioPictureBox aspectRatioPictureBox1;

        public FullScreenPhoto(int DisplayImageID)
        {
            InitializeComponent();
            if (DisplayImageID == 1)
            {
                aspectRatioPictureBox1.Photo = new Bitmap(WebImages.m_defaultImage);
            }
            else
            {
                // The download runs synchronously inside the constructor, so creating the form
                // waits for the response, and any web or decoding error propagates to the caller.
                using (WebResponse response = WebRequest.Create(WebImages.GetImageUrl(DisplayImageID,true)).GetResponse())
                using (Stream receiveStream = response.GetResponseStream())
                using (Bitmap received = new Bitmap(receiveStream))
                {
                    // The decoded image is copied into a new Bitmap because the using blocks
                    // dispose the stream-backed bitmap, the stream and the response as soon as
                    // this block ends.
                    aspectRatioPictureBox1.Photo = new Bitmap(received);
                }
            }
        }

        private void aspectRatioPictureBox1_Click(object sender, EventArgs e)
        {
            // The picture box is docked to fill the form, so a tap anywhere dismisses it.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.aspectRatioPictureBox1 = new AspectRatioPictureBox();
            this.SuspendLayout();

            this.aspectRatioPictureBox1.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.aspectRatioPictureBox1.Dock = DockStyle.Fill;
            this.aspectRatioPictureBox1.Location = new Point(0, 0);
            this.aspectRatioPictureBox1.Name = "aspectRatioPictureBox1";
            this.aspectRatioPictureBox1.Restrict = true;
            this.aspectRatioPictureBox1.Size = new Size(240, 320);
            this.aspectRatioPictureBox1.TabIndex = 0;
            this.aspectRatioPictureBox1.Text = "aspectRatioPictureBox1";
            this.aspectRatioPictureBox1.Click += new System.EventHandler(this.aspectRatioPictureBox1_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.aspectRatioPictureBox1);
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.Name = "FullScreenPhoto";
            this.Text = "Full Screen Photo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
