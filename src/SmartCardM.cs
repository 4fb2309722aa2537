using System;

namespace LorveLio
{
    /// <summary>
    /// One card, a row of smartcard. Type is the part id of the vehicle type.
    /// </summary>
    public class SmartCardM
    {
        public string Id { get { return _id; } set { _id = value; } }
        public int Identify { get { return _identify; } set { _identify = value; } }
        public bool Using { get { return _using; } set { _using = value; } }
        public int Type { get { return _type; } set { _type = value; } }
        public SmartCardStatus isExist { get { return _isExist; } set { _isExist = value; } }

        private string _id;
        private int _identify, _type;
        private bool _using;
        private SmartCardStatus _isExist;
    }

    public enum SmartCardStatus
    {
        yes, no, thanhcong, thatbai, trungmathe
    }

    /// <summary>
    /// The limit of a card's vehicle type and the card's last day of unlimited use.
    /// </summary>
    public struct limitTicket
    {
        public int isLimit;
        public DateTime recentDayLog;
    }
}
