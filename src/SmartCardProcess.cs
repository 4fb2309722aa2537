/*
 * Wraps all SQL access for the SmartCard table. Static helpers build query text from values
 * escaped by SqlText or normalized by SqlNumber, pass it to UsingSql, and return DataTables, rows
 * or SmartCardM objects filled from the first result row. Instance methods work on the SmartCardM
 * held in SmartCard, so a caller sets Id, through the constructor or smartCard, before calling
 * CheckSmartCard, InsertSmartCard or UpdateSmartCard. Type details (name, amount, limit) come from
 * the part row whose id equals the card's type. Limit checks compare that day count with
 * dayunlimit, which activation and updates reset to getdate().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using LorveLio.C.Controller;

namespace LorveLio
{
    public class SmartCardProcess
    {
        /// <summary>
        /// Card whose Id the instance methods query; CheckSmartCard fills its other fields from the
        /// matching row.
        /// </summary>
        private SmartCardM SmartCard;
        public SmartCardM smartCard { get { return SmartCard; } set { SmartCard = value; } }
        /// <summary>
        /// Static, so Count reads and writes one value shared by every instance.
        /// </summary>
        private static int count;
        public int Count { get { return count; } set { count = value; } }
        public SmartCardProcess()
        {
            SmartCard = new SmartCardM();
        }
        public SmartCardProcess(String id)
        {
            SmartCard = new SmartCardM();
            SmartCard.Id = id;
        }
        public static DataTable getSmartCard()
        {
            DataTable dt;
            // The CASE turns the using flag into a display label, and the correlated subquery
            // takes the type name from part, so a card whose type has no part row gets a null
            // typename.
            String sql = "select identify, id, using,type, ( case using when 'True' then N'Dùng' else N'Không dùng' end ) as isUsing ,(select top 1 name from part where id = type) as typename from SmartCard order by identify";
            dt = UsingSql.GetQuery(sql);
            // These computed columns are unlocked so callers can write into them.
            dt.Columns["typename"].ReadOnly = false;
            dt.Columns["isUsing"].ReadOnly = false;
            return dt;
        }

        public static DataTable getSmartCardExport()
        {
            return UsingSql.GetQuery("select * from SmartCard order by identify");
        }

        public static DataTable getSmartCard(String id)
        {
            DataTable dt;
            // Adds amount and name from the card's part row to every smartcard column; an unknown
            // id gives an empty table.
            String sql = "select *,(select top 1 amount from part where id = type) as amount,\r\n                        (select top 1 name from part where id = type) as name from smartcard where id = '" + SqlText(id) + "'";
            dt = UsingSql.GetQuery(sql);
            dt.Columns["amount"].ReadOnly = false;
            dt.Columns["name"].ReadOnly = false;
            return dt;
        }

        public static DataRow getSmartCardRow(String id)
        {
            DataTable dt;
            DataRow dr = null;
            String sql = "select identify, id, using,type, ( case using when 'True' then N'Dùng' else N'Không dùng' end ) as isUsing ,(select top 1 name from part where id = type) as typename from SmartCard where id = '" + SqlText(id) + "' order by identify";
            dt = UsingSql.GetQuery(sql);
            // Null is returned when the query fails or no card has this id.
            if (dt != null && dt.Rows.Count > 0)
            {
                dt.Columns["typename"].ReadOnly = false;
                dt.Columns["isUsing"].ReadOnly = false;
                dr = dt.Rows[0];
            }

            return dr;
        }

        public static DataTable getTotalSmartCard()
        {
            DataTable dt;
            // Unions counts per (type, using) pair with three summary rows tagged type -1 (in
            // use), -2 (not in use) and -3 (all cards). Sorting by type ascending puts -3, -2, -1
            // ahead of any type id above -1. Example: with 3 cards in use and 2 not, the -1 row
            // totals 3, the -2 row totals 2 and the -3 row totals 5.
            String sql = "select * from (\r\n                            (select count(identify) as total,(select top 1 name from part where id = type) as typename,type, (case using when 'True' then N'Dùng' else N'Không dùng' end) as isusing,using from smartcard group by [type], using )\r\n                            union \r\n                            (select count(identify) as total, N'Tổng thẻ đang dùng'  as typename,-1 as type,N'Dùng' as isusing, 1 as using from smartcard where using = 1)\r\n                            union \r\n                            (select count(identify) as total, N'Tổng thẻ không dùng'  as typename,-2 as type,N'Không Dùng' as isusing, 1 as using from smartcard where using = 0)\r\n                            union \r\n                            (select count(identify) as total, N'Tổng thẻ'  as typename,-3 as type,N'Dùng & Không' as isusing, 1 as using from smartcard )) a\r\n                            order by type asc";
            dt = UsingSql.GetQuery(sql);
            dt.Columns["total"].ReadOnly = false;
            dt.Columns["type"].ReadOnly = false;
            dt.Columns["isusing"].ReadOnly = false;
            return dt;
        }

        public static int getMaxSmartCard()
        {
            // Next identify to assign is the highest existing one plus one. On an empty table
            // max() returns null, so the text is empty, TryParse fails and leaves 0, and the first
            // card gets 1. With a max of 41 it returns 42.
            int max = 0;
            string sql = "select max(identify ) from smartcard";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                int.TryParse(dt.Rows[0][0].ToString(), out max);
            return max + 1;
        }
                

        public SmartCardStatus InsertSmartCard()
        {
            // A duplicate Id is rejected with trungmathe before anything is inserted.
            string sql = "select * from smartcard where id = '" + SqlText(SmartCard.Id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                return SmartCardStatus.trungmathe;
            else
            {
                // Values are positional: identify, id, using as the text 'True' or 'False', type,
                // the server's current date and a new guid. The SmartCard column order has to
                // match them.
                sql = "insert into SmartCard values(" + SmartCard.Identify.ToString() + ",'" + SqlText(SmartCard.Id) + "','" + SmartCard.Using.ToString() + "'," + SmartCard.Type.ToString() + ",getdate(),newid())";
                if ((UsingSql.Proccess(UsingSql.insertQuery("SmartCard", sql)) > 0))
                    return SmartCardStatus.thanhcong;
                else
                    return SmartCardStatus.thatbai;
            }
        }
        public static Boolean kichhoatVe(List<string> rowid, string nhanvien)
        {
            // Builds one batch with two statements per card id. The first is a log insert holding
            // today's date as dd/MM/yyyy, the user and the machine name. The second resets
            // dayunlimit to now, which restarts that card's period for checkLimit. Success only
            // means a DataSet with at least one table came back.
            string sql = "";
            foreach (string i in rowid)
            {
                sql += "insert into  log values (N'Kích hoạt thẻ',N'Mã thẻ : " + SqlText(i) + " \n Ngày kích hoạt : " + DateTime.Now.ToString("dd/MM/yyyy") + "','" + SqlText(nhanvien) + "',getdate(),'" + Environment.MachineName + "',newid()) \n";
                sql += "update smartcard set dayunlimit = getdate() where id = '" + SqlText(i) + "'";
            }
            DataSet ds = UsingSql.GetQuery(UsingSql.insertQuery("log", sql), null);
            if (ds != null && ds.Tables.Count > 0)
                return true;
            return false;
        }

        public Boolean CheckSmartCard()
        {
            // Records the outcome in isExist. On a hit it copies identify, using and type from the
            // first row. The using cast expects a bool value, and int.Parse throws when identify
            // or type is null, because the text is then empty.
            string sql = "select * from SmartCard where id = '" + SqlText(smartCard.Id) + "'";
            DataTable dt = new DataTable();
            dt = UsingSql.GetQuery(sql);
            if (dt == null)
            {
                smartCard.isExist = SmartCardStatus.no;
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                smartCard.isExist = SmartCardStatus.no;
                return false;
            }
            else
            {
                smartCard.isExist = SmartCardStatus.yes;
                smartCard.Identify = int.Parse(dt.Rows[0]["identify"].ToString());
                smartCard.Using = (bool)dt.Rows[0]["using"];
                smartCard.Type = int.Parse(dt.Rows[0]["type"].ToString());
                return true;
            }
        }

        // FormImport: true when no card has this code yet.
        public static Boolean CheckID(string id)
        {
            // Negates the lookup, so a failed query also reports the code as free.
            return !new SmartCardProcess(id).CheckSmartCard();
        }

        public SmartCardM getSmartCardbyIdnetify(int identify)
        {
            // Uses the same row-to-model mapping as getSmartCardbyId but matches on the numeric
            // identify. It returns null when nothing matches, and bool.Parse reads the column's
            // 'True' or 'False' text.
            SmartCardM sc = null;
            string sql = "select * from smartcard where identify = " + identify.ToString();
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                sc = new SmartCardM();
                sc.Id = dt.Rows[0]["id"].ToString();
                sc.Identify = int.Parse(dt.Rows[0]["identify"].ToString());
                sc.Using = bool.Parse(dt.Rows[0]["using"].ToString());
                sc.Type = int.Parse(dt.Rows[0]["type"].ToString());
            }
            return sc;
        }

        public static SmartCardM getSmartCardbyId(string id)
        {
            // Null when no card has this code. Otherwise only id, identify, using and type are
            // copied into the model.
            SmartCardM sc = null;
            string sql = "select * from smartcard where id = '" + SqlText(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                sc = new SmartCardM();
                sc.Id = dt.Rows[0]["id"].ToString();
                sc.Identify = int.Parse(dt.Rows[0]["identify"].ToString());
                sc.Using = bool.Parse(dt.Rows[0]["using"].ToString());
                sc.Type = int.Parse(dt.Rows[0]["type"].ToString());
            }
            return sc;
        }

        public SmartCardStatus UpdateSmartCard(SmartCardM sc, string id)
        {
            // id is the card's current code and sc carries the new values. The duplicate check
            // runs only when the code changes, so saving a card under its own code is not blocked
            // by its own row. The update also resets dayunlimit, restarting the limit period.
            string sql = "";
            if (sc.Id != id)
            {
                sql = "select * from smartcard where id = '" + SqlText(sc.Id) + "'";
                DataTable dt = UsingSql.GetQuery(sql);
                if (dt != null && dt.Rows.Count > 0)
                    return SmartCardStatus.trungmathe;
            }


            sql = "update SmartCard set id = '" + SqlText(sc.Id) + "',identify =" + sc.Identify.ToString() + " ,using = '" + sc.Using.ToString() + "',type =" + sc.Type.ToString() + " ,dayunlimit = getdate() where id = '" + SqlText(id) + "'";
            if ((UsingSql.Proccess(sql) > 0))
                return SmartCardStatus.thanhcong;
            else
                return SmartCardStatus.thatbai;
        }

        public static Boolean checkLimit(string id)
        {
            // True only when the card is past its limit: the type's limit, a day count from part,
            // is nonzero, and more than that many days have passed since dayunlimit. Example: with
            // limit 30, 30.5 days gives true and exactly 30 days gives false. A missing card or an
            // empty or zero limit gives false.
            string sql = "select dayunlimit, (select top 1 limit from part where id = type) as limit from smartcard where id = '" + SqlText(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt == null || dt.Rows.Count == 0)
                return false;
            if ((dt.Rows[0]["dayunlimit"].ToString() == "limit") || (dt.Rows[0]["limit"].ToString() == "") || dt.Rows[0]["limit"].ToString() == "0")
                return false;
            // The cast expects dayunlimit to hold a date value.
            DateTime d = (DateTime)dt.Rows[0]["dayunlimit"];
            int temp = 0;
            int.TryParse(dt.Rows[0]["limit"].ToString(), out temp);
            if (temp == 0)
                return false;
            if ((DateTime.Now - d).TotalDays > temp)
                return true;
            return false;
        }

        public static DataTable getticketKH(string findHH)
        {
            string sql = "";
            int i = -1;
            // A numeric search term is also matched against identify, unquoted, and only after
            // int.TryParse has accepted it. Any term also matches an exact id, or a card of a type
            // with a nonzero limit whose part name contains the term.
            if (int.TryParse(findHH,out i))
                sql = " and  (id='" + SqlText(findHH) + "' or id in (select distinct id from smartcard where type = (select top 1 id from part where id = type and  (limit <> 0 and limit is not null) and  name like N'%" + SqlText(findHH) + "%') or identify = " + findHH + "))";
            else
                sql = " and  (id='" + SqlText(findHH) + "' or id in (select distinct id from smartcard where type = (select top 1 id from part where id = type and  (limit <> 0 and limit is not null) and  name like N'%" + SqlText(findHH) + "%')))";
            // Each matched card gets its type name, a status label chosen by comparing the days
            // since dayunlimit with the type limit, and songay as the absolute day count. Rows
            // sort by status descending, then songay, then type name.
            String sql1 = " select * from (\r\n                            select id,identify, (select top 1 name from part where id = type) as loaithe, \r\n                            case when datediff(day,dayunlimit,getdate()) > (select top 1 limit from part where id = type) then N'Đã khóa' else N'Chưa khóa' end as status, \r\n                            abs(datediff(day,dayunlimit,getdate())) as songay ,dayunlimit \r\n                            from (select *   from smartcard where (1=1 " + sql + " )) t)\r\n                            O order by status desc,songay,loaithe  \r\n                            ";
            DataTable dt = UsingSql.GetQuery(sql1);
            // Every column is unlocked so callers can edit the result in place.
            foreach (DataColumn dc in dt.Columns)
                dc.ReadOnly = false;
            return dt;
        }

        public static limitTicket getLitmitStatus(string id)
        {
            // Returns the raw limit and dayunlimit without comparing them. The defaults 0 and
            // DateTime.MinValue remain when the card is missing or a value does not parse.
            limitTicket ltT = default(limitTicket);
            ltT.isLimit = 0;
            ltT.recentDayLog = DateTime.MinValue;
            string sql = "select dayunlimit, (select top 1 limit from part where id = type) as isLimit from smartcard where id = '" + SqlText(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                int.TryParse(dt.Rows[0]["isLimit"].ToString(), out ltT.isLimit);
                DateTime.TryParse(dt.Rows[0]["dayunlimit"].ToString(), out ltT.recentDayLog);
            }

            return ltT;
        }

        public static Boolean importExcel(DataTable dtExcel)
        {
            // Replaces the whole table with the sheet's rows. Rows with a blank identify are
            // skipped, and a row whose identify or type is not numeric aborts before anything is
            // deleted. Success needs the insert count to equal the rows with a non-blank identify,
            // e.g. 10 rows with 2 blank need 8 inserts.
            string sql = "";
            foreach (DataRow dr in dtExcel.Rows)
            {
                if (dr["identify"].ToString() != "")
                {
                    string identify, type;
                    if (!SqlNumber(dr["identify"], out identify) || !SqlNumber(dr["type"], out type))
                        return false;
                    sql = sql + "insert into Smartcard values (" + identify + ",'" + SqlText(dr["id"]?.ToString()) + "','" + SqlText(dr["using"]?.ToString()) + "'," + type + ",getdate(),newid())  ";
                }
            }
            // The delete runs before the insert batch, so the table is emptied even when the
            // inserts then fail.
            UsingSql.GetQuery("delete SmartCard");
            if ((UsingSql.Proccess(UsingSql.insertQuery("SmartCard", sql)) == dtExcel.Select("identify <> ''").Length))
                return true;
            else return false;
        }

        public static Boolean deleteCard(string id)
        {
            // Clears using instead of removing the row. The using <> 0 filter makes a card that is
            // already unused return false.
            string sql = "update SmartCard set using  = 0 where id = '" + SqlText(id) + "' and using <> 0";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            return false;
        }

        public static Boolean forceDeleteCard(string id)
        {
            // Removes the row outright; returns false when no card has this id.
            string sql = "delete SmartCard where id = '" + SqlText(id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            return false;
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal, e.g. a'b
            // becomes a''b. Null stays null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private static bool SqlNumber(object value, out string number)
        {
            decimal d;
            // Accepts only values that parse as a decimal under the invariant culture and rewrites
            // them in invariant form, e.g. "1e3" becomes 1000 and "7.50" stays 7.50. "1,000" fails
            // because thousands separators are not allowed. Null or non-numeric input returns
            // false with number null.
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
