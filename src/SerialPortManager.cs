/*
 * Sends framed text commands over one serial port at 9600 baud, 8 data bits, no parity and one
 * stop bit. The constructor opens the port at once. Each method reports failure through its bool
 * result and the public Error string, which goes back to empty after a success. Writes wrap their
 * payload as "$payload#" followed by the port's NewLine.
 */
using System;
using System.IO.Ports;  
namespace LorveLio
{
    public class SerialPortManager
    {
        private SerialPort portControl = new SerialPort();
        public string Error = "";
        /*Hàm khởi tạo cổng*/
        public SerialPortManager(int com)
        {
           
            portControl.PortName = "COM" + com.ToString();
            portControl.BaudRate = 9600;
            portControl.DataBits = 8;
            portControl.Parity = Parity.None;
            portControl.StopBits = StopBits.One;
            portControl.ReadTimeout = 1000;

            // The result of Open isn't checked here; a caller sees a failed open through Error or
            // through the write methods returning false.
            this.Open();
        }
        /*Hàm mở cổng*/
        public bool Open()
        {
            try
            {
                portControl.Open();

                this.Error = "";
                return true;
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }

        }
        /*Hàm đóng cổng*/
        public bool Close()
        {
            try
            {
                portControl.Close();

                this.Error = "";
                return true;
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }
        }


        /// <summary>
        /// Removes spaces and then parses each pair of hex digits, so "0A 1B" gives 0x0A, 0x1B; an
        /// odd final digit makes Substring throw.
        /// </summary>
        private byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = (byte)Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        #region Dieukhien

        /*bien so & led */
        public bool WriteDataLed(string data)
        {
            try
            {
                if (portControl.IsOpen)
                {
                    // Every "000" becomes a single "0" before padding. The frame is then
                    // left-padded with zeros to at least 5 characters: "12" gives "00012", and
                    // "1000" gives "10" and then "00010". Longer text isn't truncated.
                    data = data.Replace("000", "0");
                    int n = data.Length;
                    string frame = data;
                    while (frame.Length < 5)
                    {
                        frame = "0" + frame;
                    }
                    
                    // WriteLine appends SerialPort.NewLine, a line feed unless it has been
                    // changed.
                    portControl.WriteLine("$" + frame + "#");
                    this.Error = "";
                    return true;
                }
                else
                {
                    Error = "No " + portControl.PortName;
                    return false;
                }
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }

        }

        /*pariename*/
        public bool WriteDataParie(string data)
        {
            try
            {
                // Unlike WriteDataLed, this method sends the text unchanged, with no collapsing or
                // padding.
                if (portControl.IsOpen)
                {
                    portControl.WriteLine("$" + data + "#");
                    this.Error = "";
                    return true;
                }
                else
                {
                    Error = "No " + portControl.PortName;
                    return false;
                }
            }
            catch
            {
                Error = "No " + portControl.PortName;
                return false;
            }

        }  
        #endregion

    }
}
