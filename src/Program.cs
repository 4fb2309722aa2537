using System;
using System.IO;
using System.Windows.Forms;

namespace LorveLio
{
    static class Program
    {
        /// <summary>
        /// Loads the four configuration files that ship beside the program, then shows the update
        /// check, which opens the gate screen.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyServerConfig.InitServer(Path.Combine(Application.StartupPath, "ServerConfig.xml"));
            CamConfig.InitServer(Path.Combine(Application.StartupPath, "CamConfig.xml"));
            ReaderIP.InitServer(Path.Combine(Application.StartupPath, "ReaderIP.xml"));
            PorttableConfig.InitServer(Path.Combine(Application.StartupPath, "PorttableConfig.xml"));
            Application.Run(new LorveLio.V.FormUpdater());
        }
    }
}
