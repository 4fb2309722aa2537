using System;
using System.IO;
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
    }
}
