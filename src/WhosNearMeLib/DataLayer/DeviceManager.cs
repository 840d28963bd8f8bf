using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.WebServicesConnection;

namespace NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer
{
    /// <summary>
    /// Calls the web service at the ServiceUrl setting; what this device does is sent under its
    /// DeviceProfileID setting.
    /// </summary>
    public static class DeviceManager
    {
        public static string ServiceUrl = ConfigurationManager.AppSettings["ServiceUrl"];
        public static int DeviceProfileID = Convert.ToInt32(ConfigurationManager.AppSettings["DeviceProfileID"]);

        public static ProfileEntity GetProfile(int deviceProfileId)
        {
            return (ProfileEntity)Read(typeof(ProfileEntity), "profiles/" + deviceProfileId);
        }

        /// <summary>
        /// Uploads the image's bytes; the service makes the new image the profile's DisplayImageID.
        /// </summary>
        public static void SaveProfileImage(int profileId, byte[] data)
        {
            Send("profileimages/" + profileId, "POST", data);
        }

        /// <summary>
        /// Sets the profile back to the default image, id 1.
        /// </summary>
        public static void ResetProfileImage(int profileId)
        {
            Send("profileimages/" + profileId, "DELETE", new byte[0]);
        }

        public static void BlockUser(int deviceProfileId)
        {
            Send("blocks/" + DeviceProfileID + "/" + deviceProfileId, "POST", new byte[0]);
        }

        /// <summary>
        /// The messages between this device and the other one, oldest first.
        /// </summary>
        public static List<MessageEntity> GetMessages(int deviceProfileId)
        {
            return (List<MessageEntity>)Read(typeof(List<MessageEntity>), "messages/" + DeviceProfileID + "/" + deviceProfileId);
        }

        /// <summary>
        /// Returns false when the service refuses the message, as it does once that device has
        /// blocked this one.
        /// </summary>
        public static bool SendMessage(int deviceProfileId, string text)
        {
            try
            {
                Send("messages/" + DeviceProfileID + "/" + deviceProfileId, "POST", Encoding.UTF8.GetBytes(text));
                return true;
            }
            catch (WebException e) when (e.Response is HttpWebResponse && ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.Forbidden)
            {
                return false;
            }
        }

        static object Read(Type type, string path)
        {
            using (WebClient client = new WebClient())
            {
                return new XmlSerializer(type).Deserialize(new MemoryStream(client.DownloadData(ServiceUrl + path)));
            }
        }

        static void Send(string path, string method, byte[] data)
        {
            using (WebClient client = new WebClient())
            {
                client.UploadData(ServiceUrl + path, method, data);
            }
        }
    }
}
