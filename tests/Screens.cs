/*
 * Shared set-up and helpers for the screen tests, which run one at a time because they share one
 * service and DeviceManager's static state. The static constructor starts the web service once on
 * a free loopback port and waits until it answers, and each test instance resets the device to
 * profile 1. Field and Call reach private controls and handlers by reflection, Png makes blank
 * images of a given size, Tap clicks a toolbar button by position, and Answer with Press handles
 * the modal forms and message boxes a step opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer;
using Resco.Controls.CommonControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NordeNix.WhosNearMe.Client.WinMobile.Tests
{
    /// <summary>
    /// Drives the screens as a user would, against the web service stand-in on a loopback port.
    /// </summary>
    public abstract class Screens
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which becomes the service URL once the probe
        /// listener is stopped.
        /// </summary>
        static Screens()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            DeviceManager.ServiceUrl = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            string profiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profiles.xml");
            // The service runs on a background thread so it does not keep the test process alive.
            Thread service = new Thread(() => WebService.Program.Main(new[] { DeviceManager.ServiceUrl, profiles }));
            service.IsBackground = true;
            service.Start();
            // Polls profile 1 up to 50 times, 100 ms apart, about five seconds, until requests
            // stop failing with a WebException.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    DeviceManager.GetProfile(1);
                    break;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        protected Screens()
        {
            // xUnit makes a new instance per test, so each test starts as device 1 whatever
            // earlier tests switched to.
            DeviceManager.DeviceProfileID = 1;
        }

        protected static T Field<T>(object owner, string name)
        {
            // Finds only non-public instance fields declared on the runtime type; a wrong name
            // makes GetField return null and the call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static void Call(object owner, string name, params object[] args)
        {
            // Runs a non-public instance method, such as a protected event raiser, with args as
            // its parameters.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        protected static byte[] Png(int width, int height)
        {
            MemoryStream stream = new MemoryStream();
            // The bitmap is left blank; callers need only its dimensions and the PNG bytes.
            new Bitmap(width, height).Save(stream, ImageFormat.Png);
            return stream.ToArray();
        }

        /// <summary>
        /// Clicks a toolbar button in the middle, as a user's tap.
        /// </summary>
        protected static void Tap(ToolbarControl toolbar, int index)
        {
            // Aims 25 pixels into the index-th 54-pixel slot after a 4-pixel margin; index 3 gives
            // x = 4 + 162 + 25 = 191.
            MouseEventArgs tap = new MouseEventArgs(MouseButtons.Left, 1, 4 + index * 54 + 25, toolbar.Height / 2, 0);
            Call(toolbar, "OnMouseDown", tap);
            Call(toolbar, "OnMouseUp", tap);
        }

        /// <summary>
        /// Runs open, which shows forms and waits for them; each form it shows, dialogs and message
        /// boxes too, gets the next answer in turn. Fails when fewer forms than answers showed.
        /// </summary>
        protected static void Answer(Action open, params Action<Form>[] answers)
        {
            // Forms already open are excluded by count, so only ones the step opens get answers.
            int before = Application.OpenForms.Count;
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // The Windows Forms timer ticks on the UI thread, inside the message loop of whatever
            // modal form open is waiting on; answered keeps one form from getting a second answer
            // on later ticks.
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Count > before ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                if (top != null && top != answered && top.Visible && queue.Count > 0)
                {
                    answered = top;
                    queue.Dequeue()(top);
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                // Disposed even if open throws, so no later tick answers another test's forms.
                timer.Dispose();
            }
            Assert.Empty(queue);
        }

        /// <summary>
        /// Presses the button of a message box that has the text.
        /// </summary>
        protected static void Press(Form box, string text)
        {
            foreach (Control control in box.Controls)
            {
                // Ampersands are removed so a caption with a mnemonic, such as "&Yes", matches
                // "Yes".
                if (control is Button && control.Text.Replace("&", "") == text)
                    ((Button)control).PerformClick();
            }
        }
    }
}
