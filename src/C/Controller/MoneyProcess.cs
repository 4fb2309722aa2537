/*
 * Computes an integer charge for the interval between a car's start and end times, using a pricing
 * configuration whose numeric settings arrive as strings and are parsed on each use. GetCost is
 * the main entry: it looks up the configuration for the car's part ID, stores the car, the
 * configuration and both times in static fields, then picks a pricing routine by month-ticket
 * state and configuration ID. The private routines take no interval arguments; they read those
 * static fields, so each must run after an entry point has set them, and calls for different cars
 * share this state, so one must finish before the next begins. isInCar and getCongVan2 also write
 * static fields that getTicketLimit and getCongVan24h read later.
 */
using System;

namespace LorveLio.C.Controller
{
    public class MoneyProcess
    {
        /// <summary>
        /// The car being priced, set by GetCost and GetCostTest; isInCar writes a new TimeStart
        /// back into this object rather than into the static timeStart.
        /// </summary>
        private static Car icar;
        /// <summary>
        /// Pricing configuration for the current car; the helpers read its string fields with
        /// int.Parse, so a field that is not a whole number throws, and GetCost's catch turns that
        /// into a cost of 0.
        /// </summary>
        private static Computer icom;
        /// <summary>
        /// Month-ticket settings, loaded by GetCost only when the car's month ticket has not yet
        /// ended, and read only by getMoneyTicketMonth.
        /// </summary>
        private static ComputerTicket ict;
        /// <summary>
        /// Window bounds in minutes after midnight, written by isInCar and read by getTicketLimit;
        /// a note of "22:00-06:00" makes them 1320 and 360. Both start at 0, and with both at 0
        /// getTicketLimit counts nothing.
        /// </summary>
        private static int startHour = 0, endHour = 0;
        /// <summary>
        /// The interval the pricing routines measure. GetCost copies it from the car and may move
        /// timeStart forward to a month ticket's end before pricing.
        /// </summary>
        private static DateTime timeStart = DateTime.MinValue, timeEnd = DateTime.MinValue;
        /// <summary>
        /// Filled by getCongVan2 from the configuration and read by getCongVan24h; a direct
        /// getCongVan24h call sees whatever the last getCongVan2 call left here.
        /// </summary>
        private static int BDCaToi = 0, KTCaToi = 0, GiaNgay = 0, GiaDem = 0, GiaTong = 0, TGGioiHan = 0;
        /// <summary>
        /// Minute threshold and flat charge for very short intervals; getCongVan2 resets them, then
        /// int.TryParse overwrites them, writing 0 when the field does not parse.
        /// </summary>
        private static int BDPhuThu = 20, CostPhuThu = 0;
        
        /// <summary>
        /// Counts sample moments that fall outside the window held in startHour and endHour and
        /// multiplies that count by the MoneyTicketLimit value. Sampling starts at timeStart and
        /// advances by the UnitTicketLimit value, in hours, while still before timeEnd. Either
        /// value being 0 or unparsable, or any exception, gives 0. It depends on isInCar having set
        /// startHour and endHour first.
        /// </summary>
        public static int getTicketLimit()
        {
            try
            {
                DateTime time = timeStart;
                int countTime = 0, phut = 0, limit = 0;

                // TryParse leaves 0 when the text is not a number, which the two guards below turn
                // into a result of 0; a step of 0 would otherwise never advance the loop.
                int.TryParse(icom.UnitTicketLimit, out phut);
                int.TryParse(icom.MoneyTicketLimit, out limit);
                if (phut == 0)
                    return 0;
                if (limit == 0)
                    return 0;
                // A start below the end means the window lies within one day; otherwise it wraps
                // past midnight and the test is inverted.
                if (startHour < endHour)
                {
                    while (time < timeEnd)
                    {
                        // Window 360 to 1320 (06:00 to 22:00): a sample at 05:00 (300) or 23:00
                        // (1380) is counted, one at 12:00 (720) is not; samples exactly on a bound
                        // are counted.
                        if (time.Hour * 60 + time.Minute <= startHour || time.Hour * 60 + time.Minute >= endHour)
                        {
                            countTime++;
                        }
                        // The step is in hours: with a value of 2 and an interval from 10:00 to
                        // 15:00, samples fall at 10:00, 12:00 and 14:00.
                        time = time.AddHours(phut);
                    }
                }
                else
                {
                    while (time < timeEnd)
                    {
                        // Wrapped window 1320 to 360 (22:00 to 06:00): a sample at 12:00 (720) is
                        // counted because it lies strictly between 360 and 1320, one at 23:00 is
                        // not.
                        if (time.Hour * 60 + time.Minute > endHour && time.Hour * 60 + time.Minute < startHour)
                        {
                            countTime++;
                        }
                        time = time.AddHours(phut);
                    }
                }
                // Example: three counted samples with a MoneyTicketLimit of 5000 give 15000.
                return countTime * limit;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Prices a car with the configuration chosen by selector "2" and the car's part ID, always
        /// through getLuyTuyen, regardless of month ticket or configuration ID. If anything in the
        /// try throws, the catch falls through to a second getLuyTuyen call that runs on whatever
        /// static state was set before the failure, and that call is not inside a try.
        /// </summary>
        public static int GetCostTest(Car car)
        {
            try
            {
                Computer com = ComputerProcess.getComputer("2", car.IdPart);
                icar = car;
                icom = com;
                timeStart = icar.TimeStart;
                timeEnd = icar.TimeEnd;
                return getLuyTuyen();
            }
            catch { }
            return getLuyTuyen();
        }

        /// <summary>
        /// Main entry point. After loading the configuration and storing the car and times, it
        /// branches: a car whose month ticket has ended is charged only for time after the ticket's
        /// end, and only when GetTicketMoney is set; a car whose month ticket is still valid goes
        /// to getMoneyTicketMonth; any other car is priced by configuration ID, where "0" is free,
        /// "1" uses getCongVan or getLuyTuyen depending on the current clock, and "2" uses
        /// getLuyTuyen. Any exception yields 0.
        /// </summary>
        public static int GetCost(Car car)
        {
            try
            {
                Computer com = ComputerProcess.getComputer(car.IdPart);
                icar = car;
                icom = com;
                timeStart = icar.TimeStart;
                timeEnd = icar.TimeEnd;
               
                // The static fields are already overwritten when this returns 0 for a missing
                // configuration.
                if (com == null)
                    return 0;
                if (car.ticketMonth.isTicketmoth)
                {
                    // A ticket end earlier than now means the ticket has expired. Example: the
                    // ticket ended at 10:00 and the car started at 08:00, so timeStart moves to
                    // 10:00 and only time after expiry is priced; a car that started after expiry
                    // keeps its own start.
                    if (car.ticketMonth.DateEnd < DateTime.Now)
                    {
                        if (timeStart < car.ticketMonth.DateEnd)
                            timeStart = car.ticketMonth.DateEnd;
                        if (com.GetTicketMoney)
                        {
                            // With GetTicketMoney set, ID "0" is free, "1" uses getCongVan, "2"
                            // uses getLuyTuyen, and any other ID drops to the getLuyTuyen call at
                            // the end of the method.
                            if (com.ID == "0")
                                return 0;
                            else if (com.ID == "1")
                            {
                                return getCongVan();
                            }
                            else if (com.ID == "2")
                            {
                                return getLuyTuyen();
                            }
                        }
                        else
                            return 0;
                    }
                    else
                    {
                        // Must be loaded before getMoneyTicketMonth, which reads the static ict
                        // rather than taking it as an argument.
                        ict = ComputerTicketProcess.getComputerTicket(car.IdPart);
                        return getMoneyTicketMonth();
                    }
                }
                else
                {
                    // Cars without a month ticket are priced by configuration ID; an ID other than
                    // these three falls through to the final getLuyTuyen call.
                    if (com.ID == "0")
                        return 0;
                    else if (com.ID == "1")
                    {
                        // Fixed switchover moment compared with the local clock below: before it,
                        // ID "1" is priced by getCongVan; after it, by the selector "2"
                        // configuration through getLuyTuyen.
                        DateTime thoiGian = new DateTime(2026, 6, 1, 0, 0, 0);
                        if (DateTime.Now > thoiGian)
                        {
                            // icom must be replaced as well as the local, because getLuyTuyen
                            // reads the static field.
                            com = ComputerProcess.getComputer("2", car.IdPart);
                            icom = com;
                            return getLuyTuyen();
                        }
                        else
                        {
                            return getCongVan();
                        }
                    }
                        
                    else if (com.ID == "2")
                    {
                        return getLuyTuyen();
                    }
                }
            }
            catch { return 0; }
            // Reached when the configuration ID matches none of the branches above.
            return getLuyTuyen();
        }

        /// <summary>
        /// Checks whether the interval lies inside a daily window written as an 11-character
        /// "HH:mm-HH:mm" note, and stores the window bounds in startHour and endHour as minutes
        /// after midnight. Returns true when the interval starts at or after the window start and
        /// ends at or before the window end, and also whenever the note is malformed, cannot be
        /// parsed or has equal start and end. When the interval starts in time but ends after the
        /// window closes, it moves the car's TimeStart to the window end and returns false.
        /// </summary>
        private static bool isInCar(string note, DateTime timeStart, DateTime timeEnd)
        {
            // Any note not exactly 11 characters long, such as an empty one, counts as inside the
            // window.
            if (note.Length != 11)
                return true;
            try
            {
                // Splits "22:00-06:00" into "22:00" and "06:00", then each into hours and minutes;
                // a wrong piece count returns true.
                string[] ss = note.Split(new string[] { "-" }, StringSplitOptions.None);
                if (ss.Length != 2)
                    return true;
                string[] start = ss[0].Split(new string[] { ":" }, StringSplitOptions.None);
                if (start.Length != 2)
                    return true;
                string[] end = ss[1].Split(new string[] { ":" }, StringSplitOptions.None);
                if (end.Length != 2)
                    return true;
                // Builds "HHmm00" strings, for example "220000" and "060000", so times can be
                // compared as numbers and later prefixed with a date to match the yyyyMMddHHmmss
                // timestamps below.
                String test = start[0].ToString() + start[1].ToString() + "00";
                String test2 = end[0].ToString() + end[1].ToString() + "00";
                

                try
                {
                    // If the parts are not numbers, both bounds fall back to 0, and the int.Parse
                    // calls further down then throw into the outer catch, which returns true.
                    startHour = int.Parse(start[0].ToString()) * 60 + int.Parse(start[1].ToString());
                    endHour = int.Parse(end[0].ToString()) * 60 + int.Parse(end[1].ToString());
                }
                catch
                {
                    startHour = 0;
                    endHour = 0;
                }

                String time1 = timeStart.ToString("yyyyMMddHHmmss");
                String time2 = timeEnd.ToString("yyyyMMddHHmmss");
                DateTime date = new DateTime();
                // A window whose start equals its end is treated as covering everything.
                if (test == test2)
                    return true;
                // A start lower than the end keeps the window within timeStart's day; otherwise
                // the end goes on the next day. Example: "22:00-06:00" with timeStart on day D
                // gives a window from D 22:00 to D+1 06:00, and date becomes D+1 06:00.
                if (double.Parse(test) < double.Parse(test2))
                {
                    test = timeStart.ToString("yyyyMMdd") + test;
                    test2 = timeStart.ToString("yyyyMMdd") + test2;
                    date = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, int.Parse(end[0].ToString()), int.Parse(end[1].ToString()), 0);
                }
                else
                {
                    test = timeStart.ToString("yyyyMMdd") + test;
                    test2 = timeStart.AddDays(1).ToString("yyyyMMdd") + test2;
                    date = new DateTime(timeStart.AddDays(1).Year, timeStart.AddDays(1).Month, timeStart.AddDays(1).Day, int.Parse(end[0].ToString()), int.Parse(end[1].ToString()), 0);
                }
                // The timestamps are 14-digit numbers, which a double holds exactly, so numeric
                // comparison matches chronological order. Starting before the window opens means
                // the interval is not inside it.
                if (double.Parse(time1) < double.Parse(test))
                    return false;
                // Example with window D 22:00 to D+1 06:00: leaving at D+1 07:00 sets the car's
                // TimeStart to D+1 06:00 and returns false; leaving at D+1 05:00 returns true.
                // Only icar changes here, not the static timeStart.
                if (double.Parse(time2) > double.Parse(test2))
                {
                    icar.TimeStart = date;
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// One piece of an interval that getTongHop splits into alternating segments.
        /// </summary>
        private class Note
        {
            public DateTime dateStart, dateEnd;
            public bool isDate;
            /// <summary>
            /// A segment with isDate false costs the configuration's Night value flat, whatever its
            /// length; one with isDate true is priced by the two-argument getLuyTuyen over its own
            /// start and end.
            /// </summary>
            public int getCost()
            {
                if (!isDate)
                    return int.Parse(icom.Night);
                else
                    return getLuyTuyen(dateStart, dateEnd);
            }
        }

        /// <summary>
        /// Tiered price for the whole interval. If the total minutes are at most UnitTicketLimit,
        /// the flat MoneyTicketLimit is returned. Otherwise the interval is rounded up to whole
        /// hours: up to HourBegin hours cost Normal1, up to HourBegin + HourEnd add Normal2, and
        /// each started block of PhuThuCost hours beyond that adds Normal3.
        /// </summary>
        private static int getLuyTuyen()
        {
            // Every field goes through int.Parse, so a non-numeric field throws out of this
            // method.
            int Normal1 = int.Parse(icom.Normal1);
            int Normal2 = int.Parse(icom.Normal2);
            int Normal3 = int.Parse(icom.Normal3);
            int HourBegin = int.Parse(icom.HourBegin);
            int HourEnd = int.Parse(icom.HourEnd);
            int PhuThuCost = int.Parse(icom.PhuThuCost);
            int IsCongDon = int.Parse(icom.IsCongDon);
            int Cost = 0;
            int UnitTicketLimit = int.Parse(icom.UnitTicketLimit);
            int MoneyTicketLimit = int.Parse(icom.MoneyTicketLimit);
            // Hours are truncated, then raised by one for any leftover minute, or for leftover
            // seconds when there are no leftover minutes. Example: 2 h 30 min becomes 3; exactly 2
            // h 0 min with the end's seconds at 10 and the start's at 5 also becomes 3.
            int Hour = (int)(timeEnd - timeStart).TotalHours;
            int Minute = (timeEnd - timeStart).Minutes;
            if (Minute != 0)
                Hour++;
            if (Minute == 0 && timeEnd.Second > timeStart.Second)
                Hour++;
            int total = (int)(timeEnd - timeStart).TotalMinutes;

            // Example: with UnitTicketLimit 15, an interval of 15 minutes or less returns
            // MoneyTicketLimit regardless of the tiers.
            if (total <= UnitTicketLimit)
            {
                return MoneyTicketLimit;
            }
            else
            {
                if (Hour <= HourBegin)
                {
                    Cost = Normal1;
                }
                else if (Hour > HourBegin && Hour <= HourBegin + HourEnd)
                {
                    Cost = Normal1 + Normal2;
                }
                else
                {
                    // Hours past both tiers are divided into PhuThuCost-hour blocks, with any
                    // remainder counted as a full block. Example: HourBegin 4, HourEnd 4,
                    // PhuThuCost 3, Normal1 10000, Normal2 5000, Normal3 2000 and 13 hours give 5
                    // extra hours, d = 1, y = 2, d becomes 2, cost 10000 + 5000 + 4000 = 19000. A
                    // PhuThuCost of 0 makes this division throw.
                    int d = (Hour - HourBegin - HourEnd) / PhuThuCost;
                    int y = (Hour - HourBegin - HourEnd) % PhuThuCost;
                    if (y != 0)
                    {
                        d += 1;
                    }
                    Cost = Normal1 + Normal2 + d * Normal3;
                }
                return Cost;
            }
        }

        /// <summary>
        /// Same tiers as the parameterless getLuyTuyen, but for a given segment and without the
        /// short-interval flat price. Hours come from TimeSpan.Hours, the hour part of the span, so
        /// whole days are not counted: 26 h 30 min gives 2, then 3 after rounding up. Beyond both
        /// tiers the extra is the quotient plus the remainder of the hours by PhuThuCost, not a
        /// rounded-up quotient, and IsCongDon picks which hours are measured.
        /// </summary>
        private static int getLuyTuyen(DateTime tgBatDau, DateTime tgKetThuc)
        {
            int Normal1 = int.Parse(icom.Normal1);
            int Normal2 = int.Parse(icom.Normal2);
            int Normal3 = int.Parse(icom.Normal3);
            int HourBegin = int.Parse(icom.HourBegin);
            int HourEnd = int.Parse(icom.HourEnd);
            int PhuThuCost = int.Parse(icom.PhuThuCost);
            int IsCongDon = int.Parse(icom.IsCongDon);
            int Cost = 0;
            int Hour = (tgKetThuc - tgBatDau).Hours;
            int Minute = (tgKetThuc - tgBatDau).Minutes;
            if (Minute != 0)
                Hour++;
            if (Minute == 0 && tgKetThuc.Second > tgBatDau.Second)
                Hour++;
            if (Hour <= HourBegin)
            {
                Cost = Normal1;
            }
            else if (Hour > HourBegin && Hour <= HourBegin + HourEnd)
            {
                Cost = Normal1 + Normal2;
            }
            else
            {
                // A PhuThuCost of 0 returns 0 here instead of dividing by zero.
                if (PhuThuCost == 0)
                    return 0;
                // IsCongDon 0 prices all hours at Normal3; 1 adds Normal1 plus Normal3 units for
                // hours past HourBegin; any other value adds Normal1 and Normal2 plus Normal3
                // units for hours past both tiers. Example with the last rule: 13 hours, HourBegin
                // 4, HourEnd 4 and PhuThuCost 3 give 5 extra hours, 5 / 3 + 5 % 3 = 3 units of
                // Normal3.
                if (IsCongDon == 0)
                    Cost = (Hour / PhuThuCost + Hour % PhuThuCost) * Normal3;
                else if (IsCongDon == 1)
                    Cost = Normal1 + ((Hour - HourBegin) / PhuThuCost + (Hour - HourBegin) % PhuThuCost) * Normal3;
                else
                    Cost = Normal1 + Normal2 + ((Hour - HourBegin - HourEnd) / PhuThuCost + (Hour - HourBegin - HourEnd) % PhuThuCost) * Normal3;
            }
            return Cost;
        }

        /// <summary>
        /// Splits the interval into alternating segments at the PhuThuBD and PhuThuKT hours, prices
        /// each through a Note and sums the results. Segments inside the band from PhuThuBD to
        /// PhuThuKT cost the flat Night value each; the others are tier-priced by the two-argument
        /// getLuyTuyen. Which kind comes first depends on timeStart's hour.
        /// </summary>
        private static int getTongHop()
        {
            int PhuThuBD = int.Parse(icom.PhuThuBD);
            int PhuThuKT = int.Parse(icom.PhuThuKT);
            int Normal1 = int.Parse(icom.Normal1);
            int Normal2 = int.Parse(icom.Normal2);
            int Normal3 = int.Parse(icom.Normal3);
            int HourBegin = int.Parse(icom.HourBegin);
            int HourEnd = int.Parse(icom.HourEnd);
            int PhuThuCost = int.Parse(icom.PhuThuCost);
            int IsCongDon = int.Parse(icom.IsCongDon);
            int Night = int.Parse(icom.Night);
            int Cost = 0;
            int Hour = (timeEnd - timeStart).Hours;
            
            // A PhuThuBD at or after PhuThuKT means the flat band wraps midnight, for example 22
            // to 6. Example: start 20:00, end next day 08:00: 20:00 to 22:00 is tier-priced, 22:00
            // to 06:00 costs Night, and 06:00 to 08:00 is tier-priced, so the result is two short
            // tier prices plus one Night.
            if (PhuThuBD >= PhuThuKT)
            {
                bool isDate = false;
                if (((timeStart.Hour >= PhuThuBD && timeStart.Hour <= 23)) || ((timeStart.Hour >= 0 && timeStart.Hour < PhuThuKT)))
                    isDate = false;
                else
                    isDate = true;
                DateTime tgBdat, tgKThuc;
                // Each pass starts where the previous segment ended; the segment that reaches
                // timeEnd is clipped to it and ends the loop.
                for (DateTime t = timeStart; t < timeEnd; t = tgKThuc)
                {
                    tgKThuc = timeEnd;
                    tgBdat = t;
                    Note note = new Note();
                    if (isDate)
                    {
                        // A tier-priced segment runs to PhuThuBD o'clock on its own day.
                        tgKThuc = new DateTime(tgBdat.Year, tgBdat.Month, tgBdat.Day, PhuThuBD, 0, 0);
                        note.dateStart = tgBdat;
                        note.dateEnd = tgKThuc;
                        note.isDate = true;
                        if (tgKThuc >= timeEnd)
                        {
                            tgKThuc = timeEnd;
                            note.dateEnd = tgKThuc;
                            Cost = Cost + note.getCost();
                            break;
                        }
                        else
                        {
                            Cost = Cost + note.getCost();
                        }
                        isDate = false;
                    }
                    else
                    {
                        // A flat segment is cut at PhuThuKT o'clock on the following calendar day,
                        // or at timeEnd if that comes first.
                        tgKThuc = new DateTime(tgBdat.AddDays(1).Year, tgBdat.AddDays(1).Month, tgBdat.AddDays(1).Day, PhuThuKT, 0, 0);
                        note.dateStart = tgBdat;
                        note.dateEnd = tgKThuc;
                        note.isDate = false;
                        if (tgKThuc >= timeEnd)
                        {
                            tgKThuc = timeEnd;
                            note.dateEnd = tgKThuc;
                            Cost = Cost + note.getCost();
                            break;
                        }
                        else
                        {
                            Cost = Cost + note.getCost();
                        }
                        isDate = true;
                    }
                }
            }
            else
            {
                // Here PhuThuBD is before PhuThuKT, so the flat band lies within one day, for
                // example 8 to 17, and a start hour inside it begins with a flat segment.
                bool isDate = false;
                if ((timeStart.Hour >= PhuThuBD && timeStart.Hour < PhuThuKT))
                    isDate = false;
                else
                    isDate = true;
                DateTime tgBdat, tgKThuc;
                for (DateTime t = timeStart; t < timeEnd; t = tgKThuc)
                {
                    tgKThuc = timeEnd;

                    tgBdat = t;
                    Note note = new Note();
                    if (isDate)
                    {
                        tgKThuc = new DateTime(tgBdat.Year, tgBdat.Month, tgBdat.Day, PhuThuBD, 0, 0);
                        note.dateStart = tgBdat;
                        note.dateEnd = tgKThuc;
                        note.isDate = true;
                        if (tgKThuc >= timeEnd)
                        {
                            tgKThuc = timeEnd;
                            Cost = Cost + note.getCost();
                            break;
                        }
                        else
                        {
                            Cost = Cost + note.getCost();
                        }
                        isDate = false;
                    }
                    else
                    {
                        tgKThuc = new DateTime(tgBdat.Year, tgBdat.Month, tgBdat.Day, PhuThuKT, 0, 0);
                        note.dateStart = tgBdat;
                        note.dateEnd = tgKThuc;
                        note.isDate = false;
                        if (tgKThuc >= timeEnd)
                        {
                            tgKThuc = timeEnd;

                            Cost = Cost + note.getCost();
                            break;
                        }
                        else
                        {
                            Cost = Cost + note.getCost();
                        }
                        tgKThuc = tgKThuc.AddDays(1);
                        isDate = true;
                    }
                }
            }
            
            return Cost;
        }

        /// <summary>
        /// Chooses between two flat prices, n1 and n2, by how the interval sits against a daily
        /// band from HourBegin to HourEnd, and for long intervals also adds n3 per pair of band
        /// crossings. Intervals under the PhuThuBD minute threshold return the PhuThuCost value
        /// instead. A start hour inside the band sets isNgay false and an end hour inside it sets
        /// isdem false; the band wraps midnight when HourBegin is at or after HourEnd.
        /// </summary>
        private static int getCongVan()
        {
            int a = int.Parse(icom.HourBegin);
            int c = int.Parse(icom.HourEnd);
            int n1 = int.Parse(icom.Normal1);
            int n2 = int.Parse(icom.Normal2);
            int n3 = int.Parse(icom.Normal3);
            int Night = int.Parse(icom.Night);
            // int.TryParse writes 0 when the field does not parse, replacing the 20 and 0 set
            // here.
            int bdPhuThu = 20, costPhuThu = 0;
            int.TryParse(icom.PhuThuBD, out bdPhuThu);
            int.TryParse(icom.PhuThuCost, out costPhuThu);
            bool isNgay = false;
            bool isdem = false;
            int phi = 0;
            DateTime gb = timeStart;
            // Whole hours, truncated; compared against the Night value below to decide whether
            // band crossings are counted.
            int hour = (int)(timeEnd - timeStart).TotalHours;
            int tong = (int)(timeEnd - timeStart).TotalMinutes;
            // Example: with a threshold of 20, a 15-minute interval returns the PhuThuCost value
            // before any band logic.
            if (tong < bdPhuThu)
                return costPhuThu;

            if (a >= c)
            {
                // Wrapped band, for example HourBegin 18 and HourEnd 6: a start at 20:00 or 03:00
                // is inside it, one at 09:00 is outside.
                if (((timeStart.Hour >= a && timeStart.Hour <= 23)) || ((timeStart.Hour >= 0 && timeStart.Hour < c)))
                    isNgay = false;
                else
                    isNgay = true;
                if (((timeEnd.Hour >= a && timeEnd.Hour <= 23)) || ((timeEnd.Hour >= 0 && timeEnd.Hour < c)))
                    isdem = false;
                else
                    isdem = true;

                // An n3 of 0 disables crossing counts, and the price depends only on whether the
                // end hour is outside the band (n1) or inside it (n2).
                if (n3 == 0)
                {
                    if (isdem == true)
                        phi = n1;
                    else
                        phi = n2;
                }
                else
                {
                    // Short intervals get n1 only when both ends are outside the band on the same
                    // day of the month; anything else gets n2. This branch uses strictly fewer
                    // than Night hours, the other branch at most Night hours.
                    if (hour < Night)
                    {
                        if (isNgay && isdem && timeEnd.Day == timeStart.Day)
                            phi = n1;
                        else
                            phi = n2;
                    }
                    else
                    {
                        // Counts state runs: loinguoc starts at 1 and grows by one each time the
                        // hourly sample changes between inside and outside the band. Samples take
                        // timeStart's hour with timeEnd's minute and second and advance one hour
                        // while not past timeEnd.
                        int loinguoc = 1;
                        bool prev = isNgay;
                        DateTime h = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, timeStart.Hour, timeEnd.Minute, timeEnd.Second);
                        bool now = isNgay;
                        while (h <= timeEnd)
                        {
                            if (((h.Hour >= a && h.Hour <= 23)) || ((h.Hour >= 0 && h.Hour < c)))
                                now = false;
                            else
                                now = true;
                            h = h.AddHours(1);
                            if (prev != now)
                            {
                                loinguoc++;
                                prev = now;
                            }

                        }
                        if (now == true)
                            phi = n1;
                        else
                            phi = n2;
                        // Each completed pair of runs costs n3, and an odd leftover run costs the
                        // flat price of the final state. Example: band 18 to 6, n1 5000, n2 8000,
                        // n3 12000, Night 12, from 08:00 to 08:00 next day: runs are outside,
                        // inside, outside, so loinguoc is 3, now is true, and phi = 3 / 2 * 12000
                        // + 3 % 2 * 5000 = 17000.
                        phi = loinguoc / 2 * n3 + (loinguoc % 2) * phi;
                    }
                }
            }
            else
            {
                // Band within one day, from HourBegin up to but not including HourEnd.
                if ((timeStart.Hour >= a && timeStart.Hour < c))
                    isNgay = false;
                else
                    isNgay = true;
                if ((timeEnd.Hour >= a && timeEnd.Hour < c))
                    isdem = false;
                else
                    isdem = true;

                if (n3 == 0)
                {
                    if (isdem == true)
                        phi = n1;
                    else
                        phi = n2;
                }
                else
                {
                    if (hour <= Night)
                    {
                        if (isNgay && isdem && timeEnd.Day == timeStart.Day)
                            phi = n1;
                        else
                            phi = n2;
                    }
                    else
                    {
                        int loinguoc = 1;
                        bool prev = isNgay;
                        DateTime h = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, timeStart.Hour, timeEnd.Minute, timeEnd.Second);
                        bool now = isNgay;
                        while (h <= timeEnd)
                        {
                            if ((h.Hour >= a && h.Hour < c))
                                now = false;
                            else
                                now = true;
                            h = h.AddHours(1);
                            if (prev != now)
                            {
                                loinguoc++;
                                prev = now;
                            }

                        }

                        if (now == true)
                            phi = n1;
                        else
                            phi = n2;
                        // Same pairing rule as the wrapped case: loinguoc 2 gives one n3, loinguoc
                        // 3 gives one n3 plus the final state's flat price.
                        phi = loinguoc / 2 * n3 + (loinguoc % 2) * phi;
                    }
                }
            }

            return phi;
        }

        /// <summary>
        /// Loads the day-split settings into the static fields, applies the short-interval rule,
        /// and splits intervals of a day or more into whole days plus a remainder, each priced by
        /// getCongVan24h. Example: 50 hours is 3000 minutes, so two whole days: the price of the
        /// first 24 hours from timeStart is charged twice, plus the price from timeStart + 2 days
        /// to timeEnd. When BDPhuThu is positive, a remainder shorter than it, including none at
        /// all, adds CostPhuThu.
        /// </summary>
        public static int getCongVan2()
        {
            BDCaToi = int.Parse(icom.HourBegin);
            KTCaToi = int.Parse(icom.HourEnd);
            GiaNgay = int.Parse(icom.Normal1);
            GiaDem = int.Parse(icom.Normal2);
            GiaTong = int.Parse(icom.Normal3);
            TGGioiHan = int.Parse(icom.Night);
            // Reset before each call so a previous call's values do not carry over; TryParse then
            // writes 0 if its field does not parse.
            BDPhuThu = 20;
            CostPhuThu = 0;
            int.TryParse(icom.PhuThuBD, out BDPhuThu);
            int.TryParse(icom.PhuThuCost, out CostPhuThu);

            int tong = (int)(timeEnd - timeStart).TotalMinutes;
            if (tong < BDPhuThu)
                return CostPhuThu;
            if (tong >= 1440)
            {
                DateTime ngayHom = timeStart.AddDays(1);
                int Cost = getCongVan24h(timeStart, ngayHom);
                // Whole days come from integer division of the minutes by 1440, so the remainder
                // starts exactly that many days after timeStart.
                ngayHom = timeStart.AddDays(tong / 1440);
                int phutThua = (int)(timeEnd - ngayHom).TotalMinutes;
                return Cost * (tong / 1440) + getCongVan24h(ngayHom, timeEnd);
            }
            return getCongVan24h(timeStart, timeEnd);
        }

        /// <summary>
        /// Prices an interval of under TGGioiHan hours as either GiaNgay or GiaDem by comparing the
        /// time spent before and after the next day/night boundary; longer intervals cost GiaTong.
        /// Night runs from BDCaToi o'clock to KTCaToi o'clock the next morning, and a BDCaToi below
        /// KTCaToi returns 0. The parameters hide the static timeStart and timeEnd, so every use
        /// here refers to the arguments, while the rates come from the static fields getCongVan2
        /// filled.
        /// </summary>
        public static int getCongVan24h(DateTime timeStart, DateTime timeEnd)
        {
            int Cost = 0;
            DateTime startTemp = timeStart;
            DateTime endTemp = timeEnd;
            int tong = (int)(timeEnd - timeStart).TotalMinutes;
            if (tong < BDPhuThu)
                return CostPhuThu;

            if (BDCaToi < KTCaToi)
                return 0;

            // Boundaries on the start's calendar day and the next: midnight, the morning end of
            // night, the evening start of night, the same two for the next day, and midnight two
            // days on.
            DateTime start = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 0, 0, 0);
            DateTime end = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, KTCaToi, 0, 0);
            DateTime startCaToi = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, BDCaToi, 0, 0);
            DateTime startNextDay = start.AddDays(1);
            DateTime endNextDay = new DateTime(startNextDay.Year, startNextDay.Month, startNextDay.Day, KTCaToi, 0, 0);
            DateTime startCaToiNextDay = new DateTime(startNextDay.Year, startNextDay.Month, startNextDay.Day, BDCaToi, 0, 0);
            DateTime dayThreeDay = start.AddDays(2);

            if (startTemp < endTemp)
            {
                // This test holds for any startTemp, since start and startNextDay are built from
                // its own day.
                if (startTemp >= start && startTemp < startNextDay)
                {
                    // Intervals of TGGioiHan hours or more skip the comparison and cost GiaTong.
                    if ((endTemp - startTemp).TotalMinutes < TGGioiHan * 60)
                    {
                        // Start before the morning boundary: compares minutes until KTCaToi with
                        // minutes after it. Example with KTCaToi 6: 04:00 to 10:00 gives 120
                        // against 240, so the later part is longer and the price is GiaNgay.
                        if (startTemp < end)
                        {
                            double thoigianKtraNgay = (end - startTemp).TotalMinutes;
                            double thoigianKtraDem = (endTemp - end).TotalMinutes;

                            if (thoigianKtraDem > thoigianKtraNgay)
                            {
                                Cost = GiaNgay;
                            }
                            else
                            {
                                Cost = GiaDem;
                            }
                            startTemp = endNextDay;
                        }
                        else if (startTemp >= end && startTemp < startCaToi)
                        {
                            // Start between the morning boundary and BDCaToi: more minutes before
                            // BDCaToi than after gives GiaNgay. Example with BDCaToi 18: 09:00 to
                            // 20:00 gives 540 against 120, so GiaNgay; 16:00 to 23:00 gives 120
                            // against 300, so GiaDem.
                            double thoigianKtraDem = (startCaToi - startTemp).TotalMinutes;
                            double thoigianconLaidem = (endTemp - startCaToi).TotalMinutes;

                            if (thoigianKtraDem > thoigianconLaidem)
                            {
                                Cost = GiaNgay;
                            }
                            else
                            {
                                Cost = GiaDem;
                            }
                            startTemp = startCaToiNextDay;
                        }
                        else if (startTemp >= startCaToi && startTemp < startNextDay)
                        {
                            // Start after BDCaToi: compares minutes until the next morning
                            // boundary with minutes after it, and here a longer later part gives
                            // GiaNgay. Example with 18 and 6: 20:00 to 09:00 next day gives 600
                            // against 180, so GiaDem.
                            double thoigianKtraDem = (endNextDay - startTemp).TotalMinutes;
                            double thoigianconLaidem = (endTemp - endNextDay).TotalMinutes;

                            if (thoigianconLaidem > thoigianKtraDem)
                            {
                                Cost = GiaNgay;
                            }
                            else
                            {
                                Cost = GiaDem;
                            }
                            startTemp = dayThreeDay;
                        }
                    }
                    else
                    {
                        Cost = GiaTong;
                    }
                }
            }
            return Cost;
        }
        
        /// <summary>
        /// Counts the daily windows from HourBegin to HourEnd that the interval enters, by jumping
        /// t1 from boundary to boundary and adding one for each window t1 lands in. Two consecutive
        /// windows are tracked; after passing the second, every boundary moves on a day. When
        /// HourEnd is at or before HourBegin the window wraps midnight, so both window starts are
        /// moved back a day.
        /// </summary>
        public static int CountLanPhat()
        {
            int end = int.Parse(icom.HourEnd);
            int begin = int.Parse(icom.HourBegin);
            DateTime start = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 0, 0, 0);
            DateTime NgayBD = start.AddHours(begin);
            DateTime NgayKT = start.AddHours(end);
            DateTime NgayBDTiep = start.AddDays(1).AddHours(begin);
            DateTime NgayKTTiep = start.AddDays(1).AddHours(end);
            DateTime t1 = timeStart;
            DateTime t2 = timeEnd;
            int n1 = 0;
            if (end <= begin)
            {
                // Example with HourBegin 22 and HourEnd 6, starting on day D: the windows become
                // D-1 22:00 to D 06:00 and D 22:00 to D+1 06:00. An interval from D 23:00 to D+1
                // 07:00 enters only the second, so the result is 1.
                NgayBD = NgayBD.AddDays(-1);
                NgayBDTiep = NgayBDTiep.AddDays(-1);
            }
            while (t1 < t2)
            {
                if (t1 >= start && t1 < NgayBD)
                {
                    // Moves t1 forward by the gap to NgayBD, skipping the time before the window
                    // without counting it.
                    t1 = t1.AddSeconds((NgayBD - t1).TotalSeconds);
                }
                else if (t1 >= NgayBD && t1 < NgayKT)
                {
                    n1++;
                    t1 = t1.AddSeconds((NgayKT - t1).TotalSeconds);
                }
                else if (t1 >= NgayKT && t1 < NgayBDTiep)
                {
                    t1 = t1.AddSeconds((NgayBDTiep - t1).TotalSeconds);
                }
                else if (t1 >= NgayBDTiep && t1 < NgayKTTiep)
                {
                    n1++;
                    t1 = t1.AddSeconds((NgayKTTiep - t1).TotalSeconds);
                    // Shifting all boundaries by a day keeps the two tracked windows just ahead of
                    // t1 for the next pass.
                    start = start.AddDays(1);
                    NgayBD = NgayBD.AddDays(1);
                    NgayKT = NgayKT.AddDays(1);
                    NgayBDTiep = NgayBDTiep.AddDays(1);
                    NgayKTTiep = NgayKTTiep.AddDays(1);
                }
            }
            return n1;
        }

        /// <summary>
        /// Sums the minutes the interval spends inside the daily windows from HourBegin to HourEnd
        /// and rounds the total up to whole hours. Boundaries are built as in CountLanPhat,
        /// including the wrap for HourEnd at or before HourBegin. Times outside both windows jump
        /// to 1 millisecond past the next window start, because the window tests use a strict
        /// greater-than.
        /// </summary>
        public static int CountSoGioPhat()
        {
            int end = int.Parse(icom.HourEnd);
            int begin = int.Parse(icom.HourBegin);
            DateTime start = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 0, 0, 0);
            DateTime NgayBD = start.AddHours(begin);
            DateTime NgayKT = start.AddHours(end);
            DateTime NgayBDTiep = start.AddDays(1).AddHours(begin);
            DateTime NgayKTTiep = start.AddDays(1).AddHours(end);
            DateTime t1 = timeStart;
            DateTime t2 = timeEnd;
            double phut = 0;
            if (end <= begin)
            {
                NgayBD = NgayBD.AddDays(-1);
                NgayBDTiep = NgayBDTiep.AddDays(-1);
            }
            while (t1 < t2)
            {
                if (t1 > NgayBD && t1 < NgayKT)
                {
                    if (t2 < NgayKT)
                    {
                        phut = phut + ((t2 - t1).TotalMinutes);
                        t1 = t2;
                        NgayBD = NgayBD.AddDays(1);
                        NgayKT = NgayKT.AddDays(1);
                    }
                    else
                    {
                        phut = phut + ((NgayKT - t1).TotalMinutes);
                        t1 = NgayKT;
                        NgayBD = NgayBD.AddDays(1);
                        NgayKT = NgayKT.AddDays(1);
                    }
                }
                else if (t1 > NgayBDTiep && t1 < NgayKTTiep)
                {
                    // Example with 22 and 6 from D 23:00 to D+1 07:00: t1 starts in this second
                    // window, 420 minutes are added up to D+1 06:00, and the next pass jumps t1 to
                    // the end, giving 7 hours.
                    if (t2 < NgayKTTiep)
                    {
                        phut = phut + ((t2 - t1).TotalMinutes);
                        t1 = t2;
                        NgayBDTiep = NgayBDTiep.AddDays(1);
                        NgayKTTiep = NgayKTTiep.AddDays(1);
                    }
                    else
                    {
                        phut = phut + ((NgayKTTiep - t1).TotalMinutes);
                        t1 = NgayKTTiep;
                        NgayBDTiep = NgayBDTiep.AddDays(1);
                        NgayKTTiep = NgayKTTiep.AddDays(1);
                    }
                }
                else
                {
                    if (t2 < NgayBDTiep)
                    {
                        t1 = t2;
                    }
                    else
                    {
                        // Lands just past the window start so the strict test matches it on the
                        // next pass.
                        t1 = NgayBDTiep.AddMilliseconds(1);
                        NgayBD = NgayBD.AddDays(1);
                        NgayKT = NgayKT.AddDays(1);
                    }
                }
            }

            // Rounds up: 90 minutes give 1 + 1 = 2 hours, 120 give 2. Fractional minutes are
            // dropped by the int cast but still make the remainder nonzero, so 60.5 minutes give
            // 2.
            if (phut % 60 == 0)
            {
                return (int)(phut) / 60;
            }
            else
            {
                return (int)(phut) / 60 + 1;
            }
        }

        /// <summary>
        /// Whole hours of the interval minus the window length times the number of windows entered.
        /// Example: HourBegin 8, HourEnd 17 and a 10-hour interval that enters one window give 10 -
        /// 9 = 1.
        /// </summary>
        private static int TinhTien1()
        {
            int time = int.Parse(icom.HourEnd) - int.Parse(icom.HourBegin);
            int count = CountSoGioPhat();
            int count1 = CountLanPhat();
            int tong = (int)(timeEnd - timeStart).TotalMinutes;
            return tong / 60 - time * count1;
        }

        /// <summary>
        /// Prices a car on a still-valid month ticket. It walks the interval day by day, skipping
        /// each day's free span from the BDTimeFr hour to the KTTimeFr hour, and totals the
        /// remaining minutes separately for weekdays, Saturdays and Sundays, counting each segment
        /// that spans the BDTimeCost to KTTimeCost hours. Minute allowances from the configuration
        /// come off each total, the rest is billed per started hour less two hours per counted
        /// span, and the counted spans and used allowances add their own charges. Any exception
        /// returns 0.
        /// </summary>
        private static int getMoneyTicketMonth()
        {
            try
            {
                int BDTimeFrNormal = ict.BDTimeFrNormal;
                int KTTimeFrNormal = ict.KTTimeFrNormal;
                int BDTimeCostNormal = ict.BDTimeCostNormal;
                int KTTimeCostNormal = ict.KTTimeCostNormal;
                int CostNormal = ict.CostNormal;

                int BDTimeFrSat = ict.BDTimeFrSat;
                int KTTimeFrSat = ict.KTTimeFrSat;
                int BDTimeCostSat = ict.BDTimeCostSat;
                int KTTimeCostSat = ict.KTTimeCostSat;
                int CostSat = ict.CostSat;

                int BDTimeFrSun = ict.BDTimeFrSun;
                int KTTimeFrSun = ict.KTTimeFrSun;
                int BDTimeCostSun = ict.BDTimeCostSun;
                int KTTimeCostSun = ict.KTTimeCostSun;
                int CostSun = ict.CostSun;
                int CostNightNormal = ict.CostNightNormal;
                int CostNightSat = ict.CostNightSat;
                int CostNightSun = ict.CostNightSun;

                int phuThuBD = 0, gia1 = 0, gioBD = 0, gioKT = 0, gia2 = 0, gia3 = 0;
                int phuThuBDPhut = 0, giaBDPhut = 0, giaKTPhut = 0;
                int isTruPhuThu = 0;

                // The three allowances are configuration hours turned into minutes: PhuThuBD for
                // weekday minutes, HourBegin for Saturday minutes and HourEnd for Sunday minutes;
                // the copies below are what gets used up.
                phuThuBD = int.Parse(icom.PhuThuBD) * 60;
                gioBD = int.Parse(icom.HourBegin) * 60;
                gioKT = int.Parse(icom.HourEnd) * 60;
                gia1 = int.Parse(icom.Normal1);//giá ngày
                gia2 = int.Parse(icom.Normal2);//giá đêm
                gia3 = int.Parse(icom.Normal3);//giá phụ thu
                phuThuBDPhut = phuThuBD;
                giaBDPhut = gioBD;
                giaKTPhut = gioKT;
                isTruPhuThu = int.Parse(icom.IsCongDon);

                int tong = 0;
                // These copies keep only whole seconds, dropping any sub-second part.
                DateTime tgBatDau = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, timeStart.Hour, timeStart.Minute, timeStart.Second);

                DateTime tgKetThuc = new DateTime(timeEnd.Year, timeEnd.Month, timeEnd.Day, timeEnd.Hour, timeEnd.Minute, timeEnd.Second);
                bool isCheckSunday = false;

                // A positive IsCongDon shifts the start forward before anything is charged: by 24
                // hours when both Sunday free-span hours equal 1; otherwise, by start day, a
                // Sunday stay of at most a day is cut at the following midnight, a Saturday start
                // moves to one second past the next midnight, and other days move forward 24
                // hours. Example: a 10-hour weekday stay moves its start past its end, so the
                // check below returns 0.
                if (isTruPhuThu > 0)
                {
                    if (BDTimeFrSun == KTTimeFrSun && BDTimeFrSun == 1)
                    {
                        tgBatDau = tgBatDau.AddHours(24);

                    }
                    else
                    {
                        int Count = (int)(timeEnd - timeStart).TotalMinutes;
                        if (Count <= 1440)
                        {
                            if ("Sunday".Equals(timeStart.DayOfWeek.ToString()))
                            {
                                DateTime date = new DateTime(tgBatDau.Year, tgBatDau.Month, tgBatDau.Day, 0, 0, 0);
                                date = date.AddDays(1);
                                if (tgKetThuc >= date)
                                    tgKetThuc = date;
                            }
                            else if ("Saturday".Equals(timeStart.DayOfWeek.ToString()))
                            {
                                // 23:59:59 plus two seconds is 00:00:01 on the next day.
                                tgBatDau = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 23, 59, 59).AddSeconds(2);
                            }
                            else
                            {
                                tgBatDau = timeStart.AddHours(24);
                            }
                        }
                        else
                        {
                            if ("Sunday".Equals(timeStart.DayOfWeek.ToString()))
                            {
                                if (BDTimeFrSun == KTTimeFrSun && BDTimeFrSun == 1)
                                {
                                }
                                else
                                {
                                    isCheckSunday = true;
                                }
                            }
                            else if ("Saturday".Equals(timeStart.DayOfWeek.ToString()))
                            {
                                tgBatDau = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 23, 59, 59).AddSeconds(2);
                            }
                            else
                            {
                                tgBatDau = timeStart.AddHours(24);
                            }
                        }
                    }

                }

                // Nothing is charged when the shifts above leave no time, or when the interval was
                // empty to begin with.
                if (tgBatDau >= tgKetThuc)
                    return 0;

                #region

                int phutNgay = 0;
                int phutDem = 0;
                int phutChuNhat = 0;
                int congPhuThuNgay = 0;
                int congPhuThuDem = 0;
                int congPhuThuChuNhat = 0;


                // Each pass rebuilds the boundaries from tgBatDau's own day, then moves tgBatDau
                // to the end of the segment it lies in or to tgKetThuc, adding that segment's
                // whole minutes to the counter for its day type. Free-span segments add nothing.
                while (tgBatDau < tgKetThuc)
                {
                    DateTime day = new DateTime(tgBatDau.Year, tgBatDau.Month, tgBatDau.Day, 0, 0, 0);
                    DateTime gioNKT = day.AddHours(BDTimeCostNormal);
                    DateTime gioPKT = day.AddHours(KTTimeCostNormal);
                    DateTime gioNBD = day.AddHours(BDTimeFrNormal);
                    DateTime gioPBD = day.AddHours(KTTimeFrNormal);


                    // Equal free-span hours collapse the free span to the instant between 2 and 3
                    // milliseconds after midnight, so almost the whole day is charged. Saturday
                    // and Sunday below do the same.
                    if (BDTimeFrNormal == KTTimeFrNormal)
                        gioNBD = day.AddMilliseconds(2);
                    if (KTTimeFrNormal == BDTimeFrNormal)
                        gioPBD = day.AddMilliseconds(3);

                    DateTime nextDayEndNightTime = day.AddDays(1);
                    DateTime nextDayBeginDayTime = gioNBD.AddDays(1);
                    DateTime nextDayEndDayTime = gioPBD.AddDays(1);






                    DateTime timeing = new DateTime(tgBatDau.Year, tgBatDau.Month, tgBatDau.Day, 0, 0, 0);
                    DateTime gioNKTSat = timeing.AddHours(BDTimeCostSat);
                    DateTime gioPKTSat = timeing.AddHours(KTTimeCostSat);
                    DateTime gioNBDSat = timeing.AddHours(BDTimeFrSat);
                    DateTime gioPBDSat = timeing.AddHours(KTTimeFrSat);


                    if (BDTimeFrSat == KTTimeFrSat)
                        gioNBDSat = timeing.AddMilliseconds(2);
                    if (KTTimeFrSat == BDTimeFrSat)
                        gioPBDSat = timeing.AddMilliseconds(3);

                    DateTime nextDayEndNightTimeSat = timeing.AddDays(1);
                    DateTime nextDayBeginDayTimeSat = gioNBDSat.AddDays(1);
                    DateTime nextDayEndDayTimeSat = gioPBDSat.AddDays(1);






                    DateTime timing2 = new DateTime(tgBatDau.Year, tgBatDau.Month, tgBatDau.Day, 0, 0, 0);
                    DateTime gioNBDSun = timing2.AddHours(BDTimeFrSun);
                    DateTime gioPBDSun = timing2.AddHours(KTTimeFrSun);

                    DateTime gioNBDSunDem = timing2.AddHours(BDTimeCostSun);
                    DateTime gioPBDSunDem = timing2.AddHours(KTTimeCostSun);
                    if (BDTimeFrSun == KTTimeFrSun)
                        gioNBDSun = timing2.AddMilliseconds(2);
                    if (KTTimeFrSun == BDTimeFrSun)
                        gioPBDSun = timing2.AddMilliseconds(3);

                    DateTime nextDayEndNightTimeSun = timing2.AddDays(1);
                    DateTime nextDayBeginDayTimeSun = gioNBDSun.AddDays(1);
                    DateTime nextDayEndDayTimeSun = gioPBDSun.AddDays(1);







                    // The day type comes from the DayOfWeek name: a Sunday segment counts into
                    // phutChuNhat and congPhuThuChuNhat, a Saturday one into phutDem and
                    // congPhuThuDem, any other into phutNgay and congPhuThuNgay.
                    if ("Sunday".Equals(tgBatDau.DayOfWeek.ToString()))
                    {
                        if (tgBatDau >= timing2 && tgBatDau < gioNBDSun)
                        {
                            // Counted when the segment starts no later than the KTTimeCostSun hour
                            // and the whole interval ends no earlier than the BDTimeCostSun hour
                            // of the same day.
                            if (tgBatDau <= gioPBDSunDem && tgKetThuc >= gioNBDSunDem)
                            {
                                congPhuThuChuNhat = congPhuThuChuNhat + 1;
                            }
                            if (tgKetThuc < gioNBDSun)
                            {
                                phutChuNhat = phutChuNhat + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                // A segment crossing the free-span start is cut there, so the next
                                // pass lands in the free span.
                                phutChuNhat = phutChuNhat + (int)(gioNBDSun - tgBatDau).TotalMinutes;
                                tgBatDau = gioNBDSun;
                            }

                        }
                        else if (tgBatDau >= gioNBDSun && tgBatDau < gioPBDSun)
                        {
                            // Inside the free span tgBatDau moves to its end, or to tgKetThuc,
                            // without adding minutes.
                            if (tgKetThuc < gioPBDSun)
                            {
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                tgBatDau = gioPBDSun;
                            }
                        }
                        else if (tgBatDau >= gioPBDSun && tgBatDau < nextDayEndNightTimeSun)
                        {
                            if (tgKetThuc < nextDayEndNightTimeSun)
                            {
                                phutChuNhat = phutChuNhat + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutChuNhat = phutChuNhat + (int)(nextDayEndNightTimeSun - tgBatDau).TotalMinutes;
                                tgBatDau = nextDayEndNightTimeSun;
                            }
                        }
                        else if (tgBatDau >= nextDayEndNightTimeSun && tgBatDau < nextDayBeginDayTimeSun)
                        {
                            if (tgBatDau <= gioPBDSunDem && tgKetThuc >= gioNBDSunDem)
                            {
                                congPhuThuChuNhat = congPhuThuChuNhat + 1;
                            }
                            if (tgKetThuc < nextDayBeginDayTimeSun)
                            {
                                phutChuNhat = phutChuNhat + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutChuNhat = phutChuNhat + (int)(nextDayBeginDayTimeSun - tgBatDau).TotalMinutes;
                                tgBatDau = nextDayBeginDayTimeSun;
                            }
                        }
                        else if (tgBatDau >= nextDayBeginDayTimeSun && tgBatDau < nextDayEndDayTimeSun)
                        {
                            if (tgKetThuc < nextDayEndDayTimeSun)
                            {
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                tgBatDau = nextDayEndDayTimeSun;
                            }
                        }



                    }
                    else if ("Saturday".Equals(tgBatDau.DayOfWeek.ToString()))
                    {
                        if (tgBatDau >= timeing && tgBatDau < gioNBDSat)
                        {
                            // Saturday follows the same segment rules with its own hours, its
                            // minutes going to phutDem.
                            if (tgBatDau <= gioPKTSat && tgKetThuc >= gioNKTSat)
                            {
                                congPhuThuDem = congPhuThuDem + 1;
                            }
                            if (tgKetThuc < gioNBDSat)
                            {
                                phutDem = phutDem + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutDem = phutDem + (int)(gioNBDSat - tgBatDau).TotalMinutes;
                                tgBatDau = gioNBDSat;
                            }

                        }
                        else if (tgBatDau >= gioNBDSat && tgBatDau < gioPBDSat)
                        {
                            if (tgKetThuc < gioPBDSat)
                            {
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                tgBatDau = gioPBDSat;
                            }
                        }
                        else if (tgBatDau >= gioPBDSat && tgBatDau < nextDayEndNightTimeSat)
                        {
                            if (tgKetThuc < nextDayEndNightTimeSat)
                            {
                                phutDem = phutDem + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutDem = phutDem + (int)(nextDayEndNightTimeSat - tgBatDau).TotalMinutes;
                                tgBatDau = nextDayEndNightTimeSat;
                            }
                        }
                        else if (tgBatDau >= nextDayEndNightTimeSat && tgBatDau < nextDayBeginDayTimeSat)
                        {
                            if (tgBatDau <= gioPKTSat && tgKetThuc >= gioNKTSat)
                            {
                                congPhuThuDem = congPhuThuDem + 1;
                            }
                            if (tgKetThuc < nextDayBeginDayTimeSat)
                            {
                                phutDem = phutDem + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutDem = phutDem + (int)(nextDayBeginDayTimeSat - tgBatDau).TotalMinutes;
                                tgBatDau = nextDayBeginDayTimeSat;
                            }
                        }
                        else if (tgBatDau >= nextDayBeginDayTimeSat && tgBatDau < nextDayEndDayTimeSat)
                        {
                            if (tgKetThuc < nextDayEndDayTimeSat)
                            {
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                tgBatDau = nextDayEndDayTimeSat;
                            }
                        }



                    }
                    else
                    {
                        // Weekday example with a free span of 6 to 22: 04:00 to 10:00 adds 120
                        // minutes before 06:00 and nothing from 06:00 to 10:00.
                        if (tgBatDau >= day && tgBatDau < gioNBD)
                        {
                            if (tgBatDau <= gioPKT && tgKetThuc >= gioNKT)
                            {
                                congPhuThuNgay = congPhuThuNgay + 1;
                            }
                            if (tgKetThuc < gioNBD)
                            {
                                phutNgay = phutNgay + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutNgay = phutNgay + (int)(gioNBD - tgBatDau).TotalMinutes;
                                tgBatDau = gioNBD;
                            }

                        }
                        else if (tgBatDau >= gioNBD && tgBatDau < gioPBD)
                        {
                            if (tgKetThuc < gioPBD)
                            {
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                tgBatDau = gioPBD;
                            }
                        }
                        else if (tgBatDau >= gioPBD && tgBatDau < nextDayEndNightTime)
                        {
                            if (tgKetThuc < nextDayEndNightTime)
                            {
                                phutNgay = phutNgay + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutNgay = phutNgay + (int)(nextDayEndNightTime - tgBatDau).TotalMinutes;
                                tgBatDau = nextDayEndNightTime;
                            }
                        }
                        else if (tgBatDau >= nextDayEndNightTime && tgBatDau < nextDayBeginDayTime)
                        {
                            if (tgBatDau <= gioPKT && tgKetThuc >= gioNKT)
                            {
                                congPhuThuNgay = congPhuThuNgay + 1;
                            }
                            if (tgKetThuc < nextDayBeginDayTime)
                            {
                                phutNgay = phutNgay + (int)(tgKetThuc - tgBatDau).TotalMinutes;
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                phutNgay = phutNgay + (int)(nextDayBeginDayTime - tgBatDau).TotalMinutes;
                                tgBatDau = nextDayBeginDayTime;
                            }
                        }
                        else if (tgBatDau >= nextDayBeginDayTime && tgBatDau < nextDayEndDayTime)
                        {
                            if (tgKetThuc < nextDayEndDayTime)
                            {
                                tgBatDau = tgKetThuc;
                            }
                            else
                            {
                                tgBatDau = nextDayEndDayTime;
                            }
                        }
                    }
                }
                tong = 0;
                // Weekday minutes use up the PhuThuBD allowance first, and whatever is left of
                // either is kept. Example: 500 minutes with an allowance of 120 leaves 380 minutes
                // to bill and an allowance of 0.
                if (phutNgay > phuThuBDPhut)
                {
                    phutNgay = phutNgay - phuThuBDPhut;
                    phuThuBDPhut = 0;
                }
                else
                {
                    phuThuBDPhut = phuThuBDPhut - phutNgay;
                    phutNgay = 0;
                }
                // Saturday minutes use up the HourBegin allowance the same way.
                if (phutDem > giaBDPhut)
                {
                    phutDem = phutDem - giaBDPhut;
                    giaBDPhut = 0;
                }
                else
                {
                    giaBDPhut = giaBDPhut - phutDem;
                    phutDem = 0;
                }

                // Sunday minutes use up the HourEnd allowance the same way.
                if (phutChuNhat > giaKTPhut)
                {
                    phutChuNhat = phutChuNhat - giaKTPhut;
                    giaKTPhut = 0;
                }
                else
                {
                    giaKTPhut = giaKTPhut - phutChuNhat;
                    phutChuNhat = 0;
                }

                int songayPhat = 0;
                // Billed per started hour, less two per counted span: 380 minutes is 6 full hours
                // plus a part, so 7 hours, and with one counted span 5 hours of CostNormal. A
                // result of 0 or less adds nothing.
                if (phutNgay % 60 == 0)
                {
                    songayPhat = (phutNgay / 60) - (congPhuThuNgay * 2);
                }
                else
                {
                    songayPhat = (phutNgay / 60) - (congPhuThuNgay * 2) + 1;
                }
                if (songayPhat > 0)
                {
                    tong = tong + (songayPhat * CostNormal);
                }


                int sodemPhat = 0;
                if (phutDem % 60 == 0)
                {
                    sodemPhat = (phutDem / 60) - (congPhuThuDem * 2);
                }
                else
                {
                    sodemPhat = (phutDem / 60) - (congPhuThuDem * 2) + 1;
                }
                if (sodemPhat > 0)
                {
                    tong = tong + (sodemPhat * CostSat);
                }


                int phuThuPhut = 0;
                if (phutChuNhat % 60 == 0)
                {
                    phuThuPhut = (phutChuNhat / 60) - (congPhuThuChuNhat * 2);
                }
                else
                {
                    phuThuPhut = (phutChuNhat / 60 + 1) - (congPhuThuChuNhat * 2);
                }
                if (phuThuPhut > 0)
                {
                    tong = tong + (phuThuPhut * CostSun);
                }

                // Each counted span adds the night cost for its day type.
                tong = tong + (congPhuThuNgay * CostNightNormal + congPhuThuDem * CostNightSat + congPhuThuChuNhat * CostNightSun);

                // Each allowance that was at least partly used adds its flat price once: the
                // Saturday allowance adds Normal1, the Sunday allowance Normal2, the weekday
                // allowance Normal3. In the example above the weekday allowance was used, so
                // Normal3 is added.
                if (giaBDPhut < gioBD)
                    tong = tong + gia1;
                if (giaKTPhut < gioKT)
                    tong = tong + gia2;
                if (phuThuBDPhut < phuThuBD)
                    tong = tong + gia3;

                #endregion
                return tong;
            }
            catch { }
            return 0;

        }

        /// <summary>
        /// Tiered price keyed on the Night value rather than HourBegin. Hours are truncated and
        /// raised by one for any leftover minute. Above 6 hours: up to Night hours cost the
        /// UnitTicketLimit value, up to Night + HourEnd add Normal2, and each started
        /// PhuThuCost-hour block beyond adds Normal3. At 6 hours or less the cost is Normal1,
        /// unless both start and end hours fall from PhuThuKT up to PhuThuBD, which costs the
        /// UnitTicketLimit value.
        /// </summary>
        private static int getLuyTuyenGiaDinh()
        {
            int PhuThuBD = int.Parse(icom.PhuThuBD);
            int PhuThuKT = int.Parse(icom.PhuThuKT);
            int IsCongDon = int.Parse(icom.IsCongDon);
            int Night = int.Parse(icom.Night);
            int UnitTicketLimit = int.Parse(icom.UnitTicketLimit);
            int Normal1 = int.Parse(icom.Normal1);
            int HourBegin = int.Parse(icom.HourBegin);
            int HourEnd = int.Parse(icom.HourEnd);
            int Normal2 = int.Parse(icom.Normal2);
            int Normal3 = int.Parse(icom.Normal3);
            int PhuThuCost = int.Parse(icom.PhuThuCost);
            int Cost = 0;
            int Hour = (int)(timeEnd - timeStart).TotalHours;
            int Minute = (timeEnd - timeStart).Minutes;
            if (Minute != 0)
                Hour++;
            if (Hour > 6)
            {
                if (Hour <= Night)
                {
                    return UnitTicketLimit;
                }
                else if (Hour > Night && Hour <= Night + HourEnd)
                {
                    return UnitTicketLimit + Normal2;
                }
                else if (Hour > Night + HourEnd)
                {
                    // Example: Night 12, HourEnd 6, PhuThuCost 4 and 23 hours give 5 extra hours,
                    // d = 1 plus 1 for the remainder, so 2 units of Normal3.
                    int d = (Hour - Night - HourEnd) / PhuThuCost;
                    int y = (Hour - Night - HourEnd) % PhuThuCost;
                    if (y != 0) d += 1;
                    return (UnitTicketLimit + Normal2 + d * Normal3);
                }
            }
            else
            {
                // Example with PhuThuKT 6 and PhuThuBD 18: 08:00 to 12:00 keeps both hours in
                // range and returns the UnitTicketLimit value; 17:00 to 20:00 returns Normal1.
                if (!((timeStart.Hour >= PhuThuKT && timeStart.Hour < PhuThuBD) && (timeEnd.Hour >= PhuThuKT && timeEnd.Hour < PhuThuBD)))
                {
                    return Normal1;
                }
                return UnitTicketLimit;
            }
            return Cost;
        }
    }
}
