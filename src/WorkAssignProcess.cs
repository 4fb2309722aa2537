/*
 * Records work shifts per computer in the workassign table, keyed by user id and
 * Environment.MachineName. GetLogOn closes any shift still open on this machine, inserts a new
 * open shift for the given user and reads it back. GetLogOff closes only that user's open shift
 * here, and GetWorkAssign reports the open shift without changing anything. An open shift is a row
 * whose timeend is null.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace LorveLio
{
    public class WorkAssignProcess
    {
        private WorkAssign _workAssign;

        public WorkAssign WorkAssign
        {
            get { return _workAssign; }
            set { _workAssign = value; }
        }

        /// <summary>
        /// Doubles single quotes so each value stays inside its SQL literal.
        /// </summary>
        private static string Sql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //Bat dau tiep nhan tham SOAT VE XE
        public static WorkAssign GetLogOn(string id)
        {
            WorkAssign workassign = null;
            
            // Looks for an open shift on this computer held by any user, not only by id.
            string sqlstr = "select top 1 *,(select top 1 nameuser from usercar u where u.id = w.id) as username from workassign w where timeend is null and computer = '" + Environment.MachineName + "'";

            DataTable workassigntemp = UsingSql.GetQuery(sqlstr);

            if (workassigntemp != null && workassigntemp.Rows.Count > 0)
            {
                if (workassigntemp.Rows[0]["id"].ToString() == "id")
                    return null;
                // Closes that shift at server time before the insert, so the re-read below returns
                // the new shift instead of the old one. For example, user A's open shift is ended
                // when user B logs on at the same machine.
                sqlstr = "update workassign set timeend = getdate() where timeend is null and id ='" + Sql(workassigntemp.Rows[0]["id"].ToString()) + "' and computer = N'" + Environment.MachineName + "'";
                UsingSql.Proccess(sqlstr);
            } 

            // Opens a shift for id at server time, with a null end and this machine's name.
            sqlstr = "insert into workassign values('" + Sql(id) + "',getdate(),NULL,'" + Environment.MachineName + "',newid())";
            UsingSql.Proccess(UsingSql.insertQuery("workassign", sqlstr));

            sqlstr = "select top 1 *,(select top 1 nameuser from usercar u where u.id = w.id ) as username from workassign w where timeend is null and computer = '" + Environment.MachineName + "'";

            workassigntemp = UsingSql.GetQuery(sqlstr);
            // Returns null if the re-read finds no open shift.
            if (workassigntemp != null && workassigntemp.Rows.Count > 0)
            {
                workassign = new WorkAssign();
                workassign.Status = WorkAssignStatus.Success;
                workassign.Id = workassigntemp.Rows[0]["id"].ToString();
                workassign.Computer = workassigntemp.Rows[0]["computer"].ToString();
                workassign.UserName = workassigntemp.Rows[0]["username"].ToString();
                workassign.TimeStart = (DateTime)workassigntemp.Rows[0]["timestart"];
            }
            return workassign;
        }

        //ket thuc nhan ca
        public static WorkAssignStatus GetLogOff(string id)
        {
            string  sqlstr="";
            // Stamps the end with the client clock as formatted text, whereas GetLogOn uses the
            // server's getdate(). Success means at least one open row for this id on this computer
            // was updated.
            sqlstr = "update workassign set timeend = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture) + "' where id = '" + Sql(id) + "' and timeend is null and computer = '" + Environment.MachineName + "'";
            if (UsingSql.Proccess(sqlstr) > 0)
                return WorkAssignStatus.Success;
            else
                return WorkAssignStatus.UNSuccess;
        }

        public static WorkAssign GetWorkAssign()
        {
            WorkAssign workassign = null;

            // Uses the same lookup as GetLogOn. It fills only Id, TimeStart and UserName, leaves
            // Status unset, and returns null when no shift is open here.
            string sqlstr = "select top 1 *,(select top 1 nameuser from usercar u where u.id = w.id ) as username from workassign w where timeend is null and computer = '" + Environment.MachineName + "'";

            DataTable workassigntemp = UsingSql.GetQuery(sqlstr);

            if (workassigntemp != null && workassigntemp.Rows.Count > 0)
            {
                workassign = new WorkAssign();
                workassign.Id = workassigntemp.Rows[0]["id"].ToString();
                workassign.TimeStart = (DateTime)workassigntemp.Rows[0]["TimeStart"];
                workassign.UserName = workassigntemp.Rows[0]["username"].ToString();
            }
            return workassign;
        }
    }
}
