/*
 * Builds SQL Server text queries over the ticketlog table and runs them through UsingSql,
 * returning either a DataTable of rows or an integer count. A free-text term, an idpart value and
 * a processtype value are each quote-escaped and, when not empty, added as extra AND conditions.
 * Each listing method has a count twin that applies the same WHERE clause, so the two agree on how
 * many rows match. The two dropdown sources put an empty-string row in their results, and an empty
 * string is exactly the value that the filter methods treat as no filter.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    public class TicketLogProcess
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, for example
        /// a'b becomes a''b; a null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        internal static DataTable getLoaiXuLy()
        {
            // UNION adds one empty-string row and removes duplicates. Picking that empty value
            // turns the processtype filter off in the methods below.
            string sql = "select '' union select distinct processtype from ticketlog";
            return UsingSql.GetQuery(sql);
        }
        internal static Object getLoaiXe()
        {
            // Leaves out idpart values that contain the text ->, so only plain values are offered.
            string sql = "select '' union select distinct idpart from ticketlog where idpart not like '%->%'";
            return UsingSql.GetQuery(sql);
        }
        /// <summary>
        /// Counts with the same WHERE clause that getNhatKy builds, so the count matches the number
        /// of rows that method returns.
        /// </summary>
        internal static int countgetNhatKy(string tim, string thaotac, string loaixe, DateTime dateStart, DateTime dateEnd)
        {
            tim = EscapeSql(tim);
            thaotac = EscapeSql(thaotac);
            loaixe = EscapeSql(loaixe);
            string thao = "";
            string xe = "";
            string timm = "";
            // One search term is tested against many columns with OR: text columns use LIKE with %
            // on both sides, and the other columns must equal the term exactly. The whole group is
            // in parentheses so the OR stays inside the AND chain.
            if (tim != "") timm = " and (id = '" + tim + "' or digit like N'%" + tim + "%' or dateStart ='" + tim + "' or dateEnd ='" + tim + "' or tenkh like N'%" + tim + "%' or company like N'%" + tim + "%' or address like N'%" + tim + "%' or carkind like N'%" + tim + "%' or chargesAmount = '" + tim + "' or amount ='" + tim + "' or stt = '" + tim + "' or note like N'%" + tim + "%')";
            if (loaixe != "") xe = " and idpart =N'" + loaixe + "'";
            if (thaotac != "") thao = " and processtype= N'" + thaotac + "'";
            // The start date is cut back to midnight and the end date is pushed to 23:59:59, so
            // both end days are fully included. When start and end are the same date, the query
            // covers that one whole day.
            String sql = "select count(rowid) from ticketlog where dateprocess between '" + dateStart.ToString("yyyy-MM-dd 00:00:00") + "' and '" + dateEnd.ToString("yyyy-MM-dd 23:59:59") + "' " + timm + xe + thao;
            return UsingSql.Proccess(sql);
        }
        internal static DataTable getNhatKy(string tim, string thaotac, string loaixe, DateTime dateStart, DateTime dateEnd)
        {
            tim = EscapeSql(tim);
            thaotac = EscapeSql(thaotac);
            loaixe = EscapeSql(loaixe);
            string thao = "";
            string xe = "";
            string timm = "";
            if (tim != "") timm = " and (id = '" + tim + "' or digit like N'%" + tim + "%' or dateStart ='" + tim + "' or dateEnd ='" + tim + "' or tenkh like N'%" + tim + "%' or company like N'%" + tim + "%' or address like N'%" + tim + "%' or carkind like N'%" + tim + "%' or chargesAmount = '" + tim + "' or amount ='" + tim + "' or stt = '" + tim + "' or note like N'%" + tim + "%')";
            if (loaixe != "") xe = " and idpart =N'" + loaixe + "'";
            if (thaotac != "") thao = " and processtype= N'" + thaotac + "'";
            // ROW_NUMBER gives identify 1 to the newest dateProcess, and the numbers rise as the
            // rows get older.
            String sql = "select  ROW_NUMBER() OVER(ORDER BY dateProcess DESC) as identify ,* from ticketlog where dateprocess between '" + dateStart.ToString("yyyy-MM-dd 00:00:00") + "' and '" + dateEnd.ToString("yyyy-MM-dd 23:59:59") + "' " + timm + xe + thao;
            return UsingSql.GetQuery(sql);
        }
        internal static DataTable getNhatKyAll(string tim, string thaotac, string loaixe)
        {
            tim = EscapeSql(tim);
            thaotac = EscapeSql(thaotac);
            loaixe = EscapeSql(loaixe);
            string thao = "";
            string xe = "";
            string timm = "";
            if (tim != "") timm = " and (id = '" + tim + "' or digit like N'%" + tim + "%' or dateStart ='" + tim + "' or dateEnd ='" + tim + "' or tenkh like N'%" + tim + "%' or company like N'%" + tim + "%' or address like N'%" + tim + "%' or carkind like N'%" + tim + "%' or chargesAmount = '" + tim + "' or amount ='" + tim + "' or stt = '" + tim + "' or note like N'%" + tim + "%')";
            if (loaixe != "") xe = " and idpart =N'" + loaixe + "'";
            if (thaotac != "") thao = " and processtype= N'" + thaotac + "'";
            // A fixed, very wide date range stands in for the user's dates, so in practice only
            // the text filters limit the rows.
            String sql = "select ROW_NUMBER() OVER(ORDER BY dateProcess DESC) as identify ,* from ticketlog where dateprocess between '2000-01-01 00:00:00' and '3000-01-01 00:00:00' " + timm + xe + thao;
            return UsingSql.GetQuery(sql);
        }
        internal static int countGetNhatKyAll(string tim, string thaotac, string loaixe)
        {
            tim = EscapeSql(tim);
            thaotac = EscapeSql(thaotac);
            loaixe = EscapeSql(loaixe);
            string thao = "";
            string xe = "";
            string timm = "";
            if (tim != "") timm = " and (id = '" + tim + "' or digit like N'%" + tim + "%' or dateStart ='" + tim + "' or dateEnd ='" + tim + "' or tenkh like N'%" + tim + "%' or company like N'%" + tim + "%' or address like N'%" + tim + "%' or carkind like N'%" + tim + "%' or chargesAmount = '" + tim + "' or amount ='" + tim + "' or stt = '" + tim + "' or note like N'%" + tim + "%')";
            if (loaixe != "") xe = " and idpart =N'" + loaixe + "'";
            if (thaotac != "") thao = " and processtype= N'" + thaotac + "'";
            // Uses the same wide range and filters as getNhatKyAll, so the two methods stay in
            // step.
            String sql = "select count(rowid) from ticketlog where dateprocess between '2000-01-01 00:00:00' and '3000-01-01 00:00:00' " + timm + xe + thao;
            return UsingSql.Proccess(sql);
        }

    }
}
