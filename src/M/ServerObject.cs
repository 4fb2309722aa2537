/*
 * Carries four strings named for a server, database, user and password as plain read-write
 * properties; values are stored as given, with no validation or defaults, so unset ones stay null.
 */
namespace LorveLio.M
{
    public class ServerObject
    {
        private string _serverName;

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        private string _dbName;

        public string DbName
        {
            get { return _dbName; }
            set { _dbName =value; }
        }
        private string _userName;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _passWord;

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }
    }
}
