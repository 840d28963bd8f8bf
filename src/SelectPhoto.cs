/*
 * Lets the user pick an image file from the device's Personal folder as a profile photo, preview
 * it, and save it, or remove the existing photo, through DeviceManager. Activating a document
 * loads a preview and enables OK. OK reads that file's bytes and saves them under the profile ID
 * given to the constructor. The Cancel menu closes at once when no current photo exists, and
 * otherwise offers Keep Current or Remove Current. After the dialog closes, IsCurrentPhoto tells
 * the caller whether the profile has a photo.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WinMobile.UILogic.Controls;

namespace NordeNix.WhosNearMe.Client.WinMobile
{
    public class SelectPhoto : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private Microsoft.WindowsCE.Forms.DocumentList documentList1;
        private AspectRatioPictureBox aspectRatioPictureBox1;
        private MenuItem okItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem removeCurrentItem;
        private int mProfileID;
        /// <summary>
        /// Starts from the constructor argument, becomes true after a save and false after a
        /// removal, and decides whether the Cancel popup closes the form directly.
        /// </summary>
        private bool mIsCurrentPhoto;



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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.okItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.removeCurrentItem = new System.Windows.Forms.MenuItem();
            this.documentList1 = new Microsoft.WindowsCE.Forms.DocumentList();
            this.aspectRatioPictureBox1 = new AspectRatioPictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.okItem);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // okItem
            // 
            this.okItem.Enabled = false;
            this.okItem.Text = "OK";
            this.okItem.Click += new System.EventHandler(this.okItem_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.removeCurrentItem);
            this.menuItem2.Text = "Cancel";
            this.menuItem2.Popup += new System.EventHandler(this.menuItem2_Popup);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Keep Current";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // removeCurrentItem
            // 
            this.removeCurrentItem.Text = "Remove Current";
            this.removeCurrentItem.Click += new System.EventHandler(this.removeCurrentItem_Click);
            // 
            // documentList1
            // 
            this.documentList1.Filter = " |*.jpg,*.gif,*.png,*.bmp,*.tif,*.tiff,*.jpeg";
            this.documentList1.Location = new System.Drawing.Point(0, 110);
            this.documentList1.Name = "documentList1";
            this.documentList1.Size = new System.Drawing.Size(240, 158);
            this.documentList1.TabIndex = 0;
            this.documentList1.DocumentActivated += new Microsoft.WindowsCE.Forms.DocumentListEventHandler(this.documentList1_DocumentActivated);
            // 
            // aspectRatioPictureBox1
            // 
            this.aspectRatioPictureBox1.BackColor = System.Drawing.Color.Black;
            this.aspectRatioPictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.aspectRatioPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.aspectRatioPictureBox1.Name = "aspectRatioPictureBox1";
            this.aspectRatioPictureBox1.Size = new System.Drawing.Size(240, 110);
            this.aspectRatioPictureBox1.TabIndex = 1;
            this.aspectRatioPictureBox1.Text = "aspectRatioPictureBox1";
            this.aspectRatioPictureBox1.Visible = false;
            // 
            // SelectPhoto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.documentList1);
            this.Controls.Add(this.aspectRatioPictureBox1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "SelectPhoto";
            this.Text = "Select Profile Photo";
            this.ResumeLayout(false);

        }

        public bool IsCurrentPhoto
        {
            get { return mIsCurrentPhoto; }
        }
        /// <summary>
        /// Set only in the same step that enables OK, so okItem_Click reads a path that has already
        /// loaded as a bitmap.
        /// </summary>
        string mCurrentFilePath = "";

        public SelectPhoto(bool isCurrentPhoto, int profileId)
        {
            InitializeComponent();
            mProfileID  = profileId;
            mIsCurrentPhoto = isCurrentPhoto;
            this.documentList1.SelectedDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        private void documentList1_DocumentActivated(object sender, Microsoft.WindowsCE.Forms.DocumentListEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Loading the file as a Bitmap also checks it: a file that fails to decode hides
                // the preview and disables OK. The last good path stays stored but cannot be used
                // until another file loads.
                this.aspectRatioPictureBox1.Photo = new Bitmap(e.Path);
                this.aspectRatioPictureBox1.Visible = true;
                okItem.Enabled = true;
                mCurrentFilePath = e.Path;
            }
            catch
            {
                this.aspectRatioPictureBox1.Visible = false;
                okItem.Enabled = false;
            }
            Cursor.Current = Cursors.Default;
        }

        private void menuItem2_Popup(object sender, EventArgs e)
        {
            // With no current photo, Keep and Remove have nothing to act on, so opening the Cancel
            // menu simply closes the form.
            if (!IsCurrentPhoto)
                Close();
        }

        private void removeCurrentItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            mIsCurrentPhoto = false;
            // Resets the stored image for this profile before closing.
            NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer.DeviceManager.ResetProfileImage(mProfileID);
            Cursor.Current = Cursors.Default;
            Close();
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void okItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            byte[] data = null;
            // Reads the whole file into a buffer sized from the file length, then hands those
            // bytes to SaveProfileImage.
            using (System.IO.FileStream fs = new System.IO.FileStream(mCurrentFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                fs.Close();
            }
            NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer.DeviceManager.SaveProfileImage(mProfileID, data);
            // The flag is set only after SaveProfileImage has returned.
            mIsCurrentPhoto = true;
            Cursor.Current = Cursors.Default;
            Close();
        }


    }
}
