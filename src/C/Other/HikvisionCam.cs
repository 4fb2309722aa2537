/*
 * Drives a networked camera through CHCNetSDK calls and also holds update-check and
 * version-comparison helpers. The camera path runs the static Init once, then Login to obtain a
 * session id in m_UserID, then Live to start a preview whose handle lands in m_RealHandle. Cap and
 * Cap2 take snapshots through a temporary JPEG file that ByteToImage turns into a Bitmap, and Stop
 * tears down the preview, then the session, then the SDK. UpdateService fetches an UpdateInfo as
 * JSON, and VersionHelper compares its version string with the running assembly's.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;
using System.Threading.Tasks;

namespace LorveLio.C.Other
{
    public class HikvisionCam
    {
        /// <summary>
        /// The only constructor overwrites these four values from a camobject, so these
        /// initializers never survive construction.
        /// </summary>
        public string ip = "192.168.1.64";
        public int port = 8000;
        public string usr = "admin";
        public string pw = "YOUR_PASSWORD";
        /// <summary>
        /// Negative means no open session or preview; Live, Stop and both capture methods rely on
        /// -1 being reset after every failure or teardown.
        /// </summary>
        public int m_UserID = -1;
        public int m_RealHandle = -1;
        #region HikvisionCam
        public HikvisionCam(camobject obj)
        {
            ip = obj.ip;
            port = obj.port;
            usr = obj.username;
            pw = obj.password;
        }
        #endregion
        #region Init
        /// <summary>
        /// Static, so it is called once rather than per camera, before any Login; only the
        /// NET_DVR_Init result is returned, and the reconnect setting's result is discarded.
        /// </summary>
        public static bool Init()
        {
            bool m_bInitSDK = CHCNetSDK.NET_DVR_Init();
            CHCNetSDK.NET_DVR_SetReconnect(30, 1);
            return m_bInitSDK;
        }
        #endregion

        #region Login
        /// <summary>
        /// Returns nothing, so callers must test m_UserID afterwards: a negative login result or
        /// any exception leaves it at -1. The device info filled through ref is not kept.
        /// </summary>
        public void Login()
        {
            try
            {
                CHCNetSDK.NET_DVR_DEVICEINFO_V30 device = default(CHCNetSDK.NET_DVR_DEVICEINFO_V30);
                m_UserID = CHCNetSDK.NET_DVR_Login_V30(ip, port, usr, pw, ref device);

                if (m_UserID < 0)
                {
                    uint errorCode = CHCNetSDK.NET_DVR_GetLastError();
                    CHCNetSDK.NET_DVR_Logout(m_UserID);
                    string err = "";
                    m_UserID = -1;
                }
            }
            catch (Exception)
            {
                m_UserID = -1;
            }
        }
        #endregion

        #region Live
        /// <summary>
        /// The m_UserID parameter shadows the field, so the guard tests the caller's argument while
        /// the failure path resets the field through this.m_UserID. Exceptions thrown inside the
        /// try are caught by the method's own catch, so callers see only m_RealHandle at -1.
        /// </summary>
        public void Live(int m_UserID, PictureBox cam)
        {
            try
            {
                if (m_UserID < 0)
                {
                    throw new InvalidOperationException("Please login to the device first.");
                }

                // The control's window handle is passed as the render target, so video is drawn
                // straight into cam and no frames pass through managed code.
                CHCNetSDK.NET_DVR_PREVIEWINFO struPlayInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO
                {
                    hPlayWnd = cam.Handle,
                    lChannel = 1,
                    dwStreamType = 0,
                    dwLinkMode = 0,
                    byPreviewMode = 0,
                    bBlocked = true
                };

                IntPtr ptrPlayInfo = IntPtr.Zero;
                m_RealHandle = CHCNetSDK.NET_DVR_RealPlay_V40(m_UserID, ref struPlayInfo, null, ptrPlayInfo);

                if (m_RealHandle < 0)
                {
                    uint errCode = CHCNetSDK.NET_DVR_GetLastError();
                    string err = string.Format("NET_DVR_RealPlay_V40 failed, error code= {0}", errCode);
                    Console.WriteLine(err);


                    // A failed preview also ends the session, so a retry needs a fresh Login
                    // before Live.
                    CHCNetSDK.NET_DVR_Logout(m_UserID);
                    m_RealHandle = -1;
                    this.m_UserID = -1;

                    throw new InvalidOperationException(err);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in Live: " + ex.Message);
                m_RealHandle = -1;
            }
        }
        #endregion

        #region Stop
        /// <summary>
        /// The preview is stopped before logout because m_RealHandle was opened under m_UserID;
        /// each step is skipped when its handle is already negative, so repeated calls are
        /// harmless. It ends with the same cleanup call as Release, pairing with Init, and returns
        /// 1 in every case.
        /// </summary>
        public int Stop()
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
            CHCNetSDK.NET_DVR_Cleanup();
            return 1;
        }
        #endregion
        #region Release
        /// <summary>
        /// Static counterpart of Stop's last step, usable when no instance holds handles.
        /// </summary>
        public static int Release()
        {
            CHCNetSDK.NET_DVR_Cleanup();
            return 1;
        }
        #endregion

        #region Cap
        /// <summary>
        /// Snapshots the running preview through m_RealHandle, so Live must have succeeded first.
        /// The file name comes from the session id, e.g. m_UserID 0 gives JPEG_test0.jpg in the
        /// working directory.
        /// </summary>
        public async Task<Bitmap> Cap2()
        {
            using (Font font = new Font("Arial", 10f)) // Make sure to dispose of the font properly
            {
                string sJpegPicFileName = "JPEG_test" + m_UserID.ToString() + ".jpg";

                if (!CHCNetSDK.NET_DVR_CapturePicture(m_RealHandle, sJpegPicFileName))
                {
                    return null; // Return null if capture fails
                }

                Bitmap image = null; // Initialize to avoid uninitialized warning

                try
                {
                    await Task.Delay(200); // Simulating delay to ensure file is written (200 ms)

                    byte[] imageBytes = File.ReadAllBytes(sJpegPicFileName); // Read as byte array
                    image = ByteToImage(imageBytes); // Convert to Bitmap
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error reading image: " + ex.Message);
                }
                finally
                {
                    // Runs whether or not the read succeeded, so a read error yields null with the
                    // file already removed.
                    if (File.Exists(sJpegPicFileName))
                    {
                        File.Delete(sJpegPicFileName); // Clean up temporary file
                    }
                }

                return image; // Return Bitmap or null if failed
            }
        }

        /// <summary>
        /// Captures through the session id on channel 1 rather than the preview handle, so it works
        /// without Live. Unlike Cap2, exceptions from reading or decoding the file reach the
        /// caller.
        /// </summary>
        public Bitmap Cap()
        {
            using (Font font = new Font("Arial", 10f))
            {

                string sJpegPicFileName = "JPEG_test" + m_UserID.ToString() + ".jpg";
                int lChannel = 1; //Channel number device

                CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                lpJpegPara.wPicQuality = 1;
                lpJpegPara.wPicSize = 0xff;

                if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_UserID, lChannel, ref lpJpegPara, sJpegPicFileName))
                {
                    return null;
                }
                else
                {
                    uint sdk_error = CHCNetSDK.NET_DVR_GetLastError();

                    return ByteToImage( readStream(sJpegPicFileName));
                }


            }
        }

        #endregion
        #region readStream
        /// <summary>
        /// Reads the whole file in one call; the cast to int caps it at int.MaxValue bytes, and
        /// FileMode.Open throws if the file is missing.
        /// </summary>
        private byte[] readStream(string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open))
            {
                BinaryReader b = new BinaryReader(fs);
                byte[] imageBytes = b.ReadBytes((int)fs.Length);
                b.Close();
                return imageBytes;
            }
        }
        #endregion

        #region ByteToImage
        /// <summary>
        /// The decoded Bitmap is copied into a new Bitmap because a GDI+ Bitmap built from a stream
        /// needs that stream for its lifetime; the copy lets the result outlive the disposed
        /// mStream.
        /// </summary>
        private Bitmap ByteToImage(byte[] blob)
        {
            using (MemoryStream mStream = new MemoryStream())
            {
                mStream.Write(blob, 0, blob.Length);
                // Write leaves the position at the end, so without rewinding the decoder would
                // read nothing and throw.
                mStream.Seek(0, SeekOrigin.Begin);
                using (Bitmap bm = new Bitmap(mStream))
                {
                    return new Bitmap(bm);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Target shape for the update JSON; Newtonsoft matches property names case-insensitively by
    /// default, and absent fields stay null or false.
    /// </summary>
    public class UpdateInfo
    {
        public string version { get; set; }

        public string url { get; set; }

        public bool force { get; set; }

        public string note { get; set; }
    }
    public class UpdateService
    {
        /// <summary>
        /// One client per UpdateService, reused by both check methods.
        /// </summary>
        private readonly HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// No timeout of its own and no catch, so network errors and malformed JSON reach the
        /// caller; only a non-success status yields null. code is appended as given, so a baseUrl
        /// ending in "/" produces a doubled slash.
        /// </summary>
        public async Task<UpdateInfo> CheckLatestVersionAsync2(
    string baseUrl, string code)
        {
            string url = baseUrl + "/api/update/latest?code=" + code;

            HttpResponseMessage response =
                await _httpClient.GetAsync(url);

            if (!response.IsSuccessStatusCode)
                return null;

            string json =
                await response.Content.ReadAsStringAsync();

            UpdateInfo update =
                Newtonsoft.Json.JsonConvert
                .DeserializeObject<UpdateInfo>(json);

            return update;
        }
        /// <summary>
        /// Collapses every failure, whether timeout, no network, a non-success status or bad JSON,
        /// into null, so callers cannot tell them apart.
        /// </summary>
        public async Task<UpdateInfo> CheckLatestVersionAsync(string baseUrl, string code)
        {
            try
            {
                // The five-second token covers only the GET; the body read below is not bound to
                // it. A timeout surfaces as an exception and lands in the catch.
                CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromSeconds(5));

                string url = baseUrl + "/api/update/latest?code=" + code;

                HttpResponseMessage response = await _httpClient.GetAsync(url, cts.Token);

                if (!response.IsSuccessStatusCode)
                    return null;

                string json = await response.Content.ReadAsStringAsync();

                return Newtonsoft.Json.JsonConvert
                    .DeserializeObject<UpdateInfo>(json);
            }
            catch
            {
                // Không có internet hoặc API chết
                return null;
            }
        }
    }

    public static class VersionHelper
    {
        public static string GetCurrentVersion()
        {
            return System.Reflection.Assembly
                .GetExecutingAssembly()
                .GetName()
                .Version?.ToString() ?? "1.0.0.0";
        }

        public static bool IsNewerVersion(string serverVersion, string localVersion)
        {
            try
            {
                var serverV = new Version(serverVersion);
                var localV = new Version(localVersion);
                return serverV > localV;
            }
            catch
            {
                return false;
            }
        }
    }
}
