/*
 * Exercises the app's screens end to end against the running web service: settings persistence,
 * photo selection and upload, the photo box's scaling, profile display, the full-photo view,
 * messaging, blocking and the command-line start. Each test builds real forms, reaches their
 * private controls and handlers through the Field and Call helpers of Screens, and answers any
 * modal forms through Answer. Tests share the service's stored profiles and DeviceManager's static
 * state, so several save a photo for profile 3 or set DeviceProfileID before relying on them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using NordeNix.WhosNearMe.Client.WhosNearMeLib;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer;
using NordeNix.WhosNearMe.Client.WinMobile.UILogic.Controls;
using NordeNix.WhosNearMe.Client.WinMobile.UILogic.Images;
using Resco.Controls.CommonControls;
using Resco.Controls.DetailView;
using Xunit;

namespace NordeNix.WhosNearMe.Client.WinMobile.Tests
{
    /// <summary>
    /// Inherits the one-time service start-up, the per-test reset to device 1 and the UI helpers
    /// from Screens.
    /// </summary>
    public class ScreenTests : Screens
    {
        [Fact]
        public void SettingsAreSavedOnCloseAndShownAtTheNextStart()
        {
            // Removes any settings file saved next to the data-layer assembly, so LoadSettings
            // starts without choices left by an earlier run.
            File.Delete(Path.Combine(Path.GetDirectoryName(typeof(SettingsEntity).Assembly.Location), "Settings.xml"));
            SettingsForm form = new SettingsForm(SettingsEntity.LoadSettings());
            form.Show();
            Field<ItemComboBox>(form, "GenderDropDown").SelectedIndex = 2;
            Field<ItemNumeric>(form, "MinAgeNumeric").NumericValue = 40;
            // A maximum below the minimum; the test expects it to come back as 41, one above the
            // minimum of 40.
            Field<ItemNumeric>(form, "MaxAgeNumeric").NumericValue = 30;
            Field<ItemNumeric>(form, "MaxDistance").NumericValue = 250;
            Field<ItemCheckBox>(form, "OnlyWithPhotoCheckBox").Checked = true;
            Field<ItemCheckBox>(form, "ShowNotificationsCheckBox").Checked = false;
            Field<ItemComboBox>(form, "UnitsMeasureDropDown").SelectedIndex = 1;
            // Closing is the step expected to save, since nothing else writes the settings between
            // here and the reload.
            form.Close();

            SettingsForm next = new SettingsForm(SettingsEntity.LoadSettings());
            // Index 2 of the gender list is expected to read back as "Only Females" and index 1 of
            // the units list as "Kilometers".
            Assert.Equal("Only Females", Field<ItemComboBox>(next, "GenderDropDown").Text);
            Assert.Equal(40, Field<ItemNumeric>(next, "MinAgeNumeric").NumericValue);
            Assert.Equal(41, Field<ItemNumeric>(next, "MaxAgeNumeric").NumericValue);
            Assert.Equal(250, Field<ItemNumeric>(next, "MaxDistance").NumericValue);
            Assert.True(Field<ItemCheckBox>(next, "OnlyWithPhotoCheckBox").Checked);
            // Never touched in this test, so it shows what a fresh load gives after the settings
            // file was deleted.
            Assert.False(Field<ItemCheckBox>(next, "OnlyWithDisplayNameCheckBox").Checked);
            Assert.False(Field<ItemCheckBox>(next, "ShowNotificationsCheckBox").Checked);
            Assert.Equal("Kilometers", Field<ItemComboBox>(next, "UnitsMeasureDropDown").Text);
        }

        [Fact]
        public void ChosenPhotoIsUploadedAndAFileThatDoesNotDecodeIsNot()
        {
            // A valid 120 by 60 PNG and a text file with an image extension go in the Personal
            // folder, where the picker's document list is expected to find them by name.
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string photo = Path.Combine(personal, "whosnearme-test.png");
            string broken = Path.Combine(personal, "whosnearme-test.jpg");
            File.WriteAllBytes(photo, Png(120, 60));
            File.WriteAllText(broken, "not an image");
            try
            {
                // Profile 2 with a false first argument, matching the cases in these tests where
                // the profile has no saved photo.
                SelectPhoto form = new SelectPhoto(false, 2);
                form.Show();
                DocumentList list = Field<DocumentList>(form, "documentList1");
                MenuItem ok = Field<MenuItem>(form, "okItem");
                // Double-click and Enter are both tried as ways to choose an item; the undecodable
                // file must leave OK disabled, while the PNG must enable it and show at its own
                // 120 by 60 size.
                list.SelectedItem = "whosnearme-test.jpg";
                Call(list, "OnDoubleClick", EventArgs.Empty);
                Assert.False(ok.Enabled);
                list.SelectedItem = "whosnearme-test.png";
                Call(list, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(ok.Enabled);
                Assert.Equal(new Size(120, 60), Field<AspectRatioPictureBox>(form, "aspectRatioPictureBox1").Photo.Size);

                // OK closes the picker and uploads; the profile's image ID must move off 1, the
                // value a removed photo gets in the cancel test, and the served image must match
                // the file on disk byte for byte.
                ok.PerformClick();
                Assert.True(form.IsDisposed);
                int imageId = DeviceManager.GetProfile(2).DisplayImageID;
                Assert.NotEqual(1, imageId);
                Assert.Equal(File.ReadAllBytes(photo), new WebClient().DownloadData(WebImages.GetImageUrl(imageId, true)));
            }
            finally
            {
                File.Delete(photo);
                File.Delete(broken);
            }
        }

        [Fact]
        public void CancelClosesAtOnceWithNoPhotoAndKeepsOrRemovesACurrentOne()
        {
            // With no current photo, opening menuItem2's popup is expected to close the picker at
            // once.
            SelectPhoto none = new SelectPhoto(false, 3);
            none.Show();
            Call(Field<MenuItem>(none, "menuItem2"), "OnPopup", EventArgs.Empty);
            Assert.True(none.IsDisposed);

            // Gives profile 3 a photo so the next two pickers have one to keep or remove.
            DeviceManager.SaveProfileImage(3, Png(10, 10));
            SelectPhoto keep = new SelectPhoto(true, 3);
            keep.Show();
            Call(Field<MenuItem>(keep, "menuItem2"), "OnPopup", EventArgs.Empty);
            // With a photo, the popup leaves the form open; clicking menuItem3 then closes it and
            // the image ID stays off 1.
            Assert.False(keep.IsDisposed);
            Field<MenuItem>(keep, "menuItem3").PerformClick();
            Assert.True(keep.IsDisposed);
            Assert.NotEqual(1, DeviceManager.GetProfile(3).DisplayImageID);

            SelectPhoto remove = new SelectPhoto(true, 3);
            remove.Show();
            // Removing clears IsCurrentPhoto and sets the profile's image ID to 1.
            Field<MenuItem>(remove, "removeCurrentItem").PerformClick();
            Assert.False(remove.IsCurrentPhoto);
            Assert.Equal(1, DeviceManager.GetProfile(3).DisplayImageID);
        }

        [Fact]
        public void PhotoKeepsItsAspectRatioAndRestrictKeepsASmallOneAsItIs()
        {
            // A 20 by 10 red bitmap drawn on a black 100 by 100 box, so pixels with red above 128
            // belong to the photo.
            Bitmap red = new Bitmap(20, 10);
            using (Graphics graphics = Graphics.FromImage(red))
                graphics.Clear(Color.Red);
            foreach (bool restrict in new[] { true, false })
            {
                AspectRatioPictureBox box = new AspectRatioPictureBox();
                box.Size = new Size(100, 100);
                box.BackColor = Color.Black;
                box.Photo = red;
                box.Restrict = restrict;
                Bitmap drawn = new Bitmap(100, 100);
                box.DrawToBitmap(drawn, new Rectangle(0, 0, 100, 100));
                Size photo = Size.Empty;
                // Row 50 and column 50 pass through the box's centre; counting photo pixels along
                // them gives the drawn width and height, as long as the photo covers the centre.
                for (int i = 0; i < 100; i++)
                    photo += new Size(drawn.GetPixel(i, 50).R > 128 ? 1 : 0, drawn.GetPixel(50, i).R > 128 ? 1 : 0);
                // Restrict keeps the small photo at 20 by 10; without it the photo is scaled by
                // 100 / 20 = 5 to fill the width, so its height becomes 10 × 5 = 50.
                Assert.Equal(restrict ? new Size(20, 10) : new Size(100, 50), photo);
            }
        }

        [Fact]
        public void ProfileIsShownWithLookedUpGenderAndNoneForBlankText()
        {
            // Profile 1, with no photo saved by the tests, is expected to show the shared default
            // image object itself.
            ViewProfile anna = new ViewProfile(DeviceManager.GetProfile(1));
            Assert.Equal("Anna", Field<Label>(anna, "DisplayNameLabel").Text);
            Assert.Equal("Age: 29", Field<Label>(anna, "AgeLabel").Text);
            Assert.Equal("Gender: Female", Field<Label>(anna, "GenderLabel").Text);
            Label interests = Field<Label>(anna, "IntrestsLabel");
            // A height above two font lines shows the label grew so the interests text wraps.
            Assert.True(interests.Height > 2 * interests.Font.Height, "the interests take two lines");
            Assert.Same(WebImages.m_defaultImage, Field<PictureBox>(anna, "ProfilePicture").Image);

            // Profile 3 gets a 300 by 150 photo; the thumbnail is expected 65 wide, and 150 × 65 /
            // 300 = 32.5 gives the asserted height of 32.
            DeviceManager.SaveProfileImage(3, Png(300, 150));
            ViewProfile sam = new ViewProfile(DeviceManager.GetProfile(3));
            Assert.Equal("Age: ??", Field<Label>(sam, "AgeLabel").Text);
            Assert.Equal("Gender: Unknown", Field<Label>(sam, "GenderLabel").Text);
            Assert.Equal("(none)", Field<Label>(sam, "IntrestsLabel").Text);
            Assert.Equal("(none)", Field<Label>(new ViewProfile(DeviceManager.GetProfile(2)), "AdditionalInformationLabel").Text);
            PictureBox thumbnail = Field<PictureBox>(sam, "ProfilePicture");
            Assert.Equal(new Size(65, 32), thumbnail.Image.Size);
            Image shown = thumbnail.Image;
            // The paint handler is called directly with a null event argument; it must not swap
            // the thumbnail for another image object.
            Call(sam, "ProfilePicture_Paint", thumbnail, null);
            Assert.Same(shown, thumbnail.Image);
        }

        [Fact]
        public void PhotoButtonAndThumbnailOpenTheFullPhotoAndAClickClosesIt()
        {
            DeviceManager.SaveProfileImage(3, Png(300, 150));
            ViewProfile form = new ViewProfile(DeviceManager.GetProfile(3));
            form.Show();
            Size shown = Size.Empty;
            // Toolbar button 1 opens the full photo as a modal form; the answer reads its size and
            // clicks the box, which must close it or this call would not return.
            Answer(() => Tap(Field<ToolbarControl>(form, "toolbarControl1"), 1), full =>
            {
                AspectRatioPictureBox box = Field<AspectRatioPictureBox>(full, "aspectRatioPictureBox1");
                shown = box.Photo.Size;
                Call(box, "OnClick", EventArgs.Empty);
            });
            // The full view holds the original 300 by 150 photo, not the 65 by 32 thumbnail.
            Assert.Equal(new Size(300, 150), shown);

            ViewProfile anna = new ViewProfile(DeviceManager.GetProfile(1));
            anna.Show();
            // Clicking the thumbnail is the other way in; for a profile without a photo the full
            // view shows the default image.
            Answer(() => Call(Field<PictureBox>(anna, "ProfilePicture"), "OnClick", EventArgs.Empty), full =>
            {
                shown = Field<AspectRatioPictureBox>(full, "aspectRatioPictureBox1").Photo.Size;
                full.Close();
            });
            Assert.Equal(WebImages.m_defaultImage.Size, shown);
            form.Close();
            anna.Close();
        }

        [Fact]
        public void MessagesAreSentInOrderAndSeenFromTheOtherSide()
        {
            ViewProfile form = new ViewProfile(DeviceManager.GetProfile(2));
            form.Show();
            string conversation = null;
            // Toolbar button 2 opens the conversation; the blank third message is expected not to
            // appear in it.
            Answer(() => Tap(Field<ToolbarControl>(form, "toolbarControl1"), 2), dialog =>
            {
                TextBox message = Field<TextBox>(dialog, "messageTextBox");
                foreach (string text in new[] { "Hello", "Coffee?", "  " })
                {
                    message.Text = text;
                    Field<MenuItem>(dialog, "sendItem").PerformClick();
                }
                conversation = Field<TextBox>(dialog, "conversationTextBox").Text;
                Field<MenuItem>(dialog, "backItem").PerformClick();
            });
            form.Close();
            Assert.Equal("Me: Hello\r\nMe: Coffee?\r\n", conversation);

            // Switching the device to profile 2 and opening the conversation with 1 shows the same
            // messages from the other side, prefixed "Them:".
            DeviceManager.DeviceProfileID = 2;
            Assert.Equal("Them: Hello\r\nThem: Coffee?\r\n", Field<TextBox>(new MessageConversation(1), "conversationTextBox").Text);
        }

        [Fact]
        public void BlockAsksFirstAndThenRefusesTheBlockedDevicesMessages()
        {
            ViewProfile form = new ViewProfile(DeviceManager.GetProfile(3));
            form.Show();
            ToolbarControl toolbar = Field<ToolbarControl>(form, "toolbarControl1");
            // Toolbar button 3 asks before blocking; answering No keeps the profile open, and
            // profile 3 can still send to profile 1.
            Answer(() => Tap(toolbar, 3), box => Press(box, "No"));
            Assert.False(form.IsDisposed);
            DeviceManager.DeviceProfileID = 3;
            Assert.True(DeviceManager.SendMessage(1, "Hi"));

            // Back as profile 1, Yes confirms, a second box needing OK follows, and the profile
            // form closes.
            DeviceManager.DeviceProfileID = 1;
            Answer(() => Tap(toolbar, 3), box => Press(box, "Yes"), box => Press(box, "OK"));
            Assert.True(form.IsDisposed);

            // As the blocked profile 3, sending raises a box answered OK and the new text is not
            // added; only the "Hi" sent before the block shows.
            DeviceManager.DeviceProfileID = 3;
            MessageConversation conversation = new MessageConversation(1);
            conversation.Show();
            Field<TextBox>(conversation, "messageTextBox").Text = "Hello again";
            Answer(() => Field<MenuItem>(conversation, "sendItem").PerformClick(), box => Press(box, "OK"));
            Assert.Equal("Me: Hi\r\n", Field<TextBox>(conversation, "conversationTextBox").Text);
            conversation.Close();
        }

        [Fact]
        public void StartOpensTheNamedScreenOrPrintsTheUsage()
        {
            // Main is found as the entry point of the assembly holding SettingsForm and called
            // with argument arrays as from a command line.
            MethodInfo main = typeof(SettingsForm).Assembly.EntryPoint;
            Form shown = null;
            // Records which form Main opened and closes it so Main returns.
            Action<Form> close = form => { shown = form; form.Close(); };
            Answer(() => main.Invoke(null, new object[] { new[] { "settings" } }), close);
            Assert.IsType<SettingsForm>(shown);
            // The photo screen opens for the current device, so device 3 with a saved photo should
            // start with IsCurrentPhoto set.
            DeviceManager.DeviceProfileID = 3;
            DeviceManager.SaveProfileImage(3, Png(10, 10));
            Answer(() => main.Invoke(null, new object[] { new[] { "photo" } }), close);
            Assert.True(((SelectPhoto)shown).IsCurrentPhoto);
            Answer(() => main.Invoke(null, new object[] { new[] { "profile", "2" } }), close);
            Assert.Equal("Ben", Field<Label>(shown, "DisplayNameLabel").Text);

            // A non-numeric profile ID opens no form, so Main is called without Answer while
            // standard error is captured, then restored before asserting.
            TextWriter error = Console.Error;
            StringWriter written = new StringWriter();
            Console.SetError(written);
            main.Invoke(null, new object[] { new[] { "profile", "Ben" } });
            Console.SetError(error);
            Assert.StartsWith("usage:", written.ToString());
            Assert.Equal(1, Environment.ExitCode);
            // Resets the exit code the usage path set, so it does not carry over into later tests
            // or the process result.
            Environment.ExitCode = 0;
        }
    }
}
