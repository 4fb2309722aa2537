/*
 * Keeps the settings from the setcard table in one shared SetCard. getSetCard fills that object
 * from the first row, or with fixed defaults when the table is empty, and returns it.
 * updateSetCard validates the numeric fields and writes every field. It then compares the new
 * values with those stored before the write and logs changes to IsGetMoneyTicket and Kind. All
 * values are held as strings; text goes through SqlText and numbers through SqlNumber before
 * entering the SQL.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using LorveLio.C.Controller;


namespace LorveLio
{
    public class SetCardProcess
    {
        /// <summary>
        /// The shared cache returned by getSetCard. getSetCard changes this object in place instead
        /// of replacing it, so callers that hold the reference see each later refresh.
        /// </summary>
        private static SetCard setcard = new SetCard();
        public static SetCard setCard { get { return setcard; } set { setcard = value; } }

        public static SetCard getSetCard()
        {
            string sql = "select top 1 * from setcard";
            DataTable dt = UsingSql.GetQuery(sql);
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // Columns are read by name, so their order in the table does not matter here, but
                // a missing column throws.
                setcard.Kind = dt.Rows[0]["Kind"].ToString();
                setcard.Title = dt.Rows[0]["Title"].ToString();
                setcard.IsEmSaveLostTicket = dt.Rows[0]["IsEmSaveLostTicket"].ToString();
                setcard.IsSeeReport = dt.Rows[0]["IsSeeReport"].ToString();
                setcard.NumberOfDay = dt.Rows[0]["NumberOfDay"].ToString();
                setcard.IsGetMoneyTicket = dt.Rows[0]["IsGetMoneyTicket"].ToString();
                setcard.LostCard = dt.Rows[0]["LostCard"].ToString();
                // total ,ticket space
                setcard.TotalSpace = dt.Rows[0]["TotalSpace"].ToString();
                setcard.TicketSpace = dt.Rows[0]["TicketSpace"].ToString();
                setcard.TicketLimit = dt.Rows[0]["TicketLimitDay"].ToString();
                setcard.Logo = dt.Rows[0]["Logo"].ToString();
                setcard.NightLitmit = dt.Rows[0]["NightLimit"].ToString();
                setcard.TitleReport = dt.Rows[0]["TitleReport"].ToString();
                return setcard;
            }
            else
            {
                // These defaults are used when the table has no row. They are not written to the
                // database.
                setcard.Kind = "2";
                setcard.Title = "";
                setcard.IsEmSaveLostTicket = "True";
                setcard.IsSeeReport = "0";
                setcard.NumberOfDay = "10";
                setcard.IsGetMoneyTicket = "True";
                setcard.LostCard = "100000";
                setcard.TotalSpace = "1300";
                setcard.TicketSpace = "1000";
                setcard.TicketLimit = "8";
                setcard.Logo = "Logo";
                setcard.NightLitmit = "8";
                setcard.TitleReport = "";
                return setcard;
            }
        }

        public static bool updateSetCard(SetCard sC, UserCar nhanvien)
        {
            string lostCard, totalSpace, ticketSpace, ticketLimit, nightLimit;
            // If any of the five numeric fields fails to parse, the method returns false before
            // the database is touched.
            if (!SqlNumber(sC.LostCard, out lostCard) || !SqlNumber(sC.TotalSpace, out totalSpace) || !SqlNumber(sC.TicketSpace, out ticketSpace)
                || !SqlNumber(sC.TicketLimit, out ticketLimit) || !SqlNumber(sC.NightLitmit, out nightLimit))
                return false;
            // The UPDATE has no WHERE clause, so it applies to every row of setcard. Numeric
            // columns take the normalized text from SqlNumber without quotes, while NumberOfDay is
            // still written as quoted text.
            string sql = "update setcard set Kind='" + SqlText(sC.Kind) + "',Title=N'" + SqlText(sC.Title) + "',isEmSaveLostTicket='" + SqlText(sC.IsEmSaveLostTicket) + "',\r\n                            isSeeReport='" + SqlText(sC.IsSeeReport) + "',numberOfDay='" + SqlText(sC.NumberOfDay) + "',isGetMoneyTicket='" + SqlText(sC.IsGetMoneyTicket) + "',lostcard = " + lostCard + ", totalSpace = " + totalSpace + ",ticketSpace = " + ticketSpace + ",ticketlimitDay= " + ticketLimit + ",logo = '" + SqlText(sC.Logo) + "',NightLimit =  " + nightLimit + " ,TitleReport =  N'" + SqlText(sC.TitleReport) + "' ";
            // Swaps in a fresh SetCard so that getSetCard loads the pre-update values into a
            // separate object, then restores the cache. Without this, getSetCard would overwrite
            // the shared cache and oldsetCard would be that same object. The cache is not
            // refreshed with the new values here.
            SetCard current = setcard;
            setcard = new SetCard();
            SetCard oldsetCard = getSetCard();
            setcard = current;
            if (UsingSql.Proccess(sql) > 0)
            {
                // The strings are compared exactly, so a change in case alone (True to true)
                // counts as a change. The text that says which way it changed tests the old value
                // without regard to case.
                if (oldsetCard.IsGetMoneyTicket != sC.IsGetMoneyTicket)
                {
                    Log newLog = new Log();
                    newLog.loaiThaoTac = "Cấu hình vé tháng hết hạn ";
                    newLog.may = Environment.MachineName;
                    newLog.nguoiXuLy = nhanvien.NameUser;
                    newLog.ngayXuLy = DateTime.Now;
                    if (oldsetCard.IsGetMoneyTicket.ToLower() == "false")
                        newLog.thongTin += "\n   -Từ miễn phí sang tính tiền như vãng lai";
                    else
                        newLog.thongTin += "\n   -Từ tính tiền như vãng lai sang miễn phí";
                    LogProcess.insertLog(newLog);
                }
                // One call can write both logs. Each switch maps "0", "1" and "2" to its own text
                // and sends any other Kind to the default branch.
                if (oldsetCard.Kind != sC.Kind)
                {
                    Log newLog = new Log();
                    newLog.loaiThaoTac = "Cấu hình Loại hình giữ xe ";
                    newLog.may = Environment.MachineName;
                    newLog.nguoiXuLy = nhanvien.NameUser;
                    newLog.ngayXuLy = DateTime.Now;
                    switch(oldsetCard.Kind)
                    {
                        case "0":
                            newLog.thongTin += "\n   -Từ miễn phí sang ";
                            break;
                        case "1":
                            newLog.thongTin += "\n   -Từ công thức tính tiền công văn sang ";
                            break;
                        case "2":
                            newLog.thongTin += "\n   -Từ công thức lũy tuyến sang ";
                            break;
                        default:
                            newLog.thongTin += "\n   -Từ công thức tổng hợp sang ";
                            break;
                    }
                    switch (sC.Kind)
                    {
                        case "0":
                            newLog.thongTin += "miễn phí";
                            break;
                        case "1":
                            newLog.thongTin += "công văn";
                            break;
                        case "2":
                            newLog.thongTin += "lũy tuyến";
                            break;
                        default:
                            newLog.thongTin += "tổng hợp";
                            break;
                    }
                    LogProcess.insertLog(newLog);
                }
                return true;
            }
            else
                return false;
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts text that parses as a decimal under invariant culture with NumberStyles.Float:
        /// leading and trailing spaces, a sign, a decimal point and an exponent are allowed, but
        /// thousands separators are not. The parsed value comes back in invariant form. Examples:
        /// "1e3" gives "1000", while "1,300" and null return false with number set to null.
        /// </summary>
        private static bool SqlNumber(object value, out string number)
        {
            decimal d;
            if (value != null && decimal.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                number = d.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            number = null;
            return false;
        }
    }
}
