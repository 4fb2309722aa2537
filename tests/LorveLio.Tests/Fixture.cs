using System;
using System.IO;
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
    }
}
