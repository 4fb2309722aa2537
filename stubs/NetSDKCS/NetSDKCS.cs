// Stand-in for the Dahua NetSDK C# wrapper (NetSDKCS, over the native camera SDK): a plain camera
// that never throws. Login hands out non-zero handles; RealPlay starts no live video (it returns
// IntPtr.Zero, as the SDK does when no preview can be shown); CapturePicture writes a blank JPEG of
// the camera's resolution (1920x1080, the RESOLUTIONn of the shipped camera config) to the file given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace NetSDKCS
{
    /// <summary>
    /// Fakes a camera session with a counter and a locked set of handles: each login adds the next
    /// counter value, Logout removes a handle and reports whether it was present, and Cleanup
    /// empties the set, while the other calls ignore their arguments.
    /// </summary>
    public delegate void fDisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);
    public delegate void fHaveReConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);
    public delegate void fRealDataCallBackEx2(IntPtr lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr param, IntPtr dwUser);
    public delegate void fSnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, uint RevLen, uint EncodeType, uint CmdSerial, IntPtr dwUser);

    public struct NET_DEVICEINFO_Ex
    {
    }

    public enum EM_LOGIN_SPAC_CAP_TYPE
    {
        TCP = 0,
    }

    public enum EM_RealPlayType
    {
        Realplay = 0,
    }

    [Flags]
    public enum EM_REALDATA_FLAG
    {
        RAW_DATA = 1,
        DATA_WITH_FRAME_INFO = 2,
        YUV_DATA = 4,
        PCM_AUDIO_DATA = 8,
    }

    public enum EM_NET_CAPTURE_FORMATS
    {
        JPEG = 1,
    }

    public static class NETClient
    {
        const int Width = 1920, Height = 1080;
        static readonly HashSet<IntPtr> logins = new HashSet<IntPtr>();
        static long lastHandle;

        public static bool Init(fDisConnectCallBack cbDisConnect, IntPtr dwUser, object initParam)
        {
            return true;
        }

        public static void SetAutoReconnect(fHaveReConnectCallBack cbAutoConnect, IntPtr dwUser)
        {
        }

        public static void SetSnapRevCallBack(fSnapRevCallBack OnSnapRevMessage, IntPtr dwUser)
        {
        }

        public static IntPtr LoginWithHighLevelSecurity(string ip, ushort port, string user, string password, EM_LOGIN_SPAC_CAP_TYPE type, IntPtr capParam, ref NET_DEVICEINFO_Ex deviceInfo)
        {
            lock (logins)
            {
                IntPtr h = new IntPtr(++lastHandle);
                logins.Add(h);
                return h;
            }
        }

        public static IntPtr RealPlay(IntPtr loginID, int channel, IntPtr hWnd, EM_RealPlayType type)
        {
            return IntPtr.Zero;
        }

        public static bool SetRealDataCallBack(IntPtr realHandle, fRealDataCallBackEx2 cbRealData, IntPtr dwUser, EM_REALDATA_FLAG flag)
        {
            return false;
        }

        public static bool StopRealPlay(IntPtr realHandle)
        {
            return false;
        }

        public static bool Logout(IntPtr loginID)
        {
            lock (logins)
            {
                return logins.Remove(loginID);
            }
        }

        public static void Cleanup()
        {
            lock (logins)
            {
                logins.Clear();
            }
        }

        /// <summary>
        /// The handle and format are ignored here; the real SDK instead saves the current frame of
        /// the live preview behind the handle it is given.
        /// </summary>
        public static bool CapturePicture(IntPtr realHandle, string fileName, EM_NET_CAPTURE_FORMATS format)
        {
            try
            {
                using (Bitmap bmp = new Bitmap(Width, Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.Black);
                    }
                    bmp.Save(fileName, ImageFormat.Jpeg);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
