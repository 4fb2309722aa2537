namespace LorveLio
{
    /// <summary>
    /// One fee rule, a row of computer (ID is the kind from setcard). The values stay text and
    /// are parsed where the fee is worked out.
    /// </summary>
    public class Computer
    {
        public string ID { get { return _id; } set { _id = value; } }
        public string IdPart { get { return _idPart; } set { _idPart = value; } }
        public string Normal1 { get { return _normal1; } set { _normal1 = value; } }
        public string Normal2 { get { return _normal2; } set { _normal2 = value; } }
        public string Normal3 { get { return _normal3; } set { _normal3 = value; } }
        public string Night { get { return _night; } set { _night = value; } }
        public string HourBegin { get { return _hourBegin; } set { _hourBegin = value; } }
        public string HourEnd { get { return _hourEnd; } set { _hourEnd = value; } }
        public string PhuThuBD { get { return _phuThuBD; } set { _phuThuBD = value; } }
        public string PhuThuKT { get { return _phuThuKT; } set { _phuThuKT = value; } }
        public string PhuThuCost { get { return _phuThuCost; } set { _phuThuCost = value; } }
        public string IsCongDon { get { return _isCongDon; } set { _isCongDon = value; } }
        public string UnitTicketLimit { get { return _unitTicketLimit; } set { _unitTicketLimit = value; } }
        public string MoneyTicketLimit { get { return _moneyTicketLimit; } set { _moneyTicketLimit = value; } }
        public bool GetTicketMoney { get { return _getTicketMoney; } set { _getTicketMoney = value; } }

        // A value its screen does not set stays "0": the save (ComputerProcess.accessData) takes numbers only.
        private string _id, _idPart, _normal1 = "0", _normal2 = "0", _normal3 = "0", _night = "0", _hourBegin = "0", _hourEnd = "0";
        private string _phuThuBD = "0", _phuThuKT = "0", _phuThuCost = "0", _isCongDon = "0", _unitTicketLimit = "0", _moneyTicketLimit = "0";
        private bool _getTicketMoney;
    }
}
