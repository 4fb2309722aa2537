/*
 * Wraps two camera SDKs, CHCNetSDK and NETClient, behind one set of calls. Init starts both SDKs.
 * Login, Live, Stop, Cap and Release choose an SDK each time from
 * MyServerConfig.serverConfigObj.CameraBrands. A camobject supplies the address, port and
 * credentials, and a session runs Login, then Live into a PictureBox window, then Cap for still
 * frames while live view runs, then Stop. The fields m_UserID, m_LoginID, m_RealPlayID and
 * m_RealHandle carry the session handles between these calls and go back to their idle values on
 * failure or stop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using NetSDKCS;



namespace LorveLio
{
    /// <summary>
    /// Holds one camera's connection settings; the CameraProcess constructor copies the address,
    /// port and credentials from it.
    /// </summary>
    public class camobject
    {
        private string _ip;
        private string _username;
        private string _password;
        private int _defaultcam;
        private ushort _port;

        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        public int defaulcam
        {
            get { return _defaultcam; }
            set { _defaultcam = value; }
        }

        public ushort port
        {
            get { return _port; }
            set { _port = value; }
        }
    }
    public class CameraProcess
    {

        public const int m_WaitTime = 5000;
        public static fDisConnectCallBack m_DisConnectCallBack = null;
        public static fHaveReConnectCallBack m_ReConnectCallBack = null;
        public static fRealDataCallBackEx2 m_RealDataCallBackEx2 = null;
        public static fSnapRevCallBack m_SnapRevCallBack = null;
        /// <summary>
        /// On the NETClient path IntPtr.Zero in m_LoginID or m_RealPlayID means no login or no live
        /// view; StopDahua relies on this to decide what to release.
        /// </summary>
        public IntPtr m_LoginID = IntPtr.Zero;
        public IntPtr m_RealPlayID = IntPtr.Zero;
        public uint m_SnapSerialNum = 0x01;
        public bool m_IsInSave = false;
        public NET_DEVICEINFO_Ex m_DeviceInfo;
        public static Dictionary<string, Bitmap> bm;
        public string ip = "192.168.1.64";

        public ushort port = 8000;

        public string usr = "admin";

        public string pw = "CAMERA_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// The CHCNetSDK login handle: a negative value means no session, and StopHik logs out only
        /// when it is 0 or more.
        /// </summary>
        public int m_UserID = -1;

        /// <summary>
        /// Live-view state for both SDKs: the CHCNetSDK preview handle on that path, and only a
        /// success flag on the NETClient path (1 after Live works, -1 otherwise).
        /// </summary>
        public int m_RealHandle = -1;

        public const int SyncFileSize = 1024 * 1024 * 5 + 1024 * 900;
        public const int MaxSpeed = 8;
        public const int MinSpeed = 1;
        public int SpeedValue = 4;
        /// <summary>
        /// Only address, port and credentials come from obj; every other field keeps its
        /// initializer.
        /// </summary>
        public CameraProcess(camobject obj)
        {
            ip = obj.ip;
            port = obj.port;
            usr = obj.username;
            pw = obj.password;
        }

        /// <summary>
        /// Starts both SDKs whatever brand is configured. Any exception shows its message and then
        /// kills the current process at once, so no code after a failed Init runs.
        /// </summary>
        public static void Init()
        {
            try
            {
                NETClient.Init(m_DisConnectCallBack, IntPtr.Zero, null);
                NETClient.SetAutoReconnect(m_ReConnectCallBack, IntPtr.Zero);
                NETClient.SetSnapRevCallBack(m_SnapRevCallBack, IntPtr.Zero);
                bool a = CHCNetSDK.NET_DVR_Init();
                CHCNetSDK.NET_DVR_SetReconnect(30, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Process.GetCurrentProcess().Kill();
            }
        }

        public void DisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser)
        {

        }

        private void UpdateDisConnectUI()
        {
        }


        private void ReConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser)
        {

        }

        private void UpdateReConnectUI()
        {

        }

        private void RealDataCallBackEx(IntPtr lRealHandle, UInt32 dwDataType, IntPtr pBuffer, UInt32 dwBufSize, IntPtr param, IntPtr dwUser)
        {

        }

        /// <summary>
        /// Saves each received snapshot as capture\async&lt;CmdSerial&gt;.jpg under the application
        /// folder, creating the folder first. Only buffers with EncodeType 10 are written, and a
        /// repeated serial overwrites the older file because FileMode.Create truncates it.
        /// </summary>
        private void SnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, UInt32 RevLen, UInt32 EncodeType, uint CmdSerial, IntPtr dwUser)
        {
            string str = AppDomain.CurrentDomain.BaseDirectory + "capture";
            if (!Directory.Exists(str))
            {
               Directory.CreateDirectory(str);
            }
            if (10 == EncodeType)
            {
                DateTime dtNow = DateTime.Now;

                string ImgName = "async" + CmdSerial + ".jpg";
                string AbsolutePath = @str + "\\" + ImgName; 
                byte[] by = new byte[RevLen];
                // Copies RevLen bytes out of the SDK's unmanaged buffer into managed memory before
                // the file is written.
                Marshal.Copy(pBuf, by, 0, (int)RevLen);
                using (FileStream fs = new FileStream(AbsolutePath, FileMode.Create))
                {
                    fs.Write(by, 0, (int)RevLen);
                    fs.Flush();
                    fs.Dispose();
                }

            }


        }
         
        /// <summary>
        /// The login handle goes to m_UserID on the CHCNetSDK path or to m_LoginID on the NETClient
        /// path. Exceptions are swallowed, so callers learn about a failed login only from those
        /// handle fields.
        /// </summary>
        public void Login()
        {
            try
            {
                if(MyServerConfig.serverConfigObj.CameraBrands=="HIK")
                {
                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo=new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    m_UserID = CHCNetSDK.NET_DVR_Login_V30(ip, port, usr, pw, ref DeviceInfo);

                }
                else
                {
                    m_DeviceInfo = new NET_DEVICEINFO_Ex();
                    m_LoginID = NETClient.LoginWithHighLevelSecurity(ip, port, usr, pw, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref m_DeviceInfo);
                    
                }                
            }
            catch (Exception)
            { 
                
            }

        }

        /// <summary>
        /// The m_UserID parameter hides the field of the same name and is read only on the
        /// CHCNetSDK path. The NETClient path plays channel 0 into cam's window using m_LoginID.
        /// After the call m_RealHandle is -1 on any failure, so callers check it rather than catch
        /// exceptions.
        /// </summary>
        public void Live(int m_UserID, PictureBox cam)
        {
            try
            {
                if(MyServerConfig.serverConfigObj.CameraBrands=="HIK")
                { 
                   LiveHik(m_UserID, cam);
                }
                else
                {
                    EM_RealPlayType emRealPlayType = EM_RealPlayType.Realplay;

                    m_RealPlayID = NETClient.RealPlay(m_LoginID, 0, cam.Handle, emRealPlayType);
                    // A zero play handle means RealPlay failed; the method returns before
                    // registering the data callback.
                    if (IntPtr.Zero == m_RealPlayID)
                    {
                        m_RealHandle = -1;
                        return;
                    }

                    // Registers m_RealDataCallBackEx2 to receive raw, frame-info, PCM audio and
                    // YUV data for this live view while the picture renders into cam.
                    NETClient.SetRealDataCallBack(m_RealPlayID, m_RealDataCallBackEx2, IntPtr.Zero, EM_REALDATA_FLAG.RAW_DATA | EM_REALDATA_FLAG.DATA_WITH_FRAME_INFO | EM_REALDATA_FLAG.PCM_AUDIO_DATA | EM_REALDATA_FLAG.YUV_DATA);
                    m_RealHandle = 1;
                }               
            }
            catch
            {
                m_RealHandle = -1;
            }

        }

        /// <summary>
        /// Opens channel 1 of the given login into cam's window. When the SDK fails, the method
        /// writes its error code to the console, logs out that user ID and leaves m_RealHandle at
        /// -1. The exceptions thrown inside are caught at the end and only logged, so the method
        /// never throws.
        /// </summary>
        public void LiveHik(int m_UserID, PictureBox cam)
        {
            try
            { 

                if (m_UserID < 0)
                {
                    throw new InvalidOperationException("Please login to the device first.");
                }

                CHCNetSDK.NET_DVR_PREVIEWINFO lpPreviewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO
                {
                    hPlayWnd = cam.Handle,
                    lChannel = 1,
                    dwStreamType = 0,  
                    dwLinkMode = 0,  
                    byPreviewMode = 0,  
                    bBlocked = true 
                };
                IntPtr pUser = IntPtr.Zero; 
                m_RealHandle = CHCNetSDK.NET_DVR_RealPlay_V40(m_UserID, ref lpPreviewInfo, null, pUser);
                if (m_RealHandle < 0)
                {
                    uint error = CHCNetSDK.NET_DVR_GetLastError();
                    string errorMessage = string.Format("NET_DVR_RealPlay_V40 failed, error code= {0}", error);
                    Console.WriteLine(errorMessage);
                    CHCNetSDK.NET_DVR_Logout(m_UserID);
                    m_RealHandle = -1;
                    throw new InvalidOperationException(errorMessage);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in Live: " + ex.Message);
                m_RealHandle = -1;
            }
        }

        /// <summary>
        /// Each branch stops live view before logging out and resets its handles, so a second Stop
        /// releases nothing more.
        /// </summary>
        public void Stop()
        {
            if (MyServerConfig.serverConfigObj.CameraBrands == "HIK")
            {
                this.StopHik();
            }
            else
            {
                this.StopDahua();
            }
           
        }

        private void StopDahua() 
        {
            // The play handle is released while its login is still valid; logout comes second.
            if (m_RealPlayID != IntPtr.Zero)
            {
                NETClient.StopRealPlay(m_RealPlayID);
                m_RealPlayID = IntPtr.Zero;
            }
            if (m_LoginID != IntPtr.Zero)
            {
                NETClient.Logout(m_LoginID);
                m_LoginID = IntPtr.Zero;
            }

            m_RealHandle = -1;
        }

        /// <summary>
        /// Always returns 1. The sign checks on the handles make a repeated call harmless.
        /// </summary>
        public int StopHik()
        {
            if (m_RealHandle >= 0)  
            {
                CHCNetSDK.NET_DVR_StopRealPlay(m_RealHandle);  
                m_RealHandle = -1;
            }
            if (m_UserID >= 0)  
            {
                CHCNetSDK.NET_DVR_Logout(m_UserID);   
                m_UserID = -1;
            }
             
            return 1;
        }
         
        /// <summary>
        /// Cleans up only the SDK of the configured brand, even though Init started both.
        /// </summary>
        public static int Release()
        {
            if (MyServerConfig.serverConfigObj.CameraBrands=="HIK")
            {
                CHCNetSDK.NET_DVR_Cleanup();
            }
            else
            {
                NETClient.Cleanup();
            }
            return 1;
        }

        /// <summary>
        /// Returns a Bitmap of the current live frame, or null when capture fails. The NETClient
        /// branch captures to image\image1.jpg under the application folder, overwriting that file
        /// each time, and then reads the file back whole.
        /// </summary>
        public Bitmap Cap()
        {
            if (MyServerConfig.serverConfigObj.CameraBrands == "HIK")
            {
                return this.CapHik();
            }
            else
            {
                Bitmap bitmap = null;

                string path = AppDomain.CurrentDomain.BaseDirectory + "image";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                DateTime dtNow = DateTime.Now;
                string fileName = path + "\\" + "image1" + ".jpg";
                bool bret = NETClient.CapturePicture(m_RealPlayID, fileName, EM_NET_CAPTURE_FORMATS.JPEG);
                if (!bret)
                {
                    return bitmap;
                }

                return ByteToImage(readStream(fileName));
            }
        }
         
        /// <summary>
        /// Captures to JPEG&lt;m_UserID&gt;.jpg in the working directory, for example JPEG0.jpg for
        /// user ID 0. The old copy is deleted first so a stale frame can't be read after a
        /// successful capture. After a 200 ms pause for the file to be written, the method loads
        /// the image and deletes the file. Any exception, such as a missing file, gives null.
        /// </summary>
        public Bitmap CapHik()
        {
            try
            { 
                string filePath = "JPEG" + m_UserID.ToString() + ".jpg";
                // Thực hiện chụp ảnh
                File.Delete(filePath);
                if (!CHCNetSDK.NET_DVR_CapturePicture(m_RealHandle, filePath))
                {
                   return null;
                }
                System.Threading.Thread.Sleep(200);
                // Đọc dữ liệu từ file và chuyển thành hình ảnh
                byte[] data = File.ReadAllBytes(filePath);
                Bitmap bitmap = ByteToImage(data); 
                File.Delete(filePath);
                return bitmap; 
            }
            catch
            {
                return null; 
            } 
        }

        /// <summary>
        /// Reads the whole file into memory; FileMode.Open throws if the capture file doesn't
        /// exist.
        /// </summary>
        private byte[] readStream(string filename)
        { 
            using (FileStream fs = new FileStream(filename, FileMode.Open))
            {
                BinaryReader br = new BinaryReader(fs);
                byte[] bytes = br.ReadBytes((Int32)fs.Length);
                br.Close();
                return bytes;
            }
        }

        /// <summary>
        /// A Bitmap made from a stream needs that stream for its whole lifetime. So the decoded
        /// image is copied into a new Bitmap, and the copy stays valid after the stream and the
        /// first Bitmap are disposed.
        /// </summary>
        private Bitmap ByteToImage(byte[] blob)
        {
            using (MemoryStream mStream = new MemoryStream())
            {
                mStream.Write(blob, 0, blob.Length);
                mStream.Seek(0, SeekOrigin.Begin);

                using (Bitmap bm = new Bitmap(mStream))
                {
                    return new Bitmap(bm);
                }
            }
        }
    }
}
