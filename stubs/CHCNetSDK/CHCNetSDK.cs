// Stand-in for the Hikvision HCNetSDK wrapper class CHCNetSDK (over the native camera SDK): a plain
// camera that never throws. Login hands out ids >= 0; RealPlay starts no live video (-1, as the SDK
// answers when no preview can be shown); a capture writes a blank JPEG
// of the camera's resolution (1920x1080, the RESOLUTIONn of the shipped camera config) to the
// file given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace LorveLio
{
    public class CHCNetSDK
    {
        const int Width = 1920, Height = 1080;
        static readonly HashSet<int> users = new HashSet<int>();
        static int lastId = -1;

        public struct NET_DVR_DEVICEINFO_V30
        {
        }

        public struct NET_DVR_PREVIEWINFO
        {
            public IntPtr hPlayWnd;
            public int lChannel;
            public uint dwStreamType;
            public uint dwLinkMode;
            public byte byPreviewMode;
            public bool bBlocked;
        }

        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicQuality;
            public ushort wPicSize;
        }

        public static bool NET_DVR_Init()
        {
            return true;
        }

        public static bool NET_DVR_SetReconnect(uint dwInterval, int bEnableRecon)
        {
            return true;
        }

        public static uint NET_DVR_GetLastError()
        {
            // This always gives 0, so no failure here ever has an error code to report.
            return 0;
        }

        /// <summary>
        /// Address, port and credentials are ignored, and the call always succeeds with the next id
        /// counting from 0. The SDK returns -1 when a login fails.
        /// </summary>
        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
        {
            lock (users)
            {
                users.Add(++lastId);
                return lastId;
            }
        }

        public static int NET_DVR_RealPlay_V40(int iUserID, ref NET_DVR_PREVIEWINFO lpPreviewInfo, object fRealDataCallBack, IntPtr pUser)
        {
            return -1;
        }

        public static bool NET_DVR_StopRealPlay(int iRealHandle)
        {
            return false;
        }

        public static bool NET_DVR_Logout(int iUserID)
        {
            lock (users)
            {
                return users.Remove(iUserID);
            }
        }

        public static bool NET_DVR_Cleanup()
        {
            lock (users)
            {
                users.Clear();
            }
            return true;
        }

        public static bool NET_DVR_CapturePicture(int lRealHandle, string sPicFileName)
        {
            // The handle is ignored, and a black image is written where the SDK saves a frame from
            // the live view.
            return SaveBlank(sPicFileName);
        }

        public static bool NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
        {
            lock (users)
            {
                if (!users.Contains(lUserID))
                    return false;
            }
            return SaveBlank(sPicFileName);
        }

        static bool SaveBlank(string fileName)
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
