using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using LorveLio;

namespace LorveLio.Tests
{
    /// <summary>Loads the shipped configuration files the way Program.Main does, once per test run.</summary>
    static class Fixture
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static bool loaded;

        public static void Configs()
        {
            if (loaded) return;
            MyServerConfig.InitServer(Path.Combine(Dir, "ServerConfig.xml"));
            CamConfig.InitServer(Path.Combine(Dir, "CamConfig.xml"));
            ReaderIP.InitServer(Path.Combine(Dir, "ReaderIP.xml"));
            PorttableConfig.InitServer(Path.Combine(Dir, "PorttableConfig.xml"));
            loaded = true;
        }

        /// <summary>Sends the door controller's swipe record for card on door (the controller sends the id byte-reversed;
        /// the program reverses it back).</summary>
        public static void Swipe(string card, int door = 1)
        {
            byte[] record = System.Text.Encoding.ASCII.GetBytes(ReaderIP.readerobj.ControllerSN + "," + door + "," + Convert.ToInt64(CarProcess.ReverseID(card), 16));
            using (var udp = new System.Net.Sockets.UdpClient()) udp.Send(record, record.Length, "127.0.0.1", int.Parse(ReaderIP.readerobj.Port));
        }

        static readonly Random random = new Random();

        /// <summary>A fresh 8-hex id (card, staff), so reruns on the same database never collide.</summary>
        public static string NewId()
        {
            lock (random) return random.Next().ToString("X8");
        }

        /// <summary>Calls a static method of the program that the back office reaches but the tests can't see (internal).</summary>
        public static object Call(Type type, string name, params object[] args)
        {
            return type.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
        }

        /// <summary>Runs body on an STA thread, as forms need, and rethrows what it threw.</summary>
        public static void Sta(Action body)
        {
            Exception error = null;
            var thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps the message loop until done() holds or ms pass; says whether it held.</summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Opens the back office as SignIn does for a card whose role is not "nh" (the seeded admin by default),
        /// shows it on an STA thread, runs body on it and closes it.</summary>
        public static void Office(Action<MainForm1> body, string card = "A0000001")
        {
            Configs();
            Sta(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                using (var form = new MainForm1(new UserCarProcess(card).UserCar))
                {
                    form.Show();
                    Pump(() => false, 500);
                    body(form);
                    form.Close();
                }
                closer.Stop();
            });
        }

        /// <summary>The texts of the message boxes that CloseMessageBoxes answered, oldest first.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Answers every open message box (Mono's MessageBoxForm) with Yes, or OK where it has no Yes, and records its text.</summary>
        public static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                lock (Messages) Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                var buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            }
        }

        /// <summary>Closes a dialog as its close button does. Mono ignores Close() while another modal form is the active
        /// form, which a user's click on the dialog changes first; a modal dialog is therefore ended by its DialogResult.</summary>
        public static void Close(Form f)
        {
            if (f.Modal) f.DialogResult = DialogResult.Cancel;
            else f.Close();
        }

        /// <summary>Raises a form's handler as its control's event would (sender null, EmptyArgs unless given), then pumps.</summary>
        public static void Handler(object form, string name, EventArgs e = null)
        {
            var m = form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m.Invoke(form, m.GetParameters().Length == 0 ? new object[0] : new object[] { null, e ?? EventArgs.Empty });
            Pump(() => false, 200);
        }

        /// <summary>A control or field of a form by its name.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
