/*
 * Carries the day-pass price table of one vehicle type as plain integer properties with no logic:
 * the same five values (free range begin and end, charged range begin and end, cost) repeat for
 * weekdays, Saturday and Sunday, followed by a night cost for each of those three day groups and
 * the vehicle-type id.
 */
namespace LorveLio
{
    /// <summary>
    /// Day-pass pricing of one vehicle type, a row of computerticket: free and charged hour
    /// ranges and costs for weekdays, Saturday and Sunday.
    /// </summary>
    public class ComputerTicket
    {
        /// <summary>
        /// Weekday group; the Sat and Sun groups below keep the same order of begin, end, begin,
        /// end, cost.
        /// </summary>
        public int BDTimeFrNormal { get { return _bdTimeFrNormal; } set { _bdTimeFrNormal = value; } }
        public int KTTimeFrNormal { get { return _ktTimeFrNormal; } set { _ktTimeFrNormal = value; } }
        public int BDTimeCostNormal { get { return _bdTimeCostNormal; } set { _bdTimeCostNormal = value; } }
        public int KTTimeCostNormal { get { return _ktTimeCostNormal; } set { _ktTimeCostNormal = value; } }
        public int CostNormal { get { return _costNormal; } set { _costNormal = value; } }
        public int BDTimeFrSat { get { return _bdTimeFrSat; } set { _bdTimeFrSat = value; } }
        public int KTTimeFrSat { get { return _ktTimeFrSat; } set { _ktTimeFrSat = value; } }
        public int BDTimeCostSat { get { return _bdTimeCostSat; } set { _bdTimeCostSat = value; } }
        public int KTTimeCostSat { get { return _ktTimeCostSat; } set { _ktTimeCostSat = value; } }
        public int CostSat { get { return _costSat; } set { _costSat = value; } }
        public int BDTimeFrSun { get { return _bdTimeFrSun; } set { _bdTimeFrSun = value; } }
        public int KTTimeFrSun { get { return _ktTimeFrSun; } set { _ktTimeFrSun = value; } }
        public int BDTimeCostSun { get { return _bdTimeCostSun; } set { _bdTimeCostSun = value; } }
        public int KTTimeCostSun { get { return _ktTimeCostSun; } set { _ktTimeCostSun = value; } }
        public int CostSun { get { return _costSun; } set { _costSun = value; } }
        /// <summary>
        /// Night costs carry no hour range of their own here; there is one value per day group.
        /// </summary>
        public int CostNightNormal { get { return _costNightNormal; } set { _costNightNormal = value; } }
        public int CostNightSat { get { return _costNightSat; } set { _costNightSat = value; } }
        public int CostNightSun { get { return _costNightSun; } set { _costNightSun = value; } }
        /// <summary>
        /// IDPart alone is text, matching the string IdPart of Computer and Car.
        /// </summary>
        public string IDPart { get { return _idPart; } set { _idPart = value; } }

        /// <summary>
        /// Every int defaults to 0, so a group never filled reads as zero hours and zero cost.
        /// </summary>
        private int _bdTimeFrNormal, _ktTimeFrNormal, _bdTimeCostNormal, _ktTimeCostNormal, _costNormal;
        private int _bdTimeFrSat, _ktTimeFrSat, _bdTimeCostSat, _ktTimeCostSat, _costSat;
        private int _bdTimeFrSun, _ktTimeFrSun, _bdTimeCostSun, _ktTimeCostSun, _costSun;
        private int _costNightNormal, _costNightSat, _costNightSun;
        private string _idPart;
    }
}
