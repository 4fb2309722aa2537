// Stand-in for the Hikvision HCNetSDK wrapper class CHCNetSDK (over the native camera SDK): a plain
// camera that never throws. Login and RealPlay hand out ids >= 0; a capture writes a blank JPEG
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
        static readonly HashSet<int> plays = new HashSet<int>();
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
            return 0;
        }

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
            lock (users)
            {
                if (!users.Contains(iUserID))
                    return -1;
                plays.Add(++lastId);
                return lastId;
            }
        }

        public static bool NET_DVR_StopRealPlay(int iRealHandle)
        {
            lock (users)
            {
                return plays.Remove(iRealHandle);
            }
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
                plays.Clear();
                users.Clear();
            }
            return true;
        }

        public static bool NET_DVR_CapturePicture(int lRealHandle, string sPicFileName)
        {
            lock (users)
            {
                if (!plays.Contains(lRealHandle))
                    return false;
            }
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
