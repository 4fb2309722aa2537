/*
 * Prints a parking fee receipt for the car held in the static car field, using
 * StandardPrintController so no progress dialog is shown. Print_Info_Paking attaches
 * pd_PrintKhachHang to the page event, prints, and then clears car, so callers must assign car
 * before each call. The page handler draws title lines and a logo taken from SetCardProcess
 * settings. It then draws label and value rows for plate, vehicle type, entry and exit times,
 * parked duration, fee and staff.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
 
namespace LorveLio.C.Other.Printer
{
    public class PrintController
    {
        #region Khai bao thuoc tinh

        /// <summary>
        /// This field is shared by all callers; set it just before Print_Info_Paking, which resets
        /// it to null after a successful print.
        /// </summary>
        public static Car car;
    
        #endregion
        #region Ham static
        public static void Print_Info_Paking() 
        { 
        try 
        { 
           System.Drawing.Printing.PrintDocument document =  new System.Drawing.Printing.PrintDocument();
            document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintKhachHang);
            document.PrintController = new System.Drawing.Printing.StandardPrintController();

            // Print raises PrintPage before returning, so the handler reads car before the next
            // line clears it; an exception skips that reset and is swallowed.
            document.Print();
            car = null;
        } catch (System.Exception) { 
        } 
        }

        #endregion

        #region Su kien
      static private void pd_PrintKhachHang(object sender, PrintPageEventArgs ev)
        {
          Graphics g = ev.Graphics;
            // rightMargin is the running vertical position on the page, PositioY is the spacing
            // added after each row, and leftMargin is the horizontal position.
            int leftMargin = 10;
            int rightMargin = 0;
            int PositioY = 20;
            int xXuatHD = 100;
            int hh = 0;
            int mn = 0;
            string dp = " : ";
            string[] list = SetCardProcess.getSetCard().Title.Split(new string[] { ";" }, StringSplitOptions.None);
            foreach (string t in list)
            {
                Font printFont1 = new Font("Times New Roman", 9, FontStyle.Bold);
                g.DrawString(t, printFont1, Brushes.Black, leftMargin, rightMargin);

                rightMargin += PositioY;
            }
            rightMargin += 20;
            // If loading or drawing the logo fails, the error is ignored and the layout continues
            // from the current position without a gap for the image.
            try
            {
                Image dm1 = (Bitmap)SaveDb.ShowTictketImages("HinhLogo", SetCardProcess.getSetCard().Logo).Clone();
                Point point = new Point(10, rightMargin);
                ev.Graphics.DrawImage(dm1, point);
                // The next content starts 20 units below the bottom of the logo.
                rightMargin = rightMargin + dm1.Height + 20;
            }
            catch
            {

            }
            Font printFont = new Font("Times New Roman", 10, FontStyle.Bold);
            g.DrawString("PHÍ ĐẬU XE", printFont, Brushes.Black, leftMargin + 50, rightMargin);

            rightMargin += 30;
            // Detail rows are indented 10 units further than the heading, and each value starts
            // xXuatHD (100) units to the right of its label.
            leftMargin += 10;
            printFont = new Font("Times New Roman", 10, FontStyle.Bold);
            g.DrawString("Ngày phát hành" , printFont, Brushes.Black, leftMargin, rightMargin);           
            printFont = new Font("Times New Roman", 10, FontStyle.Bold);
            g.DrawString(dp + System.DateTime.Now.ToString("dd/MM/yyyy"), printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;
            g.DrawString("Số xe", printFont, Brushes.Black, leftMargin, rightMargin);
            g.DrawString(dp + car.Digit, printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            //Loai xe
            rightMargin += PositioY;
            g.DrawString("Loại xe", printFont, Brushes.Black, leftMargin, rightMargin);
            g.DrawString(dp + car.PartName, printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;
            printFont = new Font("Times New Roman", 10, FontStyle.Regular);
            g.DrawString("Giờ vào" , printFont, Brushes.Black, leftMargin, rightMargin);
            g.DrawString(dp + car.TimeStart.ToString("dd/MM/yyyy HH:mm:ss"), printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;
            g.DrawString("Giờ ra", printFont, Brushes.Black, leftMargin, rightMargin);
            g.DrawString(dp + car.TimeEnd.ToString("dd/MM/yyyy HH:mm:ss"), printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;
            // Hours are truncated and minutes are the remainder: for 2 h 35 min, TotalHours 2.58
            // gives 2, TotalMinutes 155 minus 120 leaves 35, printed as 2h35'.
            hh = (int)(car.TimeEnd - car.TimeStart).TotalHours;
            mn = (int)(car.TimeEnd - car.TimeStart).TotalMinutes;
            mn -= 60 * hh;
            g.DrawString("Số giờ đậu", printFont, Brushes.Black, leftMargin, rightMargin);
            g.DrawString(dp + hh.ToString() + "h" + mn.ToString()+"'", printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;
            g.DrawString("Phí đậu xe", printFont, Brushes.Black, leftMargin, rightMargin);
            // A car with a monthly ticket id and a cost other than the string "0" gets the suffix
            // Hết hạn after the amount; Cost is compared as text, so any other spelling of zero
            // also gets the suffix.
            if (car.IdTicketMonth!=null && car.IdTicketMonth!="" && car.Cost!="0")
                g.DrawString(dp +car.Cost.ToString()+" Hết hạn", printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);
            else
                g.DrawString(dp + car.Cost.ToString(), printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;
            g.DrawString("Nhân viên" , printFont, Brushes.Black, leftMargin, rightMargin);
            g.DrawString(dp +car.IdOut , printFont, Brushes.Black, leftMargin + xXuatHD, rightMargin);

            rightMargin += PositioY;


        }
        #endregion
    }
}
