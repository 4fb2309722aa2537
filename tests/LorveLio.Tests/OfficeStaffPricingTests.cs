/*
 * Drives MainForm1's back office through Fixture.Office on an STA thread: Set writes controls
 * found by field name, Fixture.Handler raises their click handlers by name, and each result is
 * then read back from the grids, the database or MoneyProcess.GetCost. Staff comes from Staff and
 * vehicle types from WithPart, and both are removed in finally blocks even when an assertion
 * fails. Fee changes setcard only for the length of one GetCost call. Message-box texts collect in
 * Fixture.Messages, so a test clears that list just before the handler whose messages it checks,
 * and Messages() then shows only what that handler raised.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The back office's sections by role, its staff, revenue and pricing jobs, run through MainForm1's handlers.
    /// Staff, vehicle types and cars are this run's own; the rights of role 'nh', the admin password and setcard are put back.
    /// </summary>
    public class OfficeStaffPricingTests
    {
        /// <summary>
        /// Ribbon tab field names. The test that filters this array compares the result to an
        /// ordered array, so its expected order is the order kept here.
        /// </summary>
        static readonly string[] Sections = { "riQuanLiNhanSu", "riQuanLyDoanhThu", "riQuanLyTheXe", "riQuanLyVeThang", "riQuanLyHeThong", "riQuanLyXeVaoRa" };

        static T F<T>(object form, string name) { return Fixture.Field<T>(form, name); }
        static void Set(object form, string name, object value)
        {
            // The control's runtime type decides which property receives value, so the caller must
            // pass the matching CLR type. IntegerInput and TrackBar need an int, pickers a
            // DateTime, check and radio boxes a bool; anything else must be a string, or the cast
            // throws InvalidCastException.
            object c = F<object>(form, name);
            // A bound ComboBox is set through SelectedValue, so value must equal its value member
            // (a vehicle type id as an int, a card id as a string). An unbound ComboBox falls
            // through to Text.
            if (c is DevComponents.Editors.IntegerInput) ((DevComponents.Editors.IntegerInput)c).Value = (int)value;
            else if (c is TrackBar) ((TrackBar)c).Value = (int)value;
            else if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)value;
            else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
            else if (c is RadioButton) ((RadioButton)c).Checked = (bool)value;
            else if (c is ComboBox && ((ComboBox)c).DataSource != null) ((ComboBox)c).SelectedValue = value;
            else ((Control)c).Text = (string)value;
        }
        /// <summary>
        /// Copies the list under the same lock that Fixture uses, so the caller works on a snapshot
        /// that later message boxes cannot change.
        /// </summary>
        static string[] Messages() { lock (Fixture.Messages) return Fixture.Messages.ToArray(); }
        /// <summary>
        /// Matches only on the first cell, read as a string. A row whose first cell is null throws
        /// NullReferenceException instead of being skipped.
        /// </summary>
        static bool Has(DataGridView grid, string id) { return grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[0].Value.ToString() == id); }

        /// <summary>Clicks the grid row whose first cell is id.</summary>
        static void Select(DataGridView grid, string id)
        {
            // First throws InvalidOperationException when no row has that id, so a missing row
            // fails the test right here.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id);
            // Moving CurrentCell and then marking the row selected is what a click does. The pump
            // that follows lets the form's SelectionChanged handler fill its detail fields from
            // the row.
            grid.CurrentCell = row.Cells[0];
            row.Selected = true;
            Fixture.Pump(() => false, 100);
        }

        /// <summary>A gate operator saved as the back office saves one.</summary>
        static UserCar Staff()
        {
            // The database settings must be loaded before the insert below can reach the database.
            Fixture.Configs();
            var p = new UserCarProcess();
            p.UserCar.Id = Fixture.NewId();
            p.UserCar.Account = "NV " + p.UserCar.Id;
            p.UserCar.NameUser = "nv" + p.UserCar.Id;
            // The password is stored encrypted, the same way the back office stores the passwords
            // it saves.
            p.UserCar.Pass = UsingSql.Encrypt("123");
            p.UserCar.IdFunct = "nh";
            // Fails the calling test at once if the insert is refused, for example on a duplicate
            // id.
            Assert.Equal(InserUserCarStatus.thanhcong, p.InsertUserCar());
            return p.UserCar;
        }

        /// <summary>
        /// Only Id is set, so the delete goes by card id alone.
        /// </summary>
        static void Drop(string id) { new UserCarProcess { UserCar = new UserCar { Id = id } }.DeleteUserCar(); }

        /// <summary>Runs body on a vehicle type of its own (also listed for ticket prices), then removes it.</summary>
        static void WithPart(Action<int, string> body)
        {
            Fixture.Configs();
            var p = new PartProcess();
            // Ids are drawn from 1000000 to 1999999, away from small seeded ids. Sign keeps the
            // last four digits, e.g. 1234567 gives "#4567".
            int id = new Random().Next(1000000, 2000000);
            p.part.Id = id.ToString(); p.part.Name = "Xe " + id; p.part.Sign = "#" + id % 10000; p.part.Amount = "0"; p.part.Limit = "0";
            Assert.Equal(PartStatus.thanhcong, p.InsertPart());
            BlackBoxProcess.insertBlackBox(p.part.Id, "");
            // The vehicle type and its BlackBox row are removed even when body throws.
            try { body(id, p.part.Name); }
            finally { p.DeletePart(); BlackBoxProcess.deleteBlackBox(p.part.Id); }
        }

        /// <summary>MoneyProcess.GetCost with setcard.kind (and isGetMoneyTicket) set, then put back.</summary>
        static int Fee(string kind, int part, DateTime start, DateTime end, TicketMonth ticket = null, string getMoneyTicket = "True")
        {
            // Fetched by the seeded admin's card, not by name and password as in MoneyTests.
            UserCar admin = new UserCarProcess("A0000001").UserCar;
            SetCard sc = SetCardProcess.getSetCard();
            string oldKind = sc.Kind, oldGet = sc.IsGetMoneyTicket;
            // Unlike MoneyTests, the ticket-money flag defaults to "True" instead of keeping the
            // stored value.
            sc.Kind = kind; sc.IsGetMoneyTicket = getMoneyTicket;
            Assert.True(SetCardProcess.updateSetCard(sc, admin));
            try
            {
                var car = new Car { IdPart = part.ToString(), TimeStart = start, TimeEnd = end };
                // With no ticket, the car is marked as having no valid monthly ticket, so it is
                // priced as a plain stay.
                if (ticket == null) car.ticketMonth.isTicketmoth = false; else car.ticketMonth = ticket;
                return MoneyProcess.GetCost(car);
            }
            finally
            {
                // Restores onto the object read before the change. The result is not asserted, so
                // a failed restore cannot hide the test's own failure.
                sc.Kind = oldKind; sc.IsGetMoneyTicket = oldGet;
                SetCardProcess.updateSetCard(sc, admin);
            }
        }

        /// <summary>
        /// Counts log rows whose text contains "Loại xe " plus the given text. Callers pass the
        /// vehicle type's name, which is unique to this run, so a count of 1 means one log entry
        /// for one save.
        /// </summary>
        static int Logged(string part) { return int.Parse(UsingSql.GetQuery("select count(*) from log where thongtin like N'%Loại xe " + part + "%'").Rows[0][0].ToString()); }

        [Fact]
        public void SectionsFollowTheRightsSavedForTheRole()
        {
            try
            {
                Fixture.Office(form =>
                {
                    Assert.All(Sections, s => Assert.True(F<RibbonTabItem>(form, s).Visible)); // the user "admin" sees everything
                    var roles = F<ComboBox>(form, "cbTaiKhoan");
                    // Picks the role row whose id starts with "nh". If there is none, FindIndex
                    // gives -1 and the combo is left with no selection.
                    roles.SelectedIndex = ((DataTable)roles.DataSource).Rows.Cast<DataRow>().ToList().FindIndex(r => r["id"].ToString().StartsWith("nh"));
                    foreach (TreeNode n in F<TreeView>(form, "treeViewSec").Nodes)
                        foreach (TreeNode c in n.Nodes)
                            c.Checked = (string)c.Tag == ";11" || (string)c.Tag == ";21";
                    lock (Fixture.Messages) Fixture.Messages.Clear();
                    Fixture.Handler(form, "btLuuSec_Click");
                    Assert.Contains("Cập nhật thành công", Messages());
                });
                Assert.Equal(";11;21", FunctionalProcess.getFunctionalSec("nh"));
                // Opened again with card B0000001, so the rights just saved decide which tabs this
                // card sees.
                Fixture.Office(form =>
                {
                    Assert.Equal(new[] { "riQuanLiNhanSu", "riQuanLyDoanhThu" }, Sections.Where(s => F<RibbonTabItem>(form, s).Visible));
                    // Checking the tab is what shows its panels; only then can their visibility be
                    // compared.
                    F<RibbonTabItem>(form, "riQuanLiNhanSu").Checked = true;
                    Assert.True(F<Control>(form, "tab_ThongTinNhanSu").Visible);
                    Assert.False(F<Control>(form, "tab_DoBangChamCong").Visible);
                }, "B0000001");
            }
            finally { FunctionalProcess.updateSec("nh", ""); }
        }

        [Fact]
        public void AdminPasswordIsChangedInItsDialog()
        {
            string pass = "p" + Fixture.NewId();
            try
            {
                Fixture.Office(form =>
                {
                    // btnChangePassAdmin_Click shows the dialog modally and does not return until
                    // it closes. A timer ticking inside that modal loop is the only way to fill in
                    // the dialog while it is open.
                    var timer = new Timer { Interval = 100 };
                    DateTime end = DateTime.Now.AddSeconds(15);
                    Form d = null;
                    timer.Tick += (s, e) =>
                    {
                        d = Application.OpenForms.OfType<ChangePassAdmin>().FirstOrDefault(f => f.Visible);
                        // Keeps polling for up to 15 seconds. If no dialog ever appears, the timer
                        // stops, and the check that signs in with the new password fails.
                        if (d == null && DateTime.Now < end) return;
                        timer.Stop();
                        if (d == null) return;
                        Set(d, "txtUserName", "admin"); Set(d, "txtOldPass", "admin"); Set(d, "txtNewPass", pass); Set(d, "txtConfirm", pass);
                        Fixture.Handler(d, "btnOK_Click");
                        // If OK left the dialog open, for example behind an error box, it is ended
                        // through Fixture.Close so the modal loop returns.
                        if (d.Visible) Fixture.Close(d);
                    };
                    timer.Start();
                    Fixture.Handler(form, "btnChangePassAdmin_Click");
                });
                Assert.Equal(UserCarStatus.Exist, new UserCarProcess("admin", pass).UserCar.Status);
            }
            finally { UserCarProcess.updateAdminPass("admin", "admin", pass); }
        }

        [Fact]
        public void StaffAddedInTheOfficeSignsInByNameAndPassword()
        {
            string id = Fixture.NewId();
            try
            {
                Fixture.Office(form =>
                {
                    Set(form, "i_TNV_MaThe", id); Set(form, "i_TNV_HoTen", "NV " + id); Set(form, "i_TNV_TaiKhoan", "nv" + id); Set(form, "i_TNV_MatKhau", "pw");
                    Set(form, "i_TNV_ChucVu", "nh"); Set(form, "i_TNV_GioiTinh", "Nam");
                    Fixture.Handler(form, "btTaoNVThem_Click");
                    Assert.True(Has(F<DataGridView>(form, "GridViewHuman"), id));
                });
                Fixture.Sta(() =>
                {
                    // The sign-in form is never shown; its OK handler is raised directly, and the
                    // signed-in staff member is then read from the static NV.
                    using (var signIn = new SignInNoCard(true))
                    {
                        Set(signIn, "txtUserName", "nv" + id); Set(signIn, "txtPass", "pw");
                        Fixture.Handler(signIn, "btnOK_Click");
                    }
                    Assert.Equal(id, SignInNoCard.NV.Id);
                    // Logs the staff member off again after the sign-in.
                    WorkAssignProcess.GetLogOff(id);
                });
            }
            finally { Drop(id); }
        }

        [Fact]
        public void StaffEditSavesItsFieldsAndKeepsAnUntouchedPassword()
        {
            UserCar staff = Staff();
            try
            {
                Fixture.Office(form =>
                {
                    Select(F<DataGridView>(form, "GridViewHuman"), staff.Id);
                    // The same button switches the panel into editing on the first click and saves
                    // on the second.
                    Fixture.Handler(form, "btCSNVCapNhat_Click"); // CHỈNH SỬA: edit
                    Set(form, "i_CSNV_HoTen", "Sửa " + staff.Id); Set(form, "i_CSNV_MatKhau", "moi");
                    Fixture.Handler(form, "btCSNVCapNhat_Click"); // CẬP NHẬT: save
                    // Selecting the row again reloads its fields, including the stored password.
                    // The edit and save that follow must keep it, which the sign-in with "moi"
                    // below verifies.
                    Fixture.Handler(form, "GridViewHuman_SelectionChanged"); // the row shown again: its stored password
                    Fixture.Handler(form, "btCSNVCapNhat_Click");
                    Fixture.Handler(form, "btCSNVCapNhat_Click");
                });
                UserCar saved = new UserCarProcess(staff.NameUser, "moi").UserCar;
                Assert.Equal(UserCarStatus.Exist, saved.Status);
                // The name typed into i_CSNV_HoTen is saved as Account.
                Assert.Equal("Sửa " + staff.Id, saved.Account);
            }
            finally { Drop(staff.Id); }
        }

        [Fact]
        public void StaffIsDeletedFromTheGridAndTheDatabase()
        {
            UserCar staff = Staff();
            Fixture.Office(form =>
            {
                var grid = F<DataGridView>(form, "GridViewHuman");
                Select(grid, staff.Id);
                // The delete confirmation is answered Yes by Fixture.CloseMessageBoxes.
                Fixture.Handler(form, "bt_xoanhanvien_Click");
                Assert.False(Has(grid, staff.Id));
            });
            Assert.Equal(UserCarStatus.NotExist, new UserCarProcess(staff.Id).UserCar.Status);
        }

        [Fact]
        public void AttendanceListsTheShiftsOfTheDayOrRange()
        {
            UserCar staff = Staff();
            try
            {
                // Records a shift for today, and the log-off closes it, so exactly one shift
                // exists for this staff member.
                Assert.NotNull(WorkAssignProcess.GetLogOn(staff.Id));
                WorkAssignProcess.GetLogOff(staff.Id);
                Fixture.Office(form =>
                {
                    Select(F<DataGridView>(form, "GridViewHumanKeeper"), staff.Id);
                    Func<DataRow[]> shifts = () =>
                    {
                        Fixture.Handler(form, "btDoChamcong_Click");
                        return ((DataTable)F<DataGridView>(form, "gvNhanSu_ChamCong").DataSource).Rows.Cast<DataRow>().ToArray();
                    };
                    Set(form, "InputDayOnly", DateTime.Today);
                    Assert.Equal(staff.NameUser, shifts().Single()["NameUser"]);
                    // radioButton2 switches the search from a single day to a date range. A range
                    // that ends yesterday must leave out today's shift.
                    Set(form, "radioButton2", true); Set(form, "InputDayBegin", DateTime.Today.AddDays(-3)); Set(form, "InputDayEnd", DateTime.Today.AddDays(-1));
                    Assert.Empty(shifts());
                    Set(form, "InputDayEnd", DateTime.Today);
                    Assert.Single(shifts());
                });
            }
            finally { Drop(staff.Id); }
        }

        [Fact]
        public void RevenueGridTotalsThePeriodForTheShift()
        {
            Fixture.Configs();
            // A random start up to 4,000,000 minutes after 2001 puts the one-hour window where
            // other runs' cars are unlikely to be.
            DateTime from = new DateTime(2001, 1, 1).AddMinutes(new Random().Next(4000000));
            // {3} fills both idin and idout, so each car enters and leaves under the same account.
            string car = "insert into car (id, timestart, timeend, idin, idout, cost, idpart, idticketmonth, matthe) values ('{0}', '{1:yyyy-MM-dd HH:mm:ss}', '{2:yyyy-MM-dd HH:mm:ss}', '{3}', '{3}', {4}, 1, '', 0)";
            UsingSql.Proccess(string.Format(car, Fixture.NewId(), from.AddMinutes(10), from.AddMinutes(40), "nv01", 500));
            UsingSql.Proccess(string.Format(car, Fixture.NewId(), from.AddMinutes(20), from.AddMinutes(50), "admin", 300));
            Fixture.Office(form =>
            {
                // radioButton3 selects a range bounded by both date and time, so the date pickers
                // and the time pickers are all set.
                Set(form, "radioButton3", true);
                Set(form, "NGAYBD", from); Set(form, "GIOBD", from); Set(form, "NGAYKT", from.AddHours(1)); Set(form, "GIOKT", from.AddHours(1));
                Func<DataRow> total = () =>
                {
                    Fixture.Handler(form, "btDoDoanhThu_Click");
                    // Reads the row whose id is "-3", which this test treats as the period total.
                    return ((DataTable)F<DataGridView>(form, "gridViewThongKe").DataSource).Rows.Cast<DataRow>().Single(r => r["id"].ToString() == "-3");
                };
                Set(form, "cb_chonca", "B0000001"); // the shift of nv01
                // Only the 500 car entered and left under nv01, so this shift sees one car in, one
                // car out and 500.
                DataRow row = total();
                Assert.Equal(new object[] { "1", "1", "500" }, new[] { row["xevao"], row["xera"], row["tien"] });
                F<ComboBox>(form, "cb_chonca").SelectedIndex = 0; // Tất cả
                // All shifts together give 500 + 300 = 800. Values are compared as strings.
                Assert.Equal("800", total()["tien"]);
            });
        }

        [Fact]
        public void Formula1IsSavedLoggedAndPricesAnExpiredTicket()
        {
            WithPart((part, name) => Fixture.Office(form =>
            {
                // The vehicle type combo is bound, so the int id is matched against its value
                // member.
                Set(form, "cbxLoaiXe", part);
                Set(form, "inputGiaThuong", 7000); Set(form, "inputGiaDem", 9000); Set(form, "inputNgayDem", 11000); Set(form, "slLuot", 12);
                Set(form, "inputTGDBD", 18); Set(form, "inputTGDKT", 6);
                Fixture.Handler(form, "btnCapNhatGia_Click_1");
                // Reads back the kind-1 tariff row of this vehicle type, in the order the form's
                // inputs were set.
                Computer c = ComputerProcess.getComputer("1", part.ToString());
                Assert.Equal(new[] { "7000", "9000", "11000", "12", "18", "6" }, new[] { c.Normal1, c.Normal2, c.Normal3, c.Night, c.HourBegin, c.HourEnd });
                Assert.Equal(1, Logged(name));
                // an expired ticket keeps the công văn rule: a stay in the night band (18h-6h) pays the night price
                var ticket = new TicketMonth { DateEnd = DateTime.Today.AddDays(-3).AddSeconds(-1) };
                Assert.Equal(9000, Fee("1", part, ticket.DateEnd.AddDays(-10), ticket.DateEnd.AddHours(5), ticket));
            }));
        }

        [Fact]
        public void Formula2IsSavedLoggedAndPricesAStay()
        {
            WithPart((part, name) => Fixture.Office(form =>
            {
                Set(form, "comLoaiXe_CapNhat", part);
                Set(form, "txtGio1", "3000"); Set(form, "txtGio2", "2000"); Set(form, "txtGio3", "1000");
                // gio1 and gio2 become HourBegin and HourEnd, sluotlt becomes PhuThuCost, and the
                // two "behon" inputs become UnitTicketLimit and MoneyTicketLimit, as the assertion
                // below lists.
                Set(form, "gio1", 2); Set(form, "gio2", 3); Set(form, "sluotlt", 2); Set(form, "input_phutbehon", 10); Set(form, "input_tienbehon", 500);
                Set(form, "cbDonmoc1", false); Set(form, "cbDonmoc2", false);
                Fixture.Handler(form, "btnCapNhat_GiaTien_Click");
                Computer c = ComputerProcess.getComputer("2", part.ToString());
                Assert.Equal(new[] { "3000", "2000", "1000", "2", "3", "2", "10", "500" }, new[] { c.Normal1, c.Normal2, c.Normal3, c.HourBegin, c.HourEnd, c.PhuThuCost, c.UnitTicketLimit, c.MoneyTicketLimit });
                Assert.Equal(1, Logged(name));
                DateTime start = new DateTime(2026, 12, 1, 8, 0, 0);
                // 10 minutes is within the 10-minute limit, so the stay pays the flat 500.
                Assert.Equal(500, Fee("2", part, start, start.AddMinutes(10)));
                Assert.Equal(3000 + 2000 + 1000, Fee("2", part, start, start.AddHours(7))); // 2 hours beyond both steps: one block of 2
            }));
        }

        [Fact]
        public void Formula3IsSavedLoggedAndPricesAStay()
        {
            WithPart((part, name) => Fixture.Office(form =>
            {
                Set(form, "thcomLoaiXe", part);
                Set(form, "thTien1dem", "4000"); Set(form, "thTien2", "3000"); Set(form, "thTien3", "2000"); Set(form, "thTien1ngay", "0");
                // Gio1ngay is saved as Night, and thBDD and thKTD as PhuThuBD and PhuThuKT.
                Set(form, "Gio1dem", 1); Set(form, "thGio2", 1); Set(form, "stlluot", 3); Set(form, "thBDD", 22); Set(form, "thKTD", 5); Set(form, "Gio1ngay", 6000);
                Set(form, "thDon1", false); Set(form, "thDon2", false);
                Fixture.Handler(form, "thCapNhat_Click");
                Computer c = ComputerProcess.getComputer("3", part.ToString());
                Assert.Equal(new[] { "4000", "3000", "2000", "1", "1", "3", "22", "5", "6000" }, new[] { c.Normal1, c.Normal2, c.Normal3, c.HourBegin, c.HourEnd, c.PhuThuCost, c.PhuThuBD, c.PhuThuKT, c.Night });
                Assert.Equal(1, Logged(name));
                DateTime start = new DateTime(2026, 12, 1, 8, 0, 0);
                Assert.Equal(4000 + 3000 + 2 * 2000, Fee("3", part, start, start.AddHours(6))); // 4 hours beyond both steps: two blocks of 3
            }));
        }

        [Fact]
        public void TicketPricesAreSavedAndPriceAValidTicket()
        {
            WithPart((part, name) => Fixture.Office(form =>
            {
                Set(form, "cbLoaiXeTicket", part);
                Set(form, "inpBDTimFRNormal", 6); Set(form, "inpKTTimFRNormal", 17); Set(form, "CostPhiNormal", 1000); Set(form, "CostPhiSaturday", 2000);
                Set(form, "sLuotVT", 2); Set(form, "ipCostCN", 500);
                // The Saturday and Sunday hours and prices are zeroed and the 24-hour option is
                // cleared, so only the weekday rule applies to the priced stay.
                Set(form, "ipCostT7", 0); Set(form, "ipHourT7", 0); Set(form, "ipHourCN", 0); Set(form, "ckb24hTicket", false);
                lock (Fixture.Messages) Fixture.Messages.Clear();
                Fixture.Handler(form, "btnCapNhatTicket_Click");
                Assert.Contains("Đã cập nhật", Messages());
                var t = (ComputerTicket)Fixture.Call(typeof(Computer).Assembly.GetType("LorveLio.ComputerTicketProcess"), "getComputerTicket", part.ToString());
                Assert.Equal(new[] { 6, 17, 1000, 2000 }, new[] { t.BDTimeFrNormal, t.KTTimeFrNormal, t.CostNormal, t.CostSat });
                // The ticket form stores its free-hour count sLuotVT as PhuThuBD of the kind-2
                // tariff row.
                Assert.Equal("2", ComputerProcess.getComputer("2", part.ToString()).PhuThuBD);
                // a Tuesday 08:00-20:00: free until 17:00, 3 hours charged less the 2 free hours, plus the flat price once they are used
                var ticket = new TicketMonth { DateEnd = DateTime.Today.AddDays(10) };
                DateTime start = new DateTime(2026, 12, 1, 8, 0, 0);
                Assert.Equal(1000 + 500, Fee("2", part, start, start.AddHours(12), ticket));
            }));
        }

        [Fact]
        public void StaffFormsRefuseEmptyFieldsAndDuplicates()
        {
            UserCar staff = Staff();
            try
            {
                Fixture.Office(form =>
                {
                    // Returns the one message the add raised. Single fails when the handler shows
                    // no message or more than one.
                    Func<string, string, string> add = (id, name) =>
                    {
                        Set(form, "i_TNV_MaThe", id); Set(form, "i_TNV_HoTen", "NV"); Set(form, "i_TNV_TaiKhoan", name); Set(form, "i_TNV_MatKhau", "pw");
                        Set(form, "i_TNV_GioiTinh", "Nam");
                        lock (Fixture.Messages) Fixture.Messages.Clear();
                        Fixture.Handler(form, "btTaoNVThem_Click");
                        return Messages().Single();
                    };
                    // An empty account name is refused before any duplicate check.
                    Assert.Equal("Vui lòng điền đủ thông tin", add(Fixture.NewId(), ""));
                    // The card id of an existing staff member is refused even when the account
                    // name is new.
                    Assert.Equal("Trùng mã thẻ", add(staff.Id, "nv" + Fixture.NewId()));
                    Assert.Equal("Trùng tên tài khoản", add(Fixture.NewId(), staff.NameUser));
                });
            }
            finally { Drop(staff.Id); }
        }
    }
}
