/*
 * Carries one monthly ticket: the customer's details, the vehicle kind and part, the validity
 * window, the amounts and images. Each value is a plain get/set over its own private field, with
 * no parsing or check. The money values and DayUnlimit are text while the dates are DateTime, so
 * callers parse Amount, ChargesAmount and DayUnlimit themselves.
 */
using System;

namespace LorveLio
{
    /// <summary>
    /// One monthly ticket, a row of ticketmonth. isTicketmoth starts true: the loaders only set it
    /// to false when no ticket is found. ProcessDate starts at the time the ticket is made: insertVeThang
    /// writes it and no caller sets it.
    /// </summary>
    public class TicketMonth
    {
        public string RowId { get { return _rowId; } set { _rowId = value; } }
        public string Stt { get { return _stt; } set { _stt = value; } }
        public string Id { get { return _id; } set { _id = value; } }
        public DateTime ProcessDate { get { return _processDate; } set { _processDate = value; } }
        public string Digit { get { return _digit; } set { _digit = value; } }
        public string TenKH { get { return _tenKH; } set { _tenKH = value; } }
        public string CMND { get { return _cmnd; } set { _cmnd = value; } }
        public string Company { get { return _company; } set { _company = value; } }
        public string Email { get { return _email; } set { _email = value; } }
        public string Address { get { return _address; } set { _address = value; } }
        public string CarKind { get { return _carKind; } set { _carKind = value; } }
        public string IdPart { get { return _idPart; } set { _idPart = value; } }
        /// <summary>
        /// DateStart has no starting value, so an unset ticket reads DateTime.MinValue. Nothing
        /// here checks that DateStart is not after DateEnd.
        /// </summary>
        public DateTime DateStart { get { return _dateStart; } set { _dateStart = value; } }
        public DateTime DateEnd { get { return _dateEnd; } set { _dateEnd = value; } }
        public string Note { get { return _note; } set { _note = value; } }
        public string Amount { get { return _amount; } set { _amount = value; } }
        public string ChargesAmount { get { return _chargesAmount; } set { _chargesAmount = value; } }
        public string Account { get { return _account; } set { _account = value; } }
        public string Images { get { return _images; } set { _images = value; } }
        public string DayUnlimit { get { return _dayUnlimit; } set { _dayUnlimit = value; } }
        /// <summary>
        /// Status is a plain int with no range enforced here.
        /// </summary>
        public int Status { get { return _status; } set { _status = value; } }
        public bool isTicketmoth { get { return _isTicketmoth; } set { _isTicketmoth = value; } }

        private string _rowId, _stt, _id, _digit, _tenKH, _cmnd, _company, _email, _address, _carKind, _idPart;
        private string _note, _amount, _chargesAmount, _account, _images, _dayUnlimit;
        /// <summary>
        /// DateTime.Now is read once, when the object is constructed, in local time. Each ticket
        /// therefore carries its own creation moment, which does not change until it is set.
        /// </summary>
        private DateTime _processDate = DateTime.Now, _dateStart, _dateEnd;
        private int _status;
        /// <summary>
        /// Without this initializer a bool would start false, and every new ticket would look like
        /// a missing one.
        /// </summary>
        private bool _isTicketmoth = true;
    }
}
