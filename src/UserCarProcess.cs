/*
 * Loads and saves user accounts in the usercar table through UsingSql, using SQL text built by
 * concatenation. The instance constructors fill one UserCar from a row matched either by name and
 * encrypted password or by id, and set Status to Exist or NotExist. InsertUserCar, UpdateUserCar
 * and DeleteUserCar then write that instance's fields back. The static methods return tables or
 * rows for display, with sex shown as Nam/Nữ and the function name joined in, plus a shift report
 * from WorkAssign.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace LorveLio
{
    public class UserCarProcess
    {
        /// <summary>
        /// Holds the result of the last lookup made by a constructor.
        /// </summary>
        DataTable tblUserCar;
        private UserCar usercar;

        public UserCar UserCar
        {
            get { return usercar; }
            set { usercar = value; }
        }

        public UserCarProcess()
        {
            usercar = new UserCar();
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL literal, for example O'Hara becomes
        /// O''Hara. Null passes through, and concatenation then writes it as empty text.
        /// </summary>
        private static string Sql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //tra ve bang cac nhan vien phuc vu
        public static DataTable getUserCar()
        {
            // Excludes rows whose idfunct is 'Ad'. The case expression turns the bit column sex
            // into display text, and the subquery adds the function name.
            string sqlstr = "select id,account,pass,nameuser,(case sex when 'True' then N'Nam' else N'Nữ' end) as sex, idfunct, (select top 1 name from functional "+
                           " where id = idfunct "+
                           ")as Functional from usercar where idfunct <> 'Ad'";
            
            DataTable tblusercar=UsingSql.GetQuery(sqlstr);
            // Clears the read-only flag so callers can assign to these computed columns in the
            // returned table.
            tblusercar.Columns["Functional"].ReadOnly = false;
            tblusercar.Columns["sex"].ReadOnly = false;
            return tblusercar;
        }

        //tra ve bang cac nhan vien 
        public static DataTable getUserCar(bool isnhanvien)
        {
            // Same query as the parameterless overload but without the idfunct <> 'Ad' filter, so
            // every account row is returned.
            string sqlstr = "select id,account,pass,nameuser,(case sex when 'True' then N'Nam' else N'Nữ' end) as sex, idfunct, (select top 1 name from functional " +
                           " where id = idfunct " +
                           ")as Functional from usercar";

            DataTable tblusercar = UsingSql.GetQuery(sqlstr);
            tblusercar.Columns["Functional"].ReadOnly = false;
            tblusercar.Columns["sex"].ReadOnly = false;
            return tblusercar;
        }

        public static UserCar getUserCar(WorkAssign nhanvien)
        {
            // Never returns null: a missing row is reported through Status NotExist. The sex and
            // working casts throw if either column holds DBNull.
            UserCar usercar = new UserCar();
            string sqlstr = "select  top 1 * from usercar where id = '" + Sql(nhanvien.Id) + "' ";
            DataTable tblusercar = UsingSql.GetQuery(sqlstr);
            if (tblusercar != null && tblusercar.Rows.Count > 0)
            {
                usercar.Id = tblusercar.Rows[0]["id"].ToString();
                usercar.Account = tblusercar.Rows[0]["account"].ToString();
                usercar.Pass = tblusercar.Rows[0]["pass"].ToString();
                usercar.NameUser = tblusercar.Rows[0]["NameUser"].ToString();
                usercar.Sex = (bool)tblusercar.Rows[0]["sex"];
                usercar.Working = (bool)tblusercar.Rows[0]["working"];
                usercar.IdFunct = tblusercar.Rows[0]["idFunct"].ToString();
                usercar.Status = UserCarStatus.Exist;
            }
            else
                usercar.Status = UserCarStatus.NotExist;
            return usercar;
        }

        public static DataRow getUserCar(string id)
        {
            // Single display row for one id, with 'Ad' accounts excluded. Returns null when
            // nothing matches.
            string sqlstr = "select id,account,pass,nameuser,(case sex when 'True' then 'Nam' else N'Nữ' end) as sex, idfunct, (select top 1 name from functional " +
                          " where id = idfunct " +
                          ")as Functional from usercar where id = '" + Sql(id) + "' and  idfunct <> 'Ad'";
           
            DataTable tblusercar = UsingSql.GetQuery(sqlstr);
            if (tblusercar != null && tblusercar.Rows.Count > 0)
            {
                return tblusercar.Rows[0];
            }
            else
                return null;
        }

        // nguoi dung dang nhap vao
        public UserCarProcess(string username, string pass)
        {
            usercar = new UserCar();
            // Matches the nameuser column, not account, and compares pass with
            // UsingSql.Encrypt(pass). A row only matches if its stored password is in that
            // encrypted form.
            string sqlstr = "select * from usercar where nameuser = '" + Sql(username) + "' and pass='" + Sql(UsingSql.Encrypt(pass))+"'";
            tblUserCar = UsingSql.GetQuery(sqlstr);
            if (tblUserCar != null && tblUserCar.Rows.Count>0)
            {
                usercar.Id = tblUserCar.Rows[0]["id"].ToString();
                usercar.Account = tblUserCar.Rows[0]["account"].ToString();
                usercar.Pass = tblUserCar.Rows[0]["pass"].ToString();
                usercar.NameUser = tblUserCar.Rows[0]["NameUser"].ToString();
                usercar.Sex = (bool)tblUserCar.Rows[0]["sex"];
                usercar.Working = (bool)tblUserCar.Rows[0]["working"];
                usercar.IdFunct = tblUserCar.Rows[0]["idFunct"].ToString();
                usercar.Status =UserCarStatus.Exist; 
            }
            else
                usercar.Status = UserCarStatus.NotExist; 

        }

        public UserCarProcess(string id) {
            usercar = new UserCar();
            // Loads by id only, with no password check, and fills the same fields as the login
            // constructor.
            string sqlstr = "select * from usercar where id = '"+Sql(id)+"'";
            tblUserCar = UsingSql.GetQuery(sqlstr);
            if (tblUserCar != null && tblUserCar.Rows.Count > 0)
            {
                usercar.Id = tblUserCar.Rows[0]["id"].ToString();
                usercar.Account = tblUserCar.Rows[0]["account"].ToString();
                usercar.Pass = tblUserCar.Rows[0]["pass"].ToString();
                usercar.NameUser = tblUserCar.Rows[0]["NameUser"].ToString();
                usercar.Sex = (bool)tblUserCar.Rows[0]["sex"];
                usercar.Working = (bool)tblUserCar.Rows[0]["working"];
                usercar.IdFunct = tblUserCar.Rows[0]["idFunct"].ToString();
                usercar.Status = UserCarStatus.Exist;
            }
            else
                usercar.Status = UserCarStatus.NotExist;  
        }

        public static bool updateAdminPass(string user,string newpass, string oldPass){
            // The old password must match first; if it does not, nothing is updated and the method
            // returns false.
            string sqlstr = "select * from usercar where nameUser = N'"+Sql(user)+"' and pass = '"+Sql(UsingSql.Encrypt(oldPass))+"' ";

            DataTable tblTemp = UsingSql.GetQuery(sqlstr);

            if (tblTemp != null && tblTemp.Rows.Count > 0)
            {
                // Updates every row with this nameUser. Returns true only when at least one row
                // was changed.
                sqlstr = "UPDATE UserCar SET Pass=N'" + Sql(UsingSql.Encrypt(newpass)) + "' WHERE nameUser=N'" + Sql(user) + "'";
                if (UsingSql.Proccess(sqlstr) > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public InserUserCarStatus InsertUserCar()
        {
            // Each branch of the union yields a marker: '1' when the id already exists, '2' when
            // the nameuser already exists. No rows means both values are free.
            string sqlstr = "select top 1 '1' from usercar where id = '" + Sql(usercar.Id) + "' union select top 1 '2' from usercar where nameuser = '" + Sql(usercar.NameUser) + "'";

            DataTable tblTemp = UsingSql.GetQuery(sqlstr);
            // Only Rows[0] is read: a '1' there reports trungmathe, and anything else reports
            // trungusername.
            if (tblTemp != null && tblTemp.Rows.Count > 0)
                if (tblTemp.Rows[0][0].ToString() == "1")
                    return InserUserCarStatus.trungmathe;
                else
                    return InserUserCarStatus.trungusername;
            else
            {
                // Positional insert: the value order must match the usercar columns. New accounts
                // always start with working 'True'. Pass is stored as held: the callers encrypt it,
                // as login compares against Encrypt(pass).
                sqlstr = "insert into usercar values('" + Sql(usercar.Id) + "',N'" + Sql(usercar.Account) + "','" + Sql(usercar.Pass) + "','" + Sql(usercar.NameUser) + "','" + usercar.Sex.ToString() + "','True','" + Sql(usercar.IdFunct) + "',newid())";
                // The statement goes through UsingSql.insertQuery before it runs. thanhcong means
                // at least one row was affected.
                if (UsingSql.Proccess(UsingSql.insertQuery("usercar",sqlstr)) > 0)
                    return InserUserCarStatus.thanhcong;
                else
                    return InserUserCarStatus.thatbai;
            }
        }

        public InserUserCarStatus UpdateUserCar()
        {
            // Rewrites every stored field except working, keyed by id. As with insert, Pass is
            // written as held, so it must already be encrypted or the login lookup will no longer
            // match it.
            string sqlstr = "update usercar set  account= N'" + Sql(usercar.Account) + "', pass='" + Sql(usercar.Pass) + "',nameuser='" + Sql(usercar.NameUser) + "', sex='" + usercar.Sex.ToString() + "',idfunct = '" + Sql(usercar.IdFunct) + "' where id = '" + Sql(usercar.Id) + "'";
            if (UsingSql.Proccess(sqlstr) > 0)
                return InserUserCarStatus.thanhcong;
            else
                return InserUserCarStatus.thatbai;
        }

        public InserUserCarStatus DeleteUserCar()
        {
            // thatbai is returned when no row has this id.
            string sqlstr = "delete usercar where id = '" + Sql(usercar.Id) + "'";

            if (UsingSql.Proccess(sqlstr) > 0)
                return InserUserCarStatus.thanhcong;
            else
                return InserUserCarStatus.thatbai;
        }

        public static DataTable getWorkAssign(string id, string timeStart, string timeEnd)
        {
            // Rows are numbered in NameUser order. totalMinute is the shift length in minutes, and
            // totalHour splits it, for example 135 minutes gives "2h15". Dates are compared as
            // style-112 text (yyyymmdd), so timeStart and timeEnd must use that form, and both
            // bounds are inclusive.
            string sqlstr = "Select ROW_NUMBER() OVER( ORDER BY b.NameUser ) AS 'rownumber', b.NameUser,a.TimeStart,a.TimeEnd,a.computer,CONVERT(varchar, datediff(mi,TimeStart, TimeEnd )) as totalMinute,\r\n" +
                            "                            CONVERT(varchar, datediff(mi,TimeStart, TimeEnd )/60) +'h' + CONVERT(varchar,datediff(mi, TimeStart, TimeEnd)% 60) as totalHour\r\n" +
                            "                            From WorkAssign a,UserCar b \r\n" +
                            "                            Where a.ID=b.ID\r\n" +
                            "                            And a.ID='" + Sql(id) + "' And Convert(Char(8),a.TimeStart,112)>='" + Sql(timeStart) + "' And Convert(Char(8),a.TimeStart,112)<='" + Sql(timeEnd) + "'";
            return UsingSql.GetQuery(sqlstr);
        }
    }
}
