namespace LorveLio
{
    /// <summary>
    /// One vehicle type, a row of part. Sign is the plate letter that picks it ("" when none does).
    /// </summary>
    public class Part
    {
        public string Id { get { return _id; } set { _id = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public string Sign { get { return _sign; } set { _sign = value; } }
        public string Amount { get { return _amount; } set { _amount = value; } }
        public string Limit { get { return _limit; } set { _limit = value; } }

        private string _id, _name, _sign = "", _amount, _limit;
    }

    public enum PartStatus
    {
        thanhcong, thatbai, trungmathe, trungten, trungkyhieu
    }
}
