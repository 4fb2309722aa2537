/*
 * These tests drive the back office's System and In/out tabs by calling MainForm1's event handlers
 * by name through Fixture, and they check the results both in the form's grids and in the
 * database. Each test first seeds its data through the process classes. CarIn and CarOut stand in
 * for the gate screens, and a few tests insert settings, a log entry or a monthly ticket. Inside
 * Fixture.Office the test fills controls, fires a handler, and reads the grids and the shared
 * Fixture.Messages list. Plates and names carry a fresh Fixture.NewId suffix so that searches
 * match only the test's own rows, and the settings tests restore the saved values in finally
 * blocks.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorveLio;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>The back office's System and In/out tabs, through MainForm1's handlers.</summary>
    public class OfficeSystemInOutTests
    {
        /// <summary>
        /// Staff assignment used for every gate entry and exit below. Its Id string is also passed
        /// to the last Fixture.Office call, which opens the non-admin session.
        /// </summary>
        static readonly WorkAssign nv = new WorkAssign { Id = "B0000001", UserName = "nv01" };

        public OfficeSystemInOutTests()
        {
            // xUnit builds a new instance for each test, so Fixture.Configs runs before every
            // test.
            Fixture.Configs();
        }

        // The handler asked the question (Fixture answers it with Yes).
        static void Asked(string question)
        {
            // Waits up to 2000 ms for the exact question text to reach the message list, and uses
            // the question as the assertion's failure text.
            Assert.True(Fixture.Pump(() => Said(question), 2000), question);
        }

        // A car enters as the gate screen joins it (IN_INReadIPOndataChanged1) on a new card of type 1 (Xe máy).
        static string CarIn(string digit, DateTime? start = null)
        {
            // The card must be stored before the car, because the car is keyed by the card's Id
            // and that Id is what the method returns.
            var card = new SmartCardProcess();
            card.smartCard.Id = Fixture.NewId();
            // Identify is taken from getMaxSmartCard so the new card gets the next free number
            // rather than a clashing one.
            card.smartCard.Identify = SmartCardProcess.getMaxSmartCard();
            card.smartCard.Type = 1;
            card.smartCard.Using = true;
            // If the card insert fails, the entry below would refer to a card that doesn't exist,
            // so the test stops here.
            Assert.Equal(SmartCardStatus.thanhcong, card.InsertSmartCard());
            var xe = new CarProcess(digit, card.smartCard.Id, nv, null);
            // TimeStart is overwritten before Insert so that the entry is stored with the past
            // start time; CarsAreFoundByKind uses this for its overnight car.
            if (start != null) xe.Car.TimeStart = start.Value;
            // A solid red face picture lets the search test check the centre pixel (16,16) of the
            // picture that is loaded back.
            var face = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(face)) g.Clear(Color.Red);
            xe.Insert(face, new Bitmap(32, 32));
            // Insert reports through Car.carStatus instead of a return value, so the status is
            // checked after the call.
            Assert.Equal(CarStatus.Ok, xe.Car.carStatus);
            return card.smartCard.Id;
        }

        // The car leaves as OUT_OUTReadIPOndataChanged1 joins it.
        static void CarOut(string id)
        {
            // The car is found again only by its card Id, which is the same value CarIn returned.
            var xe = new CarProcess(id, null);
            // The card must still be in use, shown by DaSuDung, before an exit can be recorded
            // against it.
            Assert.Equal(CarStatus.DaSuDung, xe.checkExist(false));
            // Only Error counts as failure here, so any other status that OutSert returns passes.
            Assert.NotEqual(CarStatus.Error, xe.OutSert(new Bitmap(32, 32), new Bitmap(32, 32), nv));
        }

        /// <summary>
        /// Finds the row whose bound DataRow holds value in column, comparing the strings exactly.
        /// It returns null when nothing matches, and it needs a grid bound through a DataView,
        /// because each DataBoundItem is cast to DataRowView.
        /// </summary>
        static DataGridViewRow Row(DataGridView grid, string column, string value)
        {
            return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((DataRowView)r.DataBoundItem).Row[column].ToString() == value);
        }

        static void Select(DataGridViewRow row)
        {
            // Clearing first leaves exactly this row selected, so selection-driven handlers can't
            // pick up an earlier row.
            row.DataGridView.ClearSelection();
            row.Selected = true;
            // The condition is always false, so this only runs the form for about 100 ms. That
            // gives the selection-change handlers time to fill pictures, labels and the print data
            // that the tests read next.
            Fixture.Pump(() => false, 100);
        }

        /// <summary>
        /// Called right before a handler whose message is checked, so that text left from an
        /// earlier step can't satisfy Said.
        /// </summary>
        static void Clear()
        {
            lock (Fixture.Messages) Fixture.Messages.Clear();
        }

        static bool Said(string text)
        {
            // The list is read under the same lock as Clear, so a check never runs while the list
            // is being changed.
            lock (Fixture.Messages) return Fixture.Messages.Contains(text);
        }

        // butTim_Click over the last 30 days to the end of today, all staff, with the kind chosen in cbLoaiTruyVan. The In/out
        // ribbon (riTraCuuRaVao_Click) fills the staff lists with "Tất cả" first.
        static DataGridView Search(MainForm1 form, string kind, string digit)
        {
            // An empty staff combo means the lists haven't been filled yet, so only the first
            // Search on a form runs the ribbon handler.
            if (Fixture.Field<ComboBox>(form, "cb_nhanvienV").Text == "")
                Fixture.Handler(form, "riTraCuuRaVao_Click");
            Fixture.Field<ComboBox>(form, "cbLoaiTruyVan").SelectedItem = kind;
            Fixture.Field<DateTimePicker>(form, "NgayVao").Value = DateTime.Today.AddDays(-30);
            Fixture.Field<DateTimePicker>(form, "GioVao").Value = DateTime.Today;
            Fixture.Field<DateTimePicker>(form, "NgayRa").Value = DateTime.Today;
            Fixture.Field<DateTimePicker>(form, "GioRa").Value = DateTime.Today.AddHours(23).AddMinutes(59);
            // The plate box narrows the search to this test's own plate, and the kind passed in
            // chooses which view is searched.
            Fixture.Field<TextBox>(form, "txtBienSo").Text = digit;
            Fixture.Handler(form, "butTim_Click");
            return Fixture.Field<DataGridView>(form, "GridViewV");
        }

        [Fact]
        public void BasicSettingsAreSaved()
        {
            // The settings are saved before any change so the finally block can write them back
            // for the other tests.
            SetCard old = SetCardProcess.getSetCard();
            Fixture.Office(form =>
            {
                try
                {
                    Fixture.Handler(form, "tabCauHinhCoBan_Click");
                    // Checks that opening the tab loaded the stored lost-card fee into the box.
                    Assert.Equal(old.LostCard, Fixture.Field<TextBox>(form, "tbTienMatThe").Text);
                    Fixture.Field<TextBox>(form, "tbTienMatThe").Text = "45000";
                    Fixture.Field<TextBox>(form, "tbTitleReport").Text = "BÁO CÁO THỬ";
                    Clear();
                    Fixture.Handler(form, "btLuu_Click");
                    // Waits up to 2000 ms, because the confirmation message may arrive after the
                    // handler returns.
                    Assert.True(Fixture.Pump(() => Said("Cập nhật thành công"), 2000));
                    SetCard now = SetCardProcess.getSetCard();
                    Assert.Equal("45000", now.LostCard);
                    Assert.Equal("BÁO CÁO THỬ", now.TitleReport);
                    // Title and TotalSpace aren't on the edited boxes, so saving must keep their
                    // stored values.
                    Assert.Equal(old.Title, now.Title);
                    Assert.Equal(old.TotalSpace, now.TotalSpace);
                }
                finally
                {
                    // The restore runs inside the form callback so it can pass the form's
                    // logged-in nhanvien as the user who updates.
                    SetCardProcess.updateSetCard(old, Fixture.Field<UserCar>(form, "nhanvien"));
                }
            });
        }

        [Fact]
        public void ConnectionSettingsAreSavedToTheConfigFile()
        {
            Fixture.Configs();
            // A temporary copy with a unique name receives the writes, so the shared
            // ServerConfig.xml is never changed.
            string copy = Path.Combine(Path.GetTempPath(), Fixture.NewId() + ".xml");
            File.Copy(Path.Combine(Fixture.Dir, "ServerConfig.xml"), copy);
            try
            {
                // Pointing the config at the copy before the form opens makes both the tab's load
                // and btLuuKN_Click's save use the copy.
                MyServerConfig.InitServer(copy);
                Fixture.Office(form =>
                {
                    Fixture.Handler(form, "tabCauHinhKetNoi_Click");
                    Assert.Equal("Images", Fixture.Field<TextBox>(form, "tbKNImg").Text);
                    Fixture.Field<TextBox>(form, "tbKNImg").Text = "HinhThu";
                    Fixture.Field<TextBox>(form, "tbKNRFID1").Text = "7";
                    Clear();
                    Fixture.Handler(form, "btLuuKN_Click");
                    Assert.True(Said("Lưu thành công "));
                });
                // Reloading the copy proves that the values were written to the file, not just
                // held in memory.
                MyServerConfig.InitServer(copy);
                Assert.Equal("HinhThu", MyServerConfig.serverConfigObj.FolderName);
                Assert.Equal(7, MyServerConfig.serverConfigObj.RFID1);
                // The server address wasn't edited, so it must come through the save unchanged.
                Assert.Equal("127.0.0.1", MyServerConfig.serverConfigObj.ServerAdd);
            }
            finally
            {
                // The config is pointed back at the shared file before the copy is deleted, so
                // later tests don't load a missing file.
                MyServerConfig.InitServer(Path.Combine(Fixture.Dir, "ServerConfig.xml"));
                File.Delete(copy);
            }
        }

        [Fact]
        public void FeeIsAdjustedOnceAndLostCardFeeSet()
        {
            // The plate is a fixed prefix plus five characters of a fresh id, and the car is taken
            // out at once so that it has a fee.
            string id = CarIn("59X1" + Fixture.NewId().Substring(0, 5));
            CarOut(id);
            Fixture.Office(form =>
            {
                // Searching by the card Id for today alone should give exactly the one exit row.
                Fixture.Field<TextBox>(form, "XRTim").Text = id;
                Fixture.Field<DateTimePicker>(form, "XRTuNgay").Value = DateTime.Today;
                Fixture.Field<DateTimePicker>(form, "XRDenNgay").Value = DateTime.Today;
                Fixture.Handler(form, "btQLTienThu_Click");
                var grid = Fixture.Field<DataGridView>(form, "GridViewR");
                Assert.Single(grid.Rows);
                Select(grid.Rows[0]);
                string fee = grid.Rows[0].Cells["GridViewR_cost"].Value.ToString(); // what the exit charged
                // The new fee is the charged fee plus 2000; for example, 5000 becomes 7000.
                string newFee = (int.Parse(fee) + 2000).ToString();

                Fixture.Field<TextBox>(form, "XRGia").Text = newFee;
                Fixture.Field<TextBox>(form, "XRNote").Text = "Thu thêm";
                Clear();
                Fixture.Handler(form, "btCapNhat_Click");
                Assert.True(Said("Cập nhật thành công"));
                Assert.Equal(newFee, grid.Rows[0].Cells["GridViewR_cost"].Value.ToString());
                // The update keeps the first fee in costbefore, both in the grid and in the stored
                // row read below.
                Assert.Equal(fee, grid.Rows[0].Cells["GridViewR_costbefore"].Value.ToString());
                DataRow r = CarProcess.getCarOut(id, DateTime.Today, DateTime.Today).Rows[0];
                Assert.Equal(newFee, r["cost"].ToString());
                Assert.Equal(fee, r["costbefore"].ToString());
                Assert.Equal("Thu thêm", r["note"]);
                // The adjustment is recorded under the account of this session, which the test
                // expects to be admin.
                Assert.Equal("admin", r["account"]);

                Fixture.Field<TextBox>(form, "XRGia").Text = "20000";
                Clear();
                // buttonX2_Click saves the XRGia text into the row's matthe column, separate from
                // cost, which was set above.
                Fixture.Handler(form, "buttonX2_Click");
                Assert.True(Said("Cập nhật thành công"));
                Assert.Equal("20000", CarProcess.getCarOut(id, DateTime.Today, DateTime.Today).Rows[0]["matthe"].ToString());
            });
        }

        [Fact]
        public void SystemLogIsSearched()
        {
            // The fresh tag goes into both the machine and the info text, so searching for it
            // finds only this log entry.
            string tag = Fixture.NewId();
            Assert.True(LogProcess.insertLog(new Log { loaiThaoTac = "Thử nhật ký", may = "M" + tag, nguoiXuLy = "admin", ngayXuLy = DateTime.Now, thongTin = "Thông tin " + tag }));
            Fixture.Office(form =>
            {
                Fixture.Handler(form, "tabNhatKyHeThong_Click");
                Fixture.Field<TextBox>(form, "tbNKTim").Text = tag;
                Fixture.Field<ComboBox>(form, "cbNKThaoTac").SelectedValue = "Thử nhật ký";
                var grid = Fixture.Field<DataGridView>(form, "dagrNK");
                // Both view handlers must give the same single row and the same detail labels.
                foreach (string handler in new[] { "butoNKXem_Click", "butoNKXemTc_Click" })
                {
                    // The grid is unbound before each handler, so a row left from the first
                    // handler can't pass the second check.
                    grid.DataSource = null;
                    Fixture.Handler(form, handler);
                    Assert.Single(grid.Rows);
                    Select(grid.Rows[0]);
                    Assert.Equal("Thử nhật ký", Fixture.Field<Control>(form, "labeNKLoaiXL").Text);
                    Assert.Equal("Thông tin " + tag, Fixture.Field<Control>(form, "riteNKND").Text);
                }
            });
        }

        [Fact]
        public void BlackBoxPathIsAddedShownAndDeleted()
        {
            // A unique name keeps Row and the button lookup from matching a box left by another
            // run.
            string name = "Hộp " + Fixture.NewId();
            Fixture.Office(form =>
            {
                Fixture.Field<TextBox>(form, "tbTen").Text = name;
                // The temp folder exists, so the path is accepted.
                Fixture.Field<TextBox>(form, "tbDuongDan").Text = Path.GetTempPath();
                Fixture.Handler(form, "btThem_Click");
                var grid = Fixture.Field<DataGridView>(form, "gridHopDen");
                DataGridViewRow row = Row(grid, "name", name);
                Assert.NotNull(row);

                Fixture.Handler(form, "tabXemHopDen_Click");
                // Viewing the tab builds one button per box, with the path in Tag. Single fails if
                // the name appears twice.
                Control button = Fixture.Field<Control>(form, "flowLayoutPanel1").Controls.Cast<Control>().Single(c => c.Text == name);
                Assert.Equal(Path.GetTempPath(), button.Tag);

                Select(row);
                Clear();
                // An arrow key only moves in the grid: nothing is asked or deleted.
                Fixture.Handler(form, "gridHopDen_KeyDown", new KeyEventArgs(Keys.Down));
                Assert.False(Said("Xóa hộp đen ?"));
                // Delete asks the question (Fixture answers Yes), and the box is then gone from
                // the stored list too, not just from the grid.
                Fixture.Handler(form, "gridHopDen_KeyDown", new KeyEventArgs(Keys.Delete));
                Asked("Xóa hộp đen ?");
                Assert.DoesNotContain(BlackBoxProcess.getBlackBox().Rows.Cast<DataRow>(), r => (string)r["name"] == name);
            });
        }

        [Fact]
        public void CarsAreFoundByKindWithTheirPictures()
        {
            // The same plate is used for three entries: one stays inside, one has left, and one
            // entered ten days ago and is still inside.
            string digit = "59X2" + Fixture.NewId().Substring(0, 5);
            string inside = CarIn(digit);
            string left = CarIn(digit);
            CarOut(left);
            string overnight = CarIn(digit, DateTime.Now.AddDays(-10));
            Fixture.Office(form =>
            {
                DataGridView grid = Search(form, "Xe vào ra", digit);
                // The in/out kind lists all three entries whether they are inside or not.
                Assert.Equal(3, grid.Rows.Count);
                grid = Search(form, "Xe đã ra", digit);
                // Each kind is matched by card Id in GridViewV_id, so the check proves which entry
                // was found, not only how many.
                Assert.Equal(left, Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["GridViewV_id"].Value);
                grid = Search(form, "Xe qua đêm", digit);
                Assert.Equal(overnight, Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["GridViewV_id"].Value);
                grid = Search(form, "Xe chưa ra", digit);
                // Not-yet-out holds the inside car and the overnight one, which is 2 rows.
                Assert.Equal(2, grid.Rows.Count);

                // Selecting the inside car loads its stored entry picture into pic1.
                Select(Row(grid, "id", inside));
                var pic = Fixture.Field<PictureBox>(form, "pic1");
                Assert.NotNull(pic.Image);
                Color c = ((Bitmap)pic.Image).GetPixel(16, 16); // the red entry picture, through JPEG
                Assert.True(c.R > 240 && c.G < 16 && c.B < 16, c.ToString());

                Fixture.Field<TextBox>(form, "tbBienSoDen").Text = digit;
                // Once the plate is on the black list, the black-plate kind matches every entry
                // with that plate, which is 3 rows.
                Fixture.Handler(form, "btThemBSDen_Click");
                grid = Search(form, "Xe biển số đen", digit);
                Assert.Equal(3, grid.Rows.Count);
                var black = Fixture.Field<DataGridView>(form, "gridBlackDigit");
                Select(Row(black, "digit", digit));
                // Delete on the black-plate grid removes the plate without a question, and the
                // kind then finds nothing.
                Fixture.Handler(form, "gridBlackDigit_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Null(Row(black, "digit", digit));
                Assert.Empty(Search(form, "Xe biển số đen", digit).Rows);
            });
        }

        [Fact]
        public void LostCardIsRecorded()
        {
            string digit = "59X3" + Fixture.NewId().Substring(0, 5);
            // The car is left inside, so it shows under the not-yet-out kind until the lost card
            // is saved.
            string id = CarIn(digit);
            Fixture.Office(form =>
            {
                DataGridView grid = Search(form, "Xe chưa ra", digit);
                Select(Assert.Single(grid.Rows.Cast<DataGridViewRow>()));
                Clear();
                Fixture.Handler(form, "btLuuMatThe_Click");
                Assert.True(Said("Lưu mất thẻ thành công"));
                // Saving the lost card frees the card and takes the car out of the not-yet-out
                // kind.
                Assert.False(SmartCardProcess.getSmartCardbyId(id).Using);
                Assert.Empty(Search(form, "Xe chưa ra", digit).Rows);
                grid = Search(form, "Xe mất thẻ", digit);
                // The lost-card charge in mmatthe equals the LostCard setting at the time of the
                // search.
                Assert.Equal(SetCardProcess.getSetCard().LostCard, Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["mmatthe"].Value.ToString());
                // by the staff who let the car out: the one who recorded it, not another
                var outStaff = Fixture.Field<ComboBox>(form, "cb_nhanvienR");
                // The exit staff id is read straight from the car row, so the test doesn't depend
                // on how the form shows it.
                string recorded = UsingSql.GetQuery("select idout from car where id = '" + id + "'").Rows[0][0].ToString();
                // Picks any staff entry except "Tất cả" and the recorded one. First throws if the
                // list has no such third entry.
                outStaff.Text = outStaff.Items.Cast<object>().Select(o => o.ToString()).First(n => n != "Tất cả" && n != recorded);
                Assert.Empty(Search(form, "Xe mất thẻ", digit).Rows);
                outStaff.Text = recorded;
                // Setting the recorded staff back brings the row back, so the filter was the only
                // thing that changed.
                Assert.Single(Search(form, "Xe mất thẻ", digit).Rows);
            });
        }

        [Fact]
        public void CapacityAndLimitsAreSaved()
        {
            // The saved settings are written back in finally, whatever the asserts do.
            SetCard old = SetCardProcess.getSetCard();
            Fixture.Office(form =>
            {
                try
                {
                    Fixture.Handler(form, "tabThietLapRaVao_Click");
                    // Opening the tab loads the stored capacity, TotalSpace, into tbSucChua.
                    Assert.Equal(old.TotalSpace, Fixture.Field<TextBox>(form, "tbSucChua").Text);
                    Fixture.Field<TextBox>(form, "tbSucChua").Text = "777";
                    Fixture.Field<TextBox>(form, "tbHanMucQD").Text = "3";
                    Clear();
                    Fixture.Handler(form, "btLuuTLVR_Click");
                    Assert.True(Said("Cập nhật thành công"));
                    SetCard now = SetCardProcess.getSetCard();
                    Assert.Equal("777", now.TotalSpace);
                    // tbHanMucQD is saved into NightLitmit.
                    Assert.Equal("3", now.NightLitmit);
                    // TicketSpace wasn't edited, so saving must keep it.
                    Assert.Equal(old.TicketSpace, now.TicketSpace);
                }
                finally
                {
                    SetCardProcess.updateSetCard(old, Fixture.Field<UserCar>(form, "nhanvien"));
                }
            });
        }

        [Fact]
        public void ReceiptIsPrintedToThePdfPrinter()
        {
            // The test looks for the printed file in the PDF folder under the user profile, where
            // the printer in the failure message saves.
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string digit = "59X4" + Fixture.NewId().Substring(0, 5);
            string id = CarIn(digit);
            CarOut(id);
            Fixture.Office(form =>
            {
                DataGridView grid = Search(form, "Xe đã ra", digit);
                Select(Assert.Single(grid.Rows.Cast<DataGridViewRow>()));
                // Selecting the row fills PrintController.car, and its PartName is the name of the
                // card's type 1.
                Assert.Equal("Xe máy", LorveLio.C.Other.Printer.PrintController.car.PartName);
                // Starting one second early lets a file that was written within the same second
                // still count.
                DateTime before = DateTime.Now.AddSeconds(-1);
                // The P key on the search grid sends the selected exit to the default printer.
                Fixture.Handler(form, "GridViewV_KeyDown", new KeyEventArgs(Keys.P));
                // Waits up to 30 s for a non-empty PDF that is newer than the key press.
                Assert.True(Fixture.Pump(() => Directory.Exists(pdf) && new DirectoryInfo(pdf).GetFiles("*.pdf").Any(f => f.LastWriteTime >= before && f.Length > 0), 30000),
                    "no PDF in " + pdf + ": start cupsd with cups-pdf's PDF printer as default");
            });
        }

        [Fact]
        public void JunkEntryIsDeletedByAdmin()
        {
            string digit = "59X5" + Fixture.NewId().Substring(0, 5);
            string id = CarIn(digit);
            Fixture.Office(form =>
            {
                DataGridView grid = Search(form, "Xe chưa ra", digit);
                Select(Assert.Single(grid.Rows.Cast<DataGridViewRow>()));
                Clear();
                Fixture.Handler(form, "GridViewV_KeyDown", new KeyEventArgs(Keys.Delete));
                Asked("Xóa xe rác ?");
                // A junk delete removes the entry completely, so even the in/out kind, which lists
                // every entry, finds nothing.
                Assert.Empty(Search(form, "Xe vào ra", digit).Rows);
            });
        }

        [Fact]
        public void MonthlyCarsInAndOutAreFound()
        {
            var p = new TicketMonthProcess();
            // The random five digits feed the plate, and the unique Id feeds the company, so the
            // search below matches this ticket only.
            p.ticketMonth.Stt = new Random().Next(10000, 99999).ToString();
            p.ticketMonth.Id = Fixture.NewId();
            p.ticketMonth.Digit = "59X6" + p.ticketMonth.Stt;
            p.ticketMonth.TenKH = "Trần Thị Vé";
            p.ticketMonth.Company = "Cty " + p.ticketMonth.Id;
            p.ticketMonth.CMND = p.ticketMonth.Email = p.ticketMonth.Address = p.ticketMonth.Note = "";
            p.ticketMonth.CarKind = "Honda";
            p.ticketMonth.Amount = "120000";
            p.ticketMonth.IdPart = "1";
            p.ticketMonth.DateStart = DateTime.Today;
            p.ticketMonth.DateEnd = DateTime.Today.AddDays(29);
            p.ticketMonth.Images = p.ticketMonth.Id;
            p.ticketMonth.Account = "admin";
            // insertVeThang must return a value that isn't null, or the car below has no ticket to
            // enter on.
            Assert.NotNull(p.insertVeThang());
            // The car enters with an empty plate, on the monthly ticket's Id instead of a card.
            var xe = new CarProcess("", p.ticketMonth.Id, nv, null);
            xe.Insert(new Bitmap(32, 32), new Bitmap(32, 32));
            Assert.Equal(CarStatus.Ok, xe.Car.carStatus);
            Fixture.Office(form =>
            {
                // Export before a search: nothing to write, and the back office carries on.
                Fixture.Handler(form, "pbtExcelChiTietVR");
                Fixture.Handler(form, "TabTraCuuRaVaoVT_Click");
                // Searching by the unique company and today's full day should give only this
                // ticket's entry.
                Fixture.Field<ComboBox>(form, "cbCongTyVt").Text = p.ticketMonth.Company;
                Fixture.Field<DateTimePicker>(form, "GioVaoVT").Value = DateTime.Today;
                Fixture.Field<DateTimePicker>(form, "GioRaVT").Value = DateTime.Today.AddHours(23).AddMinutes(59);
                Fixture.Handler(form, "btTimVT_Click");
                var grid = Fixture.Field<DataGridView>(form, "gridVaoRaVT");
                // The row's plate and customer name must come from the monthly ticket.
                DataRow r = ((DataRowView)Assert.Single(grid.Rows.Cast<DataGridViewRow>()).DataBoundItem).Row;
                Assert.Equal(p.ticketMonth.Digit, r["digit"]);
                Assert.Equal("Trần Thị Vé", r["name"]);
            });
        }

        [Fact]
        public void HandlersRefuseBadInput()
        {
            string digit = "59X7" + Fixture.NewId().Substring(0, 5);
            string id = CarIn(digit);
            CarOut(id);
            // The second entry on the same plate gives the non-admin session at the end a car that
            // is still inside.
            CarIn(digit); // stays inside, for the non-admin delete
            // The box count is taken before the form opens, so a refused add leaves it unchanged.
            int boxes = BlackBoxProcess.getBlackBox().Rows.Count;
            Fixture.Office(form =>
            {
                // Empty black-box name or path, empty plate: nothing is added.
                Fixture.Field<TextBox>(form, "tbTen").Text = "";
                // The path is given but the name is empty, so btThem_Click must add nothing.
                Fixture.Field<TextBox>(form, "tbDuongDan").Text = "/tmp";
                Fixture.Handler(form, "btThem_Click");
                Assert.Equal(boxes, BlackBoxProcess.getBlackBox().Rows.Count);
                Fixture.Field<TextBox>(form, "tbBienSoDen").Text = "";
                Fixture.Handler(form, "btThemBSDen_Click");
                // No blank plate may be stored after an add with an empty box.
                Assert.DoesNotContain(BlackDigit.getDigit().Rows.Cast<DataRow>(), r => (string)r["digit"] == "");

                // A fee is adjusted only once.
                Fixture.Field<TextBox>(form, "XRTim").Text = id;
                Fixture.Field<DateTimePicker>(form, "XRTuNgay").Value = DateTime.Today;
                Fixture.Field<DateTimePicker>(form, "XRDenNgay").Value = DateTime.Today;
                Fixture.Handler(form, "btQLTienThu_Click");
                Select(Fixture.Field<DataGridView>(form, "GridViewR").Rows[0]);
                Fixture.Field<TextBox>(form, "XRGia").Text = "4000";
                Fixture.Field<TextBox>(form, "XRNote").Text = "";
                // The first update succeeds even with an empty note, and it sets the fee to 4000.
                Fixture.Handler(form, "btCapNhat_Click");
                Fixture.Field<TextBox>(form, "XRGia").Text = "9000";
                Clear();
                // A second update on the same exit is refused: no confirmation appears and the
                // stored fee stays 4000.
                Fixture.Handler(form, "btCapNhat_Click");
                Assert.False(Said("Cập nhật thành công"));
                Assert.Equal("4000", CarProcess.getCarOut(id, DateTime.Today, DateTime.Today).Rows[0]["cost"].ToString());

                // A car that has left is no junk entry.
                DataGridView grid = Search(form, "Xe đã ra", digit);
                Select(Assert.Single(grid.Rows.Cast<DataGridViewRow>()));
                Clear();
                // Delete on an entry that has left asks nothing, and the entry is still found.
                Fixture.Handler(form, "GridViewV_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.False(Said("Xóa xe rác ?"));
                Assert.Single(Search(form, "Xe đã ra", digit).Rows);

                // A black-box folder that does not exist is refused.
                string name = "Hộp " + Fixture.NewId();
                // The box is stored straight through BlackBoxProcess with a folder that doesn't
                // exist, so it skips the form's checks.
                Assert.True(BlackBoxProcess.insertBlackBox(name, "/khong/co/" + name));
                try
                {
                    Fixture.Handler(form, "tabXemHopDen_Click");
                    Control button = Fixture.Field<Control>(form, "flowLayoutPanel1").Controls.Cast<Control>().Single(c => c.Text == name);
                    Clear();
                    // button_Click isn't public, so it is called by reflection with the box's
                    // button as sender.
                    typeof(MainForm1).GetMethod("button_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { button, EventArgs.Empty });
                    Assert.True(Fixture.Pump(() => Said("Đường dẫn không đúng"), 2000));
                }
                finally
                {
                    // The box is removed even if the asserts fail, so it doesn't show up as an
                    // extra button in later tests.
                    BlackBoxProcess.deleteBlackBox(name);
                }
            });

            // Only the admin deletes junk entries.
            Fixture.Office(form =>
            {
                // This session is opened with the non-admin id, and Delete on a car still inside
                // must neither ask nor remove it.
                DataGridView grid = Search(form, "Xe chưa ra", digit);
                Select(Assert.Single(grid.Rows.Cast<DataGridViewRow>()));
                Clear();
                Fixture.Handler(form, "GridViewV_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.False(Said("Xóa xe rác ?"));
                Assert.Single(Search(form, "Xe chưa ra", digit).Rows);
            }, "B0000001");
        }
    }
}
