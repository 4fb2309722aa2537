using System.Data;
using System.Data.SqlClient;

namespace LorveLio
{
    /// <summary>
    /// Roles in the functional table. sec is the role's permission string, e.g. ";11;12;6".
    /// </summary>
    public static class FunctionalProcess
    {
        // The permission string of a role, "" when the role has none.
        public static string getFunctionalSec(string idFunct)
        {
            SqlCommand cmd = new SqlCommand("select sec from functional where id = @id");
            cmd.Parameters.AddWithValue("@id", idFunct);
            DataTable dt = UsingSql.GetQuery(cmd);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            return "";
        }

        // Roles with id = the 2-character role id followed by its permission string.
        public static DataTable getFunctionalAdmins()
        {
            return UsingSql.GetQuery("select name, id + isnull(sec, '') as id from functional");
        }

        public static bool updateSec(string id, string sec)
        {
            SqlCommand cmd = new SqlCommand("update functional set sec = @sec where id = @id");
            cmd.Parameters.AddWithValue("@sec", sec);
            cmd.Parameters.AddWithValue("@id", id);
            return UsingSql.Proccess(cmd) > 0;
        }

        public static DataTable getfunctional()
        {
            return UsingSql.GetQuery("select id as ID, name as Name from functional");
        }
    }
}
