/*
 * Shows the messages exchanged between this device and one other profile, with a box below for
 * typing a new one. The constructor builds the controls, stores the other profile's id and fills
 * the read-only box from DeviceManager.GetMessages. Send posts the typed text through
 * DeviceManager.SendMessage, and if the service accepts it, clears the input and reloads the whole
 * conversation. The stored id is the only state the methods share, and LoadConversation needs it
 * set first.
 */
using System;

using System.Text;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.WebServicesConnection;

namespace NordeNix.WhosNearMe.Client.WinMobile
{
    public class MessageConversation : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem sendItem;
        private MenuItem backItem;
        private TextBox conversationTextBox;
        private TextBox messageTextBox;
        /// <summary>
        /// The other party's profile id, set once in the constructor and used for both reading and
        /// sending.
        /// </summary>
        private int mDeviceProfileID;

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
            this.sendItem = new System.Windows.Forms.MenuItem();
            this.backItem = new System.Windows.Forms.MenuItem();
            this.conversationTextBox = new System.Windows.Forms.TextBox();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.sendItem);
            this.mainMenu1.MenuItems.Add(this.backItem);
            // 
            // sendItem
            // 
            this.sendItem.Text = "Send";
            this.sendItem.Click += new System.EventHandler(this.sendItem_Click);
            // 
            // backItem
            // 
            this.backItem.Text = "Back";
            this.backItem.Click += new System.EventHandler(this.backItem_Click);
            // 
            // conversationTextBox
            // 
            this.conversationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversationTextBox.Multiline = true;
            this.conversationTextBox.Name = "conversationTextBox";
            this.conversationTextBox.ReadOnly = true;
            this.conversationTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.conversationTextBox.Size = new System.Drawing.Size(240, 218);
            this.conversationTextBox.TabIndex = 1;
            // 
            // messageTextBox
            // 
            this.messageTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(240, 50);
            this.messageTextBox.TabIndex = 0;
            // 
            // MessageConversation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.conversationTextBox);
            this.Controls.Add(this.messageTextBox);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "MessageConversation";
            this.Text = "Conversation";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shows the conversation between this device and the device of deviceProfileId.
        /// </summary>
        public MessageConversation(int deviceProfileId)
        {
            InitializeComponent();
            mDeviceProfileID = deviceProfileId;
            // Runs last because it writes conversationTextBox, which exists only after
            // InitializeComponent, and reads mDeviceProfileID; a failing web request here throws
            // out of the constructor.
            LoadConversation();
        }

        /// <summary>
        /// Lists the messages oldest first, each after who sent it.
        /// </summary>
        private void LoadConversation()
        {
            StringBuilder text = new StringBuilder();
            foreach (MessageEntity message in DeviceManager.GetMessages(mDeviceProfileID))
            {
                // A message whose sender is this device's DeviceProfileID is labelled "Me: " and
                // any other "Them: ", e.g. with DeviceProfileID 5, a message from 5 saying "hi"
                // becomes "Me: hi".
                text.Append(message.FromDeviceProfileID == DeviceManager.DeviceProfileID ? "Me: " : "Them: ");
                // A multiline TextBox breaks lines on CR LF, so "\r\n" ends each entry.
                text.Append(message.Text).Append("\r\n");
            }
            // Replaces the whole text rather than appending, so calling it again after a send does
            // not duplicate entries.
            conversationTextBox.Text = text.ToString();
        }

        /// <summary>
        /// Sends the typed message unless it is blank. A device that has blocked this one refuses
        /// it, and the user is told so.
        /// </summary>
        private void sendItem_Click(object sender, EventArgs e)
        {
            // Text of only spaces or line breaks is not sent, but non-blank text is sent as typed,
            // untrimmed.
            if (messageTextBox.Text.Trim().Length == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            bool sent = DeviceManager.SendMessage(mDeviceProfileID, messageTextBox.Text);
            Cursor.Current = Cursors.Default;
            // SendMessage gives false only for a Forbidden reply, and the typed text is left in
            // the box.
            if (!sent)
            {
                MessageBox.Show("This user has blocked your device. The message was not sent.");
                return;
            }
            messageTextBox.Text = "";
            // Reloads from the service so the sent message appears as the service stored it.
            LoadConversation();
        }

        private void backItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
