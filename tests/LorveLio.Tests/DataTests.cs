/*
 * Exercises the data layer through the program's Process classes for cards, staff, monthly
 * tickets, cars, shifts and logs. Each test writes records to the database that Fixture.Configs
 * points at, then reads them back through the same classes. Fresh values from Fixture.NewId keep
 * tests apart on shared tables. Private query methods are reached by reflection through
 * Fixture.Call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using LorveLio;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>The back office and gate jobs through the program's Process classes, against the stand-in and the seed.</summary>
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the configs are loaded before each test
        /// whatever order the tests run in.
        /// </summary>
        public DataTests()
        {
            Fixture.Configs();
        }

        // A card as the back office creates it (MainForm1 txtTheChip_MaThe_TextChanged): next serial, vehicle type, in use.
        static SmartCardProcess NewCard(int type)
        {
            var p = new SmartCardProcess();
            p.smartCard.Id = Fixture.NewId();
            // getMaxSmartCard supplies the next serial number, so each new card gets its own
            // Identify.
            p.smartCard.Identify = SmartCardProcess.getMaxSmartCard();
            p.smartCard.Type = type;
            p.smartCard.Using = true;
            // Asserting here stops the test at the insert when the insert itself goes wrong,
            // rather than at a later lookup.
            Assert.Equal(SmartCardStatus.thanhcong, p.InsertSmartCard());
            return p;
        }

        // A gate operator as the back office adds one (MainForm1 btTaoNVThem_Click).
        static UserCarProcess NewStaff()
        {
            var p = new UserCarProcess();
            p.UserCar.Id = Fixture.NewId();
            p.UserCar.Account = "Nguyễn Văn Thử";
            p.UserCar.NameUser = "nv" + p.UserCar.Id;
            p.UserCar.Pass = "123";
            p.UserCar.IdFunct = "nh";
            p.UserCar.Sex = true;
            Assert.Equal(InserUserCarStatus.thanhcong, p.InsertUserCar());
            return p;
        }

        /// <summary>
        /// Builds a ticket without saving it; callers call insertVeThang themselves. Amount is a
        /// string so a test can pass "" to an empty fee box. Digit is derived from Stt: Stt "12345"
        /// gives "59X112345".
        /// </summary>
        static TicketMonthProcess NewTicket(string amount)
        {
            var p = new TicketMonthProcess();
            p.ticketMonth.Stt = new Random().Next(10000, 99999).ToString();
            p.ticketMonth.Id = Fixture.NewId();
            p.ticketMonth.Digit = "59X1" + p.ticketMonth.Stt;
            p.ticketMonth.TenKH = "Trần Thị Vé";
            p.ticketMonth.CMND = p.ticketMonth.Company = p.ticketMonth.Email = p.ticketMonth.Address = p.ticketMonth.Note = "";
            p.ticketMonth.CarKind = "Honda";
            p.ticketMonth.Amount = amount;
            p.ticketMonth.IdPart = "1";
            p.ticketMonth.DateStart = DateTime.Today;
            // DateEnd is today+29, which makes a 30-day span when both days are counted.
            p.ticketMonth.DateEnd = DateTime.Today.AddDays(29);
            p.ticketMonth.Images = p.ticketMonth.Id;
            p.ticketMonth.Account = "admin";
            return p;
        }

        [Fact]
        public void CarEntersAndLeavesWithItsFee()
        {
            string id = NewCard(1).smartCard.Id;
            // The shift is built in memory rather than opened with GetLogOn, so only its Id and
            // UserName reach the car record.
            var nv = new WorkAssign { Id = "B0000001", UserName = "nv01" };

            // Entry, as IN_INReadIPOndataChanged1 runs it.
            var xeVao = new CarProcess("", id, nv, null);
            Assert.Equal(SmartCardStatus.yes, xeVao.Car.smartCard.isExist);
            Assert.True(xeVao.Car.smartCard.Using);
            // Before entry the card has no open car record, and the entry check returns
            // KoTrongBai.
            Assert.Equal(CarStatus.KoTrongBai, xeVao.checkExist(true));
            xeVao.Insert(new Bitmap(32, 32), new Bitmap(32, 32));
            Assert.Equal(CarStatus.Ok, xeVao.Car.carStatus);
            Assert.Equal(CarStatus.DaSuDung, new CarProcess("", id, nv, null).checkExist(true)); // a second entry is refused

            // Exit, as OUT_OUTReadIPOndataChanged1 runs it: seeded stepped tariff, part 1, a stay under a minute.
            var xeRa = new CarProcess(id, null);
            // On the exit check, DaSuDung means the card has an open entry, which is the case that
            // lets the car leave.
            Assert.Equal(CarStatus.DaSuDung, xeRa.checkExist(false));
            // The entry passed an empty first argument, and the stored plate reads back as "0000".
            Assert.Equal("0000", xeRa.Car.Digit);
            Assert.Equal("nv01", xeRa.Car.IdIn);
            Assert.NotEqual(CarStatus.Error, xeRa.OutSert(new Bitmap(32, 32), new Bitmap(32, 32), nv));
            Assert.Equal("3000", xeRa.Car.Cost);
            // After OutSert the card has no open record again, so it could enter a second time.
            Assert.Equal(CarStatus.KoTrongBai, new CarProcess(id, null).checkExist(false));
        }

        [Fact]
        public void MonthlyTicketIsRegisteredRenewedAndLogged()
        {
            var p = NewTicket("120000");
            string id = p.ticketMonth.Id;
            Assert.True(p.checkMaVeThang());
            DataRow row = p.insertVeThang();
            Assert.NotNull(row);
            // partName comes from the part joined on IdPart "1".
            Assert.Equal("Xe máy", row["partName"]);
            Assert.Equal(DateTime.Today, ((DateTime)row["processdate"]).Date); // nothing sets ProcessDate: it must not stay 0001-01-01
            Assert.False(p.checkMaVeThang()); // a new ticket (status 0) can't be registered twice

            DateTime start = DateTime.Today.AddDays(30), end = DateTime.Today.AddDays(59);
            // giahanVe takes the row ids to renew, the new period and the account that renews
            // them.
            Assert.True(TicketMonthProcess.giahanVe(new List<string> { row["rowid"].ToString() }, start, end, "admin"));
            TicketMonth t = new TicketMonthProcess(id, null).ticketMonth;
            Assert.True(t.isTicketmoth);
            // Renewal writes a new row, and the lookup by ticket id returns that row, not the one
            // inserted above.
            Assert.NotEqual(row["rowid"].ToString(), t.RowId);
            Assert.Equal(start, t.DateStart);
            // The end date is stored as the last second of its day: today+59 00:00 becomes
            // today+59 23:59:59.
            Assert.Equal(end.AddDays(1).AddSeconds(-1), t.DateEnd);

            DataTable log = (DataTable)Fixture.Call(typeof(TicketLogProcess), "getNhatKyAll", id, "", "");
            // The log holds two rows for this ticket, one for the registration and one for the
            // renewal.
            Assert.Equal(2, log.Rows.Count);
            Assert.Equal(2, (int)Fixture.Call(typeof(TicketLogProcess), "countgetNhatKy", id, "", "Xe máy", DateTime.Today, DateTime.Today));
            log = (DataTable)Fixture.Call(typeof(TicketLogProcess), "getNhatKy", id, "Gia hạn vé tháng", "", DateTime.Today, DateTime.Today);
            Assert.Single(log.Rows);
            // The dateend text records the change of end date, ending in "->" and the new end in
            // dd/MM/yy form.
            Assert.EndsWith("->" + end.ToString("dd/MM/yy"), (string)log.Rows[0]["dateend"]);
            Assert.Equal("120000", log.Rows[0]["chargesamount"]);
        }

        [Fact]
        public void MonthlyTicketRenewedByDaysFollowsItsEndDate()
        {
            var p = NewTicket("120000");
            DataRow row = p.insertVeThang();
            // This overload renews by a day count given as a string.
            Assert.True(TicketMonthProcess.giahanVe(new List<string> { row["rowid"].ToString() }, "30", "admin"));
            TicketMonth t = new TicketMonthProcess(p.ticketMonth.Id, null).ticketMonth;
            // The insert stored the end as today+29 23:59:59, which is today+30 minus one second.
            DateTime oldEnd = DateTime.Today.AddDays(30).AddSeconds(-1);
            // The new start is the old end plus one day, keeping its time of day: today+30
            // 23:59:59. The new end is the old end plus 30 days.
            Assert.Equal(oldEnd.AddDays(1), t.DateStart);
            Assert.Equal(oldEnd.AddDays(30), t.DateEnd);
        }

        [Fact]
        public void CardIsCreatedFoundAndLocked()
        {
            var p = NewCard(2);
            string id = p.smartCard.Id;
            var found = new SmartCardProcess(id);
            Assert.True(found.CheckSmartCard());
            Assert.Equal(SmartCardStatus.yes, found.smartCard.isExist);
            Assert.Equal(p.smartCard.Identify, found.smartCard.Identify);
            Assert.Equal(2, found.smartCard.Type);
            Assert.True(found.smartCard.Using);
            // typename comes from the vehicle type joined on Type 2.
            Assert.Equal("Ô tô", SmartCardProcess.getSmartCardRow(id)["typename"]);

            // deleteCard only locks the card: the row is still found by getSmartCardbyId, now with
            // Using false.
            Assert.True(SmartCardProcess.deleteCard(id));
            Assert.False(SmartCardProcess.getSmartCardbyId(id).Using);
            Assert.False(SmartCardProcess.deleteCard(id)); // already locked
            // An ID that was never inserted is not found.
            Assert.False(new SmartCardProcess(Fixture.NewId()).CheckSmartCard());
        }

        [Fact]
        public void StaffShiftOpensAndCloses()
        {
            UserCar a = NewStaff().UserCar, b = NewStaff().UserCar;
            WorkAssign shift = WorkAssignProcess.GetLogOn(a.Id);
            Assert.Equal(WorkAssignStatus.Success, shift.Status);
            Assert.Equal(a.NameUser, shift.UserName);
            // GetWorkAssign returns the shift that is open on this machine.
            Assert.Equal(a.Id, WorkAssignProcess.GetWorkAssign().Id);

            // A second sign-on on this machine closes the open shift first.
            Assert.Equal(b.Id, WorkAssignProcess.GetLogOn(b.Id).Id);
            // Signing b on already closed a's shift, so logging a off finds nothing to close.
            Assert.Equal(WorkAssignStatus.UNSuccess, WorkAssignProcess.GetLogOff(a.Id));
            Assert.Equal(WorkAssignStatus.Success, WorkAssignProcess.GetLogOff(b.Id));
            // With both shifts closed, no open shift remains and the lookup gives null.
            Assert.Null(WorkAssignProcess.GetWorkAssign());
            // The date range is given as yyyyMMdd strings; b's closed shift is the only row for b
            // today.
            Assert.Equal(1, UserCarProcess.getWorkAssign(b.Id, DateTime.Today.ToString("yyyyMMdd"), DateTime.Today.ToString("yyyyMMdd")).Rows.Count);
        }

        [Fact]
        public void StaffIsAddedFoundAndAdminSignsIn()
        {
            UserCar added = NewStaff().UserCar;
            UserCar found = new UserCarProcess(added.Id).UserCar;
            Assert.Equal(UserCarStatus.Exist, found.Status);
            Assert.Equal(added.NameUser, found.NameUser);
            Assert.Equal("Nguyễn Văn Thử", found.Account);
            Assert.Equal("nh", found.IdFunct);
            // NewStaff never sets Working, yet the inserted staff reads back as working.
            Assert.True(found.Sex && found.Working);
            Assert.Equal(UserCarStatus.NotExist, new UserCarProcess(Fixture.NewId()).UserCar.Status);

            // The name-and-password constructor signs in against the seeded admin account.
            UserCar admin = new UserCarProcess("admin", "admin").UserCar;
            Assert.Equal(UserCarStatus.Exist, admin.Status);
            Assert.Equal("A0000001", admin.Id);
            Assert.Equal("Ad", admin.IdFunct);
            // A wrong password gives NotExist, the same status as an unknown user.
            Assert.Equal(UserCarStatus.NotExist, new UserCarProcess("admin", "nimda").UserCar.Status);
        }

        [Fact]
        public void SystemLogIsWrittenAndSearched()
        {
            // The unique token lets the searches below find only this test's log row.
            string token = Fixture.NewId();
            // The apostrophe checks that text holding a quote is written and searched as it
            // stands.
            var log = new Log { loaiThaoTac = "Kiểm thử", thongTin = "Thẻ " + token + " của O'Hara", nguoiXuLy = "admin", ngayXuLy = DateTime.Now, may = Environment.MachineName };
            Assert.True(LogProcess.insertLog(log));

            DataTable dt = (DataTable)Fixture.Call(typeof(LogProcess), "getNhatKy", token, "Kiểm thử", DateTime.Today, DateTime.Today);
            Assert.Single(dt.Rows);
            Assert.Equal(log.thongTin, dt.Rows[0]["thongtin"]);
            Assert.Equal(1, (int)Fixture.Call(typeof(LogProcess), "countgetNhatKy", token, "", DateTime.Today, DateTime.Today));
            // The same token under another operation type counts 0, so the type filter is applied.
            Assert.Equal(0, (int)Fixture.Call(typeof(LogProcess), "countgetNhatKy", token, "Khác", DateTime.Today, DateTime.Today));
            // A range ending yesterday excludes a row written today.
            Assert.Empty(((DataTable)Fixture.Call(typeof(LogProcess), "getNhatKy", token, "", DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1))).Rows);
            // A lower-case search text holding the quote still finds the row.
            Assert.Single(((DataTable)Fixture.Call(typeof(LogProcess), "getNhatKyAll", "o'hara", "")).Select("thongtin like '%" + token + "%'"));
            Assert.Equal(1, (int)Fixture.Call(typeof(LogProcess), "countGetNhatKyAll", token, "Kiểm thử"));
        }

        [Fact]
        public void DuplicatesAndFailedStatementsReturnWhatCallersCheck()
        {
            var card = new SmartCardProcess();
            card.smartCard.Id = NewCard(1).smartCard.Id;
            // Reusing a saved card's Id gives trungmathe instead of a second card.
            Assert.Equal(SmartCardStatus.trungmathe, card.InsertSmartCard());

            UserCar staff = NewStaff().UserCar;
            var again = new UserCarProcess();
            again.UserCar.Id = staff.Id;
            again.UserCar.NameUser = Fixture.NewId();
            // A duplicate staff Id is reported before the user name is checked; here the user name
            // is new.
            Assert.Equal(InserUserCarStatus.trungmathe, again.InsertUserCar());
            again.UserCar.Id = Fixture.NewId();
            again.UserCar.NameUser = staff.NameUser;
            // A new Id with a taken user name gives trungusername.
            Assert.Equal(InserUserCarStatus.trungusername, again.InsertUserCar());

            // A failed query gives null, and a failed statement reports 0 rows changed.
            Assert.Null(UsingSql.GetQuery("select * from nosuchtable"));
            Assert.Equal(0, UsingSql.Proccess("update nosuchtable set id = 1"));
            // A fee box left empty breaks the insert: the back office gets null and no ticket exists.
            var p = NewTicket("");
            Assert.Null(p.insertVeThang());
            // The failed insert leaves no ticket behind: a lookup by its Id finds none.
            Assert.False(new TicketMonthProcess(p.ticketMonth.Id, null).ticketMonth.isTicketmoth);
        }
    }
}
