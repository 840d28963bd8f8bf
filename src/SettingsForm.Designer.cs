namespace NordeNix.WhosNearMe.Client.WinMobile
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.detailView1 = new Resco.Controls.DetailView.DetailView();
            this.LabelOrder = new Resco.Controls.DetailView.Item();
            this.item3 = new Resco.Controls.DetailView.Item();
            this.GenderDropDown = new Resco.Controls.DetailView.ItemComboBox();
            this.item2 = new Resco.Controls.DetailView.Item();
            this.MinAgeNumeric = new Resco.Controls.DetailView.ItemNumeric();
            this.MaxAgeNumeric = new Resco.Controls.DetailView.ItemNumeric();
            this.item6 = new Resco.Controls.DetailView.Item();
            this.MaxDistance = new Resco.Controls.DetailView.ItemNumeric();
            this.item7 = new Resco.Controls.DetailView.Item();
            this.OnlyWithPhotoCheckBox = new Resco.Controls.DetailView.ItemCheckBox();
            this.OnlyWithDisplayNameCheckBox = new Resco.Controls.DetailView.ItemCheckBox();
            this.itemPageBreak1 = new Resco.Controls.DetailView.ItemPageBreak();
            this.item1 = new Resco.Controls.DetailView.Item();
            this.item4 = new Resco.Controls.DetailView.Item();
            this.ShowNotificationsCheckBox = new Resco.Controls.DetailView.ItemCheckBox();
            this.item5 = new Resco.Controls.DetailView.Item();
            this.UnitsMeasureDropDown = new Resco.Controls.DetailView.ItemComboBox();
            this.itemPageBreak2 = new Resco.Controls.DetailView.ItemPageBreak();
            this.item8 = new Resco.Controls.DetailView.Item();
            this.SuspendLayout();
            // 
            // detailView1
            // 
            this.detailView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailView1.GradientBackColor = new Resco.Controls.DetailView.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.DetailView.FillDirection.Horizontal);
            this.detailView1.Items.Add(this.LabelOrder);
            this.detailView1.Items.Add(this.item3);
            this.detailView1.Items.Add(this.GenderDropDown);
            this.detailView1.Items.Add(this.item2);
            this.detailView1.Items.Add(this.MinAgeNumeric);
            this.detailView1.Items.Add(this.MaxAgeNumeric);
            this.detailView1.Items.Add(this.item6);
            this.detailView1.Items.Add(this.MaxDistance);
            this.detailView1.Items.Add(this.item7);
            this.detailView1.Items.Add(this.OnlyWithPhotoCheckBox);
            this.detailView1.Items.Add(this.item8);
            this.detailView1.Items.Add(this.OnlyWithDisplayNameCheckBox);
            this.detailView1.Items.Add(this.itemPageBreak1);
            this.detailView1.Items.Add(this.item1);
            this.detailView1.Items.Add(this.item4);
            this.detailView1.Items.Add(this.ShowNotificationsCheckBox);
            this.detailView1.Items.Add(this.item5);
            this.detailView1.Items.Add(this.UnitsMeasureDropDown);
            this.detailView1.Items.Add(this.itemPageBreak2);
            this.detailView1.KeyNavigation = true;
            this.detailView1.LabelWidth = 63;
            this.detailView1.Location = new System.Drawing.Point(0, 0);
            this.detailView1.Name = "detailView1";
            this.detailView1.PagerHeight = 20;
            this.detailView1.PagingStyle = Resco.Controls.DetailView.RescoPageStyle.Bottom;
            this.detailView1.SeparatorWidth = 4;
            this.detailView1.Size = new System.Drawing.Size(240, 268);
            this.detailView1.SplitArrows = true;
            this.detailView1.TabIndex = 0;
            this.detailView1.TabStop = false;
            // 
            // LabelOrder
            // 
            this.LabelOrder.Enabled = false;
            this.LabelOrder.Height = 0;
            this.LabelOrder.Label = "Nearby List Filter";
            this.LabelOrder.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.LabelOrder.LabelBackColor = System.Drawing.Color.White;
            this.LabelOrder.LabelFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.LabelOrder.LabelForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.LabelOrder.LabelHeight = 26;
            this.LabelOrder.Name = "LabelOrder";
            this.LabelOrder.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            this.LabelOrder.Tag = null;
            // 
            // item3
            // 
            this.item3.Enabled = false;
            this.item3.Height = 0;
            this.item3.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item3.LabelHeight = 4;
            this.item3.Name = "item3";
            this.item3.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // GenderDropDown
            // 
            this.GenderDropDown.DropDownStyle = Resco.Controls.DetailView.RescoComboBoxStyle.DropDownList;
            this.GenderDropDown.Height = 18;
            this.GenderDropDown.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.GenderDropDown.Label = "Gender:";
            this.GenderDropDown.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.GenderDropDown.Name = "GenderDropDown";
            this.GenderDropDown.SelectedIndex = 0;
            this.GenderDropDown.StringData = new string[] {
        "Any Gender",
        "Only Males",
        "Only Females"};
            this.GenderDropDown.Text = "Any Gender";
            // 
            // item2
            // 
            this.item2.Enabled = false;
            this.item2.Height = 0;
            this.item2.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item2.LabelHeight = 4;
            this.item2.Name = "item2";
            this.item2.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // MinAgeNumeric
            // 
            this.MinAgeNumeric.AutoHeight = true;
            this.MinAgeNumeric.Height = 18;
            this.MinAgeNumeric.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.MinAgeNumeric.Label = "Min Age:";
            this.MinAgeNumeric.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.MinAgeNumeric.Maximum = new decimal(new int[] {
            134,
            0,
            0,
            0});
            this.MinAgeNumeric.Minimum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.MinAgeNumeric.Name = "MinAgeNumeric";
            this.MinAgeNumeric.NumericValue = new decimal(new int[] {
            13,
            0,
            0,
            0});
            // 
            // MaxAgeNumeric
            // 
            this.MaxAgeNumeric.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.MaxAgeNumeric.Label = "Max Age:";
            this.MaxAgeNumeric.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.MaxAgeNumeric.Maximum = new decimal(new int[] {
            135,
            0,
            0,
            0});
            this.MaxAgeNumeric.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.MaxAgeNumeric.Name = "MaxAgeNumeric";
            this.MaxAgeNumeric.NewLine = false;
            this.MaxAgeNumeric.NumericValue = new decimal(new int[] {
            14,
            0,
            0,
            0});
            // 
            // item6
            // 
            this.item6.Enabled = false;
            this.item6.Height = 0;
            this.item6.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item6.LabelHeight = 4;
            this.item6.Name = "item6";
            this.item6.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // MaxDistance
            // 
            this.MaxDistance.AutoHeight = true;
            this.MaxDistance.Height = 18;
            this.MaxDistance.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.MaxDistance.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.MaxDistance.Label = "Max Distance:";
            this.MaxDistance.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.MaxDistance.LabelWidth = 90;
            this.MaxDistance.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.MaxDistance.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.MaxDistance.Name = "MaxDistance";
            this.MaxDistance.NumericValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // item7
            // 
            this.item7.Enabled = false;
            this.item7.Height = 0;
            this.item7.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item7.LabelHeight = 4;
            this.item7.Name = "item7";
            this.item7.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // OnlyWithPhotoCheckBox
            // 
            this.OnlyWithPhotoCheckBox.AutoHeight = true;
            this.OnlyWithPhotoCheckBox.Height = 18;
            this.OnlyWithPhotoCheckBox.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.OnlyWithPhotoCheckBox.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.OnlyWithPhotoCheckBox.LabelWidth = 0;
            this.OnlyWithPhotoCheckBox.Name = "OnlyWithPhotoCheckBox";
            this.OnlyWithPhotoCheckBox.QuickChange = true;
            this.OnlyWithPhotoCheckBox.Text = "Only with photo";
            this.OnlyWithPhotoCheckBox.ThreeState = false;
            // 
            // OnlyWithDisplayNameCheckBox
            // 
            this.OnlyWithDisplayNameCheckBox.AutoHeight = true;
            this.OnlyWithDisplayNameCheckBox.Height = 18;
            this.OnlyWithDisplayNameCheckBox.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.OnlyWithDisplayNameCheckBox.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.OnlyWithDisplayNameCheckBox.LabelWidth = 0;
            this.OnlyWithDisplayNameCheckBox.Name = "OnlyWithDisplayNameCheckBox";
            this.OnlyWithDisplayNameCheckBox.QuickChange = true;
            this.OnlyWithDisplayNameCheckBox.Text = "Only with display name";
            this.OnlyWithDisplayNameCheckBox.ThreeState = false;
            // 
            // itemPageBreak1
            // 
            this.itemPageBreak1.Name = "itemPageBreak1";
            this.itemPageBreak1.Text = "List Filter";
            // 
            // item1
            // 
            this.item1.Enabled = false;
            this.item1.Height = 0;
            this.item1.Label = "Application Settings";
            this.item1.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.item1.LabelFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.item1.LabelForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.item1.LabelHeight = 26;
            this.item1.Name = "item1";
            this.item1.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // item4
            // 
            this.item4.Height = 0;
            this.item4.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item4.LabelHeight = 4;
            this.item4.Name = "item4";
            this.item4.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // ShowNotificationsCheckBox
            // 
            this.ShowNotificationsCheckBox.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.ShowNotificationsCheckBox.LabelWidth = 0;
            this.ShowNotificationsCheckBox.Name = "ShowNotificationsCheckBox";
            this.ShowNotificationsCheckBox.QuickChange = true;
            this.ShowNotificationsCheckBox.Text = "Show Message Notifications";
            this.ShowNotificationsCheckBox.ThreeState = false;
            // 
            // item5
            // 
            this.item5.Enabled = false;
            this.item5.Height = 0;
            this.item5.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item5.LabelHeight = 4;
            this.item5.Name = "item5";
            this.item5.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // UnitsMeasureDropDown
            // 
            this.UnitsMeasureDropDown.DropDownStyle = Resco.Controls.DetailView.RescoComboBoxStyle.DropDownList;
            this.UnitsMeasureDropDown.Height = 18;
            this.UnitsMeasureDropDown.ItemBorder = Resco.Controls.DetailView.ItemBorder.Bottom;
            this.UnitsMeasureDropDown.Label = "Units:";
            this.UnitsMeasureDropDown.LabelAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.UnitsMeasureDropDown.Name = "UnitsMeasureDropDown";
            this.UnitsMeasureDropDown.SelectedIndex = 0;
            this.UnitsMeasureDropDown.StringData = new string[] {
        "Miles",
        "Kilometers"};
            this.UnitsMeasureDropDown.Text = "Miles";
            // 
            // itemPageBreak2
            // 
            this.itemPageBreak2.Name = "itemPageBreak2";
            this.itemPageBreak2.Text = "Application";
            // 
            // item8
            // 
            this.item8.Enabled = false;
            this.item8.Height = 0;
            this.item8.ItemBorder = Resco.Controls.DetailView.ItemBorder.None;
            this.item8.LabelHeight = 4;
            this.item8.Name = "item8";
            this.item8.Style = Resco.Controls.DetailView.RescoItemStyle.Label;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.detailView1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SettingsForm_Closing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private Resco.Controls.DetailView.DetailView detailView1;
        private Resco.Controls.DetailView.Item LabelOrder;
        private Resco.Controls.DetailView.ItemComboBox GenderDropDown;
        private Resco.Controls.DetailView.ItemNumeric MinAgeNumeric;
        private Resco.Controls.DetailView.ItemNumeric MaxAgeNumeric;
        private Resco.Controls.DetailView.ItemCheckBox OnlyWithPhotoCheckBox;
        private Resco.Controls.DetailView.ItemCheckBox OnlyWithDisplayNameCheckBox;
        private Resco.Controls.DetailView.Item item1;
        private Resco.Controls.DetailView.Item item2;
        private Resco.Controls.DetailView.Item item3;
        private Resco.Controls.DetailView.ItemPageBreak itemPageBreak1;
        private Resco.Controls.DetailView.ItemPageBreak itemPageBreak2;
        private Resco.Controls.DetailView.ItemCheckBox ShowNotificationsCheckBox;
        private Resco.Controls.DetailView.Item item4;
        private Resco.Controls.DetailView.ItemComboBox UnitsMeasureDropDown;
        private Resco.Controls.DetailView.Item item5;
        private Resco.Controls.DetailView.ItemNumeric MaxDistance;
        private Resco.Controls.DetailView.Item item6;
        private Resco.Controls.DetailView.Item item7;
        private Resco.Controls.DetailView.Item item8;
    }
}
