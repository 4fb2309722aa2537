/*
 * Saves and loads rows of the computer table through UsingSql, using the Computer object held by
 * the instance. A caller fills computer and then calls accessData, which checks the values,
 * updates the row matching both id and idpart if there is one and inserts it otherwise, then reads
 * the stored row back into rowacess. The static getComputer overloads read one row into a new
 * Computer and return null when input or lookup fails, and getGiaTriTinh returns the whole table.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
namespace LorveLio
{
    public class ComputerProcess
    {
        /// <summary>
        /// Results of accessData: themthatbai covers both failed validation and a failed insert,
        /// while updatethatbai comes only from a failed update.
        /// </summary>
        public enum computerStatus
        {
            themthanhcong, themthatbai, updatethanhcong, updatethatbai
        }
        private Computer _computer ;
        /// <summary>
        /// Holds the row read back after the last successful write; a failed write, or a read-back
        /// that finds nothing, leaves the previous row in place, and it stays null until the first
        /// success.
        /// </summary>
        public DataRow rowacess;
        public Computer computer
        {
            get
            {
                return _computer;
            }
            set
            {
                _computer = value;
            }
        }

        /// <summary>
        /// Starts with an empty Computer so accessData has an object to read before a caller
        /// replaces or fills it.
        /// </summary>
        public ComputerProcess( )
        {
            computer = new Computer();
        }
        /// <summary>
        /// Returns all rows unfiltered, as UsingSql.GetQuery gives them.
        /// </summary>
        public static DataTable getGiaTriTinh()
        {
            String sql = "select * from computer";
            DataTable kql = UsingSql.GetQuery(sql);
            return kql;
        }
        public computerStatus accessData()
        {
            int x;
            // IdPart must be a whole Int32: "3" passes, "3.0", "3a" or an empty string return
            // themthatbai before any query runs.
            if (!Int32.TryParse(_computer.IdPart, out x))
                return computerStatus.themthatbai;
            // Every value here is placed unquoted into the SQL text below, so each must read as a
            // number; IdPart was checked separately above.
            string[] values = { _computer.ID, _computer.Normal1, _computer.Normal2, _computer.Normal3, _computer.Night,
                _computer.HourBegin, _computer.HourEnd, _computer.PhuThuBD, _computer.PhuThuKT, _computer.PhuThuCost,
                _computer.IsCongDon, _computer.UnitTicketLimit, _computer.MoneyTicketLimit };
            // One value that is not a number, for example "1,5", rejects the whole save.
            if (values.Any(v => !IsNumber(v)))
                return computerStatus.themthatbai;
            // Matching on both id and idpart decides between the update and insert branches.
            String sql = "select * from computer where id = "+_computer.ID+ " and idpart = " + _computer.IdPart;
            DataTable kql = UsingSql.GetQuery(sql);
            // A null result or no rows both lead to the insert branch.
            if (kql != null && kql.Rows.Count > 0)
            {
                // Property to column mapping: PhuThuBD goes to hourbeginpt, PhuThuKT to hourendpt,
                // PhuThuCost to normal4, IsCongDon to isAdd, UnitTicketLimit to UnitTicket and
                // MoneyTicketLimit to MoneyTicket; getComputer reads the same columns back.
                sql = "update computer set normal1 = " + _computer.Normal1 + ",normal2 =" + _computer.Normal2 +
                    " ,normal3 =" + _computer.Normal3 + ",night =" + _computer.Night + " ,hourbegin =" + _computer.HourBegin +
                    ", hourend =" + _computer.HourEnd + " ,hourbeginpt =" + _computer.PhuThuBD + ",hourendpt =" + _computer.PhuThuKT +
                    " ,normal4 =" + _computer.PhuThuCost + " ,isAdd =" + _computer.IsCongDon + " ,UnitTicket =" + _computer.UnitTicketLimit + " ,MoneyTicket =" + _computer.MoneyTicketLimit + "  where id = " + _computer.ID + " and idpart = " + _computer.IdPart;
                // A positive result from Proccess counts as success.
                if (UsingSql.Proccess(sql) > 0)
                {
                    // Reads the row back so rowacess reflects what the table now stores.
                    sql = "select * from computer where id =" + _computer.ID + " and idpart = " + _computer.IdPart;
                    DataTable xl = UsingSql.GetQuery(sql);
                    if (xl.Rows.Count > 0)
                        rowacess = UsingSql.GetQuery(sql).Rows[0];
                    return computerStatus.updatethanhcong;
                }
                else
                    return computerStatus.updatethatbai;
            }
            else
            {
                // Values go in by column position: id, idpart, the eleven settings in this order,
                // then newid() last; the order must match the table's columns.
                sql = "insert into computer values(" + _computer.ID + "," + _computer.IdPart + "," + _computer.Normal1 +
                    "," + _computer.Normal2 + "," + _computer.Normal3 + "," + _computer.Night + "," + _computer.HourBegin +
                    "," + _computer.HourEnd + "," + _computer.PhuThuBD + "," + _computer.PhuThuKT + "," + _computer.PhuThuCost +
                   "," + _computer.IsCongDon + "," + _computer.UnitTicketLimit + "," + _computer.MoneyTicketLimit + ",newid())";
                // The text run below is whatever insertQuery returns for this table name and
                // insert statement.
                sql = UsingSql.insertQuery("computer", sql);
                if (UsingSql.Proccess(sql) > 0)
                {
                    sql = "select * from computer where id =" + _computer.ID + " and idpart = " + _computer.IdPart;
                    DataTable xl = UsingSql.GetQuery(sql);
                    if (xl.Rows.Count > 0)
                        rowacess = UsingSql.GetQuery(sql).Rows[0];
                    return computerStatus.themthanhcong;
                }
                else
                    return computerStatus.themthatbai;
            }
        }

        /// <summary>
        /// Float style with the invariant culture accepts "1.5", "-2" and "1e3" but rejects "1,5";
        /// null or empty returns false.
        /// </summary>
        private static bool IsNumber(string value)
        {
            decimal d;
            return decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// idpart must parse as Int32, otherwise null is returned without a query; the id is not
        /// passed in but taken from the kind of a setcard row.
        /// </summary>
        public static Computer getComputer(string idpart)
        {
            Computer computer = null;
            int idpartValue;
            if (!Int32.TryParse(idpart, out idpartValue))
                return computer;
            // With no ORDER BY, the setcard row used for both kind and isGetMoneyTicket is
            // whichever one the database returns first.
            string sql = "select top 1 *,(select top 1 isGetMoneyTicket from setcard) as getTicketMoney from computer where id in(select top 1 kind from setcard) and idpart = " + idpart;
            DataTable kql = UsingSql.GetQuery(sql);
            if (kql != null && kql.Rows.Count > 0)
            {
                // Any read error is swallowed after the object exists, so the caller gets it
                // partly filled, not null. A NULL getTicketMoney (no setcard row, or no flag in
                // it) reads as false.
                try
                {
                    computer = new Computer();
                    computer.ID = kql.Rows[0]["id"].ToString();
                    computer.Night = kql.Rows[0]["night"].ToString();
                    computer.IdPart = kql.Rows[0]["idpart"].ToString();
                    computer.HourBegin = kql.Rows[0]["hourbegin"].ToString();
                    // True only when the value prints as "True", as a boolean column does; a
                    // stored 1 prints as "1" and reads as false.
                    computer.GetTicketMoney = kql.Rows[0]["getTicketMoney"].ToString() == bool.TrueString;
                    computer.HourEnd = kql.Rows[0]["hourend"].ToString();
                    computer.Normal1 = kql.Rows[0]["normal1"].ToString();
                    computer.Normal2 = kql.Rows[0]["normal2"].ToString();
                    computer.Normal3 = kql.Rows[0]["normal3"].ToString();
                    computer.PhuThuBD = kql.Rows[0]["HourBeginPT"].ToString();
                    computer.PhuThuCost = kql.Rows[0]["Normal4"].ToString();
                    computer.PhuThuKT = kql.Rows[0]["HourEndPT"].ToString();
                    computer.IsCongDon = kql.Rows[0]["IsAdd"].ToString();
                    computer.UnitTicketLimit = kql.Rows[0]["UnitTicket"].ToString();
                    computer.MoneyTicketLimit = kql.Rows[0]["MoneyTicket"].ToString();
                }
                catch { }

            }
            return computer;
        }
        /// <summary>
        /// Like the single-argument overload, but kind is used directly as the computer id and both
        /// arguments must parse as Int32.
        /// </summary>
        public static Computer getComputer(string kind,string idpart)
        {
            Computer computer = null;
            int kindValue, idpartValue;
            if (!Int32.TryParse(kind, out kindValue) || !Int32.TryParse(idpart, out idpartValue))
                return computer;
            string sql = "select top 1 *,(select top 1 isGetMoneyTicket from setcard) as getTicketMoney from computer where id =" + kind + " and idpart = " + idpart;
            DataTable kql = UsingSql.GetQuery(sql);
            if (kql != null && kql.Rows.Count > 0)
            {
                // A NULL getTicketMoney reads as false; the fields after it are still read.
                try
                {
                    computer = new Computer();
                    computer.ID = kql.Rows[0]["id"].ToString();
                    computer.Night = kql.Rows[0]["night"].ToString();
                    computer.IdPart = kql.Rows[0]["idpart"].ToString();
                    computer.HourBegin = kql.Rows[0]["hourbegin"].ToString();
                    computer.GetTicketMoney = kql.Rows[0]["getTicketMoney"].ToString() == bool.TrueString;
                    computer.HourEnd = kql.Rows[0]["hourend"].ToString();
                    computer.Normal1 = kql.Rows[0]["normal1"].ToString();
                    computer.Normal2 = kql.Rows[0]["normal2"].ToString();
                    computer.Normal3 = kql.Rows[0]["normal3"].ToString();
                    computer.PhuThuBD = kql.Rows[0]["HourBeginPT"].ToString();
                    computer.PhuThuCost = kql.Rows[0]["Normal4"].ToString();
                    computer.PhuThuKT = kql.Rows[0]["HourEndPT"].ToString();
                    computer.IsCongDon = kql.Rows[0]["IsAdd"].ToString();
                    computer.UnitTicketLimit = kql.Rows[0]["UnitTicket"].ToString();
                    computer.MoneyTicketLimit = kql.Rows[0]["MoneyTicket"].ToString();
                }
                catch { }

            }
            return computer;
        }




    }
}
