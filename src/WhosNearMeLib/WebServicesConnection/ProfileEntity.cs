namespace NordeNix.WhosNearMe.Client.WhosNearMeLib.WebServicesConnection
{
    /// <summary>
    /// A user's profile as the web service sends it. Image id 1 is the default image.
    /// </summary>
    public class ProfileEntity
    {
        public int DeviceProfileID;
        public string DisplayName;
        public int? Age;
        public int GenderID;
        public string Intrests;
        public string AdditionalInformation;
        public int DisplayImageID;
    }
}
