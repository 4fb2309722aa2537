using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using LorveLio.M;

namespace LorveLio
{
    /// <summary>
    /// Runs every SQL text of the program on the server named by SERVERNAME, one connection per
    /// call. Errors are swallowed: GetQuery gives null and Proccess gives 0.
    /// </summary>
    public static class UsingSql
    {
        private static string ConnectionString()
        {
            ServerObject server = new ServerObject();
            server.ServerName = MyServerConfig.serverConfigObj.ServerAdd;
            server.DbName = "LorveLio";
            server.UserName = "sa";
            server.PassWord = "";
            return "Data Source=" + server.ServerName + ";Initial Catalog=" + server.DbName + ";User ID=" + server.UserName + ";Password=" + server.PassWord;
        }

        // The first result set of the batch, as a table that belongs to no DataSet.
        public static DataTable GetQuery(string sql)
        {
            return GetQuery(new SqlCommand(sql));
        }

        // Every result set of the batch, in order. name is not used.
        public static DataSet GetQuery(string sql, string name)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString()))
                {
                    DataSet ds = new DataSet();
                    new SqlDataAdapter(new SqlCommand(sql, con)).Fill(ds);
                    return ds;
                }
            }
            catch
            {
                return null;
            }
        }

        // Rows affected; for a text that starts with select, its first value (a count).
        public static int Proccess(string sql)
        {
            return Proccess(new SqlCommand(sql));
        }

        // Every insert already lists all its values, so the text is sent as it is.
        public static string insertQuery(string table, string sql)
        {
            return sql;
        }

        // Passwords are kept as the lowercase hex MD5 of their UTF-8 text.
        public static string Encrypt(string plain)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(plain))).Replace("-", "").ToLower();
        }

        // For commands whose values travel as SqlParameter.
        internal static DataTable GetQuery(SqlCommand cmd)
        {
            try
            {
                using (cmd.Connection = new SqlConnection(ConnectionString()))
                {
                    DataTable dt = new DataTable();
                    new SqlDataAdapter(cmd).Fill(dt);
                    return dt;
                }
            }
            catch
            {
                return null;
            }
        }

        internal static int Proccess(SqlCommand cmd)
        {
            try
            {
                using (cmd.Connection = new SqlConnection(ConnectionString()))
                {
                    cmd.Connection.Open();
                    if (cmd.CommandText.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
                        return Convert.ToInt32(cmd.ExecuteScalar());
                    return cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                return 0;
            }
        }
    }
}
