using System.IO;
using System.Xml.Serialization;

namespace NordeNix.WhosNearMe.Client.WhosNearMeLib
{
    /// <summary>
    /// The nearby-list filter and the application settings, kept in Settings.xml beside the program.
    /// </summary>
    public class SettingsEntity
    {
        static readonly string mPath = Path.Combine(Path.GetDirectoryName(typeof(SettingsEntity).Assembly.Location), "Settings.xml");

        public int GenderPreferenceID;
        public int MinAge = 18;
        public int MaxAge = 99;
        public bool OnlyWithName;
        public bool OnlyWithPhoto;
        public int MaxDistance = 100;
        public bool ShowNotifications = true;
        public int UnitsMeasure;

        public void SaveSettings()
        {
            using (StreamWriter writer = new StreamWriter(mPath))
            {
                new XmlSerializer(typeof(SettingsEntity)).Serialize(writer, this);
            }
        }

        /// <summary>
        /// Reads back what SaveSettings wrote, or gives the defaults when nothing was saved yet.
        /// </summary>
        public static SettingsEntity LoadSettings()
        {
            if (!File.Exists(mPath))
                return new SettingsEntity();
            using (StreamReader reader = new StreamReader(mPath))
            {
                return (SettingsEntity)new XmlSerializer(typeof(SettingsEntity)).Deserialize(reader);
            }
        }
    }
}
