/*
 * Shows another user's profile: name, age, gender, interests, additional information and a
 * thumbnail, with a bottom toolbar to go back, view the photo full screen, open a message
 * conversation, or block the user. The constructor stores the ProfileEntity and fills the labels
 * through LoadProfile. LoadProfile also resizes the two free-text labels to fit and loads the
 * thumbnail from a web URL kept in the picture box's Tag. The toolbar's selected index chooses the
 * action, and each dialog it opens is shown modally and disposed once it closes.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WinMobile.UILogic.Images;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.WebServicesConnection;

namespace NordeNix.WhosNearMe.Client.WinMobile
{
    public class ViewProfile : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private Panel panel1;
        private Label GenderLabel;
        private Label AgeLabel;
        private Label DisplayNameLabel;
        private PictureBox ProfilePicture;
        private Label IntrestsLabel;
        private Label AdditionalInformationLabel;
        private Label label2;
        private Resco.Controls.CommonControls.ToolbarControl toolbarControl1;
        private Resco.Controls.CommonControls.ToolbarItem Back;
        private Resco.Controls.CommonControls.ToolbarItem Photo;
        private Resco.Controls.CommonControls.ToolbarItem Message;
        private Resco.Controls.CommonControls.ToolbarItem Block;

        /// <summary>
        /// Set once in the constructor and read by LoadProfile and every action handler.
        /// </summary>
        private ProfileEntity Profile;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewProfile));
            this.panel1 = new System.Windows.Forms.Panel();
            this.GenderLabel = new System.Windows.Forms.Label();
            this.AgeLabel = new System.Windows.Forms.Label();
            this.DisplayNameLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ProfilePicture = new System.Windows.Forms.PictureBox();
            this.IntrestsLabel = new System.Windows.Forms.Label();
            this.AdditionalInformationLabel = new System.Windows.Forms.Label();
            this.toolbarControl1 = new Resco.Controls.CommonControls.ToolbarControl();
            this.Back = new Resco.Controls.CommonControls.ToolbarItem();
            this.Photo = new Resco.Controls.CommonControls.ToolbarItem();
            this.Message = new Resco.Controls.CommonControls.ToolbarItem();
            this.Block = new Resco.Controls.CommonControls.ToolbarItem();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            label1.Location = new System.Drawing.Point(0, 72);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(240, 20);
            label1.Text = "Intrests:";
            // 
            // label3
            // 
            label3.Dock = System.Windows.Forms.DockStyle.Top;
            label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            label3.Location = new System.Drawing.Point(0, 112);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(240, 20);
            label3.Text = "Additional Information:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.GenderLabel);
            this.panel1.Controls.Add(this.AgeLabel);
            this.panel1.Controls.Add(this.DisplayNameLabel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ProfilePicture);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 72);
            // 
            // GenderLabel
            // 
            this.GenderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GenderLabel.Location = new System.Drawing.Point(65, 46);
            this.GenderLabel.Name = "GenderLabel";
            this.GenderLabel.Size = new System.Drawing.Size(175, 20);
            this.GenderLabel.Text = "Gender";
            // 
            // AgeLabel
            // 
            this.AgeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AgeLabel.Location = new System.Drawing.Point(65, 26);
            this.AgeLabel.Name = "AgeLabel";
            this.AgeLabel.Size = new System.Drawing.Size(175, 20);
            this.AgeLabel.Text = "Age";
            // 
            // DisplayNameLabel
            // 
            this.DisplayNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DisplayNameLabel.ForeColor = System.Drawing.Color.Maroon;
            this.DisplayNameLabel.Location = new System.Drawing.Point(65, 6);
            this.DisplayNameLabel.Name = "DisplayNameLabel";
            this.DisplayNameLabel.Size = new System.Drawing.Size(175, 20);
            this.DisplayNameLabel.Text = "Display Name";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(65, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(175, 6);
            // 
            // ProfilePicture
            // 
            this.ProfilePicture.BackColor = System.Drawing.Color.Transparent;
            this.ProfilePicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.ProfilePicture.Location = new System.Drawing.Point(0, 0);
            this.ProfilePicture.Name = "ProfilePicture";
            this.ProfilePicture.Size = new System.Drawing.Size(65, 72);
            this.ProfilePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ProfilePicture.Click += new System.EventHandler(this.ProfilePicture_Click);
            this.ProfilePicture.Paint += new System.Windows.Forms.PaintEventHandler(this.ProfilePicture_Paint);
            // 
            // IntrestsLabel
            // 
            this.IntrestsLabel.BackColor = System.Drawing.Color.White;
            this.IntrestsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.IntrestsLabel.Location = new System.Drawing.Point(0, 92);
            this.IntrestsLabel.Name = "IntrestsLabel";
            this.IntrestsLabel.Size = new System.Drawing.Size(240, 20);
            // 
            // AdditionalInformationLabel
            // 
            this.AdditionalInformationLabel.BackColor = System.Drawing.Color.White;
            this.AdditionalInformationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AdditionalInformationLabel.Location = new System.Drawing.Point(0, 132);
            this.AdditionalInformationLabel.Name = "AdditionalInformationLabel";
            this.AdditionalInformationLabel.Size = new System.Drawing.Size(240, 39);
            // 
            // toolbarControl1
            // 
            this.toolbarControl1.ArrowsTransparency = 140;
            this.toolbarControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolbarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbarControl1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolbarControl1.Items.Add(this.Back);
            this.toolbarControl1.Items.Add(this.Photo);
            this.toolbarControl1.Items.Add(this.Message);
            this.toolbarControl1.Items.Add(this.Block);
            this.toolbarControl1.ItemsAlignment = Resco.Controls.CommonControls.Alignment.Left;
            this.toolbarControl1.Location = new System.Drawing.Point(0, 249);
            this.toolbarControl1.Name = "toolbarControl1";
            this.toolbarControl1.SelectedIndex = -1;
            this.toolbarControl1.Size = new System.Drawing.Size(240, 45);
            this.toolbarControl1.StretchBackgroundImage = true;
            this.toolbarControl1.TabIndex = 1;
            this.toolbarControl1.SelectionChanged += new System.EventHandler(this.toolbarControl1_SelectionChanged);
            // 
            // Back
            // 
            this.Back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Back.CustomSize = new System.Drawing.Size(50, 30);
            this.Back.ImageDefault = ((System.Drawing.Bitmap)(resources.GetObject("Back.ImageDefault")));
            this.Back.ImagePressed = ((System.Drawing.Bitmap)(resources.GetObject("Back.ImagePressed")));
            this.Back.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Large;
            // 
            // Photo
            // 
            this.Photo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Photo.CustomSize = new System.Drawing.Size(50, 30);
            this.Photo.ImageDefault = ((System.Drawing.Bitmap)(resources.GetObject("Photo.ImageDefault")));
            this.Photo.ImagePressed = ((System.Drawing.Bitmap)(resources.GetObject("Photo.ImagePressed")));
            this.Photo.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Large;
            // 
            // Message
            // 
            this.Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Message.CustomSize = new System.Drawing.Size(50, 30);
            this.Message.ImageDefault = ((System.Drawing.Bitmap)(resources.GetObject("Message.ImageDefault")));
            this.Message.ImagePressed = ((System.Drawing.Bitmap)(resources.GetObject("Message.ImagePressed")));
            this.Message.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Large;
            // 
            // Block
            // 
            this.Block.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Block.CustomSize = new System.Drawing.Size(50, 30);
            this.Block.ImageDefault = ((System.Drawing.Bitmap)(resources.GetObject("Block.ImageDefault")));
            this.Block.ImagePressed = ((System.Drawing.Bitmap)(resources.GetObject("Block.ImagePressed")));
            this.Block.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Large;
            // 
            // ViewProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.toolbarControl1);
            this.Controls.Add(this.AdditionalInformationLabel);
            this.Controls.Add(label3);
            this.Controls.Add(this.IntrestsLabel);
            this.Controls.Add(label1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "ViewProfile";
            this.Text = "View Profile";
            this.Load += new System.EventHandler(this.ViewProfile_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ViewProfile(ProfileEntity profile)
        {
            InitializeComponent();
            Profile = profile;
            LoadProfile();
        }
        private void LoadProfile()
        {
            DisplayNameLabel.Text = Profile.DisplayName;
            // A missing age shows as "??"; for example, an age of 34 gives "Age: 34".
            AgeLabel.Text = "Age: " + ((Profile.Age.HasValue) ? Profile.Age.Value.ToString() : "??");
            GenderLabel.Text = "Gender: " + WhosNearMeLib.DataLayer.DataTypeLookup.GetGender(Profile.GenderID);
            IntrestsLabel.Text = Profile.Intrests;
            // Blank or whitespace-only text is replaced by "(none)" before FixLabelHeights runs,
            // so the height is measured on the text that is actually shown.
            if (IntrestsLabel.Text.Trim().Length == 0)
                IntrestsLabel.Text = "(none)";
            AdditionalInformationLabel.Text = Profile.AdditionalInformation;
            if (AdditionalInformationLabel.Text.Trim().Length == 0)
                AdditionalInformationLabel.Text = "(none)";
            FixLabelHeights();
            // The thumbnail URL (requested with false, unlike the full-size request in
            // FullScreenPhoto) is kept in Tag so the Paint handler can load it again.
            ProfilePicture.Tag = WebImages.GetImageUrl(Profile.DisplayImageID,false);
            WebImages.LoadImageToPictureBox(ProfilePicture.Tag.ToString(), ProfilePicture);

        }
        private void FixLabelHeights()
        {
            // Measures the wrapped text within each label's current client rectangle. The
            // interests label gets 15 extra pixels, and the additional-information label gets
            // exactly the measured height. Both are docked Top, so growing them pushes the
            // controls below further down.
            IntrestsLabel.Height = UILogic.NativeMethods.MeasureStringSample.CFMeasureString.MeasureString(IntrestsLabel, IntrestsLabel.Text, IntrestsLabel.ClientRectangle).Height + 15;
            AdditionalInformationLabel.Height = UILogic.NativeMethods.MeasureStringSample.CFMeasureString.MeasureString(AdditionalInformationLabel, AdditionalInformationLabel.Text, AdditionalInformationLabel.ClientRectangle).Height;
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ProfilePicture_Paint(object sender, PaintEventArgs e)
        {
            // On every repaint, the image is loaded again from the URL in Tag, as long as the URL
            // is not empty.
            if (ProfilePicture.Tag.ToString().Length > 0)
            {
                WebImages.LoadImageToPictureBox(ProfilePicture.Tag.ToString(), ProfilePicture);
            }
        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            ViewFullscreenPhoto();
        }

        private void ViewFullscreenPhoto()
        {
            // FullScreenPhoto fetches its image in its constructor, so this call waits for that
            // load before the dialog appears.
            FullScreenPhoto full = new FullScreenPhoto(Profile.DisplayImageID);
            full.ShowDialog();
            full.Dispose();
        }

        private void ProfilePicture_Click(object sender, EventArgs e)
        {
            ViewFullscreenPhoto();
        }

        private void toolbarControl1_SelectionChanged(object sender, EventArgs e)
        {
            // Indexes follow the order the items were added to the toolbar: 0 Back, 1 Photo, 2
            // Message, 3 Block.
            if (this.toolbarControl1.SelectedIndex == 0)
            {
                this.Close();
            }
            else if (this.toolbarControl1.SelectedIndex == 1)
            {
                ViewFullscreenPhoto();
            }
            else if (this.toolbarControl1.SelectedIndex == 2)
            {
                // The conversation is opened for this profile's DeviceProfileID.
                MessageConversation message = new MessageConversation(Profile.DeviceProfileID);
                message.ShowDialog();
                message.Dispose();
            }
            else if (this.toolbarControl1.SelectedIndex == 3)
            {
                // Button2 (No) is the default, so blocking needs an explicit Yes. On Yes, the
                // device is blocked through DeviceManager, a confirmation is shown and the form
                // closes.
                if (MessageBox.Show("Are you sure you want to block this user?", "Block User", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                { 
                    Cursor.Current = Cursors.WaitCursor;
                    NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer.DeviceManager.BlockUser(Profile.DeviceProfileID);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("This user's device has been blocked.");
                    this.Close();
             }
        }


        }

        private void ViewProfile_Load(object sender, EventArgs e)
        {

        }

    }


}
