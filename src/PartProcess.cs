/*
 * Reads and writes rows of the part table by building SQL text and passing it to UsingSql, then
 * returns the results as a DataRow, a DataTable, a list of Part or a PartStatus code. The instance
 * methods work on the Part held in part, so a caller fills that object before calling InsertPart,
 * UpdatePart or DeletePart. The static methods take their keys as arguments. Every string value
 * goes through SqlText before it is placed inside a quoted literal. InsertPart and UpdatePart
 * first run a duplicate check and only write to the table when that check returns no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace LorveLio
{
    public class PartProcess
    {
        /// <summary>
        /// The instance write methods act on this Part. The constructor sets it to a new Part, so
        /// it is not null before a caller replaces it.
        /// </summary>
        private Part _part;
        public Part part { get { return _part;} set { _part = value;} }


        public static DataTable getPart()
        {
            String sql = "select * from part";
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// SelectPartToList and SelectPartToDataTable share this state and overwrite sql on each
        /// call. dtPart keeps the last table that SelectPartToList loaded.
        /// </summary>
        DataTable dtPart = null;
        String sql = "";
        public PartProcess()
        {
            
            _part = new Part();
        }
        /// <summary>
        /// Returns the first matching row, or null when the query yields null or no rows.
        /// </summary>
        public static DataRow getPart(String id)
        {
            string sql = "select * from part where id = '" + SqlText(id) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                return dt.Rows[0];
            }
            else
                return null;
        }
        public PartStatus InsertPart()
        {
            // One UNION checks for id, sign and name clashes and tags each kind with a code: '1'
            // for id, '2' for sign, '3' for name. Only the first returned row is read, so when
            // several fields clash just one status comes back. Any code other than '1' or '2' maps
            // to trungten.
            string sql = "select '1' as code from part where id='" + SqlText(_part.Id) + "' union select '2' as code from part where sign='" + SqlText(_part.Sign) + "' union select '3' as code from part where name =N'" + SqlText(_part.Name) + "'" ;
            DataTable dt = UsingSql.GetQuery(sql);

            if (dt != null && dt.Rows.Count > 0)
                if (dt.Rows[0][0].ToString() == "1")
                    return PartStatus.trungmathe;
                else if (dt.Rows[0][0].ToString() == "2")
                    return PartStatus.trungkyhieu;
                else
                    return PartStatus.trungten;
            else
            {
                // Values go in by position (id, name, amount, sign, limit, then a new GUID), so
                // this order must match the column order of part. Amount and Limit are written as
                // unquoted literals.
                sql = "insert into part values('" + SqlText(_part.Id) + "',N'" + SqlText(_part.Name) + "'," + _part.Amount + ",'" + SqlText(_part.Sign) + "'," + _part.Limit + ",newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("part", sql)) > 0)
                    return PartStatus.thanhcong;
                else
                    return PartStatus.thatbai;
            }
        }

        public PartStatus DeletePart()
        {
            string sql = "delete part where id = '" + SqlText(_part.Id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return PartStatus.thanhcong;
            else
                return PartStatus.thatbai;
        }

        public PartStatus UpdatePart()
        {
            // This is the same duplicate check as in InsertPart, except that rows with the part's
            // own id are left out, so keeping the current sign or name does not count as a clash.
            // Id clashes are not checked here.
            string sql = "select '1' as code from part where id <> '" + SqlText(_part.Id) + "' and sign='" + SqlText(_part.Sign) + "' union select '2' as code from part where id <> '" + SqlText(_part.Id) + "' and  name =N'" + SqlText(_part.Name) + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
               
                // Name is tested before sign, but only on the first row, so the result depends on
                // which row the query returns first.
                if (dt.Rows[0][0].ToString() == "2")
                    return PartStatus.trungten;
                if (dt.Rows[0][0].ToString() == "1")
                    return PartStatus.trungkyhieu;
            }

            // The update needs a row with this id to exist. An unknown id updates nothing and
            // yields thatbai.
            sql = "update part set name = N'" + SqlText(_part.Name) + "',amount = " + _part.Amount + ", sign ='" + SqlText(_part.Sign) + "', limit = " + _part.Limit + " where id = '" + SqlText(_part.Id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return PartStatus.thanhcong;
            else
                return PartStatus.thatbai;
        }

        /// <summary>
        /// Matches any part that shares the id, name or sign of p. Returns null rather than an
        /// empty list when nothing matches.
        /// </summary>
        public List<Part> SelectPartToList(Part p)
        {
            sql = "select * from part where id = '" + SqlText(p.Id) + "' or name = N'" + SqlText(p.Name) + "' or sign = '" + SqlText(p.Sign) + "'";
            dtPart = UsingSql.GetQuery(sql);
            if (dtPart != null && dtPart.Rows.Count > 0)
            {
                return ConvertData.ConvertTo<Part>(dtPart);
            }

            return null;
        }

        public DataTable SelectPartToDataTable(Part p)
        {
            sql = "select * from part where id = '" + SqlText(p.Id) + "' or name = N'" + SqlText(p.Name) + "' or sign = '" + SqlText(p.Sign) + "'";
            return UsingSql.GetQuery(sql);
        }

        public static string getSign(string id)
        {
            string sql = "select sign from part where id = '" + SqlText(id) + "'";
            DataTable dtSign = UsingSql.GetQuery(sql);
            if (dtSign != null && dtSign.Rows.Count > 0)
            {
                return dtSign.Rows[0][0].ToString();
            }
            // An empty string, not null, signals that no part has this id.
            return "";
        }

        /// <summary>
        /// Builds one "top 1 ... like" select for each character of digit, joins them with UNION,
        /// and then appends a final select. That final select compares sign for equality with the
        /// literal text '%  %' (not LIKE), and it also closes the trailing UNION. For "AB" the
        /// query has three selects, and an empty digit leaves only the final one. The result is the
        /// first character of the first returned sign, or "" when nothing is found.
        /// </summary>
        public static string getSignDigit(string digit)
        {
            string sql = "";
            foreach (char c in digit)
                sql += "select top 1 sign from part where sign like '%" + SqlText(c.ToString()) + "%' union ";
            sql += "select top 1 sign from part where sign = '%  %' ";
            DataTable dtsignDigit = UsingSql.GetQuery(sql);
            if (dtsignDigit != null && dtsignDigit.Rows.Count > 0)
                return dtsignDigit.Rows[0][0].ToString()[0] + "";
            return "";
        }

        public static DataTable getPartTicket()
        {
            String sql = "select * from part where ID in (select Name from BlackBox)";
            return UsingSql.GetQuery(sql);
        }

        public static Part getID(string sign, string id)
        {
            // Candidates are parts whose sign is blank, a single space, or contains sign. Ordering
            // by sign descending puts non-blank signs ahead of blank ones, so a real match wins
            // over a blank fallback.
            string sql = "select top 1 * from part where sign = '' or sign =' ' or sign like '%" + SqlText(sign) + "%' order by sign desc";
            Part p = new Part();
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Column 3 holds the sign, following the insert order id, name, amount, sign,
                // limit. A blank sign means the part is found through the type of the smartcard
                // with this id, and its sign is set to two spaces.
                if (dt.Rows[0][3].ToString().Trim() == "")
                {
                    sql = "select top 1 * from part where id in (select type from smartcard where id ='" + SqlText(id) + "') ";
                    dt = UsingSql.GetQuery(sql);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        p.Id = dt.Rows[0][0].ToString();
                        p.Name = dt.Rows[0][1].ToString();
                        p.Sign = "  ";
                    }
                }
                else
                {
                    p.Id = dt.Rows[0][0].ToString();
                    p.Name = dt.Rows[0][1].ToString();
                    p.Sign = sign.ToString().ToUpper();
                }
                // If the smartcard lookup finds nothing, an empty Part is returned. Null comes
                // back only when the first query has no rows.
                return p;
            }
            else

                return null;
        }
        /// <summary>
        /// Returns one more than the largest id. If the table is empty or the max is not an
        /// integer, TryParse leaves 0 and the result is 1. Example: a max id of 12 gives 13.
        /// </summary>
        public static int getMaxPart()
        {
            int max = 0;
            string sql = "select max(id) from part";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                int.TryParse(dt.Rows[0][0].ToString(),out max);
            }
            return max + 1;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example,
        /// a'b becomes a''b. Null passes through and concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
