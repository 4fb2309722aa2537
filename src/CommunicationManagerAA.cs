/*
 * Drives a serial RFID reader on a named COM port at 9600 baud, sharing that port between a
 * listening SerialPort and RfidSdk. The DataReceived handler waits until at least 12 bytes are
 * buffered. It then turns the first 12 into a 24-character uppercase hex code, stores it in
 * ticketCode and raises OndataChangeda. ReadData, WriteData and ChangeKey close the SerialPort,
 * run one RfidSdk call on the same port number and reopen it. Failures to open the port and
 * failures of those SDK calls are caught and reported as text in ticketError instead of being
 * thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace LorveLio
{
    public class CommunicationManageraa
    {
        /// <summary>
        /// Opened by number only inside ReadData, WriteData and ChangeKey, while comPort is closed.
        /// </summary>
        RfidSdk rfidSdk;

        SerialPort comPort = new SerialPort();

        /// <summary>
        /// Parsed from the port name in the constructor; RfidSdk opens the port by it, and the
        /// error texts append it.
        /// </summary>
        int port = 0;
        string PortName = "";

        private string ticketCode = "";

        public string _ticketError
        {
            get { return ticketError; }
            set { ticketError = value; }
        }

        public string _ticketCode
        {
            get { return ticketCode; }
            set { ticketCode = value; }
        }

        public string _ticketData
        {
            get { return ticketData; }
            set { ticketData = value; }
        }
        public string _ticketOldCode
        {
            get { return ticketOldCode; }
            set { ticketOldCode = value; }
        }


        private string ticketData = "";
        private string ticketError = "";
        private string ticketOldCode = "";
        private bool isOpen = false;

        /// <summary>
        /// While false, DataReceived calls return without reading, so only one frame is handled at
        /// a time.
        /// </summary>
        private bool flag = true;
        //delegat
        public delegate void DataChangedEventHandlera(CommunicationManageraa communicationManager, EventArgs e);
        /// <summary>
        /// Raised on the SerialPort event thread rather than the UI thread. Subscribers that update
        /// form controls must marshal the call.
        /// </summary>
        public event DataChangedEventHandlera OndataChangeda;

        /// <summary>
        /// name must be COM followed by digits, as in COM5 giving 5. The port is opened before
        /// parsing, so an unparsable name throws out of the constructor after the open attempt.
        /// </summary>
        public CommunicationManageraa(string name)
        {
            OpenPort(name);
            port = int.Parse(name.Replace("COM", ""));
            rfidSdk = new RfidSdk();
        }

        /// <summary>
        /// Open port
        /// </summary>
        private bool OpenPort(string portName)
        {
            try
            {
                comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                if (comPort.IsOpen) comPort.Close();

                // The 12-byte wait in comPort_DataReceived is reasoned from this rate.
                comPort.BaudRate = 9600;
                comPort.DataBits = 8;
                comPort.StopBits = StopBits.One;
                comPort.Parity = Parity.None;
                comPort.PortName = portName;
                PortName = portName;
                comPort.ReadTimeout = 500;
                comPort.WriteTimeout = 500;
                comPort.Open();
                ticketError = "";
                isOpen = true;
                return true;
            }
            catch (Exception ex)
            {
                isOpen = false;
                ticketError = "NO " + portName;
                return false;
            }
        }

        /// <summary>
        /// true rebuilds the settings from the stored PortName, re-subscribes the handler exactly
        /// once, and resets isOpen and ticketError. false only reopens a closed port. Both give
        /// false and a "NO " error text only when the open throws.
        /// </summary>
        public bool OpenPort(bool isFirst)
        {
            try
            {
                if (isFirst)
                {
                    comPort.DataReceived -= new SerialDataReceivedEventHandler(comPort_DataReceived);
                    comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                    if (comPort.IsOpen) comPort.Close();
                    comPort.BaudRate = 9600;
                    comPort.DataBits = 8;
                    comPort.StopBits = StopBits.One;
                    comPort.Parity = Parity.None;
                    comPort.PortName = PortName;
                    comPort.ReadTimeout = 500;
                    comPort.WriteTimeout = 500;

                    if (comPort != null && comPort.IsOpen == false) comPort.Open();
                    ticketError = "";
                    isOpen = true;
                    return true;
                }
                if (comPort != null && comPort.IsOpen == false) comPort.Open();
                return true;
            }
            catch (Exception ex)
            {
                isOpen = false;
                ticketError = "NO " + PortName;
                return false;
            }

        }
        /// <summary>
        /// IsOpen
        /// </summary>
        public bool IsOpen
        {
            get { return isOpen; }
            // The setter changes only the flag; the port itself is not opened or closed.
            set { isOpen = value; }
        }

        /// <summary>
        /// Close port
        /// </summary>
        public bool ClosePort()
        {
            try
            {
                if (comPort.IsOpen)
                    comPort.Close();
                // Cleared even when nothing was open. If Close throws, false is returned and
                // isOpen keeps its value.
                isOpen = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Read data
        /// </summary>
        public string ReadData()
        {
            try
            {
                // If an exception occurs after this close, the catch closes the SDK port and
                // reopens comPort.
                if (comPort.IsOpen) comPort.Close();
                rfidSdk.OpenSerialPort(port);
                string msgg = "";
                msgg = rfidSdk.ReadDataRFID().Trim();

                rfidSdk.CloseSerialPort();
                if (comPort != null && comPort.IsOpen == false) comPort.Open();
                ticketError = "";
                return msgg.Trim();
            }
            catch
            {
                try { rfidSdk.CloseSerialPort(); } catch { }
                try { if (comPort != null && comPort.IsOpen == false) comPort.Open(); } catch { }
                ticketError = "NO READ DATA " + port.ToString();
                return "";
            }

        }

        /// <summary>
        /// Write data
        /// </summary>
        public bool WriteData(string msg)
        {
            try
            {
                // A WriteRFID setting of "0" skips writing entirely and reports success.
                if (MyServerConfig.serverConfigObj.WriteRFID.ToString() == "0")
                    return true;

                if (comPort.IsOpen) comPort.Close();
                rfidSdk.OpenSerialPort(port);
                if (rfidSdk.WriteDataRFID(msg))
                {
                    rfidSdk.CloseSerialPort();
                    if (comPort != null && comPort.IsOpen == false) comPort.Open();
                    ticketError = "";
                    return true;
                }
                rfidSdk.CloseSerialPort();
                if (comPort != null && comPort.IsOpen == false) comPort.Open();
                // Cleared on both outcomes, so false with an empty ticketError means the SDK
                // rejected the write rather than throwing.
                ticketError = "";
                return false;
            }
            catch
            {
                ticketError = "NO READ DATA " + port.ToString();
                return false;
            }
        }

        /// <summary>
        /// Change Key
        /// </summary>
        public bool ChangeKey()
        {
            try
            {
                if (comPort.IsOpen) comPort.Close();
                rfidSdk.OpenSerialPort(port);

                // Same port handoff as WriteData; WriteSector's result is returned as is.
                if (rfidSdk.WriteSector())
                {
                    rfidSdk.CloseSerialPort();
                    if (comPort != null && comPort.IsOpen == false) comPort.Open();
                    ticketError = "";
                    return true;
                }
                rfidSdk.CloseSerialPort();
                if (comPort != null && comPort.IsOpen == false) comPort.Open();
                ticketError = "";
                return false;
            }
            catch
            {
                ticketError = "NO READ DATA " + port.ToString();
                return false;
            }
        }
        /// <summary>
        /// Two uppercase hex digits per byte with no separator: bytes 0A FF give "0AFF", so 12
        /// bytes give 24 characters.
        /// </summary>
        private string ByArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// recieved data
        /// </summary>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            bool closedHere = false;
            try
            {
                if (!flag) return;
                flag = false;
                if (!comPort.IsOpen)
                {
                    flag = true;
                    return;
                }

                Thread.Sleep(10);

                int n = comPort.BytesToRead;
                // At 9600 baud a 12-byte frame takes longer than the wait: a part is left in the
                // buffer, and the rest of the frame raises this event again.
                if (n < 12) { flag = true; return; }
                // Reached only with 12 or more bytes buffered; all of them are read, not only the
                // first 12.
                byte[] buf = new byte[n];

                comPort.Read(buf, 0, n);
                // Takes the current code before decoding, so it changes even if no new code
                // follows.
                ticketOldCode = ticketCode;
                string result = ByArrayToHexString(buf);

                // The first 12 bytes are the code; anything past them is discarded.
                result = result.Substring(0, 24);
                // Kept closed during the event and the 200 ms pause, so no new DataReceived fires
                // meanwhile; closedHere lets the catch reopen it.
                comPort.Close();
                closedHere = true;
                if (result.Length == 24)
                {
                    ticketCode = result;
                    OndataChangeda.Invoke(this, e);
                    SystemGC.FreeGC();
                    ticketError = "";
                    System.Threading.Thread.Sleep(200);
                }
                // Reopened whether or not an event was raised.
                if (comPort != null && comPort.IsOpen == false) comPort.Open();
                flag = true;
            }
            catch
            {
                ticketError = "NO READ CODE " + port.ToString();
                try { if (closedHere && comPort != null && comPort.IsOpen == false) comPort.Open(); } catch { }
            }
            // Also runs after the catch, releasing the guard when an exception occurred; the early
            // returns set it themselves.
            flag = true;

        }

        public string DisplayData(string msg)
        {
            // Shows only 24-character codes, the length produced from a 12-byte frame, and returns
            // msg unchanged.
            if (msg.Length == 24)
                MessageBox.Show(msg);
            return msg;
        }
        private string ByteToHex(byte[] comByte)
        {
         
                StringBuilder builder = new StringBuilder(comByte.Length * 3);
                
                foreach(byte data in comByte){
                            
                     //Convert the number to base16 string (hex)
                     //Add zeros because each hex value must be made of 2 chars

                     //Add a space for readability
                        
                     

                     builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
                }
                
                // 42 characters means at least 14 bytes at 3 characters each. With the spaces
                // removed, characters 18 to 25 are bytes 9 to 12 counted from zero, so bytes 0A 1B
                // 2C 3D there give "0A1B2C3D". Shorter input gives "".
                if (builder.Length >= 42)
                    return builder.Replace(" ", "").ToString().Substring(18,8).ToString().ToUpper();
                return "";
        }
    }
}
