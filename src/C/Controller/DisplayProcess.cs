/*
 * Gathers counters for display. The constructor counts rows in car whose timeend is null and
 * formats that count into Ton. It also fetches a count from setbackupdb into its own field. Both
 * queries use nolock hints, and a query failure is swallowed. The other string properties start
 * unset.
 */
using System.Data;
using System.Linq;
 
using System.Windows.Forms;

namespace LorveLio.C.Controller
{
    public class DisplayProcess
    {
        #region attribute
        private string luongvao;
        private string luongra;
        private string ton;
        private string conlai;
        private string ton2;
        private DataTable xetoncar;
        private DataTable xetonsetbk;
        #endregion

        #region method
        public string luongVao
        {
            get { return luongvao; }
            set { luongvao = value; }
        }
        public string luongRa
        {
            get { return luongra; }
            set { luongra = value; }
        }
        public string Ton
        {
            get { return ton; }
            set { ton = value; }
        }
       
        public string conLai
        {
            get { return conlai; }
            set { conlai = value; }
        }
        #endregion

        #region funtionnormal
        public DisplayProcess()
        {
            // Ton starts empty, so it is an empty string rather than null when the query fails or
            // returns no rows.
            ton = "";
            string queryCar = "select count(*) as xeton from car with(nolock) where timeend is null ";
            string queryBackUp = "select count(*) as xeton from setbackupdb with(nolock) where timeend is null ";
            // Each query has its own try so a failure in the first does not stop the second; a
            // failed query leaves its table null.
            try
            {
                xetoncar = UsingSql.GetQuery(queryCar);
            }
            catch
            {

            }

            try
            {
                xetonsetbk = UsingSql.GetQuery(queryBackUp);
            }
            catch
            {

            }
           
            if (xetoncar != null && xetoncar.Rows.Count > 0)
            {
                // Reparsing as int and formatting with #,##0 adds grouping: 12345 becomes 12,345
                // under a culture that groups with commas.
                ton = int.Parse(xetoncar.Rows[0]["xeton"].ToString()).ToString("#,##0");
            }
 

        }
        #endregion
    }
}
