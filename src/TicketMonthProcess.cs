/*
 * Reads and writes the ticketmonth table in SQL Server and records each change in ticketlog. All
 * statements are built as strings and run through UsingSql.GetQuery or UsingSql.Proccess. A card
 * id can own many ticketmonth rows, and the row that counts for an id is the one with the highest
 * rowid whose status is 0 or 1; nearly every read repeats that max(rowid)-per-id subquery. The
 * instance constructors fill the ticketmonth field from the database. insertVeThang, updateVeThang
 * and checkMaVeThang read that same field, so its values must be set before they are called. Most
 * writes are followed by an insert into ticketlog that copies the affected row and adds a fixed
 * action label, the employee text and the time.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace LorveLio
{
    public class TicketMonthProcess
    {
        /// <summary>
        /// Shared state for the instance methods. Every constructor assigns a fresh TicketMonth
        /// here, so a lookup that finds nothing still leaves a non-null object. The failure paths
        /// set its isTicketmoth to false; the success paths leave isTicketmoth untouched.
        /// </summary>
        private TicketMonth ticketmonth;

        public TicketMonth ticketMonth
        {
            get => ticketmonth;
            set => ticketmonth = value;
        }

        public TicketMonthProcess()
        {
            ticketmonth = new TicketMonth();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// a'b becomes a''b. A null passes through as null, and string concatenation then turns it
        /// into empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the distinct note values among active rows (status 0 or 1). The column is made
        /// writable so a bound control can edit it. If GetQuery returns null, null is passed back.
        /// </summary>
        public static DataTable getTicketNote()
        {
            var sql = "select distinct note from TICKETMONTH where status in (0,1) ";

            var dtResult = UsingSql.GetQuery(sql);
            if (dtResult != null)
                dtResult.Columns["note"].ReadOnly = false;
            return dtResult;
        }

        /// <summary>
        /// Lists the distinct company values among rows with status 0 or 1.
        /// </summary>
        public static DataTable getTicketCty()
        {
            var sql = "select distinct company from TICKETMONTH where status in (0,1)";
            var dtResult = UsingSql.GetQuery(sql);
            if (dtResult != null)
                dtResult.Columns["company"].ReadOnly = false;
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Lists the distinct address values among rows with status 0 or 1.
        /// </summary>
        public static DataTable getTicketAddress()
        {
            var sql = "select distinct address from TICKETMONTH  where status in (0,1) ";
            var dtResult = UsingSql.GetQuery(sql);
            if (dtResult != null)
                dtResult.Columns["address"].ReadOnly = false;
            return UsingSql.GetQuery(sql);
        }


        /// <summary>
        /// Loads the current row for a card id. If there is none and the server config TicketType
        /// is "1", it falls back to a plate search in which the user picks a row in the
        /// _TicketMonth dialog. The outcome is reported through ticketmonth: filled fields,
        /// isTicketmoth = false, or Status -1 or 1.
        /// </summary>
        public TicketMonthProcess(string id, string digit, IWin32Window win, string COM)
        {
            ticketmonth = new TicketMonth();
            // The nested select keeps only max(rowid) per id, so older rows from renewals or edits
            // are ignored. partName adds the name of the part referenced by idpart.
            var sql = "select *,(select top 1 name from part where id = idpart) as partName  \r\n            from ticketmonth where rowid in( select stt from (\r\n            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) and id ='" + SqlText(id) + "'";

            var dt = UsingSql.GetQuery(sql);
            // The first matching row is copied field by field. The two date columns are cast
            // directly, so they must not be null in that row.
            if (dt != null && dt.Rows.Count > 0)
            {
                ticketmonth.RowId = dt.Rows[0]["Rowid"].ToString();
                ticketmonth.Stt = dt.Rows[0]["stt"].ToString();
                ticketmonth.Id = dt.Rows[0]["id"].ToString();
                ticketmonth.Digit = dt.Rows[0]["digit"].ToString();
                ticketmonth.TenKH = dt.Rows[0]["TenKH"].ToString();
                ticketmonth.CMND = dt.Rows[0]["CMND"].ToString();
                ticketmonth.Company = dt.Rows[0]["Company"].ToString();
                ticketmonth.Email = dt.Rows[0]["Email"].ToString();
                ticketmonth.Address = dt.Rows[0]["Address"].ToString();
                ticketmonth.CarKind = dt.Rows[0]["CarKind"].ToString();
                ticketmonth.IdPart = dt.Rows[0]["idPart"].ToString();
                ticketmonth.DateStart = (DateTime) dt.Rows[0]["dateStart"];
                ticketmonth.DateEnd = (DateTime) dt.Rows[0]["dateend"];
                ticketmonth.Note = dt.Rows[0]["Note"].ToString();
                ticketmonth.Amount = dt.Rows[0]["Amount"].ToString();
                ticketmonth.ChargesAmount = dt.Rows[0]["ChargesAmount"].ToString();
                ticketmonth.Account = dt.Rows[0]["Account"].ToString();
                ticketMonth.Images = dt.Rows[0]["Images"].ToString();
                ticketmonth.DayUnlimit = dt.Rows[0]["DayUnlimit"].ToString();
            }
            else
                if (MyServerConfig.serverConfigObj.TicketType == "1")
            {
                // Fallback search: active current rows whose digit contains the typed text. Ids
                // that still have a car row with timeend null and a matching digit are excluded.
                sql =
                    "select  *,(select top 1 name from part where id = idpart) as partName  from ticketmonth where \r\n                      rowid in( select stt from (\r\n                      select max(rowid) as stt,id from ticketmonth  group by id) t) and  status in (0,1) and digit like '%" + SqlText(digit) +
                    "%' \r\n                      and id not in ( select  idticketmonth from car where timeend is null and digit like '%" + SqlText(digit) + "%')";

                var dtDigit = UsingSql.GetQuery(sql);
                if (dtDigit.Rows.Count == 0)
                    ticketmonth.isTicketmoth = false;
                else
                {
                        // The dialog gets a copy of the view, so its own filtering cannot change
                        // dtDigit. After the dialog closes, its choice is read from the static
                        // _TicketMonth.status and _TicketMonth.SoXe.
                        new _TicketMonth(dtDigit.Copy().DefaultView).ShowDialog();
                    if (_TicketMonth.status == -1)
                    {
                        ticketmonth.isTicketmoth = false;
                        ticketmonth.Status = -1;
                    }
                    else
                        if (_TicketMonth.status == 1)
                    {
                        // Re-filters the rows by the plate returned from the dialog and takes the
                        // first match in view order. For example, SoXe "123" matches both "12345"
                        // and "99123", so whichever comes first is loaded.
                        dtDigit.DefaultView.RowFilter = "digit like '%" + _TicketMonth.SoXe + "%'";
                        if (dtDigit.DefaultView.Count >= 1)
                        {
                            DataRowView dr = dtDigit.DefaultView[0];
                            ticketmonth.RowId = dr["Rowid"].ToString();
                            ticketmonth.Stt = dr["stt"].ToString();
                            ticketmonth.Id = dr["id"].ToString();
                            ticketmonth.Digit = dr["digit"].ToString();
                            ticketmonth.TenKH = dr["TenKH"].ToString();
                            ticketmonth.CMND = dr["CMND"].ToString();
                            ticketmonth.Company = dr["Company"].ToString();
                            ticketmonth.Email = dr["Email"].ToString();
                            ticketmonth.Address = dr["Address"].ToString();
                            ticketmonth.CarKind = dr["CarKind"].ToString();
                            ticketmonth.IdPart = dr["idPart"].ToString();
                            ticketmonth.DateStart = (DateTime) dr["dateStart"];
                            ticketmonth.DateEnd = (DateTime) dr["dateend"];
                            ticketmonth.Note = dr["Note"].ToString();
                            ticketmonth.Amount = dr["Amount"].ToString();
                            ticketmonth.ChargesAmount = dr["ChargesAmount"].ToString();
                            ticketmonth.Account = dr["Account"].ToString();
                            ticketMonth.Images = dr["Images"].ToString();
                            ticketmonth.DayUnlimit = dr["DayUnlimit"].ToString();
                            // Status 1 tells the caller a row was chosen in the dialog, as opposed
                            // to -1 when the dialog returned that value.
                            ticketmonth.Status = 1;
                        }
                        else
                            ticketmonth.isTicketmoth = false;
                    }
                    else
                        ticketmonth.isTicketmoth = false;
                }
            }
            else
                ticketmonth.isTicketmoth = false;
        }


        /// <summary>
        /// Same lookup and dialog fallback as the four-argument constructor, line for line, so a
        /// change to one should be repeated in the other.
        /// </summary>
        public TicketMonthProcess(string id, string digit, IWin32Window win)
        {
            ticketmonth = new TicketMonth();
            var sql = "select *,(select top 1 name from part where id = idpart) as partName  \r\n            from ticketmonth where rowid in( select stt from (\r\n            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) and id ='" + SqlText(id) + "'";

            var dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                ticketmonth.RowId = dt.Rows[0]["Rowid"].ToString();
                ticketmonth.Stt = dt.Rows[0]["stt"].ToString();
                ticketmonth.Id = dt.Rows[0]["id"].ToString();
                ticketmonth.Digit = dt.Rows[0]["digit"].ToString();
                ticketmonth.TenKH = dt.Rows[0]["TenKH"].ToString();
                ticketmonth.CMND = dt.Rows[0]["CMND"].ToString();
                ticketmonth.Company = dt.Rows[0]["Company"].ToString();
                ticketmonth.Email = dt.Rows[0]["Email"].ToString();
                ticketmonth.Address = dt.Rows[0]["Address"].ToString();
                ticketmonth.CarKind = dt.Rows[0]["CarKind"].ToString();
                ticketmonth.IdPart = dt.Rows[0]["idPart"].ToString();
                ticketmonth.DateStart = (DateTime) dt.Rows[0]["dateStart"];
                ticketmonth.DateEnd = (DateTime) dt.Rows[0]["dateend"];
                ticketmonth.Note = dt.Rows[0]["Note"].ToString();
                ticketmonth.Amount = dt.Rows[0]["Amount"].ToString();
                ticketmonth.ChargesAmount = dt.Rows[0]["ChargesAmount"].ToString();
                ticketmonth.Account = dt.Rows[0]["Account"].ToString();
                ticketMonth.Images = dt.Rows[0]["Images"].ToString();
                ticketmonth.DayUnlimit = dt.Rows[0]["DayUnlimit"].ToString();
            }
            else
                if (MyServerConfig.serverConfigObj.TicketType == "1")
            {
                sql =
                    "select  *,(select top 1 name from part where id = idpart) as partName  from ticketmonth where \r\n                        rowid in( select stt from (\r\n                        select max(rowid) as stt,id from ticketmonth  group by id) t) and  status in (0,1) and \r\n                        digit like '%" + SqlText(digit) +
                    "%' and id not in ( select  idticketmonth from car where timeend is null and digit like '%" + SqlText(digit) + "%')";

                var dtDigit = UsingSql.GetQuery(sql);
                if (dtDigit.Rows.Count == 0)
                    ticketmonth.isTicketmoth = false;
                else
                {
                    new _TicketMonth(dtDigit.Copy().DefaultView).ShowDialog();
                    if (_TicketMonth.status == -1)
                    {
                        ticketmonth.isTicketmoth = false;
                        ticketmonth.Status = -1;
                    }
                    else
                        if (_TicketMonth.status == 1)
                    {
                        dtDigit.DefaultView.RowFilter = "digit like '%" + _TicketMonth.SoXe + "%'";
                        if (dtDigit.DefaultView.Count >= 1)
                        {
                            DataRowView dr = dtDigit.DefaultView[0];
                            ticketmonth.RowId = dr["Rowid"].ToString();
                            ticketmonth.Stt = dr["stt"].ToString();
                            ticketmonth.Id = dr["id"].ToString();
                            ticketmonth.Digit = dr["digit"].ToString();
                            ticketmonth.TenKH = dr["TenKH"].ToString();
                            ticketmonth.CMND = dr["CMND"].ToString();
                            ticketmonth.Company = dr["Company"].ToString();
                            ticketmonth.Email = dr["Email"].ToString();
                            ticketmonth.Address = dr["Address"].ToString();
                            ticketmonth.CarKind = dr["CarKind"].ToString();
                            ticketmonth.IdPart = dr["idPart"].ToString();
                            ticketmonth.DateStart = (DateTime) dr["dateStart"];
                            ticketmonth.DateEnd = (DateTime) dr["dateend"];
                            ticketmonth.Note = dr["Note"].ToString();
                            ticketmonth.Amount = dr["Amount"].ToString();
                            ticketmonth.ChargesAmount = dr["ChargesAmount"].ToString();
                            ticketmonth.Account = dr["Account"].ToString();
                            ticketMonth.Images = dr["Images"].ToString();
                            ticketmonth.DayUnlimit = dr["DayUnlimit"].ToString();
                            ticketmonth.Status = 1;
                        }
                        else
                            ticketmonth.isTicketmoth = false;
                    }
                    else
                        ticketmonth.isTicketmoth = false;
                }
            }
            else
                ticketmonth.isTicketmoth = false;
        }


        /// <summary>
        /// Lookup by exact card id only. There is no plate fallback and no dialog; when no active
        /// current row exists, isTicketmoth is set to false.
        /// </summary>
        public TicketMonthProcess(string id, IWin32Window win)
        {
            ticketmonth = new TicketMonth();
            var sql = "select *,(select top 1 name from part where id = idpart) as partName  \r\n            from ticketmonth where rowid in( select stt from (\r\n            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) and id ='" + SqlText(id) + "'";

            var dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                ticketmonth.RowId = dt.Rows[0]["Rowid"].ToString();
                ticketmonth.Stt = dt.Rows[0]["stt"].ToString();
                ticketmonth.Id = dt.Rows[0]["id"].ToString();
                ticketmonth.Digit = dt.Rows[0]["digit"].ToString();
                ticketmonth.TenKH = dt.Rows[0]["TenKH"].ToString();
                ticketmonth.CMND = dt.Rows[0]["CMND"].ToString();
                ticketmonth.Company = dt.Rows[0]["Company"].ToString();
                ticketmonth.Email = dt.Rows[0]["Email"].ToString();
                ticketmonth.Address = dt.Rows[0]["Address"].ToString();
                ticketmonth.CarKind = dt.Rows[0]["CarKind"].ToString();
                ticketmonth.IdPart = dt.Rows[0]["idPart"].ToString();
                ticketmonth.DateStart = (DateTime) dt.Rows[0]["dateStart"];
                ticketmonth.DateEnd = (DateTime) dt.Rows[0]["dateend"];
                ticketmonth.Note = dt.Rows[0]["Note"].ToString();
                ticketmonth.Amount = dt.Rows[0]["Amount"].ToString();
                ticketmonth.ChargesAmount = dt.Rows[0]["ChargesAmount"].ToString();
                ticketmonth.Account = dt.Rows[0]["Account"].ToString();
                ticketMonth.Images = dt.Rows[0]["Images"].ToString();
                ticketmonth.DayUnlimit = dt.Rows[0]["DayUnlimit"].ToString();
            }
            else
                ticketmonth.isTicketmoth = false;
        }


        /// <summary>
        /// Returns every active current row, one per id, with partName made writable so grid edits
        /// on that column are allowed.
        /// </summary>
        public static DataTable getTicketList()
        {
            var sql =
                "select *,(select top 1 name from part where id = idpart) as partName  \r\n                            from ticketmonth where rowid in( select stt from (\r\n                            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1)";
            var dtResult= UsingSql.GetQuery(sql);
            if (dtResult != null)
                dtResult.Columns["partName"].ReadOnly = false;
            return dtResult;
        }

        /// <summary>
        /// Computes the next rowid as the largest rowid plus one. ISNULL makes an empty table yield
        /// "1": with max rowid 57 the result is "58", and with no rows it is "1". If the query
        /// itself returns nothing, "1" is also returned. Callers insert this value explicitly as
        /// the rowid.
        /// </summary>
        public static string getMaxTicketmonth()
        {
            var sql = "select ISNULL(max(rowid),0)+1 from ticketmonth ";
            var dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "1";
        }

        /// <summary>
        /// Another name for getMaxTicketmonth, with the same result.
        /// </summary>
        public static string getMaxRowIDTicketMonth()
        {
            return getMaxTicketmonth();
        }

        // FormImport: the same check as a new monthly ticket in MainForm1 (checkMaVeThang).
        public static bool CheckID(string id)
        {
            // A temporary instance lets the static check reuse checkMaVeThang. true means the id
            // may be used for a new ticket.
            var proc = new TicketMonthProcess();
            proc.ticketMonth.Id = id;
            return proc.checkMaVeThang();
        }

        public DataRow insertVeThang()
        {
            //Khi thêm mới vé tháng lúc nào đầu vào cũng mang trạng thái chưa xe vào
            var sql = "declare  @p" + ticketmonth.Stt +
                      "  table (rowid  int);   insert into ticketmonth OUTPUT Inserted.rowid  into @p" + ticketmonth.Stt +
                      "   \r\n                         values (" + getMaxTicketmonth() + "," + ticketmonth.Stt + ",'" +
                      SqlText(ticketmonth.Id) + "','" + ticketmonth.ProcessDate.ToString("yyyy-MM-dd HH:mm:00") + "',N'" +
                      SqlText(ticketmonth.Digit) + "',N'" + SqlText(ticketmonth.TenKH) + "',N'" + SqlText(ticketmonth.CMND) + "',N'" +
                      SqlText(ticketmonth.Company) + "',N'" + SqlText(ticketmonth.Email) + "',N'" + SqlText(ticketmonth.Address) + "',N'" +
                      SqlText(ticketmonth.CarKind) + "'," + ticketmonth.IdPart + ",'" + ticketmonth.DateStart.ToString("yyyy-MM-dd 00:00:00") +
                      "','" + ticketmonth.DateEnd.ToString("yyyy-MM-dd 23:59:59") + "',N'" + SqlText(ticketmonth.Note) + "'," + ticketmonth.Amount + "," +
                      ticketmonth.Amount + ",0,'" + SqlText(ticketMonth.Account) + "','" + SqlText(ticketMonth.Images) + "','" + ticketmonth.DateStart.ToString("yyyy-MM-dd 00:00:00")+ "',newid());" +
                      "  select * from @p" + ticketmonth.Stt + " ";

            // Column 0 of the returned row is the rowid just inserted; it drives both the log copy
            // and the re-read.
            var dt = UsingSql.GetQuery(UsingSql.insertQuery("ticketmonth", sql));
            if (dt != null && dt.Rows.Count > 0)
            {
                // The log row is copied from the stored row, not from the object. The part name is
                // resolved by subquery, and dates are converted to varchar(8) with style 3
                // (dd/mm/yy).
                sql =
                    "insert into ticketlog select rowid,N'Thêm vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,0,account,images,dayunlimit,newid() \r\n                        from ticketmonth where rowid = " + dt.Rows[0][0];
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql));
                sql = "select *,(select top 1 name from part where id = idpart) as partName from ticketmonth where rowid = " + dt.Rows[0][0];
            }

            dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
               // partName comes from a subquery and would otherwise be read-only. Making it
               // writable lets the caller place the row in an editable grid table.
               dt.Columns["partName"].ReadOnly = false;
                return dt.Rows[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Checks the newest row for ticketmonth.Id, ordered by ProcessDate. It returns false only
        /// when that row's status is "0". No rows, or any other status, returns true.
        /// </summary>
        public bool checkMaVeThang()
        {
            string sql = "select top 1 status from ticketmonth where id = '" + ticketmonth.Id + "' order by ProcessDate desc";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                if (dt.Rows[0][0].ToString() == "0")
                    return false;

            return true;
        }

        /// <summary>
        /// Saves the object's values over row rowid and returns the updated row, or null if the
        /// update touched nothing. The log insert runs before the update on purpose. Each CASE
        /// compares the stored value with the new one and writes either the old value or
        /// "old-&gt;new", for example digit A1 edited to B2 is logged as "A1-&gt;B2". Run after the
        /// update, every column would compare equal.
        /// </summary>
        public DataRow updateVeThang(string rowid, string nhanvien)
        {
            string sql = "insert into ticketlog select rowid,\r\n                            N'Chỉnh sửa vé tháng',\r\n                            case when stt='" + ticketmonth.Stt + "' then CONVERT(varchar(50),stt) else CONVERT(varchar(50),stt)+'->'+'" +
                         ticketmonth.Stt + "' end,\r\n                            case when id =N'" + ticketmonth.Id + "' then id else id+'->'+'" +
                         ticketmonth.Id + "' end,\r\n                            getdate(),\r\n                            case when digit =N'" + ticketmonth.Digit + "' then digit else digit+'->'+'" +
                         ticketmonth.Digit + "' end,\r\n                            case when tenkh= N'" + ticketmonth.TenKH + "' then tenkh else tenkh + '->' +N'" +
                         ticketmonth.TenKH + "' end,\r\n                            case when cmnd= N'" + ticketmonth.CMND + "' then cmnd else cmnd + '->' +N'" +
                         ticketmonth.CMND + "' end,\r\n                            case when company= N'" + ticketmonth.Company + "' then company else company + '->' +N'" +
                         ticketmonth.Company + "' end,\r\n                            case when email= N'" + ticketmonth.Email + "' then email else email + '->' +N'" +
                         ticketmonth.Email + "' end,\r\n                            case when address= N'" + ticketmonth.Address + "' then address else address + '->' +N'" +
                         ticketmonth.Address + "' end,\r\n                            case when carkind= N'" + ticketmonth.CarKind + "' then carkind else carkind + '->' +N'" +
                         ticketmonth.CarKind + "' end,\r\n                            case when (select top 1 name from part where id = idpart)= (select top 1 name from part where id = " +
                         ticketmonth.IdPart + ") \r\n                                    then (select top 1 name from part where id = idpart) \r\n                                    else (select top 1 name from part where id = idpart) + '->' +(select top 1 name from part where id = " +
                         ticketmonth.IdPart + ") end,\r\n                            case when CONVERT(VARCHAR(8), datestart, 3)='" + ticketmonth.DateStart.ToString("dd/MM/yy") + "' then  CONVERT(VARCHAR(8), datestart, 3) else CONVERT(VARCHAR(8), datestart, 3) + '->'+'" +
                         ticketmonth.DateStart.ToString("dd/MM/yy") + "' end,\r\n                            case when CONVERT(VARCHAR(8), dateend, 3)='" + ticketmonth.DateEnd.ToString("dd/MM/yy") + "' then CONVERT(VARCHAR(8), dateend, 3) else CONVERT(VARCHAR(8), dateend, 3)  + '->' +'" +
                         ticketmonth.DateEnd.ToString("dd/MM/yy") + "' end,\r\n                            case when note= N'" + ticketmonth.Note + "' then note else note + '->' +N'" +
                         ticketmonth.Note + "' end,\r\n                            case when Amount= '" + ticketmonth.Amount + "' then Amount else Amount + '->' +'" +
                         ticketmonth.Amount + "' end,\r\n                            ChargesAmount,\r\n                            '" + nhanvien + "',\r\n                           '" + ticketmonth.Images + "',dayunlimit,newid() \r\n                            from ticketmonth where rowid = " + rowid;
            UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql));
            // Besides the edited fields, the update forces status to 1 and resets dayunlimit to
            // the current time. That restarts the period measured by checkLimit and getticketKH.
            sql = "update ticketmonth set stt = " + ticketmonth.Stt + ",id = '" + ticketmonth.Id + "',digit = N'" +
                  ticketmonth.Digit + "',tenkh= N'" + ticketmonth.TenKH + "',cmnd= N'" + ticketmonth.CMND + "',company= N'" +
                  ticketmonth.Company + "',email= N'" + ticketmonth.Email + "',address= N'" + ticketmonth.Address +
                  "',carkind = N'" + ticketmonth.CarKind + "',idpart= " + ticketmonth.IdPart + ",dateStart = '" + ticketmonth.DateStart.ToString("yyyy-MM-dd 00:00:00") +
                  "',dateEnd = '" + ticketmonth.DateEnd.ToString("yyyy-MM-dd 23:59:59") + "',note = N'" +
                  ticketmonth.Note + "' ,amount = " + ticketmonth.Amount +
                  ",status = 1,account = '"+ticketMonth.Account+"' ,images= N'" + ticketmonth.Images + "',dayunlimit=getdate() where rowid = '" + rowid + "'";

            // The row is re-read with partName only when Proccess reports a positive count.
            if (UsingSql.Proccess(sql) > 0)
            {
                sql = "select *,(select top 1 name from part where id = idpart) as partName from ticketmonth where rowid = " + rowid;

                var dt = UsingSql.GetQuery(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                   dt.Columns["partName"].ReadOnly = false;
                    return dt.Rows[0];
                }
            }
            return null;
        }


        /// <summary>
        /// Deletes the ticket row p for card id by setting its status to 2. nhanvien is recorded as
        /// account.
        /// </summary>
        public static bool deleteTicketList(string p, string id, string nhanvien)
        {
            // When CarProcess.checkExist reports DaSuDung for the id, deletion is not done. The
            // card is instead marked as lost through setLuuMatTheThang, and that result is
            // returned.
            if (CarProcess.checkExist(id) == CarStatus.DaSuDung)
            {
                var carobj = new CarProcess(id, null);
                string sql = CarProcess.setLuuMatThe(carobj);
                return setLuuMatTheThang(id, nhanvien);
            }

            // One batch frees the SmartCard entry and closes row p. amount takes the chargesAmount
            // value, and processdate and account are stamped. The status in (0,1) filter leaves
            // rows already at 2 or 3 unchanged.
            string sql2 =
                "update SmartCard set Using='0' where ID='" + id + "'; update ticketmonth set status = 2,amount = chargesAmount ,processdate = getdate(),account= '"+nhanvien+"' where status in (0,1) and rowid = " +
                p;

            if (UsingSql.Proccess(sql2) > 0)
            {
                // The log row is taken from row p after the update, so it shows the closed state
                // with the copied amount.
                sql2 = "insert into ticketlog select rowid,N'Xóa vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,\r\n                        (select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,\r\n                        amount,chargesamount,'" + nhanvien + "',images,dayunlimit,newid() from ticketmonth where rowid = " + p;
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql2));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets dayunlimit on active row p to now; checkLimit and getticketKH count days from
        /// that value. The log stores today's date as dd/mm/yy text in the dayunlimit column.
        /// Returns false when no active row matched.
        /// </summary>
        public static bool unLockTicket(string p, string nhanvien)
        {
            string sql2 = "update ticketmonth set dayunlimit = getdate() where status in (0,1) and rowid = " + p;
            if (UsingSql.Proccess(sql2) > 0)
            {
                sql2 = "insert into ticketlog select rowid,N'Mở khóa thẻ',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,\r\n                        (select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,\r\n                        amount,ChargesAmount,'" +
                       nhanvien + "',images,CONVERT(VARCHAR(8), getdate(), 3),newid() from ticketmonth where rowid = " + p;
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql2));
                return true;
            }
            else 
                return false;
        }

        /// <summary>
        /// Adds amount to ChargesAmount inside SQL; for example 200000 plus 100000 gives 300000.
        /// amount is spliced in unquoted, so it must be numeric text. Only active rows are changed,
        /// and a log row follows a successful update.
        /// </summary>
        public static bool updateAmount(string p, string amount, string nhanvien)
        {
            string sql2 = "update ticketmonth set ChargesAmount = ChargesAmount +  " + amount + " where  status in(0,1) and rowid = " + p;
            if (UsingSql.Proccess(sql2) > 0)
            {
                sql2 = "insert into ticketlog select rowid,N'Thanh toán vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,\r\n                        (select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,\r\n                        chargesamount,'" +
                       nhanvien + "',images,dayunlimit,newid() from ticketmonth where rowid = " + p;
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql2));
                return true;
            }

            else 
                return false;
        }

        /// <summary>
        /// Searches active current rows. songay above -1 keeps rows where the days from today to
        /// dateend are fewer than songay. With songay 7, that means expired tickets and those
        /// ending within the next 6 days; -1 turns the filter off.
        /// </summary>
        public static DataTable getticketHH(string findHH, int songay)
        {
            string sql = "";
            string find = "";

            if (songay > -1)
                sql = " and datediff(day,getdate(),dateend) < " + songay;

            // A numeric search term also matches stt exactly. That comparison is unquoted, so it
            // is added only when int.TryParse succeeds. Otherwise only the text columns and an
            // exact id are compared.
            if (findHH != "")
            {
                findHH = SqlText(findHH);
                var i = -1;
                if (int.TryParse(findHH, out i))
                    find = " and (digit like N'%" + findHH + "%' or tenkh like N'%" + findHH + "%' or address like N'%" + findHH + "%'  or company like N'%" + findHH + "%' or stt = " +
                           findHH + " or id ='" + findHH + "')";
                else
                    find = " and (digit like N'%" + findHH + "%' or tenkh like N'%" + findHH + "%' or address like N'%" + findHH + "%'  or company like N'%" + findHH + "%' or id ='" +
                           findHH + "')";
            }
            // status becomes a validity label: one text when dateend is today or later, another
            // when it is past. songay is the absolute day distance to dateend. Rows are ordered by
            // label, descending, then by nearest distance.
            string sql2 = "select * from (\r\n	                            select rowid,stt,id,digit,tenkh,cmnd,company,email,images,address,amount,chargesamount,note, \r\n	                            case when datediff(day,getdate(),dateend) >=0 then N'Còn hạn' else N'Hết hạn' end as status, \r\n	                            abs(datediff(day,getdate(),dateend)) as songay,datestart,dateend ,account \r\n	                            from (select *   from ticketmonth where rowid in( select stt from (\r\n		                            select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) " +
                          sql + " " + find + " ) tc)\r\n                            t order by status desc,songay ";

            // Every column is made writable so the result can be edited in a bound grid.
            DataTable dtResult = UsingSql.GetQuery(sql2);
            foreach (DataColumn c in dtResult.Columns)
                c.ReadOnly = false;

            return dtResult;
        }

        /// <summary>
        /// Lock view of active current rows, using the same search rules as getticketHH without the
        /// day filter. r is the number of days since dayunlimit, and songay is its absolute value.
        /// The status label switches to the locked text when that count exceeds
        /// setcard.ticketlimitday. For example, with a limit of 30, a ticket last unlocked 31 days
        /// ago shows as locked.
        /// </summary>
        public static DataTable getticketKH(string findHH)
        {
            string find = "";

            if (findHH != "")
            {
                var i = -1;
                if (int.TryParse(findHH, out i))
                    find = " and (digit like N'%" + findHH + "%' or tenkh like N'%" + findHH + "%' or address like N'%" + findHH + "%'  or company like N'%" + findHH + "%' or stt = " +
                           findHH + " or id ='" + findHH + "')";
                else
                    find = " and (digit like N'%" + findHH + "%' or tenkh like N'%" + findHH + "%' or address like N'%" + findHH + "%'  or company like N'%" + findHH + "%' or id ='" +
                           findHH + "')";
            }

            string sql = "\r\n                            select * from (\r\n                            select rowid,stt,id,digit,tenkh,cmnd,company,email,images,address,amount,chargesamount,datediff(day,dayunlimit,getdate()) as r, \r\n                            case when datediff(day,dayunlimit,getdate()) > (select ticketlimitday from setcard) then N'Đã khóa' else N'Chưa khóa' end as status, \r\n                            abs(datediff(day,getdate(),dayunlimit)) as songay,datestart,dateend ,dayunlimit,account \r\n                            from (select *   from ticketmonth where rowid in( select stt from (\r\n                                select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1) " +
                         find + " ) tc)\r\n                            t order by status desc,songay  \r\n                            ";
            DataTable dtResult = UsingSql.GetQuery(sql);
            foreach (DataColumn c in dtResult.Columns)
                c.ReadOnly = false;

            return dtResult;
        }

        /// <summary>
        /// Renews each listed row to an explicit date range by inserting a new row that copies the
        /// old one. The new rowid is stt, counted up from getMaxTicketmonth. The old row's
        /// chargesamount is first set to its amount. Rows with status 2 are skipped by both
        /// statements. The new row gets the current processdate, dateStart at midnight, dateEnd at
        /// 23:59:59, and zeros in the two columns after amount.
        /// </summary>
        public static bool giahanVe(System.Collections.Generic.List<string> rowid, DateTime dateStart,
            DateTime dateEnd, string nhanvien)
        {
            string insql = "";

            string rowids = "";
            int stt = 1;
            int.TryParse(getMaxTicketmonth(), out stt);
            foreach (var id in rowid)
            {
                // All rows run in one batch, so each table variable is named @p plus its stt to
                // keep names unique. For example, with max rowid 57 and rowids [10, 12], the new
                // rows are 58 and 59, captured in @p58 and @p59.
                insql += "\r\n                        update ticketmonth set chargesamount = amount where rowid = " + id + "  and status <>2   \r\n                        declare @p" +
                         stt.ToString() + "  table (rowid  varchar(30));  insert ticketmonth  OUTPUT Inserted.rowid  into @p" + stt.ToString() +
                         "  \r\n                        select " + stt.ToString() + ", stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,idpart,'" +
                         dateStart.ToString("yyyy-MM-dd 00:00:00") + "',\r\n                        '" + dateEnd.ToString("yyyy-MM-dd 23:59:59") +
                         "',note,amount,0,0,'" + nhanvien + "',images,dayunlimit,newid() from ticketmonth t\r\n                        where status <>2   and rowid = " + id + "; \r\n                        select * from @p" +
                         stt.ToString() + "   ";
                stt++;
            }

            DataSet dt = UsingSql.GetQuery(UsingSql.insertQuery("ticketmonth", insql), (string) null);
            if (dt != null && dt.Tables.Count > 0)
            {
                // Each select returns its own result table, which holds one new rowid. Those ids
                // are joined with commas. The trailing -1 closes the list, so "58,59," becomes
                // "58,59,-1", and an empty result still gives a valid IN (-1).
                foreach (DataTable table in dt.Tables)
                    if (table != null && table.Rows.Count > 0)
                        rowids = rowids + table.Rows[0][0].ToString() + ",";

                rowids += "-1";
                // The log rows are read from the new rows; the date columns record the stored date
                // followed by the requested date.
                insql =
                    "insert into ticketlog select rowid,N'Gia hạn vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3)+ '->' + '" +
                    dateStart.ToString("dd/MM/yy") + "',CONVERT(VARCHAR(8), dateend, 3) + '->' +'" + dateEnd.ToString("dd/MM/yy") + "',note,amount,amount,'" + nhanvien + "',images,dayunlimit,newid() from ticketmonth where rowid in (" +
                    rowids + ")";
                UsingSql.Proccess(UsingSql.insertQuery("ticketlog", insql));

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Renews each listed row by a number of days instead of a fixed range. The new row starts
        /// the day after the old dateend and ends dates days after the old dateend. For example,
        /// with dates "30", a ticket ending on the 10th gets a new start on the 11th and an end 30
        /// days after the 10th. dates is spliced in unquoted and must be an integer text.
        /// </summary>
        public static bool giahanVe(System.Collections.Generic.List<string> rowid, string dates, string nhanvien)
        {
            string insql = "";
            string rowids = "";
            int stt = 1;
            int.TryParse(getMaxTicketmonth(), out stt);
            foreach (var id in rowid)
            {
                insql += "\r\n                        update ticketmonth set chargesamount = amount where rowid = " + id + "  and status <>2   \r\n                        declare @p" +
                         stt.ToString() + " table (rowid  varchar(30)); insert ticketmonth  OUTPUT Inserted.rowid into @p" + stt.ToString() +
                         " \r\n                        select " + stt.ToString() + ", stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,idpart,dateadd(dd,1,dateend),\r\n                        dateadd(dd," + dates +
                         ",dateEnd),note,amount,0,0,'" + nhanvien + "',images,dayunlimit,newid() from ticketmonth t\r\n                        where status <>2 and rowid = " + id + ";  \r\n                        select * from @p" +
                         stt.ToString() + " ";
                stt++;
            }

            DataSet dt = UsingSql.GetQuery(UsingSql.insertQuery("ticketmonth", insql), (string) null);
            if (dt != null && dt.Tables.Count > 0)
            {
                foreach (DataTable table in dt.Tables)
                    if (table != null && table.Rows.Count > 0)
                        rowids = rowids + table.Rows[0][0].ToString() + ",";
            }
            // Unlike the other overload, the log insert runs even when no result sets came back.
            // The return value is taken from that log insert alone.
            rowids += "-1";
            insql =
                "insert into ticketlog select rowid,N'Gia hạn vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind, (select top 1 name from part where id = idpart), CONVERT(VARCHAR(8), datestart, 3)+ '->' + CONVERT(VARCHAR(8), dateadd(dd," +
                dates + ",dateStart), 3),CONVERT(VARCHAR(8), dateend, 3)+ '->'+ CONVERT(VARCHAR(8), dateadd(dd," + dates + ",dateend), 3),note,amount,amount,'" + nhanvien + "',images,dayunlimit,newid() from ticketmonth where rowid in( " +
                rowids + ")";

          if(  UsingSql.Proccess(UsingSql.insertQuery("ticketlog", insql))>0)
              return true;

          else
              return false;
        }

        /// <summary>
        /// Marks the newest active row for card id as lost (status 3) and stamps the employee. The
        /// log then reads the newest status 3 row for that id. The return value reflects only the
        /// final Proccess call.
        /// </summary>
        public static bool setLuuMatTheThang(string id, string nhanvien)
        {
            string sql = "update ticketmonth set status = 3,account = '"+nhanvien+"' where status <>3 and rowid in(select top (1) rowid from ticketmonth where id = '" + id +
                         "' and status in(0,1) order by rowid desc) ";
            if (UsingSql.Proccess(sql) > 0)
            {
                sql =
                    "insert into ticketlog select rowid,N'Mất vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),\r\n                        note,amount,chargesamount,'" +
                    nhanvien + "',images,dayunlimit,newid() from ticketmonth \r\n                        where rowid in(select top (1) rowid from ticketmonth where id = '" + id +
                    "' and status in(3) order by rowid desc)";
            }
            if (UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql)) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Lost-card search. condition is parsed for the stt comparison, and non-numeric text
        /// leaves stt at 0, so "abc" also matches rows with stt 0. AND binds tighter than OR, so
        /// the rows are every status 3 row plus the active current row of each id. dateLost is
        /// taken from the newest car row for the id with matthe = 1.
        /// </summary>
        public static DataTable getDSMatThe(string condition)
        {
            int stt = 0;
            int.TryParse(condition, out stt);
            condition = SqlText(condition);

            string sql = " select rowid,stt,id,digit,tenkh,address,(select top 1 name from part where id = idpart) as partName,dateStart,dateEnd,\r\n                            (select top 1 dateend from car c where c.id = t.id and matthe = 1 order by timeend desc) as dateLost,note,account,status \r\n                            from ticketmonth t \r\n                            where \r\n	                            (status = 3 or  \r\n	                            rowid in( select stt from (select max(rowid) as stt,id from ticketmonth  group by id) t) and status in(0,1))\r\n	                            and (stt = " +
                         stt + " or id like '%" + condition +
                         "%' or digit like N'%" + condition + "%' or tenkh like N'%" + condition + "%' or address like N'%" +
                         condition + "%' or company like N'%" + condition + "%')\r\n                            order by dateLost";
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Re-activates a lost row with a new stt and, optionally, a new card id. When the id is
        /// unchanged, only row Rowid is updated. When it changes, the target id must not already
        /// have a newest row in status 0, 1 or 3. All rows of the old id, and its car rows, then
        /// move to newid, and only Rowid goes back to status 1. In both cases the log is written
        /// and the new card's SmartCard using flag is set to 1.
        /// </summary>
        public static bool updateLostTicket(string Rowid, string newSTT, string id, string newid, string nhanvien)
        {
            string sql = "";
            if (id == newid)
            {
                sql = "update ticketmonth set status = 1, stt=" + newSTT + "  where rowid = " + Rowid + " and id = '" + newid + "'";
                if (UsingSql.Proccess(sql) == 0)
                    return false;

                sql =
                    "insert into ticketlog select  rowid,N'Update mất thẻ tháng',case when convert(nvarchar,stt) = '" + newSTT +
                    "' then convert(nvarchar,stt)  else convert(nvarchar,stt)  + '->' + '" + newSTT +
                    "' end,case when id='" + newid + "' \r\n                        then id else id + '->'+ '" + newid +
                    "' end ,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,chargesAmount,'" +
                    nhanvien + "',images,dayunlimit,newid() from ticketmonth \r\n                        where rowid =" + Rowid + "             \r\n                        ";
            }
            else
            {
                // A null result counts as failure. An empty result means newid has no other rows
                // and may be used.
                sql = "select top 1 status from ticketmonth where rowid <> " + Rowid + " and id = '" + newid +
                      "' order by rowid desc";
                DataTable dt = UsingSql.GetQuery(sql);
                if (dt == null)
                    return false;

                if (dt.Rows.Count > 0)
                    if (dt.Rows[0]["status"].ToString() == "0" || dt.Rows[0]["status"].ToString() == "1" ||
                        dt.Rows[0]["status"].ToString() == "3")
                        return false;

                // Rewrites the whole history of the old id, not only Rowid, so every past row and
                // log lookup by id now finds newid.
                sql = "update ticketmonth set status = case when rowid = " + Rowid + " then 1 else status end, stt=" + newSTT + " , id='" + newid + "' where  id = '" + id +
                      "'";
                if (UsingSql.Proccess(sql) == 0)
                    return false;

                sql = "update car set idticketmonth = '" + newid + "' where id = '" + id + "'";
                UsingSql.Proccess(sql);
                sql =
                    "insert into ticketlog select  rowid,N'Update mã thẻ tháng',case when convert(nvarchar,stt) = '" + newSTT +
                    "' then convert(nvarchar,stt)  else convert(nvarchar,stt)  + '->' + '" + newSTT +
                    "' end,case when id='" + newid + "' \r\n                        then id else id + '->'+ '" + newid +
                    "' end ,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,chargesAmount,'" +
                    nhanvien + "',images,dayunlimit,newid() from ticketmonth \r\n                        where rowid =" + Rowid + "             \r\n                        ";
            }
            UsingSql.Proccess(UsingSql.insertQuery("ticketlog", sql));
            sql = "update SmartCard set using = 1 where id = '" + newid + "'";
            UsingSql.Proccess(sql);
            return true;
        }

        /// <summary>
        /// Builds two report tables for a time range. The literal timestamps in each template are
        /// only placeholders, replaced by tungay and denngay formatted to the minute. The first
        /// table sums car cost per IDOut for TimeEnd from the start up to, but not including, the
        /// end. A total row is appended by UNION. The second table counts and sums amount per part
        /// for active rows with Amount &gt; 0 and a ProcessDate between the two bounds, inclusive.
        /// It also has a total row. The first placeholder must be replaced before the second,
        /// because each Replace call matches an exact literal.
        /// </summary>
        public static DataSet getTienThuVT(DateTime tungay, DateTime denngay)
        {
            DataSet ds = new DataSet();
            string sql =
                @"SELECT * FROM ( select idout, SUM(cost) AS COST , COUNT(COST) AS TOTAL from Car where TimeEnd >= '2013-06-22 00:00:00' and TimeEnd < '2013-06-23 00:00:00' group by IDOut
				UNION 
				SELECT N'__TỔNG', SUM(cost) AS COST  ,COUNT(COST) AS TOTAL from Car where TimeEnd >= '2013-06-22 00:00:00' and TimeEnd < '2013-06-23 00:00:00') f
				order by idout  desc";
            sql = sql.Replace("2013-06-22 00:00:00", tungay.ToString("yyyy-MM-dd HH:mm:00")).Replace(
                "2013-06-23 00:00:00", denngay.ToString("yyyy-MM-dd HH:mm:00"));
            ds.Tables.Add(UsingSql.GetQuery(sql));
            sql = @"SELECT * FROM ( SELECT (SELECT NAME FROM Part P WHERE P.ID =T.IDPart) AS IDPART ,ISNULL(COUNT( AMOUNT ),0) AS TOTAL ,ISNULL(SUM(CONVERT(INT,AMOUNT)),0) AS COST FROM TicketMonth T WHERE Amount>0 AND Status IN (0,1) AND T.ProcessDate BETWEEN '2013-06-22 00:00:00' AND '2013-06-23 00:00:00'  GROUP BY IDPart
                            UNION
                            SELECT N'____TỔNG'T,ISNULL(COUNT( AMOUNT ),0) AS TOTAL,ISNULL(SUM(CONVERT(INT,AMOUNT)),0) AS COS FROM TicketMonth T WHERE Amount>0 AND Status IN (0,1)  AND T.ProcessDate BETWEEN '2013-06-22 00:00:00' AND '2013-06-23 00:00:00' ) L ORDER BY IDPART";
            sql = sql.Replace("2013-06-22 00:00:00", tungay.ToString("yyyy-MM-dd HH:mm:00")).Replace(
                "2013-06-23 00:00:00", denngay.ToString("yyyy-MM-dd HH:mm:00"));
            ds.Tables.Add(UsingSql.GetQuery(sql));
            return ds;
        }

        /// <summary>
        /// Report for a range, built the same way from placeholders. The first table gives a row
        /// count and amount sum per company for active rows with amount &gt; 0. The second lists
        /// those rows in full, numbered by company and then dateStart, with the part name added.
        /// </summary>
        public static DataSet getReportDetailsVT(DateTime fromdate, DateTime todate)
        {
            DataSet ds = new DataSet();
            string sql = @"select company ,COUNT(RowID) as soluong, SUM(convert(int,amount)) as tien from TicketMonth t where  
                            t.processdate between '2013-06-17 08:24:00.000' and '2013-07-17 08:24:00.000' and amount >0 and status in (0,1)
                            group by COMPANY";
            sql = sql.Replace("2013-06-17 08:24:00.000", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace(
                "2013-07-17 08:24:00.000", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            ds.Tables.Add(UsingSql.GetQuery(sql));
            sql = @" select *,ROW_NUMBER() OVER(ORDER BY COMPANY, t.dateStart) AS Row,
                            (select name from part p where p.id = t.idpart) as part 
                            from ticketmonth t where   
                            t.processdate between '2013-06-17 08:24:00.000' and '2013-07-17 08:24:00.000' and amount >0 and status in (0,1) ";
            sql = sql.Replace("2013-06-17 08:24:00.000", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace(
                "2013-07-17 08:24:00.000", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            ds.Tables.Add(UsingSql.GetQuery(sql));
            return ds;
        }

        /// <summary>
        /// Returns true when card id should be treated as locked for exceeding the day limit. A
        /// TicketLimit of "0" disables the check, and the limit text must parse as an int. The
        /// newest car row by timestart decides the path. If it has no idticketmonth, the result is
        /// false.
        /// </summary>
        public static bool checkLimit(string id)
        {
            if (SetCardProcess.getSetCard().TicketLimit == "0")
                return false;

            var sql = "select top (1) timeend,timestart,idticketmonth from car where id = '" + id + "' order by timestart desc";
            var dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                    if (dt.Rows[0]["idticketmonth"].ToString() == "") //kiem tra xem vua ra o gui xe hay gui xe
                        return false;

                    DateTime timeEnd;
                    // An open car row with no timeend falls back to timestart, so a car still
                    // inside is measured from its entry.
                    if(dt.Rows[0]["timeend"].ToString() != "")
                    timeEnd = (DateTime)dt.Rows[0]["timeend"];
                else
                    timeEnd =  (DateTime)dt.Rows[0]["timeStart"];

                    // Exceeding the limit since the last car movement is not enough by itself. The
                    // ticket's dayunlimit must also be older than the limit, so a recent unlock
                    // overrides. For example, with a limit of 30, a last exit 40 days ago and an
                    // unlock 5 days ago give false.
                    if ((DateTime.Now - timeEnd).TotalDays > int.Parse(SetCardProcess.setCard.TicketLimit))
                    {
                        //Neu xe ra qua ngay gioi han thi chuyen sang thoi gian khoa cua ve thang
                        sql =
                            "select top (1) DayUnLimit from ticketmonth where id = '" + id + "' and status in(0,1)  ORDER BY rowid desc";
                        dt = UsingSql.GetQuery(sql);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            timeEnd = (DateTime) dt.Rows[0]["DayUnLimit"];
                            if ((DateTime.Now - timeEnd).TotalDays > int.Parse(SetCardProcess.setCard.TicketLimit))
                                return true;
                        }
                    }
            }
            else
            {
                //Xe vua vao
                sql = "select top (1) DayUnLimit from ticketmonth where id = '" + id + "' and status in(0,1)  ORDER BY rowid desc";
                // With no car history, only dayunlimit on the newest active row is compared with
                // the limit.
                dt = UsingSql.GetQuery(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    //Xe vào trong noi gui
                    var timeEnd = (DateTime) dt.Rows[0]["DayUnLimit"];
                    if ((DateTime.Now - timeEnd).TotalDays > int.Parse(SetCardProcess.setCard.TicketLimit))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlocks each listed row by resetting dayunlimit to now, except rows with status 2. For
        /// each row the log insert comes before its update, so the log can record the old
        /// dayunlimit followed by today as dd/mm/yy. All rows run as one batch. The return value
        /// depends only on GetQuery producing a DataSet with at least one table.
        /// </summary>
        public static bool kichhoatVe(System.Collections.Generic.List<string> rowid, string nhanvien)
        {
            string insql = "";
            int stt = 1;
            int.TryParse(getMaxTicketmonth(), out stt);

            foreach (var id in rowid)
            {
                insql +=
                    "insert into ticketlog select rowid,N'Kích hoạt vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind, (select top 1 name from part where id = idpart), CONVERT(VARCHAR(8), datestart, 3) ,\r\n                CONVERT(VARCHAR(8), dateend, 3) ,note,amount,0,'" +
                    nhanvien + "',images,CONVERT(VARCHAR(8),dayunlimit , 3)+ '->'+ CONVERT(VARCHAR(8), getdate(), 3),newid() from ticketmonth where rowid =" + id + " \n ";

                insql += "update ticketmonth set dayunlimit = getdate()\r\n                        where status <>2 and rowid = " + id;
            }


            DataSet dt = UsingSql.GetQuery(UsingSql.insertQuery("ticketlog", insql), (string) null);
            if (dt != null && dt.Tables.Count > 0)
                return true;
            else
                return false;
        }

        internal static string importExcel(DataTable dtExcel)
        {
            DataTable dtTonal = dtExcel.Clone();
            string insql = "";
            string loi = "Import thành công. Các dòng bị lỗi\n";
            int line = 0;
            try
            {
                foreach (DataRow row in dtExcel.Rows)
                {
                    line++;
                    if (line >= 10)
                    {
                        string ID = row.ItemArray[2].ToString();
                        while (ID.Length < 8)
                        {
                            ID = "0" + ID;
                        }

                        string ProcessDate = "";
                        try
                        {
                            // Date cells are read as OLE Automation serial numbers, so 45000.5 is
                            // noon of that day. A cell that does not parse as a number is passed
                            // through as its original text.
                            ProcessDate =
                                DateTime.FromOADate(double.Parse(row.ItemArray[3].ToString())).ToString(
                                    "yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            ProcessDate = row.ItemArray[3].ToString();
                        }

                        string dateStart = "";
                        try
                        {
                            dateStart =
                                DateTime.FromOADate(double.Parse(row.ItemArray[12].ToString())).ToString(
                                    "yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            dateStart = row.ItemArray[12].ToString();
                        }

                        string dateEnd = "";
                        try
                        {
                            dateEnd =
                                DateTime.FromOADate(double.Parse(row.ItemArray[13].ToString())).ToString(
                                    "yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            dateEnd = row.ItemArray[13].ToString();
                        }

                        string dayUnLimit = "";
                        try
                        {
                            dayUnLimit =
                                DateTime.FromOADate(double.Parse(row.ItemArray[20].ToString())).ToString(
                                    "yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            dayUnLimit = row.ItemArray[20].ToString();
                        }


                        insql = "insert into ticketmonth values (" + row.ItemArray[0] + "," + 
                                row.ItemArray[1] + ",'" + row.ItemArray[2] + "','"
                                + ProcessDate + "','" + row.ItemArray[4] + "',N'"
                                + row.ItemArray[5] + "','" + row.ItemArray[6] + "',N'"
                                + row.ItemArray[7] + "','" + row.ItemArray[8] + "',N'"
                                + row.ItemArray[9] + "','" + row.ItemArray[10] + "',"
                                + row.ItemArray[11] + ",'" + dateStart + "','" + dateEnd + "',N'"
                                + row.ItemArray[14] + "'," + row.ItemArray[15] + "," + row.ItemArray[16] + ","
                                + row.ItemArray[17] + ",'" + row.ItemArray[18] + "','" + row.ItemArray[19] + "','" + dayUnLimit + "',newid())  ";

                        if (UsingSql.Proccess(UsingSql.insertQuery("ticketmonth", insql)) == 0)
                        {
                            loi += line + "\n";
                        }
                    }
                }
            }
            catch
            {
                loi = "Import vé tháng lỗi";
            }
            return loi;
        }

        /// <summary>
        /// Returns every ticketmonth row in every status, without the current-row filter, ordered
        /// by rowid.
        /// </summary>
        public static DataTable getExportList()
        {
            string sql = " select * from ticketmonth order by rowid";
            return UsingSql.GetQuery(sql);
        }
    }
}
