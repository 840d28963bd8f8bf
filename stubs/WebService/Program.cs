// Stand-in for the web service that the client calls, which can't be had: an HttpListener server
// that loads the profiles from an XML file and keeps them, the uploaded images, the blocks and the
// messages in memory. Run: mono WebService.exe http://localhost:8731/ profiles.xml
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WebService
{
    public static class Program
    {
        static XElement mProfiles;
        static readonly Dictionary<int, byte[]> mImages = new Dictionary<int, byte[]>();
        static readonly HashSet<string> mBlocks = new HashSet<string>();
        static readonly XElement mMessages = new XElement("ArrayOfMessageEntity");

        /// <summary>
        /// args: the address to listen at, and the profiles' XML file.
        /// </summary>
        public static void Main(string[] args)
        {
            mProfiles = XElement.Load(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Listening at " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    byte[] answer = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/').Split('/'), context.Request);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                catch (UnauthorizedAccessException)
                {
                    context.Response.StatusCode = 403;
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 404;
                    Console.WriteLine(e.Message);
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// profiles/{id}, profileimages/{id}, images/{id}, thumbnails/{id}, blocks/{by}/{blocked}
        /// and messages/{from}/{to}.
        /// </summary>
        static byte[] Answer(string method, string[] path, HttpListenerRequest request)
        {
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            int id = int.Parse(path[1]);
            switch (method + " " + path[0])
            {
                case "GET profiles":
                    return Encoding.UTF8.GetBytes(Profile(id).ToString());
                case "POST profileimages":
                    int imageId = mImages.Count + 2;
                    mImages[imageId] = body.ToArray();
                    Profile(id).SetElementValue("DisplayImageID", imageId);
                    return Encoding.UTF8.GetBytes(imageId.ToString());
                case "DELETE profileimages":
                    Profile(id).SetElementValue("DisplayImageID", 1);
                    return new byte[0];
                case "GET images":
                    return mImages[id];
                case "GET thumbnails":
                    return Thumbnail(mImages[id]);
                case "POST blocks":
                    mBlocks.Add(id + "/" + path[2]);
                    return new byte[0];
                case "GET messages":
                    return Encoding.UTF8.GetBytes(new XElement(mMessages.Name, mMessages.Elements().Where(m => Between(m, id, int.Parse(path[2])))).ToString());
                case "POST messages":
                    if (mBlocks.Contains(path[2] + "/" + id))
                        throw new UnauthorizedAccessException();
                    mMessages.Add(new XElement("MessageEntity", new XElement("FromDeviceProfileID", id), new XElement("ToDeviceProfileID", path[2]), new XElement("Text", Encoding.UTF8.GetString(body.ToArray()))));
                    return new byte[0];
            }
            throw new ArgumentException("no such call: " + method + " " + request.Url.AbsolutePath);
        }

        static XElement Profile(int id)
        {
            return mProfiles.Elements("ProfileEntity").First(p => (int)p.Element("DeviceProfileID") == id);
        }

        static bool Between(XElement message, int device, int otherDevice)
        {
            int from = (int)message.Element("FromDeviceProfileID");
            int to = (int)message.Element("ToDeviceProfileID");
            return (from == device && to == otherDevice) || (from == otherDevice && to == device);
        }

        /// <summary>
        /// The image scaled down, aspect ratio kept, to fit the profile screen's 65x72 thumbnail.
        /// </summary>
        static byte[] Thumbnail(byte[] data)
        {
            using (Bitmap image = new Bitmap(new MemoryStream(data)))
            {
                float scale = Math.Min(1, Math.Min(65f / image.Width, 72f / image.Height));
                using (Bitmap thumbnail = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale))))
                {
                    MemoryStream stream = new MemoryStream();
                    thumbnail.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
