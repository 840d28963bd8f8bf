namespace NordeNix.WhosNearMe.Client.WhosNearMeLib.WebServicesConnection
{
    /// <summary>
    /// One message of a conversation as the web service sends it.
    /// </summary>
    public class MessageEntity
    {
        public int FromDeviceProfileID;
        public string Text;
    }
}
