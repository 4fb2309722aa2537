/*
 * Holds one vehicle pass as plain get/set properties over private fields, with no logic of its
 * own: entry and exit times, the plate text, gate ids, cost, four image paths plus two in-memory
 * bitmaps, a status, and the linked smart card and month ticket. CarStatus, declared beside it,
 * lists the outcomes a pass can carry.
 */
using System;
using System.Drawing;

namespace LorveLio
{
    /// <summary>
    /// One vehicle pass, a row of car. Cost and MatThe start as "0" because Insert writes them
    /// before anything sets them, and ticketMonth starts empty so its Id can always be read.
    /// </summary>
    public class Car
    {
        public string Id { get { return _id; } set { _id = value; } }
        public DateTime TimeStart { get { return _timeStart; } set { _timeStart = value; } }
        public DateTime TimeEnd { get { return _timeEnd; } set { _timeEnd = value; } }
        public string Digit { get { return _digit; } set { _digit = value; } }
        public string IdIn { get { return _idIn; } set { _idIn = value; } }
        public string IdOut { get { return _idOut; } set { _idOut = value; } }
        public string Cost { get { return _cost; } set { _cost = value; } }
        public string Part { get { return _part; } set { _part = value; } }
        public string PartName { get { return _partName; } set { _partName = value; } }
        public string Seri { get { return _seri; } set { _seri = value; } }
        public string IdPart { get { return _idPart; } set { _idPart = value; } }
        public string IdTicketMonth { get { return _idTicketMonth; } set { _idTicketMonth = value; } }
        public string Image { get { return _image; } set { _image = value; } }
        public string Image2 { get { return _image2; } set { _image2 = value; } }
        public string Image3 { get { return _image3; } set { _image3 = value; } }
        public string Image4 { get { return _image4; } set { _image4 = value; } }
        /// <summary>
        /// Img1 and Img2 hold bitmaps by reference; Car has no Dispose, so releasing them is left
        /// to the code that created them.
        /// </summary>
        public Bitmap Img1 { get { return _img1; } set { _img1 = value; } }
        public Bitmap Img2 { get { return _img2; } set { _img2 = value; } }
        public string MatThe { get { return _matThe; } set { _matThe = value; } }
        public string Computer { get { return _computer; } set { _computer = value; } }
        public string Note { get { return _note; } set { _note = value; } }
        /// <summary>
        /// Until set, carStatus reads Ok, because Ok is the enum's first member and so its default
        /// value 0.
        /// </summary>
        public CarStatus carStatus { get { return _carStatus; } set { _carStatus = value; } }
        public SmartCardM smartCard { get { return _smartCard; } set { _smartCard = value; } }
        public TicketMonth ticketMonth { get { return _ticketMonth; } set { _ticketMonth = value; } }

        private string _id, _digit, _idIn, _idOut, _part, _partName, _seri, _idPart, _idTicketMonth;
        private string _image, _image2, _image3, _image4, _computer, _note;
        private string _cost = "0";
        private string _matThe = "0";
        /// <summary>
        /// TimeStart and TimeEnd read DateTime.MinValue until assigned; nothing in this class fills
        /// them.
        /// </summary>
        private DateTime _timeStart, _timeEnd;
        private Bitmap _img1, _img2;
        private CarStatus _carStatus;
        private SmartCardM _smartCard;
        private TicketMonth _ticketMonth = new TicketMonth();
    }

    public enum CarStatus
    {
        /// <summary>
        /// Members are numbered 0 to 6 in the order written; inserting one before Limit renumbers
        /// every member after it.
        /// </summary>
        Ok, Error, KLuuHinh, DaSuDung, KoTrongBai, Trungso, Limit
    }
}
