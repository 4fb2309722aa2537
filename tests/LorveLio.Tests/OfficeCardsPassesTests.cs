/*
 * Drives the back office's card, vehicle-type and monthly-pass screens end to end. Each test
 * builds its data through the process classes (SmartCardProcess, PartProcess, TicketMonthProcess)
 * or plain SQL, opens MainForm1 inside Fixture.Office, and reaches controls and private handlers
 * by field and method name with reflection. It then checks the database rows and the form's bound
 * tables. Open, Scan and Select stand in for clicks, reader data and grid picks, and each is
 * followed by Fixture.Pump so work queued on the UI thread runs before the next step. Said
 * captures the messages a step shows so prompts and refusals can be compared exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LorveLio;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The back office's card, vehicle-type and monthly-pass jobs, run through MainForm1's handlers as a person
    /// would: sections and tabs clicked, cards scanned on a reader, fields filled, buttons and menu items raised.
    /// </summary>
    public class OfficeCardsPassesTests
    {
        /// <summary>
        /// Covers public and non-public, instance and static members, so reflection can reach
        /// MainForm1's private fields and handlers as well as Control's protected OnClick.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so Fixture.Configs runs before
        /// every test here rather than once for the class.
        /// </summary>
        public OfficeCardsPassesTests()
        {
            Fixture.Configs();
        }

        /// <summary>
        /// Reads a form field of type T by its designer name through Fixture.Field. The tests reach
        /// every control this way, so renaming a field in the form breaks them at run time, not at
        /// compile time.
        /// </summary>
        static T F<T>(MainForm1 form, string name) { return Fixture.Field<T>(form, name); }
        /// <summary>
        /// Text and Set go through the base Control, so they work on text boxes, labels and buttons
        /// alike. Set only assigns Text, so any TextChanged handler the form wired, such as a
        /// search filter, runs as a result.
        /// </summary>
        static string Text(MainForm1 form, string name) { return F<Control>(form, name).Text; }
        static void Set(MainForm1 form, string name, string text) { F<Control>(form, name).Text = text; }

        /// <summary>Clicks ribbon sections and tab headers in turn: each is selected and its Click handlers run.</summary>
        static void Open(MainForm1 form, params string[] tabs)
        {
            // Names are clicked in the order given, section first and then the tabs nested in it,
            // the way a user would click them.
            foreach (string tab in tabs)
            {
                // OnClick is protected, hence the Any flags. Invoking it raises the control's
                // Click event with EventArgs.Empty, so the form's Click handlers run without a
                // real mouse event.
                typeof(Control).GetMethod("OnClick", Any).Invoke(F<Control>(form, tab), new object[] { EventArgs.Empty });
                // The condition never becomes true, so this asks for no early exit. The 300 ms
                // give work that the click queued on the UI thread time to finish before the next
                // name is clicked.
                Fixture.Pump(() => false, 300);
            }
        }

        /// <summary>A card read on a reader while the form is open (the door-controller path's last step).</summary>
        static void Scan(MainForm1 form, string card)
        {
            // OndataChanged is looked up by its exact single-string parameter list, so only that
            // overload is called. The card code is handed in as the data a reader delivered.
            form.GetType().GetMethod("OndataChanged", Any, null, new[] { typeof(string) }, null).Invoke(form, new object[] { card });
            Fixture.Pump(() => false, 200);
        }

        /// <summary>
        /// The cast assumes the grid is bound through a data view, as it is for a DataTable source.
        /// The tests read columns from the DataRow rather than from cells, so hidden or reordered
        /// grid columns don't affect them.
        /// </summary>
        static DataRow Bound(DataGridViewRow row) { return ((DataRowView)row.DataBoundItem).Row; }

        /// <summary>Selects the grid rows whose bound column holds one of the values, as clicks would.</summary>
        static void Select(DataGridView grid, string column, params string[] values)
        {
            // Starting from an empty selection means only the rows matched below end up selected.
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                if (values.Contains(Bound(row)[column].ToString()))
                {
                    // After ClearSelection the current row is unselected, so only the first match
                    // moves CurrentCell. That move fires the grid's current-row handlers, which
                    // the tests expect to fill the edit fields. Later matches only join the
                    // selection, which is how PassesEditedTogetherTakeOneNote ends up with two
                    // selected rows.
                    if (grid.CurrentRow == null || !grid.CurrentRow.Selected)
                        grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    row.Selected = true;
                }
            // Lets the selection handlers' queued work settle before the caller reads the edit
            // fields.
            Fixture.Pump(() => false, 200);
        }

        static void Choose(ComboBox box, string text)
        {
            // Matches on display text through GetItemText, so data-bound items such as
            // DataRowViews compare by what the list shows. If several items match, the last one
            // wins; if none match, the selection stays as it was.
            for (int i = 0; i < box.Items.Count; i++)
                if (box.GetItemText(box.Items[i]) == text)
                    box.SelectedIndex = i;
        }

        /// <summary>
        /// Runs one step and returns the messages it produced, which the tests compare with the
        /// form's prompts and refusals.
        /// </summary>
        static List<string> Said(Action step)
        {
            // Clearing first makes the list hold only what this step said. Several tests compare
            // it with Assert.Equal, so any extra message fails them.
            lock (Fixture.Messages) Fixture.Messages.Clear();
            step();
            // The pump lets messages shown by work queued after the handler still reach the list
            // before it is copied.
            Fixture.Pump(() => false, 300);
            // ToList copies under the same lock, so the caller gets a snapshot that later messages
            // can't change.
            lock (Fixture.Messages) return Fixture.Messages.ToList();
        }

        /// <summary>A fresh card code whose last byte is not 0, so its reversed id keeps 8 hex digits on the wire.</summary>
        static string NewCard() { return Fixture.NewId().Substring(0, 6) + "5A"; }

        /// <summary>
        /// Inserts a new in-use card of type 1, numbered with the next identify value from
        /// getMaxSmartCard. The insert must report thanhcong, so a failed setup stops the test
        /// here, before any form opens.
        /// </summary>
        static SmartCardM Card()
        {
            var p = new SmartCardProcess(NewCard());
            p.smartCard.Identify = SmartCardProcess.getMaxSmartCard();
            p.smartCard.Type = 1;
            p.smartCard.Using = true;
            Assert.Equal(SmartCardStatus.thanhcong, p.InsertSmartCard());
            return p.smartCard;
        }

        /// <summary>A pass on a new card, as the register tab saves it; its plate and note are unique.</summary>
        static DataRow Pass(string note = null)
        {
            // Saves a pass straight through TicketMonthProcess, so tests on the find, renew, lost
            // and activate tabs start from a known row.
            var p = new TicketMonthProcess();
            var m = p.ticketMonth;
            SmartCardM card = Card();
            m.Id = card.Id;
            m.Stt = card.Identify.ToString();
            // The plate and company embed the card id, so a plate search or text filter finds
            // exactly this pass.
            m.Digit = "59T" + card.Id;
            m.TenKH = "Khách " + card.Id;
            m.CMND = m.Email = m.Address = "";
            m.Company = "Cty " + card.Id;
            // Tests that edit several passes together pass one shared note, so a single search
            // shows all of them.
            m.Note = note ?? "ghi chú " + card.Id;
            m.CarKind = "Wave";
            // The 120000 amount is the base that PassIsPaid adds the collected sum to: 120000 +
            // 50000 gives the expected 170000.
            m.Amount = "120000";
            // Ties the pass to vehicle type 1, the same type whose amount the register tab shows
            // as its fee.
            m.IdPart = "1";
            m.DateStart = DateTime.Today;
            // An end 29 days from today is why PassIsRenewedByCount expects the renewal to start
            // on day 30.
            m.DateEnd = DateTime.Today.AddDays(29);
            m.Images = "";
            m.Account = "admin";
            // The returned row carries the rowid that later checks use to tell renewals from
            // history. A null row means the insert failed.
            DataRow row = p.insertVeThang();
            Assert.NotNull(row);
            return row;
        }

        /// <summary>
        /// Renewals and card moves add or keep rows under a card id, so the highest rowid is the
        /// card's current pass row and older rows remain as history.
        /// </summary>
        static DataRow Latest(string id)
        {
            return UsingSql.GetQuery("select top 1 * from ticketmonth where id = '" + id + "' order by rowid desc").Rows[0];
        }

        /// <summary>
        /// Only builds the Part, without saving it: callers either insert it or let the form save
        /// it. The id comes from getMaxPart, and the name and sign come from a fresh id (the sign
        /// is Q plus its first four characters), so they only clash with rows a test sets up on
        /// purpose.
        /// </summary>
        static Part NewPart()
        {
            string n = Fixture.NewId();
            return new Part { Id = PartProcess.getMaxPart().ToString(), Name = "Xe thử " + n, Sign = "Q" + n.Substring(0, 4), Amount = "5000", Limit = "0" };
        }

        /// <summary>
        /// Deletes a vehicle type by id alone. Tests call it in finally blocks so a failing test
        /// still removes the types it added.
        /// </summary>
        static void Drop(string partId)
        {
            var p = new PartProcess();
            p.part.Id = partId;
            p.DeletePart();
        }

        // ---- Cards ----

        [Fact]
        public void SwipeOnCreateTabAddsCard()
        {
            // Fixture.Swipe sends the card through the reader path, whereas Scan calls
            // OndataChanged directly. The test waits up to 5 s for the serial box to change,
            // because the card is added after the swipe call returns.
            Fixture.Office(form =>
            {
                Open(form, "riQuanLyTheXe", "tabQuanLyTheXe", "tabTaoThe");
                // Selects vehicle type 2 before the swipe, and the saved card must carry it as its
                // Type.
                F<ComboBox>(form, "cbLoaiXeThem").SelectedValue = 2;
                string stt = Text(form, "tbTaoTheChip_STT");
                string card = NewCard();
                Fixture.Swipe(card);
                Assert.True(Fixture.Pump(() => Text(form, "tbTaoTheChip_STT") != stt, 5000));

                SmartCardM sc = SmartCardProcess.getSmartCardbyId(card);
                // The new card takes the serial number that was shown before the swipe.
                Assert.Equal(int.Parse(stt), sc.Identify);
                Assert.Equal(2, sc.Type);
                Assert.True(sc.Using);
                // After a save the serial box moves on by one, for example from 17 to 18, and the
                // code box is emptied for the next card.
                Assert.Equal((int.Parse(stt) + 1).ToString(), Text(form, "tbTaoTheChip_STT"));
                Assert.Equal("", Text(form, "txtTheChip_MaThe"));
                Assert.Single(F<DataTable>(form, "tbDSThe").Select("id = '" + card + "'"));
            });
        }

        [Fact]
        public void ScanOnFindTabShowsCard()
        {
            SmartCardM card = Card();
            Fixture.Office(form =>
            {
                Open(form, "riQuanLyTheXe", "tabQuanLyTheXe", "tabTimThe");
                // A scan on the find tab puts the code in the search box, and the grid is expected
                // to filter down to that one card.
                Scan(form, card.Id);
                var grid = F<DataGridView>(form, "btImportDSXe");
                Assert.Equal(card.Id, Text(form, "tb_timKiemTheChip"));
                Assert.Equal(card.Id, Bound(grid.Rows.Cast<DataGridViewRow>().Single())["id"].ToString());
                // Selecting the row is what copies the code and serial number into the edit fields
                // checked below.
                Select(grid, "id", card.Id);
                Assert.Equal(card.Id, Text(form, "tb_timKiemTheChipMa"));
                Assert.Equal(card.Identify.ToString(), Text(form, "tbTimTheChipSTT"));
            });
        }

        [Fact]
        public void CardEditSavesCodeTypeAndUse()
        {
            SmartCardM card = Card();
            string code = NewCard();
            Fixture.Office(form =>
            {
                Open(form, "riQuanLyTheXe", "tabQuanLyTheXe", "tabTimThe");
                Set(form, "tb_timKiemTheChip", card.Id);
                Select(F<DataGridView>(form, "btImportDSXe"), "id", card.Id);
                Set(form, "tb_timKiemTheChipMa", code);
                F<ComboBox>(form, "cbLoaiXeTim").SelectedValue = 2;
                F<CheckBox>(form, "cbTimTheChipUsing").Checked = false;
                // Saves the card under a new code, with type 2 and marked as not in use.
                Fixture.Handler(form, "btTimTheChipLuu_Click");

                // Saving under a new code replaces the card: the old id no longer exists, while
                // the new id keeps the old serial number.
                Assert.Null(SmartCardProcess.getSmartCardbyId(card.Id));
                SmartCardM saved = SmartCardProcess.getSmartCardbyId(code);
                Assert.Equal(card.Identify, saved.Identify);
                Assert.Equal(2, saved.Type);
                Assert.False(saved.Using);
                Assert.Single(F<DataTable>(form, "tbDSThe").Select("id = '" + code + "'"));
            });
        }

        [Fact]
        public void DeleteKeyOnCardListRemovesCard()
        {
            SmartCardM card = Card();
            Fixture.Office(form =>
            {
                Open(form, "riQuanLyTheXe", "tabQuanLyTheXe", "tabTimThe");
                Set(form, "tb_timKiemTheChip", card.Id);
                Select(F<DataGridView>(form, "btImportDSXe"), "id", card.Id);
                // The Delete key reaches the grid's KeyDown handler directly. The card is gone
                // afterwards, so the confirmation shown in Said was answered with yes.
                List<string> said = Said(() => Fixture.Handler(form, "btImportDSXe_KeyDown", new KeyEventArgs(Keys.Delete)));

                Assert.Contains("Bạn có muốn xóa thẻ xe này ?", said);
                Assert.Null(SmartCardProcess.getSmartCardbyId(card.Id));
                Assert.Empty(F<DataTable>(form, "tbDSThe").Select("id = '" + card.Id + "'"));
            });
        }

        [Fact]
        public void StockActivationUnlocksCard()
        {
            SmartCardM card = Card();
            // Setting dayunlimit 40 days back makes the activation tab list the card as locked,
            // which the status check below expects.
            UsingSql.Proccess("update smartcard set dayunlimit = '" + DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd") + "' where id = '" + card.Id + "'");
            Fixture.Office(form =>
            {
                Open(form, "riQuanLyTheXe", "tab_KichHoatThe");
                Scan(form, card.Id);
                Fixture.Handler(form, "btTimTheKH_Click");
                var grid = F<DataGridView>(form, "gridKHT");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Đã khóa", Bound(row)["status"].ToString());
                // Ticking the first cell, the row's check box, marks the row for btKH_Click to act
                // on.
                row.Cells[0].Value = true;
                Fixture.Handler(form, "btKH_Click");

                Assert.Equal("Chưa khóa", Bound(grid.Rows.Cast<DataGridViewRow>().Single())["status"].ToString());
                // Activation unlocks the card and records today as its latest log day.
                Assert.Equal(DateTime.Today, SmartCardProcess.getLitmitStatus(card.Id).recentDayLog.Date);
            });
        }

        [Fact]
        public void CardChecksRefuseDuplicateCodes()
        {
            SmartCardM card = Card(), other = Card();
            Fixture.Office(form =>
            {
                Open(form, "riQuanLyTheXe", "tabQuanLyTheXe", "tabTaoThe");
                string stt = Text(form, "tbTaoTheChip_STT");
                Scan(form, card.Id);
                // Scanning a code already on file only shows the exists label: no card is added
                // and the serial number does not advance.
                Assert.Equal("(*) đã tồn tại", Text(form, "lbdatontaithe"));
                Assert.Equal(stt, Text(form, "tbTaoTheChip_STT"));

                Open(form, "tabTimThe");
                Set(form, "tb_timKiemTheChip", card.Id);
                Select(F<DataGridView>(form, "btImportDSXe"), "id", card.Id);
                Set(form, "tb_timKiemTheChipMa", other.Id);
                Fixture.Handler(form, "btTimTheChipLuu_Click");
                // Saving one card under another card's code shows the duplicate-code label, and
                // both cards keep their serial numbers.
                Assert.Equal("(*) trùng mã thẻ", Text(form, "lbltrungmathetim"));
                Assert.Equal(card.Identify, SmartCardProcess.getSmartCardbyId(card.Id).Identify);
                Assert.Equal(other.Identify, SmartCardProcess.getSmartCardbyId(other.Id).Identify);
            });
        }

        // ---- Vehicle types ----

        [Fact]
        public void VehicleTypeIsAdded()
        {
            Part part = NewPart();
            // The id is left empty because the form assigns it. It is read back from
            // i_TaoLoaiXe_Ma, so the finally block drops the number the form actually used.
            part.Id = ""; // the form numbers it
            try
            {
                Fixture.Office(form =>
                {
                    Open(form, "riQuanLyTheXe", "tab_QuanLyLoaiXe");
                    part.Id = Text(form, "i_TaoLoaiXe_Ma");
                    Set(form, "i_TaoLoaiXe_Ten", part.Name);
                    Set(form, "i_TaoLoaiXe_Kyhieu", part.Sign);
                    Set(form, "i_TaoLoaiXe_tien", "5000");
                    Set(form, "i_TaoLoaiXe_Limit", "3");
                    Fixture.Handler(form, "btThemLoaiXe_Click");

                    DataRow saved = PartProcess.getPart(part.Id);
                    Assert.Equal(part.Name, saved["name"].ToString());
                    Assert.Equal(part.Sign, saved["sign"].ToString());
                    Assert.Equal("5000", saved["amount"].ToString());
                    Assert.Equal("3", saved["limit"].ToString());
                    Assert.Single(((DataTable)F<DataGridView>(form, "gridLoaiXe").DataSource).Select("name = '" + part.Name + "'"));
                    // After a save the id box offers the next number, for example 13 after 12.
                    Assert.Equal((int.Parse(part.Id) + 1).ToString(), Text(form, "i_TaoLoaiXe_Ma"));
                });
            }
            finally { Drop(part.Id); }
        }

        [Fact]
        public void VehicleTypeIsEdited()
        {
            var p = new PartProcess { part = NewPart() };
            Assert.Equal(PartStatus.thanhcong, p.InsertPart());
            try
            {
                Fixture.Office(form =>
                {
                    Open(form, "riQuanLyTheXe", "tab_QuanLyLoaiXe");
                    var grid = F<DataGridView>(form, "gridLoaiXe");
                    Select(grid, "id", p.part.Id);
                    Assert.Equal(p.part.Name, Text(form, "i_ChinhSuaLoaiXe_Ten"));
                    // The edit button toggles: the first press opens the fields for editing and
                    // the second press saves them, after which the button shows its edit label
                    // again.
                    Fixture.Handler(form, "bChinhLoaiXe_Them_Click");
                    Set(form, "i_ChinhSuaLoaiXe_Ten", p.part.Name + " mới");
                    Set(form, "i_ChinhSuaLoaiXe_tien", "7000");
                    Set(form, "i_ChinhSuaLoaiXe_Limit", "5");
                    Fixture.Handler(form, "bChinhLoaiXe_Them_Click");

                    DataRow saved = PartProcess.getPart(p.part.Id);
                    Assert.Equal(p.part.Name + " mới", saved["name"].ToString());
                    Assert.Equal("7000", saved["amount"].ToString());
                    Assert.Equal("5", saved["limit"].ToString());
                    // The grid's second cell holds the name, and the selected row must show the
                    // new name without a reload.
                    Assert.Equal(p.part.Name + " mới", grid.SelectedRows[0].Cells[1].Value.ToString());
                    Assert.Equal("CHỈNH SỬA", Text(form, "bChinhLoaiXe_Them"));
                });
            }
            finally { Drop(p.part.Id); }
        }

        [Fact]
        public void VehicleTypeIsDeleted()
        {
            var p = new PartProcess { part = NewPart() };
            Assert.Equal(PartStatus.thanhcong, p.InsertPart());
            try
            {
                Fixture.Office(form =>
                {
                    Open(form, "riQuanLyTheXe", "tab_QuanLyLoaiXe");
                    var grid = F<DataGridView>(form, "gridLoaiXe");
                    Select(grid, "id", p.part.Id);
                    // The delete confirmation appears in Said, and the type is gone afterwards, so
                    // the prompt was accepted.
                    List<string> said = Said(() => Fixture.Handler(form, "btnXoaLoaiXe_Click"));

                    Assert.Contains("Bạn có muốn xóa loại xe này ?", said);
                    Assert.Null(PartProcess.getPart(p.part.Id));
                    // The type is removed from the grid as well as from the table.
                    Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => Bound(r)["id"].ToString() == p.part.Id);
                });
            }
            finally { Drop(p.part.Id); }
        }

        [Fact]
        public void VehicleTypeChecksRefuseBadInput()
        {
            var p = new PartProcess { part = NewPart() };
            Assert.Equal(PartStatus.thanhcong, p.InsertPart());
            var q = new PartProcess { part = NewPart() };
            Assert.Equal(PartStatus.thanhcong, q.InsertPart());
            Part fresh = NewPart();
            try
            {
                Fixture.Office(form =>
                {
                    Open(form, "riQuanLyTheXe", "tab_QuanLyLoaiXe");
                    // Each attempt fills every field on the create panel, presses add and returns
                    // what the form said. Comparing with a one-item array means each bad input
                    // must produce exactly one message.
                    Func<string, string, string, string, List<string>> add = (id, name, sign, fee) =>
                    {
                        Set(form, "i_TaoLoaiXe_Ma", id);
                        Set(form, "i_TaoLoaiXe_Ten", name);
                        Set(form, "i_TaoLoaiXe_Kyhieu", sign);
                        Set(form, "i_TaoLoaiXe_tien", fee);
                        Set(form, "i_TaoLoaiXe_Limit", "0");
                        return Said(() => Fixture.Handler(form, "btThemLoaiXe_Click"));
                    };
                    // An empty name and a non-numeric fee such as 5k both give the fill-in
                    // message. The next three attempts clash with only one of p's id, sign or name
                    // each, so each message shows which check fired.
                    Assert.Equal(new[] { "Vui lòng điền đủ thông tin" }, add(fresh.Id, "", fresh.Sign, "5000"));
                    Assert.Equal(new[] { "Vui lòng điền đủ thông tin" }, add(fresh.Id, fresh.Name, fresh.Sign, "5k"));
                    Assert.Equal(new[] { "Trùng mã thẻ" }, add(p.part.Id, fresh.Name, fresh.Sign, "5000"));
                    Assert.Equal(new[] { "Trùng ký hiệu" }, add(fresh.Id, fresh.Name, p.part.Sign, "5000"));
                    Assert.Equal(new[] { "Trùng tên" }, add(fresh.Id, p.part.Name, fresh.Sign, "5000"));
                    // None of the refused attempts saved the fresh type.
                    Assert.Null(PartProcess.getPart(fresh.Id));

                    // Editing one type onto another's name, then onto its sign.
                    Select(F<DataGridView>(form, "gridLoaiXe"), "id", q.part.Id);
                    // The first press opens q for editing, and the next press tries to save it
                    // under p's name, which the form refuses with its own message for a name
                    // clash.
                    Fixture.Handler(form, "bChinhLoaiXe_Them_Click");
                    Set(form, "i_ChinhSuaLoaiXe_Ten", p.part.Name);
                    Assert.Equal(new[] { "Trùng tên tài khoản" }, Said(() => Fixture.Handler(form, "bChinhLoaiXe_Them_Click")));
                    // Opens editing again before the second attempt, following the same
                    // open-then-save pattern as the first.
                    Fixture.Handler(form, "bChinhLoaiXe_Them_Click");
                    Set(form, "i_ChinhSuaLoaiXe_Ten", q.part.Name);
                    Set(form, "i_ChinhSuaLoaiXe_Kyhieu", p.part.Sign);
                    Assert.Equal(new[] { "Trùng ký hiệu" }, Said(() => Fixture.Handler(form, "bChinhLoaiXe_Them_Click")));
                    // q keeps its sign, so the refused edit wrote nothing.
                    Assert.Equal(q.part.Sign, PartProcess.getPart(q.part.Id)["sign"].ToString());
                });
            }
            finally { Drop(p.part.Id); Drop(q.part.Id); Drop(fresh.Id); }
        }

        // ---- Monthly passes ----

        /// <summary>Opens the pass section on the given tabs once its list is in the grid.</summary>
        static DataGridView Passes(MainForm1 form, params string[] tabs)
        {
            // The pass section is always clicked first, followed by the tabs named by the caller.
            Open(form, new[] { "riQuanLyVeThang" }.Concat(tabs).ToArray());
            var grid = F<DataGridView>(form, "gridViewQLTT");
            // Waits up to 5 s until the grid is bound to tblDSVeThang, because the list is filled
            // after the section opens.
            Assert.True(Fixture.Pump(() => grid.DataSource == F<DataTable>(form, "tblDSVeThang"), 5000));
            return grid;
        }

        /// <summary>The pass list searched for one pass and its row selected, which fills the edit panel.</summary>
        static DataGridView Found(MainForm1 form, string id)
        {
            DataGridView grid = Passes(form, "tabtaoVT", "tabTimVeThang");
            // Typing an id in the search box filters the list, so Select then finds the single
            // pass.
            Set(form, "tbCSVT_TIM", id);
            Select(grid, "id", id);
            // Confirms the filter and the selection landed on the intended pass before the caller
            // acts on it.
            Assert.Equal(id, Bound(grid.SelectedRows[0])["id"].ToString());
            return grid;
        }

        static void BackDate(DataRow pass)
        {
            // Moves dayunlimit 60 days back on this row only, chosen by rowid. The activation and
            // unlock tests then expect the pass to appear as locked.
            UsingSql.Proccess("update ticketmonth set dayunlimit = '" + DateTime.Today.AddDays(-60).ToString("yyyy-MM-dd") + "' where rowid = " + pass["rowid"]);
        }

        [Fact]
        public void PassIsRegisteredWithAPicture()
        {
            SmartCardM card = Card();
            string plate = "59P" + card.Id;
            Fixture.Office(form =>
            {
                Passes(form, "tabtaoVT", "tabTaoVeThang");
                Scan(form, card.Id);
                // The scan fills the serial number from the card, and the fee box shows vehicle
                // type 1's amount.
                Assert.Equal(card.Identify.ToString(), Text(form, "tbTVT_STT"));
                Assert.Equal(PartProcess.getPart("1")["amount"].ToString(), Text(form, "tbTVT_PDX"));
                Set(form, "tbTVT_BS", plate);
                Set(form, "tbTVT_TKH", "Lê Văn Tháng");
                // The apostrophes in the note must come back unchanged from the saved row.
                Set(form, "tbTVT_GC", "Khách 'VIP'");
                // What a right click on the picture box leaves once a file is chosen in its dialog.
                F<PictureBox>(form, "ptTVT_HinhAnh").Image = new Bitmap(64, 48);
                // ThemHinh set to true is the flag the save reads to know a picture was chosen.
                // Without it only the Image would be set, and the picture check below would fail.
                form.GetType().GetField("ThemHinh", Any).SetValue(form, true);
                Fixture.Handler(form, "btnVeThangThem_Click");

                DataRow saved = Latest(card.Id);
                Assert.Equal(plate, saved["digit"].ToString());
                Assert.Equal("Lê Văn Tháng", saved["tenkh"].ToString());
                Assert.Equal("Khách 'VIP'", saved["note"].ToString());
                // A registered pass is saved with status 0 and ends one month from today. Its
                // picture is stored under the card id and is read back at the 64 px width it was
                // saved with.
                Assert.Equal("0", saved["status"].ToString());
                Assert.Equal(DateTime.Today.AddMonths(1), ((DateTime)saved["dateend"]).Date);
                Assert.Equal(card.Id, saved["images"].ToString());
                Assert.Equal(64, SaveDb.ShowTictketImages("HinhVeThang", card.Id).Width);
                Assert.Single(F<DataTable>(form, "tblDSVeThang").Select("id = '" + card.Id + "'"));
            });
        }

        [Fact]
        public void PassSearchedByScanIsEdited()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            Fixture.Office(form =>
            {
                DataGridView grid = Passes(form, "tabtaoVT", "tabTimVeThang");
                Scan(form, id);
                // The scan filters the grid so that exactly one row stays visible.
                Assert.Equal(id, Bound(grid.Rows.Cast<DataGridViewRow>().Single(r => r.Visible))["id"].ToString());
                Select(grid, "id", id);
                Assert.Equal(pass["tenkh"].ToString(), Text(form, "tbCSVT_TKH"));
                // The first press opens the edit fields and the second press, after the new name
                // and end date are set, saves them.
                Fixture.Handler(form, "btCSVT_GN_Click");
                Set(form, "tbCSVT_TKH", "Tên mới " + id);
                F<DateTimePicker>(form, "tbCSVT_NHH").Value = DateTime.Today.AddDays(59);
                Fixture.Handler(form, "btCSVT_GN_Click");

                DataRow saved = Latest(id);
                Assert.Equal("Tên mới " + id, saved["tenkh"].ToString());
                Assert.Equal(DateTime.Today.AddDays(59), ((DateTime)saved["dateend"]).Date);
                // An edited pass is saved with status 1, unlike the 0 a new registration gets.
                Assert.Equal("1", saved["status"].ToString());
                Assert.Equal("Tên mới " + id, F<DataTable>(form, "tblDSVeThang").Select("id = '" + id + "'")[0]["tenkh"].ToString());
                Assert.Equal("CHỈNH SỬA", Text(form, "btCSVT_GN"));
            });
        }

        [Fact]
        public void PassesEditedTogetherTakeOneNote()
        {
            string note = "chung " + Fixture.NewId();
            DataRow a = Pass(note), b = Pass(note);
            Fixture.Office(form =>
            {
                DataGridView grid = Passes(form, "tabtaoVT", "tabTimVeThang");
                Set(form, "tbCSVT_TIM", note);
                // Both passes share the note, so the search shows both of them and both are
                // selected.
                Select(grid, "id", a["id"].ToString(), b["id"].ToString());
                Assert.Equal(2, grid.SelectedRows.Count);
                Fixture.Handler(form, "btCSVT_GN_Click");
                Set(form, "tbCSVT_GC", "mới " + note);
                // With two rows selected, one save writes the new note to both and shows the
                // updated message.
                Assert.Contains("Đã cập nhật", Said(() => Fixture.Handler(form, "btCSVT_GN_Click")));

                Assert.Equal("mới " + note, Latest(a["id"].ToString())["note"].ToString());
                Assert.Equal("mới " + note, Latest(b["id"].ToString())["note"].ToString());
            });
        }

        [Fact]
        public void PassIsDeletedFromTheList()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            Fixture.Office(form =>
            {
                Found(form, id);
                // The delete menu item asks exactly one question before it acts.
                Assert.Equal(new[] { "Bạn có muốn xóa ?" }, Said(() => Fixture.Handler(form, "toolStripMenuItem1_Click")));

                // Deleting from the list keeps the row but sets its status to 2, takes the card
                // out of use and removes the pass from the list.
                Assert.Equal("2", Latest(id)["status"].ToString());
                Assert.False(SmartCardProcess.getSmartCardbyId(id).Using);
                Assert.Empty(F<DataTable>(form, "tblDSVeThang").Select("id = '" + id + "'"));
            });
        }

        [Fact]
        public void PassIsPaid()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            Fixture.Office(form =>
            {
                Found(form, id);
                Set(form, "tbCSVTDaThu", "50000");
                List<string> said = Said(() => Fixture.Handler(form, "thanhToanToolStripMenuItem_Click"));

                // Paying shows two prompts in this order, the pay question and then the
                // already-paid warning, and both are accepted.
                Assert.Equal(new[] { "Bạn có muốn thanh toán ?", "Vé đã thanh toán, bạn có muốn tiếp tục ?" }, said);
                // The saved 170000 is the pass amount 120000 plus the 50000 typed in.
                Assert.Equal("170000", Latest(id)["chargesamount"].ToString());
                Assert.Equal("170000", F<DataTable>(form, "tblDSVeThang").Select("id = '" + id + "'")[0]["chargesamount"].ToString());
            });
        }

        [Fact]
        public void PassIsRenewedByDates()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            Fixture.Office(form =>
            {
                Passes(form, "tabTraCuuVeThang");
                Scan(form, id);
                Fixture.Handler(form, "btTimHH_Click");
                var grid = F<DataGridView>(form, "gridViewDT");
                // Ticking the first cell marks the found pass for renewal.
                grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value = true;
                F<DateTimePicker>(form, "comNgayBDDT").Value = DateTime.Today.AddDays(30);
                F<DateTimePicker>(form, "comNgayHetHanDT").Value = DateTime.Today.AddDays(60);
                Fixture.Handler(form, "btGiaHanTheoNgay");

                DataRow renewed = Latest(id);
                // Renewal adds a new row rather than changing the old one: the rowid differs, and
                // the grid now shows the new row.
                Assert.NotEqual(pass["rowid"].ToString(), renewed["rowid"].ToString());
                // The start date is compared without .Date, so it must be stored at midnight of
                // the chosen day.
                Assert.Equal(DateTime.Today.AddDays(30), (DateTime)renewed["datestart"]);
                Assert.Equal(DateTime.Today.AddDays(60), ((DateTime)renewed["dateend"]).Date);
                Assert.Equal(renewed["rowid"].ToString(), Bound(grid.Rows.Cast<DataGridViewRow>().Single())["rowid"].ToString());
            });
        }

        [Fact]
        public void PassIsRenewedByCount()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            Fixture.Office(form =>
            {
                Passes(form, "tabTraCuuVeThang");
                Set(form, "txtMaTheDT", id);
                Fixture.Handler(form, "btTimHH_Click");
                F<DataGridView>(form, "gridViewDT").Rows.Cast<DataGridViewRow>().Single().Cells[0].Value = true;
                // With 30 days, a pass that ends on day 29 is renewed from day 30 to day 59, one
                // day after the old end up to 30 days after it.
                Set(form, "tbAddMonth", "30");
                Fixture.Handler(form, "btGiaHanDonThang_Click");

                DataRow renewed = Latest(id);
                DateTime end = ((DateTime)pass["dateend"]).Date;
                Assert.Equal(end.AddDays(1), ((DateTime)renewed["datestart"]).Date);
                Assert.Equal(end.AddDays(30), ((DateTime)renewed["dateend"]).Date);
            });
        }

        [Fact]
        public void LostPassMovesToANewCard()
        {
            DataRow first = Pass();
            string id = first["id"].ToString(), history = "select status from ticketmonth where rowid = " + first["rowid"];
            // renewed once: the first row stays as its history
            Assert.True(TicketMonthProcess.giahanVe(new List<string> { first["rowid"].ToString() }, DateTime.Today.AddDays(30), DateTime.Today.AddDays(59), "admin"));
            DataRow pass = Latest(id);
            // Records the history row's status now, so it can be checked unchanged after the move.
            string status = UsingSql.GetQuery(history).Rows[0][0].ToString();
            // Marks the current pass as lost. PassChecksRefuseBadInput reads such a pass back with
            // status 3.
            Assert.True(TicketMonthProcess.setLuuMatTheThang(id, "admin"));
            SmartCardM fresh = Card();
            Fixture.Office(form =>
            {
                Passes(form, "tabMatTheThang");
                // Lost passes are looked up by plate, which embeds the old card id.
                Set(form, "textBoxTimVT", pass["digit"].ToString());
                Fixture.Handler(form, "buttonTimVT_Click");
                var grid = F<DataGridView>(form, "gridViewMatThe");
                Select(grid, "id", id);
                Assert.Equal(id, Text(form, "tbMTVT"));
                Scan(form, fresh.Id);
                // The serial number of the new card is typed in to go with it.
                Set(form, "tbSTTVT", fresh.Identify.ToString());
                Fixture.Handler(form, "btCapNhatVT_Click");

                DataRow moved = Latest(fresh.Id);
                // The move keeps the same row: it now sits under the new card id, is active with
                // status 1 and carries the new card's serial number.
                Assert.Equal(pass["rowid"].ToString(), moved["rowid"].ToString());
                Assert.Equal("1", moved["status"].ToString());
                Assert.Equal(fresh.Identify.ToString(), moved["stt"].ToString());
                DataGridViewRow shown = grid.Rows.Cast<DataGridViewRow>().Single(r => Bound(r)["rowid"].ToString() == pass["rowid"].ToString());
                // The grid shows the moved row under the new card id without a reload.
                Assert.Equal(fresh.Id, shown.Cells["IDMT"].Value.ToString());
                Assert.Equal(status, UsingSql.GetQuery(history).Rows[0][0].ToString()); // moved with the card, not made active again
            });
        }

        [Fact]
        public void LockedPassIsActivated()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            BackDate(pass);
            Fixture.Office(form =>
            {
                Passes(form, "tabKichHoatTheThang");
                Scan(form, id);
                Fixture.Handler(form, "btTimKH_Click");
                var grid = F<DataGridView>(form, "gridKH");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                // The back-dated pass shows as locked on the activation tab.
                Assert.Equal("Đã khóa", Bound(row)["status"].ToString());
                row.Cells[0].Value = true;
                Fixture.Handler(form, "btKichHoat_Click");

                Assert.Equal("Chưa khóa", Bound(grid.Rows.Cast<DataGridViewRow>().Single())["status"].ToString());
                // Activation sets dayunlimit to today, so the latest row no longer counts as
                // locked.
                Assert.Equal(DateTime.Today, ((DateTime)Latest(id)["dayunlimit"]).Date);
            });
        }

        [Fact]
        public void UnlockFromListKeepsThePass()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            BackDate(pass);
            Fixture.Office(form =>
            {
                Found(form, id);
                // The unlock menu item reports success through the message captured by Said.
                Assert.Contains("Mở khóa thẻ thành công", Said(() => Fixture.Handler(form, "toolStripMenuItem2_Click")));

                DataRow saved = Latest(id);
                // Unlocking from the list sets the status back to 0, sets dayunlimit to today and
                // puts the card back in use.
                Assert.Equal("0", saved["status"].ToString());
                Assert.Equal(DateTime.Today, ((DateTime)saved["dayunlimit"]).Date);
                Assert.True(SmartCardProcess.getSmartCardbyId(id).Using);
            });
        }

        [Fact]
        public void PassLogShowsItsEntries()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            Fixture.Office(form =>
            {
                Passes(form, "tabNhatKyVeThang");
                Scan(form, id);
                var grid = F<DataGridView>(form, "gvHeThong_XemThongTin");
                // The blank first entries of the two filter lists mean any kind and any vehicle type.
                Choose(F<ComboBox>(form, "cb_LoaiThaoTac"), "");
                Choose(F<ComboBox>(form, "cb_loaiXe"), "");
                // Both the filtered view and the view of all entries must show exactly one entry
                // for this new pass, the one recording its creation.
                foreach (string view in new[] { "btXemNhatKy_Click", "btXemNhatKyAll_Click" })
                {
                    // Clearing DataSource first means the cast below reads the table this handler
                    // bound, not the one from the previous pass of the loop.
                    grid.DataSource = null;
                    Fixture.Handler(form, view);
                    DataRow entry = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single();
                    Assert.Equal("Thêm vé tháng", entry["processtype"].ToString());
                    Assert.Equal(id, entry["id"].ToString());
                }
                Select(grid, "id", id);
                // Selecting the log entry fills the plate box from the pass.
                Assert.Equal(pass["digit"].ToString(), Text(form, "txtBSNK"));
            });
        }

        [Fact]
        public void PassChecksRefuseBadInput()
        {
            DataRow pass = Pass();
            string id = pass["id"].ToString();
            DataRow other = Pass();
            // Marks the first pass as lost so the lost-card tab can find it for the last check.
            Assert.True(TicketMonthProcess.setLuuMatTheThang(id, "admin"));
            Fixture.Office(form =>
            {
                // Register: no plate, start not before end, a card that already holds a pass.
                Passes(form, "tabtaoVT", "tabTaoVeThang");
                // other's card already holds a pass, which trips the third check once the plate
                // and dates are valid.
                Set(form, "tbTVT_MT", other["id"].ToString());
                Set(form, "tbTVT_BS", "");
                Assert.Equal(new[] { "Vui lòng điền đủ thông tin" }, Said(() => Fixture.Handler(form, "btnVeThangThem_Click")));
                Set(form, "tbTVT_BS", "59Z99999");
                // Equal start and end dates are refused with the same start-after-end message.
                F<DateTimePicker>(form, "tbTVT_NHH").Value = F<DateTimePicker>(form, "tbTVT_NDK").Value;
                Assert.Equal(new[] { "Thời gian BD lớn hơn thời gian KT" }, Said(() => Fixture.Handler(form, "btnVeThangThem_Click")));
                F<DateTimePicker>(form, "tbTVT_NHH").Value = DateTime.Today.AddMonths(1);
                // With a plate and a valid end date, the remaining refusal is the card that
                // already holds a pass.
                Assert.Equal(new[] { "Mã thẻ tháng đã tồn tại" }, Said(() => Fixture.Handler(form, "btnVeThangThem_Click")));

                // Edit: no plate.
                Open(form, "tabTimVeThang");
                Set(form, "tbCSVT_TIM", other["id"].ToString());
                Select(F<DataGridView>(form, "gridViewQLTT"), "id", other["id"].ToString());
                Fixture.Handler(form, "btCSVT_GN_Click");
                Set(form, "tbCSVT_BS", "");
                Assert.Equal(new[] { "Vui lòng điền đủ thông tin" }, Said(() => Fixture.Handler(form, "btCSVT_GN_Click")));
                // Cancels the edit, so the refused change is not left pending when the next tab
                // opens.
                Fixture.Handler(form, "btCSVT_HUY_Click");

                // Lost pass re-issued onto a card that holds another pass.
                Open(form, "tabMatTheThang");
                Set(form, "textBoxTimVT", pass["digit"].ToString());
                Fixture.Handler(form, "buttonTimVT_Click");
                Select(F<DataGridView>(form, "gridViewMatThe"), "id", id);
                Set(form, "tbMTVT", other["id"].ToString());
                // The newline is part of the message text, so the comparison must include it.
                Assert.Contains("Thẻ đã được dùng cho xe khác.\nVui lòng chọn thẻ khác", Said(() => Fixture.Handler(form, "btCapNhatVT_Click")));
                // The lost pass keeps status 3 and the other pass keeps its plate, so the refused
                // move changed neither row.
                Assert.Equal("3", Latest(id)["status"].ToString());
                Assert.Equal(other["digit"].ToString(), Latest(other["id"].ToString())["digit"].ToString());
            });
        }
    }
}
