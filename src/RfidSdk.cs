/*
 * Drives a sector-based card reader through MasterRD.dll. OpenSerialPort opens the port at 19200
 * baud and sets bConnectedDevice, which every card operation checks first. ReadDataRFID and
 * WriteDataRFID authenticate the configured sector with newKey as key A, then read or write one
 * 16-byte block, returning an empty string or false on any failure. When IsChangeKey isn't "0", a
 * write first runs WriteSector: it authenticates with oldKey, keeps the trailer's access bytes and
 * key B, writes newKey as key A and increments the count in countTicket.txt. The hex helpers turn
 * key and data strings into the raw bytes the DLL takes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; 

namespace LorveLio
{
    public class RfidSdk
    {
        /// <summary>
        /// Set only by OpenSerialPort from the result of rf_init_com. While it is false, the read
        /// and write methods return at once without calling the reader.
        /// </summary>
        private bool bConnectedDevice = false;

        #region Dll MasterRD dynamically
        [DllImport("kernel32.dll")]
        private static extern void Sleep(int dwMilliseconds);

        [DllImport("MasterRD.dll")]
        private static extern int lib_ver(ref uint pVer);

        [DllImport("MasterRD.dll")]
        private static extern int rf_init_com(int port, int baud);

        [DllImport("MasterRD.dll")]
        private static extern int rf_ClosePort();

        [DllImport("MasterRD.dll")]
        private static extern int rf_antenna_sta(Int16 icdev, byte mode);

        [DllImport("MasterRD.dll")]
        private static extern int rf_init_type(Int16 icdev, byte type);

        [DllImport("MasterRD.dll")]
        private static extern int rf_request(Int16 icdev, byte mode, ref UInt16 pTagType);

        [DllImport("MasterRD.dll")]
        private static extern int rf_anticoll(Int16 icdev, byte bcnt, IntPtr pSnr, ref byte pRLength);

        [DllImport("MasterRD.dll")]
        private static extern int rf_select(Int16 icdev, IntPtr pSnr, byte srcLen, ref sbyte Size);

        [DllImport("MasterRD.dll")]
        private static extern int rf_halt(Int16 icdev);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_authentication2(Int16 icdev, byte mode, byte secnr, IntPtr key);

        [DllImport("MasterRD.dll")]
        private static extern int rf_UC_authentication(Int16 icdev, IntPtr key);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_initval(Int16 icdev, byte adr, Int32 value);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_increment(Int16 icdev, byte adr, Int32 value);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_decrement(Int16 icdev, byte adr, Int32 value);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_readval(Int16 icdev, byte adr, ref Int32 pValue);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_read(Int16 icdev, byte adr, IntPtr pData, ref byte pLen);

        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_write(Int16 icdev, byte adr, IntPtr pData);

        [DllImport("MasterRD.dll")]
        private static extern int rf_UC_changekey(Int16 icdev, char[] pKey);

        [DllImport("MasterRD.dll")]
        private static extern int rf_beep(Int16 icdev, char msec);

        [DllImport("MasterRD.dll")]
        private static extern int rf_light(Int16 icdev, char color);

        #endregion

        #region functions
        /*打开串口并初始化串口*/
        public bool OpenSerialPort(int port)
        {
            // A port that is already open is closed first, so calling again switches ports. Either
            // way the flag afterwards reflects only whether this rf_init_com returned 0.
            if (!bConnectedDevice)
            {
                int ret = rf_init_com(port, 19200);
                if (ret == 0)
                    bConnectedDevice = true;
                else
                    bConnectedDevice = false;
            }
            else
            {
                rf_ClosePort();
                int ret = rf_init_com(port, 19200);
                if (ret == 0)
                    bConnectedDevice = true;
                else
                    bConnectedDevice = false;
            }
            return bConnectedDevice;
            
        }
        /*关闭串口*/
        public bool CloseSerialPort()
        {
            // The result shows only whether the call threw, not rf_ClosePort's return code.
            // bConnectedDevice is left unchanged, so a later OpenSerialPort closes the port again
            // before reopening it.
            try
            {
                rf_ClosePort();
                return true;
            }
            catch
            { return false; }
           
        }

        /*读取数据 kiem tra va doc co kiem tra key*/
        public string ReadDataRFID()
        {
            Int16 icdev = 0;
            int st;
            byte mode = 0x60; //a-0x60, b-0x61             
            byte sector = 0; //使用的扇区

            if (!bConnectedDevice) return "";

            // With sector "1" this gives sector 1, whose first block is 1 * 4 = 4; the
            // authentication and the read below both address that block.
            sector = System.Convert.ToByte(this.sector);


            byte adr = System.Convert.ToByte(System.Convert.ToByte(this.block) + (sector * 4));
            string str = "";

            #region authu check
            // The key goes into unmanaged memory as raw bytes: a 12-digit hex key such as
            // "A0A1A2A3A4A5" becomes the six bytes A0 to A5.
            IntPtr sendKey = Marshal.AllocHGlobal(1024); //验证密码

            byte[] curByte = new byte[16];
            curByte = ToDigitsBytes(this.newKey);

            for (int i = 0; i < curByte.Length; i++)
                    Marshal.WriteByte(sendKey, i, curByte[i]);
            //密钥A认证
            st = rf_M1_authentication2(icdev, mode, (byte)(sector * 4), sendKey);
            // The key buffer is freed right after authentication and before the early return, so
            // both paths release it.
            Marshal.FreeHGlobal(sendKey);
            
            if (st != 0)
            {
                return "";
            }
            #endregion

            #region read
            IntPtr readBlk = Marshal.AllocHGlobal(1024); //存储从卡中读出的数据            
            
            byte readLen = 0;//读取到卡中的数据字节数
            st = rf_M1_read(icdev, (byte)(sector * 4), readBlk, ref readLen);
            // A read counts only if it reports exactly 16 bytes; anything else frees the buffer
            // and returns an empty string.
            if (st != 0 || readLen != 16 )
            {
                Marshal.FreeHGlobal(readBlk);
                return "";
            }

            byte[] aa = new byte[16];
            for (int i = 0; i < aa.Length; i++)
                aa[i] = Marshal.ReadByte(readBlk, i);


            // The 16 bytes are decoded as ASCII, so text written by WriteDataRFID comes back with
            // its trailing space padding, and any byte above 127 becomes '?'.
            System.Text.Encoding enc = System.Text.Encoding.ASCII;
            str = enc.GetString(aa);

            #endregion

            // The beep and light happen only after a successful read; every failure has returned
            // earlier.
            rf_beep(icdev, Convert.ToChar(20));
            rf_light(icdev, Convert.ToChar(2));

            Marshal.FreeHGlobal(readBlk);
            return str;
        }

        /*写块数据*/
        public bool WriteDataRFID(string data)
        {
            // Text over 16 characters is refused before the card is touched. The optional key
            // change runs next, and the data write below goes ahead whatever WriteSector returns.
            if (data.Length > 16) return false;
            if (PorttableConfig.PorttableObj.IsChangeKey != "0") WriteSector();

            Int16 icdev = 0;
            int st;
            byte mode = 0x60;         
            byte sector = 0; 

            if (!bConnectedDevice) return false;

            sector = System.Convert.ToByte(this.sector);

            // The block within the sector: block "0" of sector 1 gives 0 + 4 = 4.
            byte adr = System.Convert.ToByte(System.Convert.ToByte(this.block)+ (sector * 4));


            #region authu

            IntPtr sendKey = Marshal.AllocHGlobal(1024);
            string key = newKey;
            byte[] curByte = ToDigitsBytes(key);

            for (int i = 0; i < curByte.Length; i++)
                Marshal.WriteByte(sendKey, i, curByte[i]);
            
            st = rf_M1_authentication2(icdev, mode, (byte)(sector * 4), sendKey);
            Marshal.FreeHGlobal(sendKey);

            if (st != 0) return false;

            #endregion

            #region writeblock

            // Text is padded with spaces to 32 characters, e.g. "AB12" plus 28 spaces.
            // Text longer than the block's 16 bytes was refused above.
            for (int k = data.Length; k < 32; k++)
                data += " ";

            // The text goes to hex and back to bytes. For example "AB" gives 0x41 0x42, then
            // "4142", then 0x41 0x42 again, so the bytes in the buffer equal the ASCII bytes of
            // the padded text.
            byte[] da = System.Text.Encoding.ASCII.GetBytes(data);
            data = ToHexString(da);

            byte[] curData = ToDigitsBytes(data);
            IntPtr writeBlok = Marshal.AllocHGlobal(1024); //存储写入卡中的数据 

            for (int i = 0; i < curData.Length; i++)
                Marshal.WriteByte(writeBlok, i, curData[i]);

            // rf_M1_write gets only the buffer pointer, with no length.
            st = rf_M1_write(icdev, adr, writeBlok);
            Marshal.FreeHGlobal(writeBlok);
            if (st != 0) return false;

            #endregion

            rf_beep(icdev, Convert.ToChar(20));

            return true;

        }

          #region function
        private static char[] hexDigits = {'0', '1', '2', '3', '4', '5','6', '7', '8', '9','A', 'B', 'C', 'D', 'E', 'F'};
        /// <summary>
        /// oldKey opens the sector for WriteSector before key A is replaced. newKey is read from
        /// PorttableConfig when the instance is created, so a later config change doesn't reach an
        /// RfidSdk that already exists.
        /// </summary>
        private string oldKey = "FFFFFFFFFFFF";
        private string newKey = PorttableConfig.PorttableObj.Key;
        /// <summary>
        /// Hex of the trailer's 4 access bytes and its 6-byte keys, as last read by ReadInWrite;
        /// WriteSector writes key2 and keyB2 back.
        /// </summary>
        private string keyA2 = "";
        private string key2 = "";
        private string keyB2 = "";
        /// <summary>
        /// block and sector are decimal strings that Convert.ToByte parses at each use; a
        /// non-numeric value throws there.
        /// </summary>
        private string block = "0";
        private string sector = "1";

       
        /// <summary>
        /// Maps one ASCII hex digit to 0–15 in either case: 'c' gives 12. Any other character gives
        /// 0 rather than an error, so 'G' gives 0.
        /// </summary>
        private static byte GetHexBitsValue(byte ch)
        {
            byte bResult = 0;
            //　取0--9的值
            if ((ch >= (byte)'0') && (ch <= (byte)'9'))
            {
                bResult = (byte)(ch - (byte)'0');
            }
            //　取A--F的值
            if ((ch >= (byte)'A') && (ch <= (byte)'F'))
            {
                bResult = (byte)(ch - (byte)'A' + 0x0A);
            }
            //　取a--f的值
            if ((ch >= (byte)'a') && (ch <= (byte)'f'))
            {
                bResult = (byte)(ch - (byte)'a' + 0x0a);
            }
            return bResult;
        }
        /// <summary>
        /// Formats a byte as two uppercase hex digits, high nibble first: 0x3A gives "3A".
        /// </summary>
        private static string byteHEX(byte ib)
        {
            string str=string.Empty;

            try
            {
                char[] Digit = new char[16] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                char[] ob = new char[2];

                ob[0] = Digit[(ib >> 4) & 0X0F];
                ob[1] = Digit[ib & 0X0F];

               str = new string(ob);
            }
            catch (Exception)
            {
            }
            
            return str;
        }
        /// <summary>
        /// Calls byteHEX once per byte, so n bytes give 2n characters and an empty array gives "".
        /// </summary>
        private static string ToHexString(byte[] bytes)
        {
            string str = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                str += byteHEX(bytes[i]);
            }
            
            return str;
        }
        /// <summary>
        /// Parses the hex string two characters per byte. With an odd length the last digit gets
        /// '0' as its low nibble, so "ABC" gives 0xAB, 0xC0. Invalid digits count as 0, and an
        /// empty string gives an empty array.
        /// </summary>
        private static byte[] ToDigitsBytes(string theHex)
        {
            
            byte[] bRet = new byte[theHex.Length / 2 + (((theHex.Length % 2) > 0) ? 1 : 0)];

            int i = 0;

            for (i = 0; i < bRet.Length; i++)
            {
                char bH = theHex[i * 2];

                char bL;
                if (i * 2 + 1 < theHex.Length)
                {
                    
                    bL = theHex[i * 2 + 1];

                }
                else
                {
                    bL = '0';

                }
                int iH = GetHexBitsValue((byte)bH);
                
                int iL = GetHexBitsValue((byte)bL);
                
                bRet[i] = (byte)((iH << 4) + iL);
                
            }
            return bRet;
        }

        /*原始数据*/
         private bool ReadInWrite()
        {
            // Authenticates the configured sector with oldKey and reads its four blocks in order.
            // Only the fourth block, the trailer, is kept: it is split into key A, access bytes
            // and key B as hex. The three strings are cleared first, so a failure leaves them
            // empty.
            Int16 icdev = 0;
            int st;
            byte mode = 0x60;           
            byte sector = 0; 

            if (!bConnectedDevice)
            {

                return false;
            }

            keyA2 = "";
            key2 = "";
            keyB2 = "";

            sector = System.Convert.ToByte(this.sector);


            #region authu
            IntPtr sendKey = Marshal.AllocHGlobal(256); //验证密码

            byte[] curByte = new byte[6];
            curByte = ToDigitsBytes(oldKey);

            for (int i = 0; i < curByte.Length; i++)
                Marshal.WriteByte(sendKey, i * Marshal.SizeOf(typeof(byte)), curByte[i]);
            //密钥A认证
            st = rf_M1_authentication2(icdev, mode, (byte)(sector * 4), sendKey);
            Marshal.FreeHGlobal(sendKey);

            if (st != 0)
            {

                return false;
            }

            #endregion

            #region read
            IntPtr readBlk = Marshal.AllocHGlobal(256); //存储从卡中读出的数据            

            byte readLen = 0;//读取到卡中的数据字节数
            // Reads blocks sector*4 through sector*4+3, which for sector 1 are blocks 4 to 7, with
            // 7 the trailer. The first failed read frees the buffer and returns false.
            for (int i = 0; i < 4; i++)
            {
                readLen = 0;
                
                st = rf_M1_read(icdev, (byte)(sector * 4 + i), readBlk, ref readLen);
                if (st != 0 || readLen != 16)
                {
                    Marshal.FreeHGlobal(readBlk);
                    return false;
                }

                byte[] aa = new byte[16];
                for (int j = 0; j < aa.Length; j++)
                    aa[j] = Marshal.ReadByte(readBlk, j);
                // Trailer layout: bytes 0–5 are key A, bytes 6–9 the access bytes and bytes 10–15
                // key B.
                if (i == 3)
                {
                    byte[] keyAByte = new byte[6];
                    byte[] keyByte = new byte[4];
                    byte[] keyBByte = new byte[6];
                    for (int j = 0; j < 16; j++)
                    {
                        if (j < 6)
                            keyAByte[j] = aa[j];
                        else if (j >= 6 && j < 10)
                            keyByte[j - 6] = aa[j];
                        else
                            keyBByte[j - 10] = aa[j];
                    }
                    keyA2 = ToHexString(keyAByte) ;
                    key2 = ToHexString(keyByte) ;
                    keyB2 = ToHexString(keyBByte);

                }
            }

            #endregion

            Marshal.FreeHGlobal(readBlk);

            return true;
        }

        /// <summary>
        /// Rewrites the trailer so that key A becomes newKey while the access bytes and key B read
        /// by ReadInWrite stay the same. The write is authenticated with oldKey, so it works only
        /// while the card still accepts that key. On success it beeps and increments the card
        /// counter.
        /// </summary>
        public bool WriteSector()
        {
            if (!ReadInWrite())
                return false;

            Int16 icdev = 0;
            int st;
            byte mode = 0x60;         
            byte sector = 0; 

            if (!bConnectedDevice)
            {

                return false;
            }

            sector = System.Convert.ToByte(this.sector);

            // Block 3 of every sector is its trailer, so for sector 1 adr = 3 + 4 = 7.
            byte kongzhia = System.Convert.ToByte("3");

            byte adr = System.Convert.ToByte(kongzhia + (sector * 4));
            #region authu

            IntPtr sendKey = Marshal.AllocHGlobal(1024); //验证密码
            string key = oldKey; 
            byte[] curByte = ToDigitsBytes(key);

            for (int i = 0; i < curByte.Length; i++)
                Marshal.WriteByte(sendKey, i, curByte[i]);
            //密钥A认证
            st = rf_M1_authentication2(icdev, mode, (byte)(sector * 4), sendKey);
            Marshal.FreeHGlobal(sendKey);

            if (st != 0)
            {

                return false;
            }

            #endregion

            #region writeblock
            // newKey (12 hex digits), key2 (8) and keyB2 (12) make 32 digits, which ToDigitsBytes
            // turns into the 16 trailer bytes. A newKey of any other length shifts the later
            // fields.
            string data;
            data = newKey;
            data += key2;
            data += keyB2;
            byte[] curData = ToDigitsBytes(data);
            IntPtr writeBlok = Marshal.AllocHGlobal(1024); //存储写入卡中的数据 

            for (int i = 0; i < curData.Length; i++)
                Marshal.WriteByte(writeBlok, i, curData[i]);

            st = rf_M1_write(icdev, adr, writeBlok);
            Marshal.FreeHGlobal(writeBlok);
            if (st != 0)
            {

                return false;
            }

            #endregion

            rf_beep(icdev, Convert.ToChar(60));

            // The counter grows only after a successful trailer write; the result of WriteFile
            // doesn't change the return value.
            WriteFile();

            return true;
        }

        //doc file dem the
        public int ReadFile()
        {
            // Reads the first line of countTicket.txt from the working directory. A missing file,
            // an empty file or non-numeric text each give 0.
            try
            {
                System.IO.StreamReader reader = new System.IO.StreamReader("countTicket.txt"); //open the file in same folder with genrateticket tool

                string soThe = reader.ReadLine();

                int i = 0;
                int.TryParse(soThe, out i);

                reader.Close();

                return i;
            }
            catch
            { return 0; }

        }

        //ghi file dem the
        public bool WriteFile()
        {
            // Overwrites countTicket.txt with the stored count plus one, so "41" becomes "42", and
            // a missing file starts the count at 1.
            try
            {
                int soThe = ReadFile();
                System.IO.StreamWriter writer = new System.IO.StreamWriter("countTicket.txt"); //open the file in same folder with genrateticket tool
                writer.WriteLine((soThe + 1).ToString());
                writer.Close();
                return true;
            }
            catch
            { return false; }


        }
        #endregion
          
        #endregion
    }
}
