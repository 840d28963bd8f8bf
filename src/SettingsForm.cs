/*
 * Lets the user edit a SettingsEntity through the designer's controls. The constructor copies each
 * setting into its control, and closing the form copies the control values back, corrects the age
 * range and calls SaveSettings. The same instance is kept and returned by NewSettings, so the
 * caller's object holds the edits.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Resco.Controls.DetailView;
using Resco.Controls.CommonControls;
using NordeNix.WhosNearMe.Client.WhosNearMeLib;

namespace NordeNix.WhosNearMe.Client.WinMobile
{
    public partial class SettingsForm : Form
    {
        readonly SettingsEntity mEntity;
        public SettingsEntity NewSettings
        {
            get { return mEntity; }
        }

        public SettingsForm(SettingsEntity entity)
        {
            InitializeComponent();

            // The stored value is used directly as the list index, so it must follow the
            // drop-down's string order (0 Any, 1 Males, 2 Females).
            GenderDropDown.SelectedIndex = entity.GenderPreferenceID;
            MinAgeNumeric.NumericValue = entity.MinAge;
            MaxAgeNumeric.NumericValue = entity.MaxAge;
            OnlyWithDisplayNameCheckBox.Checked = entity.OnlyWithName;
            OnlyWithPhotoCheckBox.Checked = entity.OnlyWithPhoto;
            MaxDistance.NumericValue = entity.MaxDistance;
            ShowNotificationsCheckBox.Checked = entity.ShowNotifications;
            // Also index-based: 0 is Miles, 1 is Kilometers.
            UnitsMeasureDropDown.SelectedIndex = entity.UnitsMeasure;

            mEntity = entity;
        }

        private void SettingsForm_Closing(object sender, CancelEventArgs e)
        {
            mEntity.GenderPreferenceID = GenderDropDown.SelectedIndex;
            mEntity.MinAge = (int)MinAgeNumeric.NumericValue;
            mEntity.MaxAge = (int)MaxAgeNumeric.NumericValue;

            // Sanitize to atleast have a 1 year gap for min/max age info
            if (mEntity.MaxAge <= mEntity.MinAge)
            {
                // For example, min 40 and max 30 gives max 41.
                mEntity.MaxAge = mEntity.MinAge + 1;
            }

            mEntity.OnlyWithName = OnlyWithDisplayNameCheckBox.Checked;
            mEntity.OnlyWithPhoto= OnlyWithPhotoCheckBox.Checked;
            mEntity.ShowNotifications = ShowNotificationsCheckBox.Checked;
            mEntity.UnitsMeasure = UnitsMeasureDropDown.SelectedIndex;
            mEntity.MaxDistance = (int)MaxDistance.NumericValue;

            // Runs on every close, so settings are saved however the form is dismissed.
            mEntity.SaveSettings();
        }
    }
}
