/*
 * Reads, adds and removes rows of the blackbox table by building SQL text and passing it to
 * UsingSql. Single quotes in input are doubled before being placed inside N'...' literals. The
 * write methods report true only when the executed statement affects at least one row.
 */
using System;
using System.Data;
using System.Linq;
 
namespace LorveLio.C.Controller
{
    public class BlackBoxProcess
    {
        private string  name;

        public BlackBoxProcess()
        {
        }



        #region getBlackBox
        public static DataTable getBlackBox()
        {
            string query = "select * from blackbox ";                    
            return UsingSql.GetQuery(query);
        }
        #endregion
        #region insertBlackBox
        /// <summary>
        /// Stores a name and path pair plus a new GUID from newid(), routed through
        /// UsingSql.insertQuery before execution; a null argument concatenates as an empty string,
        /// so N'' is stored.
        /// </summary>
        public static bool insertBlackBox(string name,string path)
        {
            string query = "insert into blackbox values(N'" + name?.Replace("'", "''") + "',N'" + path?.Replace("'", "''") + "',newid())";
            if (UsingSql.Proccess(UsingSql.insertQuery("blackbox", query)) > 0)
                return true;
            else
                return false;
        }
        #endregion
        #region deleteBlackBox
        public static bool deleteBlackBox(string name)
        {
            // Deletes every row whose name matches exactly; returns false when nothing matched.
            string query = "delete blackbox where name = N'"+name?.Replace("'", "''")+"'";
            if (UsingSql.Proccess(query) > 0)
                return true;
            else
                return false;
        }
        #endregion




    }
}
