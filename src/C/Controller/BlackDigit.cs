/*
 * Manages the biensoden table of digit strings by listing distinct values, inserting a value with
 * a generated GUID, deleting by exact match, and checking whether a given string occurs inside any
 * stored value. Each SQL statement is built as text with single quotes doubled and sent through
 * UsingSql; inserts and deletes succeed when the affected-row count is positive.
 */
using System;
using System.Data;
using System.Linq;

namespace LorveLio.C.Controller
{
    public class BlackDigit
    {
        #region getDigit
        public static DataTable getDigit()
        {
            string query = "select distinct digit from biensoden";
            return UsingSql.GetQuery(query);
        }
        #endregion

        #region deleteDigit
        public static bool deleteDigit(String digit)
        {
            String query = "delete biensoden where digit = N'"+digit?.Replace("'", "''")+"'";
            if (UsingSql.Proccess(query) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region insertDigit
        public static bool insertDigit(String digit)
        {
            String query = "insert biensoden values(N'"+digit?.Replace("'", "''")+"',newid())";
            if (UsingSql.Proccess(UsingSql.insertQuery("biensoden",query)) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region checkBlackDigit
        public static bool checkBlackDigit(String digit)
        {
            // Strings of four characters or fewer always count as not listed without querying;
            // unlike the other methods, digit must not be null here because Length is read
            // directly.
            if (digit.Length <= 4)
                return false;
            else
            {
                // Matches when a stored value contains the input anywhere: for input 12345, stored
                // values 12345 and A12345B both give true.
                string query = "select * from biensoden where digit like N'%" + digit.Replace("'", "''") + "%'";
                DataTable dt = UsingSql.GetQuery(query);
                if (dt != null && dt.Rows.Count > 0)
                    return true;
                else
                return false;
            }
        }
        #endregion

    }
}
