/*
 * Saves and loads the computerticket row for one idpart, holding the values in a ComputerTicket
 * object. accessDataTicket checks that IDPart is a whole number, updates every time and cost
 * column of the row with that idpart if one exists and inserts a new row otherwise, then reads the
 * stored row back into rowAcessticket. getComputerTicket builds a new ComputerTicket from that row
 * by parsing each column as an int, and getGiaTriTicket returns the whole table.
 */
using System;
using System.Data;

namespace LorveLio
{
    class ComputerTicketProcess
    {
        /// <summary>
        /// Results of accessDataTicket; a caller should read themthatbai as also covering a failed
        /// update, since the update branch returns it.
        /// </summary>
        public enum computerTicketStatus
        {
            themthanhcong, themthatbai, updatethanhcong, updatethatbai
        }
        private ComputerTicket _computerTicket;
        /// <summary>
        /// Row read back after the last successful write; it keeps its earlier value, or null, when
        /// a write fails.
        /// </summary>
        public DataRow rowAcessticket;
        public ComputerTicket ComputerTicket
        {
            get
            {
                return _computerTicket;
            }
            set
            {
                _computerTicket = value;
            }
        }
        /// <summary>
        /// Gives accessDataTicket an object to read before a caller fills or replaces it.
        /// </summary>
        public ComputerTicketProcess()
        {
            _computerTicket = new ComputerTicket();
        }
        public static DataTable getGiaTriTicket()
        {
            String sql = "select * from computerticket";
            DataTable kql = UsingSql.GetQuery(sql);
            return kql;
        }
        public computerTicketStatus accessDataTicket()
        {
            int x;
            // IDPart must be a whole Int32, for example "12"; otherwise nothing is queried.
            if (!Int32.TryParse(_computerTicket.IDPart, out x))
                return computerTicketStatus.themthatbai;
            // idpart is compared as a quoted string, so the lookup, update and read-back all
            // address every row with that text.
            String sql = "select * from computerticket where idpart = '" + _computerTicket.IDPart + "'";
            DataTable kql = UsingSql.GetQuery(sql);
            if (kql != null && kql.Rows.Count > 0)
            {
                // The 18 time and cost values are written unquoted; only idpart is quoted in the
                // WHERE clause.
                sql = "update computerticket set BDTimeFrNormal = " + _computerTicket.BDTimeFrNormal.ToString() + 
                    ",KTTimeFrNormal = " + _computerTicket.KTTimeFrNormal.ToString() + ",BDTimeCostNormal = " + _computerTicket.BDTimeCostNormal.ToString() + 
                    ",KTTimeCostNormal = " + _computerTicket.KTTimeCostNormal.ToString() + ",CostNormal = " + _computerTicket.CostNormal.ToString() + 
                    ",BDTimeFrSat = " + _computerTicket.BDTimeFrSat.ToString() + ",KTTimeFrSat = " + _computerTicket.KTTimeFrSat.ToString() + 
                    ",BDTimeCostSat = " + _computerTicket.BDTimeCostSat.ToString() + ",KTTimeCostSat = " + _computerTicket.KTTimeCostSat.ToString() + 
                    ",CostSat = " + _computerTicket.CostSat.ToString() + ",BDTimeFrSun = " + _computerTicket.BDTimeFrSun.ToString() + 
                    ",KTTimeFrSun = " + _computerTicket.KTTimeFrSun.ToString() + ",BDTimeCostSun = " + _computerTicket.BDTimeCostSun.ToString() + 
                    ",KTTimeCostSun = " + _computerTicket.KTTimeCostSun.ToString() + ",CostSun = " + _computerTicket.CostSun.ToString() + 
                    ",CostNightNormal = " + _computerTicket.CostNightNormal.ToString() + ",CostNightSat = " + _computerTicket.CostNightSat.ToString() + 
                    ",CostNightSun = " + _computerTicket.CostNightSun.ToString() + " where idpart = '" + _computerTicket.IDPart + "'";
                // A positive result from Proccess counts as success.
                if (UsingSql.Proccess(sql) > 0)
                {
                    // Reads the row back so rowAcessticket matches what the table now holds.
                    sql = "select * from computerticket where idpart = '" + _computerTicket.IDPart + "'";
                    DataTable xl = UsingSql.GetQuery(sql);
                    if (xl.Rows.Count > 0)
                        rowAcessticket = UsingSql.GetQuery(sql).Rows[0];
                    return computerTicketStatus.updatethanhcong;
                }
                else
                    return computerTicketStatus.themthatbai;
            }
            else
            {
                // Positional insert: the five normal-day values, the five Saturday values, the
                // five Sunday values, the three night costs, then idpart quoted and newid() last;
                // the column order of the table must match.
                sql = "insert into computerticket values(" + _computerTicket.BDTimeFrNormal.ToString() + "," + _computerTicket.KTTimeFrNormal.ToString() + "," + _computerTicket.BDTimeCostNormal.ToString() + 
                    ", " + _computerTicket.KTTimeCostNormal.ToString() + "," + _computerTicket.CostNormal.ToString() + ", " + _computerTicket.BDTimeFrSat.ToString() + "," +
                    _computerTicket.KTTimeFrSat.ToString() + "," + _computerTicket.BDTimeCostSat.ToString() + "," + _computerTicket.KTTimeCostSat.ToString() + ", " +
                    _computerTicket.CostSat.ToString() + "," + _computerTicket.BDTimeFrSun.ToString() + "," + _computerTicket.KTTimeFrSun.ToString() + "," + 
                    _computerTicket.BDTimeCostSun.ToString() + "," + _computerTicket.KTTimeCostSun.ToString() + "," + _computerTicket.CostSun.ToString() + "," +
                    _computerTicket.CostNightNormal.ToString() + "," + _computerTicket.CostNightSat.ToString() + "," + _computerTicket.CostNightSun.ToString() + ",'" + 
                    _computerTicket.IDPart + "',newid())";
                // The text run is whatever insertQuery returns for this table name and statement.
                sql = UsingSql.insertQuery("computerticket", sql);
                if (UsingSql.Proccess(sql) > 0)
                {
                    sql = "select * from computerticket where idpart = '" + _computerTicket.IDPart + "'";
                    DataTable xl = UsingSql.GetQuery(sql);
                    if (xl.Rows.Count > 0)
                        rowAcessticket = UsingSql.GetQuery(sql).Rows[0];
                    return computerTicketStatus.themthanhcong;
                }
                else
                    return computerTicketStatus.themthatbai;
            }
        }
        public static ComputerTicket getComputerTicket(string idPart)
        {
            ComputerTicket computer = null;
            // No numeric check here; quotes are doubled, so O'x becomes 'O''x', and a null idPart
            // searches for an empty idpart.
            string sql = "select * from computerticket where idpart = '" + (idPart ?? "").Replace("'", "''") + "'";
            DataTable kql = UsingSql.GetQuery(sql);
            if (kql != null && kql.Rows.Count > 0)
            {
                // A parse failure stops filling but is swallowed, so the caller gets a partly
                // filled object rather than null; a NULL column prints as "" and a value like
                // "10.5" also fails int.Parse.
                try
                {
                    computer = new ComputerTicket();
                    computer.BDTimeFrNormal = int.Parse(kql.Rows[0]["BDTimeFrNormal"].ToString());
                    computer.KTTimeFrNormal = int.Parse(kql.Rows[0]["KTTimeFrNormal"].ToString());
                    computer.BDTimeCostNormal = int.Parse(kql.Rows[0]["BDTimeCostNormal"].ToString());
                    computer.KTTimeCostNormal = int.Parse(kql.Rows[0]["KTTimeCostNormal"].ToString());
                    computer.CostNormal = int.Parse(kql.Rows[0]["CostNormal"].ToString());
                    computer.BDTimeFrSat = int.Parse(kql.Rows[0]["BDTimeFrSat"].ToString());
                    computer.KTTimeFrSat = int.Parse(kql.Rows[0]["KTTimeFrSat"].ToString());
                    computer.BDTimeCostSat = int.Parse(kql.Rows[0]["BDTimeCostSat"].ToString());
                    computer.KTTimeCostSat = int.Parse(kql.Rows[0]["KTTimeCostSat"].ToString());
                    computer.CostSat = int.Parse(kql.Rows[0]["CostSat"].ToString());
                    computer.BDTimeFrSun = int.Parse(kql.Rows[0]["BDTimeFrSun"].ToString());
                    computer.KTTimeFrSun = int.Parse(kql.Rows[0]["KTTimeFrSun"].ToString());
                    computer.BDTimeCostSun = int.Parse(kql.Rows[0]["BDTimeCostSun"].ToString());
                    computer.KTTimeCostSun = int.Parse(kql.Rows[0]["KTTimeCostSun"].ToString());
                    computer.CostSun = int.Parse(kql.Rows[0]["CostSun"].ToString());
                    computer.CostNightNormal = int.Parse(kql.Rows[0]["CostNightNormal"].ToString());
                    computer.CostNightSat = int.Parse(kql.Rows[0]["CostNightSat"].ToString());
                    computer.CostNightSun = int.Parse(kql.Rows[0]["CostNightSun"].ToString());
                    // IDPart is read last, so any earlier parse failure leaves it unset in the
                    // returned object.
                    computer.IDPart = kql.Rows[0]["IDPart"].ToString();

                }
                catch { }

            }
            return computer;
        }

    }
}
