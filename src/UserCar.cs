/*
 * Carries one staff account as plain get/set properties over private fields, together with the two
 * status enums used alongside it.
 */
namespace LorveLio
{
    /// <summary>
    /// One staff account, a row of usercar. IdFunct is the role code in functional.
    /// </summary>
    public class UserCar
    {
        public string Id { get { return _id; } set { _id = value; } }
        public string Account { get { return _account; } set { _account = value; } }
        public string Pass { get { return _pass; } set { _pass = value; } }
        public string NameUser { get { return _nameUser; } set { _nameUser = value; } }
        public bool Sex { get { return _sex; } set { _sex = value; } }
        public bool Working { get { return _working; } set { _working = value; } }
        /// <summary>
        /// SignInNoCard lowercases this value and compares it with "nh" to choose between opening
        /// the main form and starting or ending a shift.
        /// </summary>
        public string IdFunct { get { return _idFunct; } set { _idFunct = value; } }
        /// <summary>
        /// Until a loader sets Status, it reads Exist, the enum's first member. SignInNoCard
        /// rejects the sign-in only on NotExist.
        /// </summary>
        public UserCarStatus Status { get { return _status; } set { _status = value; } }

        private string _id, _account, _pass, _nameUser, _idFunct;
        private bool _sex, _working;
        private UserCarStatus _status;
    }

    public enum UserCarStatus
    {
        Exist, NotExist
    }

    public enum InserUserCarStatus
    {
        thanhcong, thatbai, trungmathe, trungusername
    }
}
