/*
 * Log is a plain record of one operation: type, details, handler, time and machine. LogProcess
 * writes such records to the log table and reads them back. Reads filter by an optional search
 * text matched against ThongTin, NguoiXuLy and May, plus an optional exact LoaiThaoTac. They use
 * either a day-based date range or a fixed wide range. Each listing has a count method built from
 * the same filters so totals line up with the rows returned.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace LorveLio.C.Controller
{
    public class Log
    {
        #region Attribute
        private string loaithaotac;
        private string thongtin;
        private string nguoixuly;
        private DateTime ngayxuly;
        private string _may; 
        #endregion

        #region Method
        public string loaiThaoTac
        {
            get { return loaithaotac; }
            set { loaithaotac = value; }
        }
        public string thongTin
        {
            get { return thongtin; }
            set { thongtin = value; }
        }
        public string nguoiXuLy
        {
            get { return nguoixuly; }
            set { nguoixuly = value; }
        }
        public DateTime ngayXuLy
        {
            get { return ngayxuly; }
            set { ngayxuly = value; }
        }
        public string may
        {
            get { return _may; }
            set { _may = value; }
        } 
        #endregion
    }

    public class LogProcess
    {
        // nhatky
        private Log nhatky;
        public Log nhatKy
        {
            get { return nhatky; }
            set { nhatky = value; }
        }

        
        #region insertLog
        public static bool insertLog(Log log)
        {
            // Values go in column order: type, details, handler, time, machine, new GUID. The time
            // is written as yyyy-MM-dd HH:mm:ss, dropping fractions of a second, and null text
            // fields become empty strings.
            string query = "insert into log values(N'" + log.loaiThaoTac?.Replace("'", "''") + "',N'" + log.thongTin?.Replace("'", "''") + "','" + log.nguoiXuLy?.Replace("'", "''") + "','" + log.ngayXuLy.ToString("yyyy-MM-dd HH:mm:ss") + "','" + log.may?.Replace("'", "''") + "',newid())";
            if (UsingSql.Proccess(UsingSql.insertQuery("log",query)) > 0)
                return true;
            else
                return false;
        }

        public static DataTable getLoaiThaoTac()
        {
            // The union adds a blank choice to the distinct types; union also removes duplicates,
            // so an existing blank type still appears only once.
            return UsingSql.GetQuery("select distinct loaithaotac from log  union  select '' ");
        }


        /// <summary>
        /// An empty tim or thaotac adds no condition, and TT is never filled, so it adds nothing to
        /// the query.
        /// </summary>
        internal static int countgetNhatKy(string tim, string thaotac, DateTime dateStart, DateTime dateEnd)
        {
            string LoaiTT = "";
            string TT = "";
            string TimTT = "";
            if (tim != "")
                TimTT = " and ( ThongTin like N'%" + tim?.Replace("'", "''") + "%'  or NguoiXuLy like N'%" + tim?.Replace("'", "''") + "%' or May like N'%" + tim?.Replace("'", "''") + "%')";
            if (thaotac != "")
                LoaiTT = " and LoaiThaoTac= N'" + thaotac?.Replace("'", "''") + "'";
            // Only the day part of each date is used: the range runs from 00:00:00 on dateStart to
            // 23:59:59 on dateEnd, so passing the same date twice covers that whole day.
            string query = " select count(May) from  log where NgayXuly between '"+dateStart.ToString("yyyy-MM-dd 00:00:00")+"' and '"+dateEnd.ToString("yyyy-MM-dd 23:59:59")+"' " + TimTT + TT + LoaiTT;
 

            // The count is returned by UsingSql.Proccess, the same call the writes use, rather
            // than read from a DataTable.
            return  UsingSql.Proccess(query);
        }

        internal static DataTable getNhatKy(string tim, string thaotac, DateTime dateStart, DateTime dateEnd)
        {
             
            string LoaiTT = "";
            string TT = "";
            string TimTT = "";
            if (tim != "")
                TimTT = " and (ThongTin like N'%" + tim?.Replace("'", "''") + "%' or NguoiXuLy like N'%" + tim?.Replace("'", "''") + "%' or May like N'%" + tim?.Replace("'", "''") + "%')";
            if (thaotac != "")
                LoaiTT = " and LoaiThaoTac= N'" + thaotac?.Replace("'", "''") + "'";


            // ROW_NUMBER numbers rows newest first into the identify column; the outer select has
            // no ORDER BY of its own.
            string query = " select  ROW_NUMBER() OVER(ORDER BY NgayXuly DESC) as identify ," +
                            "* from  log where NgayXuly between '" + dateStart.ToString("yyyy-MM-dd 00:00:00") + "' and '" + dateEnd.ToString("yyyy-MM-dd 23:59:59") + "' " + TimTT + TT + LoaiTT;
         
           
            return UsingSql.GetQuery(query);
        }
        #endregion
        #region getNhatkyAll
        internal static DataTable getNhatKyAll(string tim, string thaotac)
        {

            string LoaiTT = "";
            string TT = "";
            string TimTT = "";
            if (tim != "")
                TimTT = " and (ThongTin like N'%" + tim?.Replace("'", "''") + "%' or NguoiXuLy like N'%" + tim?.Replace("'", "''") + "%' or May like N'%" + tim?.Replace("'", "''") + "%')";
            if (thaotac != "")
                LoaiTT = " and LoaiThaoTac= N'" + thaotac?.Replace("'", "''") + "'";


            // The fixed literal range spans about a thousand years, so in practice only the text
            // and type filters narrow the result.
            string query = " select " +
                                " ROW_NUMBER() OVER(ORDER BY NgayXuly DESC) as identify ," +
                                "* from  log where NgayXuly between '2000-01-01 00:00:00' and '3000-01-01 00:00:00' " + TimTT + TT + LoaiTT;


            return UsingSql.GetQuery(query);
        }

        internal static int countGetNhatKyAll(string tim, string thaotac)
        {
            string LoaiTT = "";
            string TT = "";
            string TimTT = "";
            if (tim != "")
                TimTT = " and (ThongTin like N'%" + tim?.Replace("'", "''") + "%' or NguoiXuLy like N'%" + tim?.Replace("'", "''") + "%' or May like N'%" + tim?.Replace("'", "''") + "%')";
            if (thaotac != "")
                LoaiTT = " and LoaiThaoTac= N'" + thaotac?.Replace("'", "''") + "'";
            // count(May) skips rows whose May is null, so it equals the getNhatKyAll row count
            // only when every matching row has a machine value.
            string query = " select count(May) from log where NgayXuly between '2000-01-01 00:00:00' and '3000-01-01 00:00:00' " + TimTT + TT + LoaiTT;


            return UsingSql.Proccess(query);
        }
        #endregion
    }
}
