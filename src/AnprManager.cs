/*
 * Reads licence plate text from a bitmap through one shared static TGMT.PlateReader, and matches
 * ticket codes by two-character fragments. CreateANPR must run before ReadANPR, because it fills
 * the static reader that every later read uses. If creation fails the reader stays null, so each
 * read returns the error text instead of a plate.
 */
using DTKANPRLib;
using TGMT;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices; 

namespace LorveLio
{
    public class AnprManager
    {
        static ANPREngine engine;
        static TGMT.PlateReader plateReader;

        //Khởi tạo cac file cau hinh ANPR 
        [DllImport("DTKANPR.dll", CharSet = CharSet.Unicode)] static extern int CreateANPREngine(ref ANPREngine engine);
        [DllImport("DTKANPR.dll", CharSet = CharSet.Unicode)] public static extern  int DestroyANPREngine(ANPREngine  engine);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")] public static extern bool DeleteObject(IntPtr hObject);
        
        //Kiểm tra thẻ tháng
        public static bool CheckDigit(string ticketmonth, string ticketrec)
        {
            // Returns true when ticketrec, or any two-character window of it, occurs in
            // ticketmonth. For example, ticketmonth "0912" and ticketrec "512" test "51" and then
            // "12", and return true. A ticketrec shorter than two characters gives false, and a
            // null argument throws.
            if (ticketrec.Length == 2)
                if (ticketmonth.Contains(ticketrec))
                    return true;
                else
                    return false;
            else
            {
                if (ticketrec.Length > 2)
                {
                    for (int i = 0; i <= ticketrec.Length - 2; i++)
                        if (ticketmonth.Contains(ticketrec.Substring(i, 2)))
                            return true;

                }
                return false;
            }
        }

        /// <summary>
        /// On failure this only shows a message box, so plateReader stays null for later reads.
        /// </summary>
        public static void CreateANPR()
        {
            try { 
                plateReader = new TGMT.PlateReader();
            }
            catch
            {
                MessageBox.Show("Khởi Tạo ANRP lỗi !");
            }
        }

        //Nhan dang dung bin
        public static string ReadANPR(System.Drawing.Bitmap input) 
        {
          try{ 
                string result ="";
                TGMT.VehiclePlate tmp;
                try
                {
                    // Any failure here is caught and yields "Lỗi" rather than an exception,
                    // including a null reader when CreateANPR never succeeded.
                    tmp = plateReader.Read(input);
                    result = tmp.text;
                }
                catch
                {
                    result =  "Lỗi";
                }

            return result;
            }
            catch
            {
                return "0000";
            }
        }
    }
}
