/*
 * Drives one serial RFID reader on a named COM port, where two users of the same port take turns.
 * A SerialPort at 19200 baud stays open to receive card frames. Its DataReceived handler turns
 * each frame into an 8-character hex code, stores it in ticketCode and raises OndataChanged.
 * ReadData, WriteData and ChangeKey close that SerialPort, hand the same port number to RfidSdk
 * for one call, and then reopen it. Failures to open the port and failures of those SDK calls are
 * caught, not thrown, and show up as text in ticketError, which callers read through _ticketError.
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
    public class CommunicationManager
    {
        /// <summary>
        /// Opened and closed by ReadData, WriteData and ChangeKey around a single call, always by
        /// the number held in port.
        /// </summary>
        RfidSdk rfidSdk;

        SerialPort comPort = new SerialPort();

        /// <summary>
        /// Numeric form of the port name, parsed in the constructor. RfidSdk opens the port by this
        /// number, and the error texts append it.
        /// </summary>
        int port = 0;
        /// <summary>
        /// Kept by OpenPort(string) so that OpenPort(bool) can reconfigure the port without being
        /// given the name again.
        /// </summary>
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
        /// <summary>
        /// Set to ticketCode before each new frame is decoded, so it takes the current code even
        /// when the new frame yields no code.
        /// </summary>
        private string ticketOldCode = "";
        private bool isOpen = false;

        /// <summary>
        /// Guard for comPort_DataReceived: while it is false, further DataReceived calls return at
        /// once without reading.
        /// </summary>
        private bool flag = true;

        //delegat
        public delegate void DataChangedEventHandler(CommunicationManager communicationManager, EventArgs e);
        /// <summary>
        /// Raised from comPort_DataReceived, which SerialPort runs on a secondary thread, so a
        /// handler that touches form controls must marshal to the UI thread.
        /// </summary>
        public event DataChangedEventHandler OndataChanged;

        /// <summary>
        /// name must be COM followed by a decimal number; for example, COM3 gives port 3. OpenPort
        /// runs first and reports failure only through ticketError and isOpen. A name that does not
        /// parse then throws out of the constructor.
        /// </summary>
        public CommunicationManager(string name)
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
                // Only the constructor calls this overload, so the handler is attached once here.
                // OpenPort(true) removes it and adds it again, which keeps a single subscription.
                comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                if (comPort.IsOpen) comPort.Close();

                comPort.BaudRate = 19200;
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
        /// With true, rebuilds the settings from the stored PortName and resets isOpen and
        /// ticketError. With false, it only reopens a closed port and leaves both unchanged. It
        /// returns false and sets ticketError only when opening throws.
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
                    comPort.BaudRate = 19200;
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
            // The setter changes only the flag; it neither opens nor closes comPort.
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
                // Closed first so that RfidSdk can open the same port number, since a serial port
                // is held by one opener at a time.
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
                // An empty return together with a non-empty ticketError marks a failed read.
                try { rfidSdk.CloseSerialPort(); } catch { }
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
                // When the WriteRFID setting reads "0", nothing is written, true is returned and
                // neither port is touched.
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
                // Cleared on both outcomes: false with an empty ticketError means the SDK refused
                // the write, while false with "NO READ DATA" text means an exception.
                ticketError = "";
                return false;
            }
            catch
            {
                try { rfidSdk.CloseSerialPort(); } catch { }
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
                try { rfidSdk.CloseSerialPort(); } catch { }
                ticketError = "NO READ DATA " + port.ToString();
                return false;
            }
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

                // Gives the rest of the frame time to arrive: at 19200 baud and 10 bits per byte,
                // about 1920 bytes arrive per second, roughly 19 in 10 ms.
                Thread.Sleep(10);

                int n = comPort.BytesToRead;
                byte[] buf = new byte[n];

                comPort.Read(buf, 0, n);
                ticketOldCode = ticketCode;

                string result = ByteToHex(buf);
                // Kept closed while the subscriber runs and through the 200 ms pause, so no
                // further DataReceived events fire in that time. closedHere tells the catch that
                // this handler must reopen it.
                comPort.Close();
                closedHere = true;
                // ByteToHex returns either "" or exactly 8 characters, so a frame that is too
                // short leaves ticketCode unchanged and raises no event.
                if (result.Length == 8)
                {
                    ticketCode = result;
                    // Needs a subscriber. With none, Invoke throws, and the catch reports "NO READ
                    // CODE" and reopens the port.
                    OndataChanged.Invoke(this, e);
                    SystemGC.FreeGC();
                    ticketError = "";
                    System.Threading.Thread.Sleep(200);
                }
                if (comPort != null && comPort.IsOpen == false) comPort.Open();
                flag = true;
            }
            catch
            {
                ticketError = "NO READ CODE " + port.ToString();
                try { if (closedHere && comPort != null && comPort.IsOpen == false) comPort.Open(); } catch { }
            }
            // Also reached after the catch, so an exception still releases the guard. The early
            // returns inside try set flag themselves.
            flag = true;

        }

        public string DisplayData(string msg)
        {
            // Shows a message box only for an 8-character code, the length ByteToHex produces, and
            // returns msg unchanged either way.
            if (msg.Length == 8)
                MessageBox.Show(msg);
            return msg;
        }
        private string ByteToHex(byte[] comByte)
        {

            StringBuilder builder = new StringBuilder(comByte.Length * 3);

            foreach (byte data in comByte)
            {

                //Convert the number to base16 string (hex)
                //Add zeros because each hex value must be made of 2 chars

                //Add a space for readability


                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            }

            // Each byte adds 3 characters, so 42 or more means at least 14 bytes. With the spaces
            // removed, characters 18 to 25 are the hex of bytes 9 to 12, counted from zero: bytes
            // 0A 1B 2C 3D there give "0A1B2C3D".
            if (builder.Length >= 42)
                return builder.Replace(" ", "").ToString().Substring(18, 8).ToString().ToUpper();
            return "";
        }
    }
}
