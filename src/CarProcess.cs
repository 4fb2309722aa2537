/*
 * Records vehicle entry and exit for a card id: an instance builds a Car from a swipe, checks for
 * an open row, inserts the entry row, and later closes it with a computed cost, saving camera
 * pictures through SaveDb; the static members build SQL report queries over the car and
 * setbackupdb tables. On entry a caller constructs with plate text and card id, may call
 * checkDigit and checkExist, then an Insert overload. On exit it constructs with the id alone,
 * calls checkExist(false) to load the open row, then OutSert. A row goes to setbackupdb instead of
 * car when the configured TILE text contains its Seri, which maxCar derives from the TileNow
 * setting. Report templates hold marker timestamps and filter fragments that string Replace swaps
 * for the caller's values before UsingSql runs them.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using LorveLio.C.Controller;




namespace LorveLio
{
    /// <summary>
    /// An instance carries one card's Car through a single swipe, and its instance methods all read
    /// and write that one object. The static members need no instance; they only build SQL text and
    /// return results from UsingSql.
    /// </summary>
    public class CarProcess                                                           
    {
        #region private members
        /// <summary>
        /// Created by every constructor for the card id. The result of CheckSmartCard is copied
        /// into car.smartCard, and after that the object is only kept as this field.
        /// </summary>
        private SmartCardProcess smartCardProcess;
        /// <summary>
        /// Built by each constructor. In the entry constructors its ticketMonth decides whether the
        /// plate and part come from the month ticket or from the first character of the typed
        /// plate.
        /// </summary>
        private TicketMonthProcess ticketMonthProcess;
        /// <summary>
        /// The record that every instance method works on. Each constructor creates a fresh Car,
        /// and checkExist(false) overwrites its fields with values from the database row.
        /// </summary>
        private Car car;
        /// <summary>
        /// Stays null until checkDigit finds another open row with the same plate. ShowInputCar
        /// reads it, so checkDigit must have returned Trungso before pictures are requested.
        /// </summary>
        private Car carTS;
        #endregion
        #region public members
        /// <summary>
        /// Returns the same object as the car field, so a caller's changes to it are seen by
        /// Insert, OutSert and the checks, and a setter call replaces the record they all use.
        /// </summary>
        public Car Car
        {
            get { return car; }
            set { car = value; }
        }
        public Car CarTS
        {
            get { return carTS; }
            set { carTS = value; }
        }
        #endregion
        #region Insert
        /// <summary>
        /// Writes the entry row for car and then stores both pictures under XeVao. The table
        /// depends on TILE: "0" sends every row to car, while any other value sends part "1" rows
        /// whose Seri appears in TILE to Setbackupdb and all other rows to car. It returns Error
        /// when the insert affects no row or anything throws. Otherwise it returns KLuuHinh when
        /// neither SaveDb call returned true and Ok when at least one did, and it sets
        /// car.carStatus to Ok in both of those cases.
        /// </summary>
        public CarStatus Insert(Bitmap face, Bitmap feet)
        {
            // Both maxCar calls read TileNow without changing it, so Seri and tile carry the same
            // number. For example, TileNow 4 gives Seri "5" and tile 5, and TileNow 10 gives 11,
            // which wraps to 1 for both.
            car.Seri = maxCar().ToString();
            int tile = maxCar();
            try
            {
                // TILE is compared as text. "0" must match exactly, and any other value is
                // searched with Contains, so with TILE "10" a Seri of "1" also counts as listed.
                string kt = MyServerConfig.serverConfigObj.TILE;
                if (kt == "0")
                {
                    // Only this branch doubles single quotes in the plate before embedding it, and
                    // it writes the literal '1' into the serial column instead of car.Seri. The
                    // values are positional, so their order must follow the car table's column
                    // order; newid() fills the last column.
                    string sql1 = "insert into car values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper().Replace("'", "''") + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','1','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "','',NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";
                    // A count above zero from Proccess is taken as success. The pictures are
                    // written only after the row exists, so a failed insert leaves no picture
                    // files behind.
                    if (UsingSql.Proccess(UsingSql.insertQuery("car", sql1)) > 0)
                    {
                        int _err = 0;
                        // _err counts the SaveDb calls that return true. Each picture is saved
                        // under the file name already written into the row (Image for face, Image2
                        // for feet), so the row and the files share the same names.
                        if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                            _err++;
                        if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet))
                            _err++;
                        // A count of 0 maps to KLuuHinh and any count above 0 maps to Ok. The same
                        // mapping is used in every insert and exit method in this class.
                        if (_err == 0)
                        {
                            car.carStatus = CarStatus.Ok;
                            return CarStatus.KLuuHinh;
                        }
                        else
                        {
                            car.carStatus = CarStatus.Ok;
                            return CarStatus.Ok;
                        }
                    }
                    else
                    {
                        return CarStatus.Error;
                    }
                }
                else
                {
                    // Only part "1" can be routed to Setbackupdb. Rows of any other part always go
                    // to car with the literal serial '1'.
                    if (car.IdPart == "1")
                    {
                        // For example, with TILE "3,7" a Seri of "3" selects Setbackupdb, while a
                        // Seri of "5" falls through to the car table with its real Seri.
                        if ((kt.Contains(car.Seri)))
                        {
                            // Same positional values as the car insert, written to Setbackupdb,
                            // with car.Seri in the serial column so that a later getSeri or
                            // checkExist can find the row again.
                            string sql1 = "insert into Setbackupdb values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper() + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "','',NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";
                            if (UsingSql.Proccess(UsingSql.insertQuery("Setbackupdb", sql1)) > 0)
                            {
                                int _err = 0;
                                if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                                    _err++;
                                if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet))
                                    _err++;
                                if (_err == 0)
                                {
                                    car.carStatus = CarStatus.Ok;
                                    return CarStatus.KLuuHinh;
                                }
                                else
                                {
                                    car.carStatus = CarStatus.Ok;
                                    // TileNow is stored only on this success path, where at least
                                    // one SaveDb call returned true, so the next maxCar call
                                    // advances from tile. The other paths leave the setting
                                    // unchanged, and the next entry then reuses the same number.
                                    Properties.Settings.Default.TileNow = tile;
                                    Properties.Settings.Default.Save();
                                    return CarStatus.Ok;
                                }
                            }
                            else
                            {
                                return CarStatus.Error;
                            }
                        }
                        else
                        {
                            // Part "1" rows whose Seri is not listed in TILE go to car, but unlike
                            // the "0" branch they keep their real Seri in the serial column.
                            string sql1 = "insert into car values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper() + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "','',NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";
                            if (UsingSql.Proccess(UsingSql.insertQuery("car", sql1)) > 0)
                            {
                                int _err = 0;
                                if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                                    _err++;
                                if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet))
                                    _err++;
                                if (_err == 0)
                                {
                                    car.carStatus = CarStatus.Ok;
                                    return CarStatus.KLuuHinh;
                                }
                                else
                                {
                                    car.carStatus = CarStatus.Ok;
                                    // TileNow is saved here too, so the counter advances whichever
                                    // of the two tables received the part "1" row.
                                    Properties.Settings.Default.TileNow = tile;
                                    Properties.Settings.Default.Save();
                                    return CarStatus.Ok;
                                }
                            }
                            else
                            {
                                return CarStatus.Error;
                            }
                        }
                    }
                    else
                    {
                        // Parts other than "1" are written with serial '1' and never advance
                        // TileNow.
                        string sql1 = "insert into car values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper() + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','1','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "','',NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";
                        if (UsingSql.Proccess(UsingSql.insertQuery("car", sql1)) > 0)
                        {
                            int _err = 0;
                            if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                                _err++;
                            if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet))
                                _err++;
                            if (_err == 0)
                            {
                                car.carStatus = CarStatus.Ok;
                                return CarStatus.KLuuHinh;
                            }
                            else
                            {
                                car.carStatus = CarStatus.Ok;
                                return CarStatus.Ok;
                            }
                        }
                        else
                        {
                            return CarStatus.Error;
                        }
                    }
                }



            }
            catch
            {
                // Any exception thrown while building the SQL, inserting the row or saving the
                // pictures ends here as Error. That includes a null ticketMonth or a null Digit.
                return CarStatus.Error;
            }

        }
        /// <summary>
        /// Inserts the Car passed in, not the instance's field, because the parameter hides the
        /// field. It always targets the car table, takes Seri from maxCar, and saves both pictures
        /// under XeVao. TileNow is not stored here, so repeated calls keep producing the same Seri.
        /// Return values follow the first Insert overload.
        /// </summary>
        public CarStatus Insert(Car car, Bitmap face, Bitmap feet)
        {
            car.Seri = maxCar().ToString();
            try
            {
                int t = MyServerConfig.serverConfigObj.PORTPARIE;
                // Part, Seri, ticket month and picture names all come from the passed car, so its
                // ticketMonth must be set before the call or building the SQL throws and Error is
                // returned.
                string sql1 = "insert into car values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper() + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "','',NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";

                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql1)) > 0)
                {
                    int _err = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                        _err++;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet))
                        _err++;
                    if (_err == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }
        }
        /// <summary>
        /// Rewrites XeVao's open row through UpdateDigit, whose result is not checked, then saves
        /// pictures over the names stored in XeVao. Returns true when both bitmaps are null.
        /// Returns false when neither SaveDb call returned true or an exception occurs, and true
        /// when at least one call returned true.
        /// </summary>
        public bool UpdateImg(Car XeVao, Bitmap face, Bitmap feet)
        {
            try
            {
                // Runs before the null check, so the row's plate, part, time and names are updated
                // even when no picture is supplied.
                UpdateDigit(XeVao);
                if (face == null && feet == null)
                    return true;
                int _err = 0;
                if (SaveDb.ThreadProcSafe("XeVao", XeVao.Image, face))
                    _err++;
                if (SaveDb.ThreadProcSafe("XeVao", XeVao.Image2, feet))
                    _err++;
                if (_err == 0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Closes the open row for car in Setbackupdb or car, chosen as in Insert by whether TILE
        /// contains car.Seri. It writes TimeEnd, the operator, the cost from MoneyProcess and the
        /// exit picture names. Car must already be loaded, as checkExist(false) does, and TimeEnd
        /// comes from the exit constructor. After a row is closed, dayunlimit is set for the card's
        /// ticketmonth and smartcard rows, and both pictures are saved under XeRa.
        /// </summary>
        public CarStatus OutSert(Bitmap face, Bitmap feet, WorkAssign nhanvien)
        {
            string kt = MyServerConfig.serverConfigObj.TILE;
            // This check runs outside both try blocks. kt.Contains throws ArgumentNullException if
            // Seri was never set, so checkExist(false) or another loader must run first.
            if ((kt.Contains(car.Seri)))
            {
                try
                {
                    // A null operator writes an empty idout instead of failing the exit.
                    if (nhanvien == null)
                        car.IdOut = "";
                    else
                        car.IdOut = nhanvien.UserName;

                    // The exit picture names are copies of the entry names. The files are kept
                    // apart by the XeRa folder that SaveDb is given below, not by their names.
                    car.Image3 = car.Image;
                    car.Image4 = car.Image2;
                    // TimeStart is saved and restored around GetCost, so any change GetCost makes
                    // to it never reaches the UPDATE or the in-memory Car.
                    DateTime tmp = car.TimeStart;
                    car.Cost = MoneyProcess.GetCost(car).ToString();
                    car.TimeStart = tmp;
                    // The condition timeend is null limits the update to the open row. A second
                    // exit for the same card therefore affects 0 rows and returns Error.
                    string sql1 = "update Setbackupdb set computer = N'" + Environment.MachineName + "', timeend = '" + car.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "',idout ='" + car.IdOut + "', cost ='" + car.Cost + "',images3='" + car.Image3 + "',images4='" + car.Image4 + "' where id ='" + car.Id + "' and timeend is null";
                    if (UsingSql.Proccess(sql1) > 0)
                    {
                        // Both statements go in one batch, and its result is not checked. A card
                        // with no ticketmonth or smartcard row still counts as a successful exit.
                        sql1 = "update ticketmonth set dayunlimit = getdate() where id = '" + car.Id + "'" +
                            " update smartcard set dayunlimit = getdate() where id = '" + car.Id + "'";
                        UsingSql.Proccess(sql1);
                        int _err = 0;
                        if (SaveDb.ThreadProcSafe("XeRa", car.Image, face))
                            _err++;
                        if (SaveDb.ThreadProcSafe("XeRa", car.Image2, feet))
                            _err++;
                        if (_err == 0)
                        {
                            car.carStatus = CarStatus.Ok;
                            return CarStatus.KLuuHinh;
                        }
                        else
                        {
                            car.carStatus = CarStatus.Ok;
                            return CarStatus.Ok;
                        }



                    }
                    else
                    {
                        return CarStatus.Error;
                    }
                }
                catch
                {
                    return CarStatus.Error;
                }
            }
            else 
            {
                try
                {
                    if (nhanvien == null)
                        car.IdOut = "";
                    else
                        car.IdOut = nhanvien.UserName;

                    car.Image3 = car.Image;
                    car.Image4 = car.Image2;
                    DateTime tmp = car.TimeStart;
                    car.Cost = MoneyProcess.GetCost(car).ToString();
                    car.TimeStart = tmp;
                    // Same update against the car table, used when the Seri is not listed in TILE.
                    string sql1 = "update car set computer = N'" + Environment.MachineName + "', timeend = '" + car.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "',idout ='" + car.IdOut + "', cost ='" + car.Cost + "',images3='" + car.Image3 + "',images4='" + car.Image4 + "' where id ='" + car.Id + "' and timeend is null";
                    if (UsingSql.Proccess(sql1) > 0)
                    {
                        sql1 = "update ticketmonth set dayunlimit = getdate() where id = '" + car.Id + "'" +
                            " update smartcard set dayunlimit = getdate() where id = '" + car.Id + "'";
                        UsingSql.Proccess(sql1);
                        int _err = 0;
                        if (SaveDb.ThreadProcSafe("XeRa", car.Image, face))
                            _err++;
                        if (SaveDb.ThreadProcSafe("XeRa", car.Image2, feet))
                            _err++;
                        if (_err == 0)
                        {
                            car.carStatus = CarStatus.Ok;
                            return CarStatus.KLuuHinh;
                        }
                        else
                        {
                            car.carStatus = CarStatus.Ok;
                            return CarStatus.Ok;
                        }



                    }
                    else
                    {
                        return CarStatus.Error;
                    }
                }
                catch
                {
                    return CarStatus.Error;
                }
            }
        }
        #endregion
        #region Declares
        /// <summary>
        /// Scratch text for checkExist and checkDigit. Each call overwrites it, so it only ever
        /// reflects the last query built.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Holds the last lookup result of checkExist or checkDigit. Readers only ever take its
        /// first row.
        /// </summary>
        private DataTable dtcar = new DataTable();
        #endregion
        /// <summary>
        /// Builds the entry Car for a swipe. It sets the card id, the plate, the start time (now),
        /// the smart card and month ticket lookups, the entering operator, the part and the picture
        /// names. It differs from the next constructor only in passing com to TicketMonthProcess
        /// and in not trimming the plate.
        /// </summary>
        public CarProcess(string digit, string id, WorkAssign nhanvien, IWin32Window win, string com)
        {
            this.car = new Car();

            car.Id = id;
            // An empty plate becomes "0000", which checkDigit's duplicate query skips and the
            // length rule there never rejects.
            if (digit == "")
                car.Digit = "0000";
            else
                car.Digit = digit;
            car.TimeStart = DateTime.Now;

            smartCardProcess = new SmartCardProcess(car.Id);
            smartCardProcess.CheckSmartCard();
            car.smartCard = smartCardProcess.smartCard;

            ticketMonthProcess = new TicketMonthProcess(car.Id, car.Digit, win, com);
            car.ticketMonth = ticketMonthProcess.ticketMonth;
            if (nhanvien == null)
                car.IdIn = "";
            else
                car.IdIn = nhanvien.UserName;
            // With a valid month ticket, the plate and part come from the ticket and replace
            // whatever was typed.
            if (car.ticketMonth.isTicketmoth)
            {
                car.Digit = car.ticketMonth.Digit;
                car.IdPart = car.ticketMonth.IdPart;
                car.Part = PartProcess.getSign(car.IdPart);

            }
            else
            {
                Part part = new Part();
                // The part is looked up from the plate's first character; an empty plate uses two
                // spaces instead. The "0000" default never reaches the empty case, but a caller
                // passing other short text can.
                if (car.Digit.Length >= 1)
                    part = PartProcess.getID(car.Digit.Substring(0, 1), car.Id);
                else
                    part = PartProcess.getID("  ", car.Id);

                car.IdPart = part.Id;
                car.Part = part.Sign;
                // When the part's sign is one visible character, the plate's first character is
                // cut off whatever its value. For example, plate "A1234" with sign "A" becomes
                // "1234", and a one-character plate becomes empty.
                if (part.Sign.Length == 1 && part.Sign.Trim() != "")
                    car.Digit = car.Digit.Substring(1, car.Digit.Length - 1);
            }
            // The ?. operator ends the whole chain when getPart returns null, so PartName becomes
            // null instead of throwing.
            car.PartName = PartProcess.getPart(car.IdPart)?["name"].ToString();
            car.Computer = Environment.MachineName;
            // Picture names join the card id, the current time as HHmmss and the plate, ending in
            // 1 or 2. For example, id "0A1B" at 14:05:09 with plate "1234" gives
            // "0A1B14050912341". These names are written into the row and reused by SaveDb and
            // OutSert.
            car.Image = car.Id + DateTime.Now.ToString("HHmmss") + car.Digit + "1";
            car.Image2 = car.Id + DateTime.Now.ToString("HHmmss") + car.Digit + "2";


        }
        /// <summary>
        /// Same entry setup as the constructor above, but it trims the plate and builds
        /// TicketMonthProcess without the com argument.
        /// </summary>
        public CarProcess(string digit, string id, WorkAssign nhanvien, IWin32Window win)
        {
           
            this.car = new Car();

            car.Id = id;
            if (digit == "")
                car.Digit = "0000";
            else
                car.Digit = digit.Trim();

            car.TimeStart = DateTime.Now;

            smartCardProcess = new SmartCardProcess(car.Id);
            smartCardProcess.CheckSmartCard();
            car.smartCard = smartCardProcess.smartCard;

            ticketMonthProcess = new TicketMonthProcess(car.Id, car.Digit, win);
            car.ticketMonth = ticketMonthProcess.ticketMonth;
            if (nhanvien == null)
                car.IdIn = "";
            else
                car.IdIn = nhanvien.UserName;
            if (car.ticketMonth.isTicketmoth)
            {
                car.Digit = car.ticketMonth.Digit;
                car.IdPart = car.ticketMonth.IdPart;
                car.Part = PartProcess.getSign(car.IdPart);

            }
            else
            {
                Part part = new Part();
                if (car.Digit.Length >= 1)
                    part = PartProcess.getID(car.Digit.Substring(0, 1), car.Id);
                else
                    part = PartProcess.getID("  ", car.Id);

                car.IdPart = part.Id;
                car.Part = part.Sign;
                if (part.Sign.Length == 1 && part.Sign.Trim() != "")
                    car.Digit = car.Digit.Substring(1, car.Digit.Length - 1);
            }
            car.PartName = PartProcess.getPart(car.IdPart)?["name"].ToString();
            car.Computer = Environment.MachineName;
            car.Image = car.Id + DateTime.Now.ToString("HHmmss") + car.Digit + "1";
            car.Image2 = car.Id + DateTime.Now.ToString("HHmmss") + car.Digit + "2";


        }
        /// <summary>
        /// Returns a Car holding only Digit and IdTicketMonth from the open car row for id. When
        /// there is no such row, or the query returns null, a new unfilled Car is returned.
        /// Setbackupdb is not searched.
        /// </summary>
        private Car getCar (string id)
        {
            Car c = new Car();
            string sql = "select * from car where timeend is null and id='" + id + "'";
            DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                c.Digit = dt.Rows[0]["digit"].ToString();
                c.IdTicketMonth = dt.Rows[0]["idticketmonth"].ToString();
            }
            return c;
        }
        /// <summary>
        /// Exit-side constructor. Only Id, TimeEnd (now) and the smart card are set here, and the
        /// month ticket is looked up by the idticketmonth stored on the open entry row. Call
        /// checkExist(false) afterwards to load the rest of the row, including Seri, before
        /// OutSert.
        /// </summary>
        public CarProcess(string id, IWin32Window win)
        {
            this.car = new Car();
            car.Id = id;
            car.TimeEnd = DateTime.Now;

            smartCardProcess = new SmartCardProcess(car.Id);
            smartCardProcess.CheckSmartCard();
            car.smartCard = smartCardProcess.smartCard;

            // getCar only reads the car table, so a card whose open row sits in setbackupdb gets
            // the IdTicketMonth of an empty Car here.
            ticketMonthProcess = new TicketMonthProcess(getCar(car.Id).IdTicketMonth, win);
            car.ticketMonth = ticketMonthProcess.ticketMonth;
        }
        /// <summary>
        /// Looks for the card's open row first in car, then in setbackupdb. Either hit returns
        /// DaSuDung and, when isIn is false, copies the row's fields into car for the exit flow.
        /// With no open row it returns KoTrongBai; on the exit side it also loads the start time,
        /// end time, plate and ticket id of the card's latest car row.
        /// </summary>
        public CarStatus checkExist(bool isIn)
        {
            sql = "select * from car where id='" + car.Id + "'  and timeend is null";
            dtcar = UsingSql.GetQuery(sql);
            if (dtcar != null && dtcar.Rows.Count > 0)
            {
                // On the entry side (isIn true), only the status is reported and car keeps what
                // the constructor built.
                if (!isIn)
                {
                    if (car == null)
                        car = new Car();
                    car.Id = dtcar.Rows[0]["id"].ToString();
                    // TimeStart must not be NULL in the row. The direct cast would throw
                    // InvalidCastException on DBNull, and this method does not catch it.
                    car.TimeStart = (DateTime)dtcar.Rows[0]["TimeStart"];
                    car.Digit = dtcar.Rows[0]["digit"].ToString();
                    car.Image = dtcar.Rows[0]["images"].ToString();
                    car.Image2 = dtcar.Rows[0]["images2"].ToString();

                    car.Part = dtcar.Rows[0]["part"].ToString();
                    car.IdPart = dtcar.Rows[0]["idpart"].ToString();
                    car.PartName = PartProcess.getPart(car.IdPart)?["name"].ToString();
                    // Seri is loaded here so OutSert routes the exit to the same table that holds
                    // the entry.
                    car.Seri = dtcar.Rows[0]["seri"].ToString();
                    car.IdIn = dtcar.Rows[0]["idin"].ToString();
                    car.IdOut = dtcar.Rows[0]["idout"].ToString();

                    car.IdTicketMonth = dtcar.Rows[0]["idticketmonth"].ToString();
                    car.MatThe = dtcar.Rows[0]["matthe"].ToString();
                    car.Note = dtcar.Rows[0]["note"].ToString();
                }
                car.carStatus = CarStatus.DaSuDung;
                return CarStatus.DaSuDung;

            }
            else
            {
                // Setbackupdb is searched only when car has no open row for this id. Its field
                // copy matches the car branch, so OutSert works the same afterwards.
                sql = "select * from setbackupdb where id='" + car.Id + "'  and timeend is null";
                dtcar = UsingSql.GetQuery(sql);
                if (dtcar != null && dtcar.Rows.Count > 0)
                {
                    if (!isIn)
                    {
                        if (car == null)
                            car = new Car();
                        car.Id = dtcar.Rows[0]["id"].ToString();
                        car.TimeStart = (DateTime)dtcar.Rows[0]["TimeStart"];
                        car.Digit = dtcar.Rows[0]["digit"].ToString();
                        car.Image = dtcar.Rows[0]["images"].ToString();
                        car.Image2 = dtcar.Rows[0]["images2"].ToString();

                        car.Part = dtcar.Rows[0]["part"].ToString();
                        car.Seri = dtcar.Rows[0]["seri"].ToString();
                        car.IdPart = dtcar.Rows[0]["idpart"].ToString();
                        car.PartName = PartProcess.getPart(car.IdPart)?["name"].ToString();
                        car.IdIn = dtcar.Rows[0]["idin"].ToString();
                        car.IdOut = dtcar.Rows[0]["idout"].ToString();

                        car.IdTicketMonth = dtcar.Rows[0]["idticketmonth"].ToString();
                        car.MatThe = dtcar.Rows[0]["matthe"].ToString();
                        car.Note = dtcar.Rows[0]["note"].ToString();
                    }
                    car.carStatus = CarStatus.DaSuDung;
                    return CarStatus.DaSuDung;

                }
                else
                {
                    // No open row was found anywhere. The newest car row by timestart is read for
                    // display only, and the status stays KoTrongBai.
                    sql = "select top 1 * from car where id = '" + car.Id + "' order by timestart desc";
                    dtcar = UsingSql.GetQuery(sql);
                    if (dtcar != null && dtcar.Rows.Count > 0)
                    {
                        if (!isIn)
                        {
                            if (car == null)
                                car = new Car();
                            car.Id = dtcar.Rows[0]["id"].ToString();
                            car.TimeStart = (DateTime)dtcar.Rows[0]["TimeStart"];
                            // A NULL timeend makes the cast throw, and the empty catch then keeps
                            // the TimeEnd set by the constructor.
                            try
                            {
                                car.TimeEnd = (DateTime)dtcar.Rows[0]["TimeEnd"];
                            }
                            catch
                            { }
                            car.Digit = dtcar.Rows[0]["digit"].ToString();
                            car.IdTicketMonth = dtcar.Rows[0]["idticketmonth"].ToString();
                        }
                    }
                    car.carStatus = CarStatus.KoTrongBai;
                    return CarStatus.KoTrongBai;
                }
            }

        }

        /// <summary>
        /// Entry-side check that searches one table only. getSeri finds the Seri of the open row,
        /// or 11 when there is none; if TILE contains that number as text, Setbackupdb is searched,
        /// otherwise car. Returns DaSuDung when the chosen table has an open row and KoTrongBai
        /// otherwise. Neither car nor carStatus is changed.
        /// </summary>
        public CarStatus checkExist()
        {
            string kt = MyServerConfig.serverConfigObj.TILE;
            if ((kt.Contains(getSeri(car.Id).ToString())))
            {
                sql = "select * from Setbackupdb where id='" + car.Id + "'  and timeend is null";
                dtcar = UsingSql.GetQuery(sql);
                if (dtcar != null && dtcar.Rows.Count > 0)
                    return CarStatus.DaSuDung;
                else
                    return CarStatus.KoTrongBai;
            }
            else
            {
                sql = "select * from car where id='" + car.Id + "'  and timeend is null";
                dtcar = UsingSql.GetQuery(sql);
                if (dtcar != null && dtcar.Rows.Count > 0)
                    return CarStatus.DaSuDung;
                else
                    return CarStatus.KoTrongBai;
            }
        }
        /// <summary>
        /// Checks the car table without an instance, returning DaSuDung for an open row and
        /// KoTrongBai otherwise. Setbackupdb is not searched.
        /// </summary>
        public static CarStatus checkExist(string carID)
        {
            string _sql = "select * from car where id='" + carID + "'  and timeend is null";
            DataTable _dt = UsingSql.GetQuery(_sql);
            if (_dt != null && _dt.Rows.Count > 0)
                return CarStatus.DaSuDung;
            else
                return CarStatus.KoTrongBai;
        }
        /// <summary>
        /// Detects another open row with the same plate. Plates of three characters or fewer return
        /// Ok without a query. Longer plates are matched exactly against open car rows, skipping
        /// empty and "0000" plates. On a match, carTS gets that row's start time and its two
        /// picture names, and Trungso is returned. Only the car table is searched.
        /// </summary>
        public CarStatus checkDigit()
        {
            Car carNew = new Car();
            if (car.Digit.Length <= 3)
                return CarStatus.Ok;
            else
            {
                sql = "select * from car where timeend is null and digit <> '' and digit <> '0000' and digit ='" + car.Digit + "'";
                dtcar = UsingSql.GetQuery(sql);
                if (dtcar != null && dtcar.Rows.Count > 0)
                {
                    // A fresh Car is created on each match, so carTS always describes the latest
                    // duplicate found and not an earlier one.
                    carTS = new Car();
                    carTS.TimeStart = (DateTime)dtcar.Rows[0]["timeStart"];
                    carTS.Image = dtcar.Rows[0]["images"].ToString();
                    carTS.Image2 = dtcar.Rows[0]["images2"].ToString();
                    carTS.carStatus = CarStatus.Trungso;
                    return CarStatus.Trungso;
                }
                else
                {
                    return CarStatus.Ok;
                }




            }
        }
        /// <summary>
        /// Deletes the open car row for id and returns true when at least one row was removed.
        /// Closed rows are never touched.
        /// </summary>
        public static bool deleteRecycle(string id)
        {

            string sql = "delete car where timeend is null and id = '" + id + "'";
            if (UsingSql.Proccess(sql) > 0)

                return true;
            else
                return false;
        }

        /// <summary>
        /// Single-picture entry. It inserts car into the car table with its current Seri, which is
        /// not taken from maxCar here, and saves face under Image. Unlike the two-picture versions,
        /// it writes NULL rather than an empty string into the column after Computer. Return codes
        /// follow the other Insert methods.
        /// </summary>
        public CarStatus Insert(Bitmap face)
        {
            try
            {
                string sql1 = "insert into car values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper() + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "',NULL,NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql1)) > 0)
                {
                    int _err = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                        _err++;


                    if (_err == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }




                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }


        }
        /// <summary>
        /// Same as Insert(Bitmap) but for the Car passed in; the parameter hides the car field.
        /// </summary>
        public CarStatus Insert(Car car, Bitmap face)
        {
            try
            {
                string sql1 = "insert into car values('" + car.Id + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n            NULL,'" + car.Digit.ToUpper() + "','" + car.IdIn + "','" + car.IdOut + "',\r\n            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "',NULL,NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql1)) > 0)
                {
                    int _err = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face))
                        _err++;

                    if (_err == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }




                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }
        }
        /// <summary>
        /// Rewrites the plate, start time (set to now), part, picture names and computer of XeVao's
        /// open car row, returning true when a row changed. The month ticket id comes from this
        /// instance's car, not from XeVao. IdPart is placed without quotes, so it must be text SQL
        /// Server reads as a number. Only the car table is updated.
        /// </summary>
        public bool UpdateDigit(Car XeVao)
        {
            string _sql1 = "update car set digit= '" + XeVao.Digit + "',timeStart =  '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',idticketmonth= '" + car.ticketMonth.Id + "', computer = '" + Environment.MachineName + "', idpart=" + XeVao.IdPart + ",part = '" + XeVao.Part + "',images = '" + XeVao.Image + "', images2 = '" + XeVao.Image2 + "' where id='" + XeVao.Id + "' and timeend is null";
            if (UsingSql.Proccess(_sql1) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// One-picture form. It updates the row through UpdateDigit, then returns true for a null
        /// face, false when SaveDb did not return true or an exception occurs, and true otherwise.
        /// </summary>
        public bool UpdateImg(Car XeVao, Bitmap face)
        {
            try
            {
                UpdateDigit(XeVao);
                if (face == null)
                    return true;
                int _err = 0;
                if (SaveDb.ThreadProcSafe("XeVao", XeVao.Image, face))
                    _err++;
                if (_err == 0)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only the row update: returns UpdateDigit's result, or false if it throws.
        /// </summary>
        public bool UpdateImg(Car XeVaoNew)
        {
            try
            {
                return UpdateDigit(XeVaoNew);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Single-picture exit. It always closes the row in the car table regardless of TILE, does
        /// not keep TimeStart around GetCost, and does not touch ticketmonth or smartcard. The face
        /// bitmap is saved under XeRa with the entry name Image.
        /// </summary>
        public CarStatus OutSert(Bitmap face, WorkAssign nhanvien)
        {
            try
            {
                if (nhanvien == null)
                    car.IdOut = "";
                else
                    car.IdOut = nhanvien.UserName;

                car.Image3 = car.Image;
                car.Image4 = car.Image2;
                car.Cost = MoneyProcess.GetCost(car).ToString();
                string sql1 = "update car set computer = N'" + Environment.MachineName + "', timeend = '" + car.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "',idout ='" + car.IdOut + "', cost ='" + car.Cost + "',images3='" + car.Image3 + "',images4='" + car.Image4 + "' where id ='" + car.Id + "' and timeend is null";
                if (UsingSql.Proccess(sql1) > 0)
                {
                    int _err = 0;
                    if (SaveDb.ThreadProcSafe("XeRa", car.Image, face))
                        _err++;
                    if (_err == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }



                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }
        }
        /// <summary>
        /// Cancels an entry by deleting XeVao's open car row. Ok or Error is both written to
        /// XeVao.carStatus and returned.
        /// </summary>
        public CarStatus DestroyCarIn(Car XeVao)
        {
            string sql = "delete car where id ='" + XeVao.Id + "' and timeend is null ";
            if (UsingSql.Proccess(sql) > 0)
            {
                XeVao.carStatus = CarStatus.Ok;
                return CarStatus.Ok;
            }
            else
            {
                XeVao.carStatus = CarStatus.Error;
                return CarStatus.Error;
            }
        }
        /// <summary>
        /// Reopens an exit by clearing timeend on the car row with the same id and start time to
        /// the second. Cost, idout and the image columns keep their exit values. If XeRa.TimeStart
        /// does not match the stored value at that precision, no row changes and Error is returned.
        /// </summary>
        public CarStatus DestroyCarOut(Car XeRa)
        {
            string sql = "update car set timeend = null where id ='" + XeRa.Id + "' and timestart='" + XeRa.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            if (UsingSql.Proccess(sql) > 0)
            {
                XeRa.carStatus = CarStatus.Ok;
                return CarStatus.Ok;
            }
            else
            {
                XeRa.carStatus = CarStatus.Error;
                return CarStatus.Error;
            }
        }
        /// <summary>
        /// Loads a picture of the duplicate-plate row found by checkDigit. Indexes 1 and 2 read
        /// from XeVao using the start date; 3 and any other value read from XeRa using the end
        /// date. checkDigit fills carTS with only TimeStart, Image and Image2, and carTS is null
        /// until checkDigit has found a match.
        /// </summary>
        public Bitmap ShowInputCar(int imgIndex)
        {
            switch (imgIndex)
            {
                case 1:
                    return SaveDb.ShowImage("XeVao", carTS.TimeStart.ToString("yyyy-MM-dd"), carTS.Image);
                case 2:
                    return SaveDb.ShowImage("XeVao", carTS.TimeStart.ToString("yyyy-MM-dd"), carTS.Image2);
                case 3:
                    return SaveDb.ShowImage("XeRa", carTS.TimeEnd.ToString("yyyy-MM-dd"), carTS.Image3);
                default:
                    return SaveDb.ShowImage("XeRa", carTS.TimeEnd.ToString("yyyy-MM-dd"), carTS.Image4);

            }

        }


        #region Report
        /// <summary>
        /// Builds a summary from car by replacing marker text in a fixed query. The first and
        /// second marker timestamps become timestart and timeend. The fragments "and idin ='1'" and
        /// "and idout ='1'" become the idin and idout arguments, so callers pass SQL text; an empty
        /// string leaves "(1=1  )", which means no operator filter. Returns null when anything
        /// throws, including when GetQuery returns null.
        /// </summary>
        public static DataTable getReportTotal(string timestart, string timeend, string idin, string idout)
        {
            try
            {


                // UNION of: one row per part for cards without a month ticket, a total with id -1,
                // one row per part for month-ticket cards, a total with id -2, and a grand total
                // with id -3. Columns count entries (xevao), exits (xera), rows started before the
                // end bound and not ended by it (xeton), and rows with non-zero matthe updated in
                // range (xemt). They also sum cost (tien) and matthe (tienmt). The leading spaces
                // and underscores in name take part in the final ordering.
                string query = @"select * from (
                                select id,'     '+name as name, 
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1') )as xevao,
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart <'2013-11-12 00:00:00'  and (timeend > '2013-11-12 00:00:00' or TimeEnd is null) and (1=1  and idout ='1'))as xeton,
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                (select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00' and (1=1  and idout ='1') )as tien,
                                (select  convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                 from (select distinct idpart as id,(select top 1 name from part where id = idpart) as name from car where idticketmonth = '')  a
                                union 
                                 (select '-1' as id,N'    ___Tổng xe thường' as name,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timestart <'2013-11-12 00:00:00' and (timeend > '2013-11-12 00:00:00' or TimeEnd is null) and (1=1  and idout ='1'))as xeton,
			                        (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where  (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where  (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'    and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                    )
                                union
                                select id,'   '+name as name, 
                                (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timestart <'2013-11-12 00:00:00'   and (timeend > '2013-11-12 00:00:00' or TimeEnd is null and (1=1  and idout ='1')) )as xeton,
                                (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'    and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'    and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                 from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union 
                                 (select '-2' as id,N'  ____Tổng xe tháng' as name,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and timestart <'2013-11-12 00:00:00'  and (timeend > '2013-11-12 00:00:00' or TimeEnd is null) and (1=1  and idout ='1'))as xeton,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where  c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where  c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                    )
                                union 
                                 (select '-3' as id,N'______Tổng cộng' as name,
                                    (select convert(varchar,count(id)) from car c where timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                    (select convert(varchar,count(id)) from car c where timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                    (select convert(varchar,count(id)) from car c where timestart <'2013-11-12 00:00:00'  and (timeend > '2013-11-12 00:00:00' or TimeEnd is null) and (1=1  and idout ='1'))as xeton,
                                    (select convert(varchar,count(id)) from car c where dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                    )
                        ) a order by name asc";
                // Replace acts on every occurrence, so every subquery receives the same bounds and
                // filters. The bounds should be text SQL Server compares with datetime, shaped
                // like the markers (yyyy-MM-dd HH:mm:ss).
                query = query.Replace("2013-11-11 00:00:00", timestart).Replace("2013-11-12 00:00:00", timeend).Replace("and idin ='1'", idin).Replace("and idout ='1'", idout);
                
                DataTable dt = UsingSql.GetQuery(query);
                // The subqueries return varchar, so these columns are unlocked and then rewritten
                // as formatted text.
                dt.Columns["xevao"].ReadOnly = false;
                dt.Columns["xera"].ReadOnly = false;
                dt.Columns["xemt"].ReadOnly = false;
                dt.Columns["xeton"].ReadOnly = false;
                dt.Columns["tien"].ReadOnly = false;
                dt.Columns["tienmt"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    try
                    {
                        // Example under a culture with comma grouping: "1234567" becomes
                        // "1,234,567". If int.Parse fails on one column, for text with a decimal
                        // point or a value above int range, the catch skips the rest of that row's
                        // columns, which keep their raw text.
                        dr["xevao"] = int.Parse(dr["xevao"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                        dr["xera"] = int.Parse(dr["xera"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                        dr["xemt"] = int.Parse(dr["xemt"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                        dr["xeton"] = int.Parse(dr["xeton"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                        dr["tien"] = int.Parse(dr["tien"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                        dr["tienmt"] = int.Parse(dr["tienmt"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    }
                    catch { }
                    
                    
                }
                return dt;
            }
            catch
            {
                // Any failure, including a null table from GetQuery, is reported only as a null
                // return.
                return null;
            }
        }
        /// <summary>
        /// Groups exits of cards without a month ticket by part and cost level (mucgia), for cost
        /// values of 10000 or less. It gives the count (soluot) and the total (tongtien), plus one
        /// grand total row with id -3 whose mucgia is empty. Returns null on any exception.
        /// </summary>
        public static DataTable getReportTotal2(string timestart, string timeend, string idin, string idout)
        {
            try
            {
                // This template's first marker has a space before the first hyphen. The Replace
                // below uses the same spaced text, so the two must be changed together.
                string query = @"select * from (
                                select id,'     '+name as name , Cost as mucgia, 
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013 -11-11 00:00:00' and timeend <'2013-11-12 00:00:00' and c.Cost=a.Cost and timeend is not null  and (1=1  ) )as soluot,
                                (select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013 -11-11 00:00:00' and timeend <'2013-11-12 00:00:00' and c.Cost=a.Cost and (1=1  ) )as tongtien
                                 from (select distinct idpart as id,Cost,(select top 1 name from part where id = idpart) as name from car where idticketmonth = '' and Cost in (select distinct Cost from Car where Cost<=10000 and timeend is not null) )  a
								 union 
                                 (select '-3' as id,N'______Tổng cộng' as name,'',
                                    (select convert(varchar,count(id)) from car c where timeend >= '2013 -11-11 00:00:00' and timeend <'2013-11-12 00:00:00' and cost<=10000 and timeend is not null and (1=1  ))as soluot,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where timeend >= '2013 -11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and cost<=10000 and timeend is not null and (1=1  ))as tongtien
                                    ) )a order by name asc";
                query = query.Replace("2013 -11-11 00:00:00", timestart).Replace("2013-11-12 00:00:00", timeend).Replace("and idin ='1'", idin).Replace("and idout ='1'", idout);

                DataTable dt = UsingSql.GetQuery(query);
                // Only tongtien is reformatted; mucgia and soluot are unlocked but keep their
                // text.
                dt.Columns["mucgia"].ReadOnly = false;
                dt.Columns["soluot"].ReadOnly = false;
                dt.Columns["tongtien"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    try
                    {
                        dr["tongtien"] = int.Parse(dr["tongtien"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    }
                    catch { }


                }
                return dt;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns three tables in a fixed order that callers read by position. The first holds
        /// open-row counts per part with totals (name, xeton). The second lists open rows with the
        /// card's identify value, the part name, and the latest ticketmonth name and address. The
        /// third lists the parts found in car. No try block is used here.
        /// </summary>
        public static DataSet getCarExist()
        {
            DataSet ds = new DataSet();
            // Per-part counts for cards without a month ticket, a total, per-part counts for month
            // tickets, a month total and a grand total, all counting rows whose timeend is null.
            string query = @"select * from (
		            select '     '+name as name, 
		            (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null )as xeton  
		             from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a
		            union 
		             (select  N'    ____Tổng xe thường' as name,
			            (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null )as xeton
			            )
		            union
		            select  '   '+name as name, 
		            (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>'' and   timeend is null )as xeton
		             from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
		            union 
		             (select  N'  ____Tổng xe tháng' as name,
			            (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and   timeend is null)as xeton
			            )
		            union 
		             (select N'____Tổng cộng' as name,
			            (select convert(varchar,count(id)) from car c where   timeend is null )as xeton
			            )
            ) a order by name asc";
            DataTable dt = UsingSql.GetQuery(query);
            // For month tickets, the name and address come from the ticketmonth row with the
            // highest rowid for the row's idticketmonth.
            query = @"select (select top 1 identify from smartcard s where s.id = c.id) as stt ,
            id,timestart,digit,computer,idpart,
            (select top 1 name from part where id = idpart) as LoaiXe,idticketmonth,
            (select top 1 tenkh     from ticketmonth t where t.rowid in (select top 1 rowid from ticketmonth s where s.id = c.idticketmonth  order by rowid desc )) as Name,
            (select top 1 address   from ticketmonth t where t.rowid in (select top 1 rowid from ticketmonth s where s.id = c.idticketmonth  order by rowid desc )) as Address
            from car c where timeend is null order by idpart ,timestart desc";
            DataTable dt2 = UsingSql.GetQuery(query);
            // Every distinct idpart in car with its first matching part name, ordered by that
            // name.
            query = @"select distinct idpart,(select top 1 name from part where id = idpart) as name from car order by name";
            DataTable dt3 = UsingSql.GetQuery(query);
            ds.Tables.Add(dt);
            ds.Tables.Add(dt2);
            ds.Tables.Add(dt3);

            return ds;
        }
        /// <summary>
        /// Reports rows with a non-zero matthe whose timeend lies between timeStart and timeEnd.
        /// The first table counts rows and sums matthe per part, with totals. The second table
        /// lists the rows with details from ticketlog entries of a fixed process type. Both queries
        /// use the same marker Replace.
        /// </summary>
        public static DataSet getCarLostCard(string timeStart, string timeEnd)
        {
            DataSet ds = new DataSet();
            // In a UNION, column names come from the first select, so the sum column is named
            // tienphat in the result even though the later branches alias it xeton.
            string query = @"select * from (
		                             select '     '+name as name, 
		                            (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' )as xeton  ,
		                            (select  convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' )as tienphat  
		                             from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a     
                                union  
		                            (select  N'    ____Tổng xe thường' as name,
		                            (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton,
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton )
                                  
                                union
                                    select  '   '+name as name,
                                    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton ,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton
		                            from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
		                            (select  N'  ____Tổng xe tháng' as name,
		                            (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton, 
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton)
                                union   
		                            (select N'____Tổng cộng' as name, 
		                            (select convert(varchar,count(id)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton,
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton )
                            ) a order by name asc";
            query = query.Replace("2000-11-11 11:11:11", timeStart).Replace("2222-11-11 11:11:11", timeEnd);
            DataTable dt = UsingSql.GetQuery(query);
            // Name, Company and Address each come from the first ticketlog row for the card id
            // whose processtype equals the fixed text in the query.
            query = @"    select (select top 1 identify from smartcard s where s.id = c.id) as stt ,
                        id,timestart,timeend,digit,computer,idpart,idout,
                        (select top 1 name from part where id = idpart) as LoaiXe,idticketmonth,
                        (select top 1 tenkh   from ticketlog t where t.id = c.id and processtype = N'Mất vé tháng' ) as Name,
                        (select top 1 company   from ticketlog t where t.id = c.id and processtype = N'Mất vé tháng' ) as Company,
                        (select top 1 address       from ticketlog t where t.id = c.id and processtype = N'Mất vé tháng' ) as Address,
                        matthe as tienphat
                        from car c where matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'
                        order by idpart ,timeend desc           
             ";
            query = query.Replace("2000-11-11 11:11:11", timeStart).Replace("2222-11-11 11:11:11", timeEnd);
            DataTable dt2 = UsingSql.GetQuery(query);

            ds.Tables.Add(dt);
            ds.Tables.Add(dt2);
            return ds;
        }
        /// <summary>
        /// Finds closed rows whose timeend falls from the start of ttTuNgay to 23:59:59 on
        /// ttDenNgay, where the id equals ttTim or the plate contains it, newest exit first. When
        /// ttTim parses as an integer, the search also matches the card whose SmartCard identify
        /// equals that number.
        /// </summary>
        public static DataTable getCarOut(string ttTim, DateTime ttTuNgay, DateTime ttDenNgay)
        {
            /// Using tim kiếm xe máy tìm kiếm theo mã thẻ và biển số
            string query2 = @"select id,digit,timestart,timeend,cost,idticketmonth,note,account,costbefore,dateupdate ,images,images2,images3,images4 ,matthe, computer 
                            from car where timeend is not null and (id ='" + ttTim.Replace("'", "''") + "' or digit like N'%" + ttTim.Replace("'", "''") + "%') \r\n                            " +
                            "and timeend between '" + ttTuNgay.ToString("yyyy-MM-dd 00:00:00") + "' and '" + ttDenNgay.ToString("yyyy-MM-dd 23:59:59") + "'   order by timeend desc";
            int id = 0;
            // Integer text holds no quote characters, so this branch embeds ttTim as it is. For
            // example, "15" matches id '15', the card with identify 15, and every plate containing
            // 15.
            if (int.TryParse(ttTim, out id))
                query2 = @"select id,digit,timestart,timeend,cost,idticketmonth,note,account,costbefore,dateupdate ,images,images2,images3,images4 ,matthe, computer 
                            from car where timeend is not null and (id ='" + ttTim + "' or id = (select top 1 id from SmartCard where identify = " + ttTim + ") or digit like N'%" + ttTim + "%') \r\n                            " +
                            "and timeend between '" + ttTuNgay.ToString("yyyy-MM-dd 00:00:00") + "' and '" + ttDenNgay.ToString("yyyy-MM-dd 23:59:59") + "'   order by timeend desc";
            return UsingSql.GetQuery(query2);
        }
        /// <summary>
        /// Changes the cost of one row, found by id, plate and start time to the second, and
        /// records the note, operator and update time. Returns the OUTPUT row (note, cost,
        /// costbefore, account) or null. The update applies only when the cost differs and note is
        /// still NULL, so each row can be edited once this way. SQL Server evaluates costbefore =
        /// cost with the pre-update value, so cost 5000 changed to 7000 leaves costbefore 5000.
        /// </summary>
        public static DataRow updateCostCar(string id, string digit, DateTime timeStart, string cost, string note, string nhanvien)
        {
            // An empty note gets a fixed default text. This also makes note non-null, so the
            // once-only rule holds for later calls.
            if (note == "")
                note = "Chỉnh sửa thông tinh tiền xe";
            // cost is embedded without quotes in both SET and WHERE, so it must be text SQL Server
            // reads as a number. The OUTPUT clause copies the changed row into @T, and the
            // trailing SELECT returns it.
            string query = @"DECLARE @T TABLE (
                          note NVARCHAR(350),
                          cost int,
                          costbefore int,
                          account nvarchar(50) ) update car set cost = " + cost + ",note = N'" + note.Replace("'", "''") + "',account = '" + nhanvien + "',costbefore = cost, dateupdate = getdate() OUTPUT Inserted.note, Inserted.cost,inserted.costbefore,inserted.account  INTO @T where cost <>" + cost + " and note is null and id = '" + id + "' and digit = '" + digit + "' and timeStart = '" + timeStart.ToString("yyyy-MM-dd HH:mm:ss") + "' SELECT * FROM   @T ";
            // An empty table means no row matched the key, the cost was already equal, or the row
            // already had a note; all three cases return null.
            DataTable dt = UsingSql.GetQuery(query);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }
        /// <summary>
        /// Sets matthe to tien on the row with the given id, plate and start time, together with
        /// the note and update time. Returns the OUTPUT row, or null when nothing matched. Unlike
        /// updateCostCar, it has no once-only condition, and account and costbefore are reported as
        /// they already stand.
        /// </summary>
        public static DataRow updateCostLostCar(string id, string digit, string tien,DateTime timeStart, string cost, string note, string nhanvien)
        {
            // An empty note is replaced with a fixed text before the update.
            if (note == "")
                note = "Cập nhật tiền thẻ mất";
            string query = @"DECLARE @T TABLE (
                          note NVARCHAR(350),
                          cost int,
                          costbefore int,
                          account nvarchar(50) ) 
                          update car set matthe = " + tien + ",note = N'" + note.Replace("'", "''") + "', dateupdate = getdate() OUTPUT Inserted.note, Inserted.cost,inserted.costbefore,inserted.account into @t where   id = '" + id + "' and digit = '" + digit + "' and timeStart = '" + timeStart.ToString("yyyy-MM-dd HH:mm:ss") + "'  SELECT * FROM   @T";
            DataTable dt = UsingSql.GetQuery(query);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }
        /// <summary>
        /// Lists rows with a note whose dateupdate falls from the start of dateStart to 23:59:59 on
        /// dateEnd, numbered from the newest update.
        /// </summary>
        public static DataTable getListCarChangeCost(DateTime dateStart, DateTime dateEnd)
        {
            string query = @"SELECT  ROW_NUMBER() OVER(ORDER BY dateupdate DESC) AS Row,ID,DIGIT,
                            CASE COSTBEFORE WHEN NULL THEN 0 ELSE COSTBEFORE END AS COSTBEFORE,
                            CASE COST WHEN NULL THEN 0 ELSE COST END AS COST,NOTE,TIMESTART,TIMEEND,
                            DATEUPDATE,ACCOUNT FROM CAR  where note is not null and dateupdate 
                            between '" + dateStart.ToString("yyyy-MM-dd 00:00:00") + "' and '" + dateEnd.ToString("yyyy-MM-dd 23:59:59") + "'";
            return UsingSql.GetQuery(query);
        }
        #region Tab Bao Cao Chi Tiet
        /// <summary>
        /// Detail list of rows that started or ended within the bounds. stt parsed as a non-zero
        /// integer matches SmartCard identify, while 0 or unparsable text means no card filter.
        /// bienso matches plates containing it, and mavach matches the id exactly. idin and idout
        /// replace the operator fragments as SQL text. Each row carries the name and company of the
        /// latest ticketmonth row processed before its start.
        /// </summary>
        public static DataTable getXeVaoRa(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where2 = "";
            string where = "";
            int id = 0;
            // TryParse leaves id at 0 for empty or non-numeric stt, which is the value that
            // switches the card filter off.
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            // The id filter is kept in its own string and appended after the card and plate
            // filters, so all three can apply together.
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4, account,dateupdate,
                        (select top (1) tenkh from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                        and (1=1  and idin  = '1' and idout ='1') " + where + where2;
            // The idin pattern has two spaces before '=' and must stay identical to the template
            // for Replace to match. For example, idin "and idin = 'u1'" with idout "" turns the
            // clause into "(1=1  and idin = 'u1' )".
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Same query and filters as getXeVaoRa, run over setbackupdb.
        /// </summary>
        public static DataTable getXeVaoRa2(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where2 = "";
            string where = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4, account,dateupdate,
                        (select top (1) tenkh from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from setbackupdb c where (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                        and (1=1  and idin  = '1' and idout ='1') " + where + where2;
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Month-ticket rows (idticketmonth not empty) that started or ended in the bounds, ordered
        /// by company, name and start time. bienso matches either the plate or a ticketmonth
        /// customer name, and congty matches the company exactly. There is no operator filter here.
        /// </summary>
        public static DataTable getXeVaoRaVT(string timestart, string timeend, string stt, string bienso,string congty)
        {
           
            string where = "";
            string where2="";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where =  " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and (digit like N'%" + bienso.Replace("'", "''") + "%' or id in (select distinct id from ticketmonth where  tenkh like N'%" + bienso.Replace("'", "''") + "%'))";
 	       // The company filter uses ticketmonth rows for the same card id, so any past ticket of
 	       // that card with the company matches.
 	       if (congty != "")
                where2 = " and id in (select distinct id from ticketmonth where  company = N'" + congty.Replace("'", "''") + "')";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY company,name,timestart desc) AS stt,* from (select id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe, 
                        (select top (1) tenkh from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where idticketmonth <>'' and (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                         " + where + where2+") t";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Closed rows whose timeend lies in the bounds, with the same filters as getXeVaoRa.
        /// </summary>
        public static DataTable getXeDaRa(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where2 = "";
            string where = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4, 
                        (select top 1 tenkh  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Company, computer 
                        from car c where (timeend is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                        and (1=1  and idin  = '1' and idout ='1') " + where + where2;
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Setbackupdb version of getXeDaRa.
        /// </summary>
        public static DataTable getXeDaRa2(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where2 = "";
            string where = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4, 
                        (select top 1 tenkh  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Company, computer 
                        from setbackupdb c where (timeend is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                        and (1=1  and idin  = '1' and idout ='1') " + where + where2;
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Open rows (timeend null) listed newest first, with the same card, plate and id filters
        /// as the other detail lists.
        /// </summary>
        public static DataTable getXeChuaRa(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where = "";
            string where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 ,account,dateupdate, 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where timeend is null  
                        and (1=1  and idin  = '1' or idout ='1') " + where + where2 + " order by timestart desc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Setbackupdb version of getXeChuaRa.
        /// </summary>
        public static DataTable getXeChuaRa2(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where = "";
            string where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 ,account,dateupdate, 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from setbackupdb c where timeend is null  
                        and (1=1  and idin  = '1' or idout ='1') " + where + where2 + " order by timestart desc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Open rows held past the configured night limit. The limit from SetCardProcess must be
        /// non-zero, since 0 makes the condition false for every row. The span from timestart to
        /// the next midnight must reach the limit; SQL Server takes the difference of two datetimes
        /// and compares it with the integer as a number of days.
        /// </summary>
        public static DataTable getXeQuaDem(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where = "";
            string where2 = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            // Example with a limit of 1: a row started today at 20:00 is 4 hours from the next
            // midnight and is left out, while one started yesterday at 20:00 is 28 hours away and
            // is listed.
            string query = @"select ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where timeend is null and " + SetCardProcess.getSetCard().NightLitmit + @" <>0 AND ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >= "
                  + SetCardProcess.getSetCard().NightLitmit +
                  @"   
                        and (1=1  and idin  = '1' or idout ='1') " + where + where2 + " order by timestart desc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);

        }
        /// <summary>
        /// Setbackupdb version of getXeQuaDem.
        /// </summary>
        public static DataTable getXeQuaDem2(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where = "";
            string where2 = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from setbackupdb c where timeend is null and " + SetCardProcess.getSetCard().NightLitmit + @" <>0 AND ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >= "
                  + SetCardProcess.getSetCard().NightLitmit +
                  @"   
                        and (1=1  and idin  = '1' or idout ='1') " + where + where2 + " order by timestart desc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);

        }
        /// <summary>
        /// Same as getXeVaoRa, but only for plates that also appear in the biensoden table.
        /// </summary>
        public static DataTable getXeBienSoDen(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where2 = "";
            string where = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Company, computer 
                        from car c where (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11') and digit in (select distinct digit from biensoden)
                        and (1=1  and idin  = '1' and idout ='1') " + where + where2;
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Rows with non-zero matthe whose dateupdate lies in the bounds.
        /// </summary>
        public static DataTable getXeMaTthe(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where = "";
            string where2 = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,account,dateupdate,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company , computer 
                        from car c where matthe <> 0 and (dateupdate between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                        and (1=1  and idin  = '1' or idout ='1') " + where + where2;
            // Here idout replaces the text that begins with "or idout", so an empty idout leaves
            // only the idin part inside the parentheses.
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("or idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Setbackupdb version of getXeMaTthe.
        /// </summary>
        public static DataTable getXeMaTthe2(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where = "";
            string where2 = "";
            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,account,dateupdate,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company , computer 
                        from setbackupdb c where matthe <> 0 and (dateupdate between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                        and (1=1  and idin  = '1' or idout ='1') " + where + where2;
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("or idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        #endregion
        #region Tab Bao Cao Tong Hop
        /// <summary>
        /// Summary counterpart of getXeVaoRa: per-part and total rows for cards without and with
        /// month tickets, showing entries (vao), exits (ra) and summed cost (tien) within the
        /// bounds. The card, plate and id filters are pasted into every subquery, and the Replace
        /// calls then reach every copy.
        /// </summary>
        public static DataTable getXeVaoRaTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where, where2;
            where = "";
            where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select * from (
                                     select '     '+name as name, 
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as vao  ,
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @"  )as ra  ,
                                    (select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as tien  
                                     from (select distinct idpart as id,(select top (1) name from part where id = idpart ) as name from car  where idticketmonth ='' )  a     
                                union  
                                    (select  N'    ____Tổng xe thường' as name,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as vao,
                                    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as tien )
                                  
                                union
                                    select  '   '+name as name,
                                    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as vao ,
                                    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra ,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as tien
                                    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
                                    (select  N'  ____Tổng xe tháng' as name,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>''  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as vao, 
                                    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra, 
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idticketmonth <>''  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as tien)
                                union   
                                    (select N'____Tổng cộng' as name, 
                                    (select convert(varchar,count(id)) from car c where  timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as vao,
                                    (select convert(varchar,count(id))  from car c where  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where   timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + " ) as tien)\r\n" +
                            ") a order by name asc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Summary of exits and summed cost per part with totals, using the same filters as
        /// getXeDaRa.
        /// </summary>
        public static DataTable getXeDaRaTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where, where2;
            where = "";
            where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select * from (
                                     select '     '+name as name,  
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra  ,
                                    (select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as tien  
                                     from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car    where idticketmonth ='')  a     
                                union  
                                    (select  N'    ____Tổng xe thường' as name, 
                                    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as tien )
                                  
                                union
                                    select  '   '+name as name, 
                                    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as ra ,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as tien
                                    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
                                    (select  N'  ____Tổng xe tháng' as name, 
                                    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as ra, 
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idticketmonth <>''  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as tien)
                                union   
                                    (select N'____Tổng cộng' as name,  
                                    (select convert(varchar,count(id))  from car c where  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as ra,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where   timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + where + where2 + ") as tien)\r\n" +
                            ") a order by name asc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Counts of open rows per part with totals. The column is named ra even though it counts
        /// rows without a timeend.
        /// </summary>
        public static DataTable getXeChuaRaTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where, where2;
            where = "";
            where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"
                            select * from (
                                     select '     '+name as name,  
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @" )as ra  
                                     from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car    where idticketmonth ='')  a     
                                union  
                                    (select  N'    ____Tổng xe thường' as name, 
                                    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as ra )
                                  
                                union
                                    select  '   '+name as name, 
                                    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend is null and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as ra 
                                    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
                                    (select  N'  ____Tổng xe tháng' as name, 
                                    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend is null and (1=1  and idin  = '1' and idout ='1') " + where + where2 + @")as ra )
                                union   
                                    (select N'____Tổng cộng' as name,  
                                    (select convert(varchar,count(id))  from car c where  timeend is null and (1=1  and idin  = '1' and idout ='1') " + where + where2 + ")as ra )\r\n" +
                            ") a order by name asc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Summary counterpart of getXeQuaDem. The night-limit condition is repeated in every
        /// subquery, and the limit is read from SetCardProcess each time it is pasted in.
        /// </summary>
        public static DataTable getXeQuaDemTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where, where2;
            where = "";
            where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"
                            select * from (
                                     select '     '+name as name,  
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and " + SetCardProcess.getSetCard().NightLitmit +
                                                        @" <> 0 and ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >= "
                                                 + SetCardProcess.getSetCard().NightLitmit +
                                                 @"  and  (1=1  and idin  = '1' and idout ='1')  " + where + where2 + ")as ra  \r\n" +
                            @"                 from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car    where idticketmonth ='')  a     
                                union  
                                    (select  N'    ____Tổng xe thường' as name, 
                                    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and " + SetCardProcess.getSetCard().NightLitmit +
                                               @" <> 0 and ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >= "
                                                + SetCardProcess.getSetCard().NightLitmit +
                                                @"  and (1=1  and idin  = '1' and idout ='1') " + where + where2 + ")as ra )\r\n" +
@"                                  
                                union
                                    select  '   '+name as name, 
                                    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend is null  and " + SetCardProcess.getSetCard().NightLitmit +
                                                @" <> 0 and ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >= "
                                                 + SetCardProcess.getSetCard().NightLitmit +
                                                 @" and (1=1  and idin  = '1' and idout ='1') " + where + where2 + ")as ra \r\n" +
                                             @"       from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
                                    (select  N'  ____Tổng xe tháng' as name, 
                                    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend is null  and " + SetCardProcess.getSetCard().NightLitmit +
                            @" <> 0 and ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >="
                             + SetCardProcess.getSetCard().NightLitmit +
                             @" and (1=1  and idin  = '1' and idout ='1') " + where + where2 + ")as ra )\r\n" +
                           @" union   
                                    (select N'____Tổng cộng' as name,  
                                    (select convert(varchar,count(id))  from car c where  timeend is null  and " + SetCardProcess.getSetCard().NightLitmit +
                                            @" <> 0 and ('" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + @"' - timestart) >= "
                                            + SetCardProcess.getSetCard().NightLitmit +
                                             @" and (1=1  and idin  = '1' and idout ='1') " + where + where2 + ")as ra )\r\n" +
                            ") a order by name asc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Summary counterpart of getXeBienSoDen, counting entries, exits and cost only for plates
        /// listed in biensoden.
        /// </summary>
        public static DataTable getXeBienSoDenTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where, where2;
            where = "";
            where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select * from (
                                     select '     '+name as name, 
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')   " + where + where2 + @")as vao  ,
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')   " + where + where2 + @")as ra  ,
                                    (select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as tien  
                                     from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a     
                                union  
                                    (select  N'    ____Tổng xe thường' as name,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'   and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as vao,
                                    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as ra,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as tien )
                                  
                                union
                                    select  '   '+name as name,
                                    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as vao ,
                                    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as ra ,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as tien
                                    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
                                    (select  N'  ____Tổng xe tháng' as name,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>''  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as vao, 
                                    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as ra, 
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idticketmonth <>''  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as tien)
                                union   
                                    (select N'____Tổng cộng' as name, 
                                    (select convert(varchar,count(id)) from car c where  timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as vao,
                                    (select convert(varchar,count(id))  from car c where  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + @")as ra,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where   timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + where + where2 + ") as tien)\r\n" +
                            ") a order by name asc";
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(query);
        }
        /// <summary>
        /// Counts rows and sums matthe per part, with totals, for rows with non-zero matthe and
        /// timeend in the bounds. The result columns are named xeton and tienphat, taken from the
        /// first select.
        /// </summary>
        public static DataTable getXeMaTtheTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string where, where2;
            where = "";
            where2 = "";

            int id = 0;
            int.TryParse(stt, out id);
            if (id != 0)
                where = " and id in (select id from smartcard where identify = " + id.ToString() + ")";
            if (bienso != "")
                where = where + " and digit like N'%" + bienso.Replace("'", "''") + "%'";
            if (mavach != "")
                where2 = " and id = '" + mavach.Replace("'", "''") + "'";
            string query = @"select * from (
		                             select '     '+name as name, 
		                            (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton  ,
		                            (select  convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as tienphat  
		                             from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a     
                                union  
		                            (select  N'    ____Tổng xe thường' as name,
		                            (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton,
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton )
                                  
                                union
                                    select  '   '+name as name,
                                    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton ,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton
		                            from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
		                            (select  N'  ____Tổng xe tháng' as name,
		                            (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton, 
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton)
                                union   
		                            (select N'____Tổng cộng' as name, 
		                            (select convert(varchar,count(id)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + @")as xeton,
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + where + where2 + ")as xeton )\r\n" +
                            ") a order by name asc";
            // As in getXeMaTthe, idout replaces the fragment beginning with "or idout".
            query = query.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("or idout ='1'", idout);
            return UsingSql.GetQuery(query);
           
        }
        #endregion
        /// <summary>
        /// Handles a lost card for the passed instance. It frees the card, charges the configured
        /// LostCard amount to the card's latest car row, closes that row if still open, logs the
        /// action and returns the resulting cost as text. Returns an empty string and writes no log
        /// when no row was updated.
        /// </summary>
        public static string setLuuMatThe(CarProcess car)
        {
            // The table variable is named @p plus the card id, so the id's characters become part
            // of a T-SQL identifier. The batch sets SmartCard Using to '0', then updates the
            // card's latest car row by timestart. matthe gets the LostCard amount, and an open row
            // is also closed with the server time, the exit operator and GetCost's amount. A
            // closed row keeps its timeend, idout and cost.
            string query = @"declare @p" + car.Car.Id + @"  table (cost varchar(30)); update SmartCard set Using='0' where ID='" + car.Car.Id + @"' ; update car set matthe = " + SetCardProcess.getSetCard().LostCard + @",timeend = (case when timeend is null then getdate() else timeend  end ) ,dateupdate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"' , idout=(case when timeend is null then '" + car.car.IdOut + @"' else idout end) , account ='" + car.Car.IdOut + @"',cost = (case  when timeend is null then " + MoneyProcess.GetCost(car.Car).ToString() + @" else cost end) 
                             OUTPUT CAST(INSERTED.Cost AS varchar(30)) into @p" + car.Car.Id + @"   where id = '" + car.Car.Id + @"' and timestart 
	                        in(select top 1 timestart from car where id = '" + car.Car.Id + @"' order by timestart desc); select * from @p" + car.Car.Id + @" ";
            // Month-ticket rows (IdTicketMonth not empty) use the same batch, but an open row is
            // closed with cost 0 instead of GetCost's amount.
            if (car.Car.IdTicketMonth != "")
            {
                query = @"declare @p" + car.Car.Id + @"  table (cost varchar(30)); update SmartCard set Using='0' where ID='" + car.Car.Id + @"'; update car set matthe = " + SetCardProcess.getSetCard().LostCard + @",timeend = (case when timeend is null then getdate() else timeend  end ) ,dateupdate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"' , idout=(case when timeend is null then '" + car.car.IdOut + @"' else idout end) , account ='" + car.Car.IdOut + @"',cost = (case  when timeend is null then 0 else cost end) 
                             OUTPUT CAST(INSERTED.Cost AS varchar(30)) into @p" + car.Car.Id + @"   where id = '" + car.Car.Id + @"' and timestart 
	                        in(select top 1 timestart from car where id = '" + car.Car.Id + @"' order by timestart desc); select * from @p" + car.Car.Id + @" ";
            }
            // The OUTPUT row holds the post-update cost as text. If no row comes back, nothing was
            // changed in car and the method skips the log.
            DataTable _dt = UsingSql.GetQuery(query);
            if (_dt != null && _dt.Rows.Count > 0)
            {
                // The two log branches differ only in loaiThaoTac. Both record the card, plate,
                // entry and exit times, the LostCard amount and the month ticket id.
                Log log = new Log();
                if (car.Car.IdTicketMonth != "")
                {
                    log.loaiThaoTac = "Lưu mất thẻ tháng";
                    log.may = Environment.MachineName;
                    log.nguoiXuLy = car.Car.IdOut;
                    log.ngayXuLy = DateTime.Now;
                    log.thongTin += "\n   -Mã thẻ : " + car.Car.Id;
                    log.thongTin += "\n   -Biển số : " + car.Car.Digit;
                    log.thongTin += "\n   -Thời gian vào : " + car.Car.TimeStart.ToString("dd/MM/yyyy HH:mm");
                    // car.car is the private field of the same object that car.Car returns; it can
                    // be read because the code is inside CarProcess.
                    log.thongTin += "\n   -Thời gian ra  : " + car.car.TimeEnd.ToString("dd/MM/yyyy HH:mm");
                    log.thongTin += "\n   -Tiền phạt mất thẻ : " + SetCardProcess.getSetCard().LostCard.ToString();
                    log.thongTin += "\n   -Mã VT : " + car.Car.IdTicketMonth;
                }
                else
                {
                    log.loaiThaoTac = "Lưu mất thẻ ";
                    log.may = Environment.MachineName;
                    log.nguoiXuLy = car.Car.IdOut;
                    log.ngayXuLy = DateTime.Now;
                    log.thongTin += "\n   -Mã thẻ : " + car.Car.Id;
                    log.thongTin += "\n   -Biển số : " + car.Car.Digit;
                    log.thongTin += "\n   -Thời gian vào : " + car.Car.TimeStart.ToString("dd/MM/yyyy HH:mm");
                    log.thongTin += "\n   -Thời gian ra  : " + car.car.TimeEnd.ToString("dd/MM/yyyy HH:mm");
                    log.thongTin += "\n   -Tiền phạt mất thẻ : " + SetCardProcess.getSetCard().LostCard.ToString();
                    log.thongTin += "\n   -Mã VT : " + car.Car.IdTicketMonth;
                }
                LogProcess.insertLog(log);
                // Returns the cost as written by the update, which is the earlier cost when the
                // row was already closed.
                return _dt.Rows[0]["cost"].ToString();
            }

            return "";
        }
        #region Bao Cao
        /// <summary>
        /// The first table holds rows whose timeend is in the range, optionally filtered by plate
        /// substring, exact id and exit operator; nhanvien equal to the fixed label text disables
        /// the operator filter. SUBDATE shows the stay as hours, 'H', then minutes, so 135 minutes
        /// gives "2H15" and 65 gives "1H5". The second table lists the parts found in car.
        /// </summary>
        public static DataSet getReportDetails(DateTime fromdate, DateTime todate, string nhanvien, string digit, string id)
        {
            string where = "";
            if (digit != "")
                where += " and digit like N'%" + digit.Replace("'", "''") + "%'";
            if (id != "")
                where += " and id ='" + id.Replace("'", "''") + "'";
            if (nhanvien != "" && nhanvien != "Tất cả")
                where += " and idout ='" + nhanvien.Replace("'", "''") + "'";

            string query = @"SELECT ROW_NUMBER() OVER( order by cost,timeend, timestart) AS STT,ID,DIGIT,TIMESTART,TIMEEND,IDPART,
                        COST,MATTHE,IDOUT,IDIN,ACCOUNT,IDTICKETMONTH,
                        convert(varchar,DATEDIFF(mi, TIMESTART,TIMEEND)/60)+'H'+ convert(varchar,DATEDIFF(mi, TIMESTART,TIMEEND)%60) AS SUBDATE,
                        (SELECT TOP 1 TENKH FROM TICKETMONTH T WHERE T.ID = C.IDTICKETMONTH) AS NAME,
                        (SELECT TOP 1 COMPANY FROM TICKETMONTH T WHERE T.ID = C.IDTICKETMONTH) AS COMPANY 
                        from CAR C where ((timeend between '" + fromdate.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + todate.ToString("yyyy-MM-dd HH:mm:ss") + @"')) " + where +
                            @"  order by cost,timeend, timestart";
            DataSet ds = new DataSet();
            DataTable dt = UsingSql.GetQuery(query);

            query = @"select distinct idpart,(select top 1 name from part where id = idpart) as name from car order by name";
            DataTable dt2 = UsingSql.GetQuery(query);

            ds.Tables.Add(dt);
            ds.Tables.Add(dt2);
            return ds;
        }
        /// <summary>
        /// For each WorkAssign shift that overlaps the range, sums the cost of car rows closed on
        /// the shift's computer by the shift's user while the shift lasted; an open shift runs
        /// until GETDATE(). Shifts with no sum or a zero sum are dropped. The second table totals
        /// those sums per computer, and nhanvien, unless empty or the fixed label, limits rows to
        /// that user name.
        /// </summary>
        public static DataSet getReportGiaoCa(DateTime fromdate, DateTime todate, string nhanvien)
        {
            string where = "";
            if (nhanvien != "" && nhanvien != "Tất cả")
                where = "AND NameUser = N'" + nhanvien + "'";
            // The four OR conditions select shifts that start in the range, end in it, span it, or
            // start in it and are still open.
            string query = @"SELECT * FROM ( SELECT Computer,(select top 1 nameuser from usercar where id =w.id) as NameUser, TimeStart,TimeEnd ,
		                    (SELECT SUM(COST) FROM Car WHERE Computer = W.Computer AND (TimeEnd between W.TimeStart  and case when w.TimeEnd IS null then GETDATE() else  w.TimeEnd end) 
							                            AND IDOut = (SELECT TOP 1 NAMEUSER FROM UserCar WHERE ID = W.ID)) as cost
                             FROM WorkAssign w WHERE 
								(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00')
							OR	(TimeEnd BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00') 
	                            OR 	(TimeStart < '2000-11-11 00:00:00' AND (TimeEnd > '2222-11-11 00:00:00' OR TimeEnd IS NULL))
	                            OR 	(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00' AND TimeEnd IS NULL)) T
                            WHERE T.cost IS NOT NULL AND T.cost>0 " + where + " ORDER BY Computer,TimeStart";
            // The markers are swapped for the full timestamps including the time of day, so the
            // bounds are not widened to whole days here.
            query = query.Replace("2000-11-11 00:00:00", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace("2222-11-11 00:00:00", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            DataSet ds = new DataSet();
            DataTable dt = UsingSql.GetQuery(query);

            query = @"SELECT Computer,SUM(COST) AS COST FROM (
                    SELECT * FROM ( SELECT Computer,(select top 1 nameuser from usercar where id =w.id) as NameUser, TimeStart,TimeEnd ,
		                    (SELECT SUM(COST) FROM Car WHERE Computer = W.Computer AND (TimeEnd between W.TimeStart  and case when w.TimeEnd IS null then GETDATE() else  w.TimeEnd end ) 
							                            AND IDOut = (SELECT TOP 1 NAMEUSER FROM UserCar WHERE ID = W.ID)) as cost
                             FROM WorkAssign w WHERE 
								(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00')
							OR	(TimeEnd BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00') 
	                            OR 	(TimeStart < '2000-11-11 00:00:00' AND (TimeEnd > '2222-11-11 00:00:00' OR TimeEnd IS NULL))
	                            OR 	(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00' AND TimeEnd IS NULL) ) T
                    WHERE T.cost IS NOT NULL AND T.cost>0  " + where + ")KK GROUP BY COMPUTER";
            query = query.Replace("2000-11-11 00:00:00", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace("2222-11-11 00:00:00", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            DataTable dt2 = UsingSql.GetQuery(query);

            ds.Tables.Add(dt);
            ds.Tables.Add(dt2);
            return ds;
        }
        #endregion
        /// <summary>
        /// Reverses the order of the first four two-character groups, so "A1B2C3D4" becomes
        /// "D4C3B2A1". Characters after the eighth are dropped, and an id shorter than eight
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ReverseID(string id)
        {
            string id1 = id.Substring(0, 2).ToString();
            string id2 = id.Substring(2, 2).ToString();
            string id3 = id.Substring(4, 2).ToString();
            string id4 = id.Substring(6, 2).ToString();
            return id = id4 + id3 +  id2 + id1;
        }

        /// <summary>
        /// Computes the next serial from the TileNow setting, cycling from 1 to 10: TileNow 3 gives
        /// 4, and TileNow 10 gives 11, which wraps to 1. It stores nothing itself; Insert saves
        /// TileNow on some success paths.
        /// </summary>
        public int maxCar()
        {
            int tile = 0;
            try
            {
                tile = Properties.Settings.Default.TileNow + 1;
            }
            catch
            {
                // If reading the setting throws, the settings are reset and saved, tile stays 0,
                // and 0 is returned because it is not above 10.
                Properties.Settings.Default.Reset();
                Properties.Settings.Default.Save();
            }
            if (tile > 10)
            {
                return tile = 1; ;
            }
            else
            {
                return tile;
            }
        }
        /// <summary>
        /// Parses the Seri of the card's open row, checking car first and then setbackupdb. Returns
        /// 11 when neither table has an open row or the value cannot be parsed; 11 lies outside the
        /// 0 to 10 that maxCar produces.
        /// </summary>
        public int getSeri(string id)
        {
            int seri = 0;
            try
            {
                string _sql = "select Seri from Car where id='" + id + "' and timeend is null";
                DataTable _dt = UsingSql.GetQuery(_sql);
                if (_dt != null && _dt.Rows.Count > 0)
                {
                    seri = int.Parse(_dt.Rows[0][0].ToString());
                }
                else
                {
                    // Reached only when car has no open row, mirroring the search order of
                    // checkExist(bool).
                    _sql = "select Seri from setbackupdb where id='" + id + "' and timeend is null";
                    _dt = UsingSql.GetQuery(_sql);
                    if (_dt != null && _dt.Rows.Count > 0)
                    {
                        seri = int.Parse(_dt.Rows[0][0].ToString());
                    }
                    else
                    {
                        seri = 11;
                    }
                }
            }
            catch
            { return 11; }
            return seri;
        }
        #endregion
    }
}
