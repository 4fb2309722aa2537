/*
 * Carries the site settings as thirteen string properties. Each property is a plain get/set over
 * its own private field, with no parsing, defaults or checks, so every setting reads null until it
 * is set.
 */
namespace LorveLio
{
    /// <summary>
    /// The site settings, the single row of setcard. All values are kept as text ("True"/"False"
    /// for the switches).
    /// </summary>
    public class SetCard
    {
        public string Kind { get { return _kind; } set { _kind = value; } }
        public string Title { get { return _title; } set { _title = value; } }
        public string IsEmSaveLostTicket { get { return _isEmSaveLostTicket; } set { _isEmSaveLostTicket = value; } }
        public string IsSeeReport { get { return _isSeeReport; } set { _isSeeReport = value; } }
        /// <summary>
        /// This is text, so a caller that needs a count must parse it. An empty or non-numeric
        /// value is not caught here.
        /// </summary>
        public string NumberOfDay { get { return _numberOfDay; } set { _numberOfDay = value; } }
        public string IsGetMoneyTicket { get { return _isGetMoneyTicket; } set { _isGetMoneyTicket = value; } }
        public string LostCard { get { return _lostCard; } set { _lostCard = value; } }
        /// <summary>
        /// TotalSpace, TicketSpace and TicketLimit are also text, so any comparison between them is
        /// left to the caller after parsing.
        /// </summary>
        public string TotalSpace { get { return _totalSpace; } set { _totalSpace = value; } }
        public string TicketSpace { get { return _ticketSpace; } set { _ticketSpace = value; } }
        public string TicketLimit { get { return _ticketLimit; } set { _ticketLimit = value; } }
        public string Logo { get { return _logo; } set { _logo = value; } }
        public string NightLitmit { get { return _nightLitmit; } set { _nightLitmit = value; } }
        public string TitleReport { get { return _titleReport; } set { _titleReport = value; } }

        private string _kind, _title, _isEmSaveLostTicket, _isSeeReport, _numberOfDay, _isGetMoneyTicket, _lostCard;
        private string _totalSpace, _ticketSpace, _ticketLimit, _logo, _nightLitmit, _titleReport;
    }
}
