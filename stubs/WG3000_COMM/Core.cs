// Stand-in for the WG3000_COMM access-controller library (WG3000_COMM.Core): the door controller
// on the LAN that reports card swipes and opens the barriers.
// A swipe record is one UDP datagram of text sent to 127.0.0.1 on the controller's PORT (60000
// unless the config says otherwise): "SN,door,cardId", all decimal, e.g. "223000001,1,1223476".
// The screens show the card id as 8 hex digits and reverse its bytes, so card code AABBCCDD is
// sent as the decimal of 0xDDCCBBAA:  printf '223000001,1,%d' 0x0012AB34 | socat - UDP:127.0.0.1:60000
// Each RemoteOpenDoorIP (barrier open) is appended to barrier.log in the working folder as
// "yyyy-MM-dd HH:mm:ss,SN,door" and kept in wgMjController.OpenedDoors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WG3000_COMM.Core
{
    public delegate void OnEventHandler(string text);

    public class wgMjControllerRunInformation
    {
        public DateTime dtNow;
    }

    public class wgMjControllerSwipeRecord
    {
        public uint ControllerSN;
        public byte DoorNo;
        public long CardID;

        /// <summary>
        /// Text that does not parse leaves ControllerSN 0, which callers skip.
        /// </summary>
        public wgMjControllerSwipeRecord(string record)
        {
            string[] f = (record ?? "").Trim().Split(',');
            uint sn;
            byte door;
            long card;
            if (f.Length == 3 && uint.TryParse(f[0], out sn) && byte.TryParse(f[1], out door) && long.TryParse(f[2], out card))
            {
                ControllerSN = sn;
                DoorNo = door;
                CardID = card;
            }
        }
    }

    public class wgMjControllerConfigure
    {
        public Dictionary<int, int> DoorDelay = new Dictionary<int, int>();
        public Dictionary<int, int> DoorControl = new Dictionary<int, int>();

        public void DoorDelaySet(int door, int seconds)
        {
            DoorDelay[door] = seconds;
        }

        public void DoorControlSet(int door, int control)
        {
            DoorControl[door] = control;
        }
    }

    public class wgMjController
    {
        public static readonly List<string> OpenedDoors = new List<string>();

        public int ControllerSN;
        public string IP;
        public int PORT = 60000;
        public wgMjControllerConfigure Configure;

        public int UpdateConfigureIP(wgMjControllerConfigure cfg)
        {
            Configure = cfg;
            return 1;
        }

        public int RemoteOpenDoorIP(int door)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + ControllerSN + "," + door;
            lock (OpenedDoors)
            {
                OpenedDoors.Add(line);
                File.AppendAllText("barrier.log", line + Environment.NewLine);
            }
            return 1;
        }
    }

    /// <summary>
    /// All services in the process share one listener per port; a record goes to every service
    /// whose WatchingController holds its controller on that port. Null WatchingController pauses.
    /// </summary>
    public class wgWatchingService
    {
        static readonly List<wgWatchingService> services = new List<wgWatchingService>();
        static readonly Dictionary<int, UdpClient> listeners = new Dictionary<int, UdpClient>();

        private Dictionary<int, wgMjController> watchingController;

        public event OnEventHandler EventHandler;

        public Dictionary<int, wgMjController> WatchingController
        {
            get { return watchingController; }
            set
            {
                lock (services)
                {
                    watchingController = value;
                    if (value == null)
                        return;
                    if (!services.Contains(this))
                        services.Add(this);
                    foreach (wgMjController c in value.Values)
                    {
                        if (!listeners.ContainsKey(c.PORT))
                        {
                            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, c.PORT));
                            listeners[c.PORT] = udp;
                            int port = c.PORT;
                            new Thread(() => Listen(udp, port)) { IsBackground = true }.Start();
                        }
                    }
                }
            }
        }

        public int CheckControllerCommStatus(int sn, ref wgMjControllerRunInformation info)
        {
            Dictionary<int, wgMjController> dic = watchingController;
            if (dic == null || !dic.ContainsKey(sn))
                return -1;
            info = new wgMjControllerRunInformation();
            info.dtNow = DateTime.Now;
            return 1;
        }

        public void StopWatch()
        {
            lock (services)
            {
                services.Remove(this);
                if (services.Count > 0)
                    return;
                foreach (UdpClient udp in listeners.Values)
                    udp.Close();
                listeners.Clear();
            }
        }

        static void Listen(UdpClient udp, int port)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                string text;
                try
                {
                    text = Encoding.ASCII.GetString(udp.Receive(ref from)).Trim();
                }
                catch (Exception)
                {
                    return;
                }
                wgMjControllerSwipeRecord rec = new wgMjControllerSwipeRecord(text);
                List<wgWatchingService> targets;
                lock (services)
                {
                    targets = new List<wgWatchingService>(services);
                }
                foreach (wgWatchingService s in targets)
                {
                    Dictionary<int, wgMjController> dic = s.watchingController;
                    wgMjController c;
                    OnEventHandler h = s.EventHandler;
                    if (dic != null && h != null && dic.TryGetValue((int)rec.ControllerSN, out c) && c.PORT == port)
                        h(text);
                }
            }
        }
    }
}
