/*
 * Picks one form from the command-line arguments and runs it as the application's main window.
 * Each branch loads its data first, either the settings file or a profile from the web service,
 * and passes it into the form's constructor. Arguments that match no branch print usage to
 * standard error and set exit code 1.
 */
using System;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WhosNearMeLib;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.WebServicesConnection;

namespace NordeNix.WhosNearMe.Client.WinMobile
{
    static class Program
    {
        /// <summary>
        /// Opens the screen named on the command line: settings, photo or profile N.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int profileId;
            // Matches are exact and case-sensitive, so "Settings" or an extra argument falls
            // through to the usage message.
            if (args.Length == 1 && args[0] == "settings")
            {
                Application.Run(new SettingsForm(SettingsEntity.LoadSettings()));
            }
            else if (args.Length == 1 && args[0] == "photo")
            {
                ProfileEntity own = DeviceManager.GetProfile(DeviceManager.DeviceProfileID);
                // The first argument is true when the profile's image is not id 1, the default
                // image.
                Application.Run(new SelectPhoto(own.DisplayImageID != 1, own.DeviceProfileID));
            }
            else if (args.Length == 2 && args[0] == "profile" && int.TryParse(args[1], out profileId))
            {
                Application.Run(new ViewProfile(DeviceManager.GetProfile(profileId)));
            }
            else
            {
                Console.Error.WriteLine("usage: WhosNearMe.exe settings | photo | profile N");
                Environment.ExitCode = 1;
            }
        }
    }
}
