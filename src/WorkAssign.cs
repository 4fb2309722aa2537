using System;

namespace LorveLio
{
    /// <summary>
    /// One shift, a row of workassign: the staff card id, its user name and the workstation.
    /// </summary>
    public class WorkAssign
    {
        public string Id { get { return _id; } set { _id = value; } }
        public string UserName { get { return _userName; } set { _userName = value; } }
        public string Computer { get { return _computer; } set { _computer = value; } }
        public DateTime TimeStart { get { return _timeStart; } set { _timeStart = value; } }
        public WorkAssignStatus Status { get { return _status; } set { _status = value; } }

        private string _id, _userName, _computer;
        private DateTime _timeStart;
        private WorkAssignStatus _status;
    }

    public enum WorkAssignStatus
    {
        Success, UNSuccess
    }
}
