/*
 * Drives the parking gate screen and its dialogs the way its events do, then checks the message
 * labels, the car table, the saved pictures, the LED log and the list of opened doors. Private
 * members are reached by reflection, and handlers are invoked directly, so a test runs on the
 * form's own thread. OnGate opens the gate on a port of its own and restores the configured one
 * afterwards. Dialogs open modally from inside a key handler, so OnOpen must be armed before the
 * key that opens them. The last test launches the whole program under mono against a local update
 * server.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LorveLio.C.Other;
using WG3000_COMM.Core;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The gate screen's jobs, run as its events run them: keys through its KeyDown handler, card swipes as UDP
    /// records to the door-controller stand-in, dialogs answered while they are open.
    /// </summary>
    public class GateTests
    {
        /// <summary>
        /// Binding flags that find any field or method, public or not, instance or static, so the
        /// helpers can reach the designer's private controls and handlers by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// The staff card used for shift sign-in; the tests expect it to belong to user nv01
        /// (password 123).
        /// </summary>
        const string Staff = "B0000001";

        /// <summary>
        /// Reflection helpers. A wrong name makes GetField or GetMethod return null, and the
        /// following GetValue or Invoke then throws. Call passes args to the handler as they are,
        /// so Key sends the gate itself as the sender.
        /// </summary>
        static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        static string Text(Form f, string control) { return ((Control)Field(f, control)).Text; }
        static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }
        static void Key(Form gate, Keys key) { Call(gate, "CameraSmartCard2_KeyDown", gate, new KeyEventArgs(key)); }
        /// <summary>
        /// OpenedDoors is locked because door-open records are added from outside the test thread;
        /// the count is read under the same lock.
        /// </summary>
        static int Opened { get { lock (wgMjController.OpenedDoors) return wgMjController.OpenedDoors.Count; } }
        /// <summary>
        /// The latest door-open record. The tests only check that it ends with "," followed by a
        /// barrier number.
        /// </summary>
        static string LastOpened { get { lock (wgMjController.OpenedDoors) return wgMjController.OpenedDoors.Last(); } }
        /// <summary>
        /// A card can have several rows over time; ordering by timestart descending makes Rows[0]
        /// the latest visit. The query throws if the card has no row.
        /// </summary>
        static DataRow Row(string card) { return UsingSql.GetQuery("select * from car where id = '" + card + "' order by timestart desc").Rows[0]; }
        /// <summary>
        /// Cars still in the lot are the rows without an exit time.
        /// </summary>
        static int InLot { get { return int.Parse(UsingSql.GetQuery("select count(*) from car where timeend is null").Rows[0][0].ToString()); } }

        /// <summary>A fresh card code whose last byte is not 0, so its reversed id keeps 8 hex digits on the wire.</summary>
        static string NewCard() { return Fixture.NewId().Substring(0, 6) + "5A"; }

        /// <summary>A registered card of vehicle type 1.</summary>
        static string Card(bool usable = true)
        {
            // The identity is the next free number from getMaxSmartCard, so repeated inserts in
            // one run do not collide. Inserting fails the test unless it returns thanhcong.
            var p = new SmartCardProcess(NewCard());
            p.smartCard.Identify = SmartCardProcess.getMaxSmartCard();
            p.smartCard.Using = usable;
            p.smartCard.Type = 1;
            Assert.Equal(SmartCardStatus.thanhcong, p.InsertSmartCard());
            return p.smartCard.Id;
        }

        /// <summary>A registered card with a monthly ticket from today to end.</summary>
        static string Ticket(string digit, DateTime end)
        {
            var t = new TicketMonthProcess();
            var m = t.ticketMonth;
            // Each ticket gets its own freshly registered card, so its id doubles as the ticket id
            // and the customer name "Khach " + id is unique.
            m.Id = Card();
            m.Stt = TicketMonthProcess.getMaxTicketmonth();
            m.Digit = digit;
            m.TenKH = "Khach " + m.Id;
            m.CMND = m.Company = m.Email = m.Address = m.Note = m.Images = "";
            m.CarKind = "Wave";
            m.IdPart = "1";
            m.DateStart = DateTime.Today;
            m.DateEnd = end;
            m.Amount = "120000";
            m.Account = "test";
            Assert.NotNull(t.insertVeThang());
            return m.Id;
        }

        /// <summary>Swipes on door (1: lane 1, 3: lane 2) and returns the lane's message once it shows.</summary>
        static string SwipeAt(Form gate, string card, int door)
        {
            // Doors 1 and 2 report on lane 1's label and doors 3 and up on lane 2's.
            var warning = (Label)Field(gate, door < 3 ? "lblWarning1" : "lblWarning2");
            // The label is cleared first so that the wait below ends on the new message, not on
            // one left from an earlier swipe. If nothing shows within 10 s, the method returns ""
            // and the caller's assertion fails.
            warning.Text = "";
            Fixture.Swipe(card, door);
            Fixture.Pump(() => warning.Text != "", 10000);
            return warning.Text;
        }

        /// <summary>
        /// Acts on the first visible form that matches once it opens (the code under test shows it modally); one
        /// still open 60 s after it opened is closed, so a test fails instead of hanging.
        /// </summary>
        static void OnOpen(Func<Form, bool> match, Action<Form> act)
        {
            // Polls every 50 ms on the UI thread. A modal dialog runs its own message loop, so the
            // timer keeps ticking while the code under test waits inside ShowDialog.
            var timer = new Timer { Interval = 50 };
            // If no matching form ever opens, this first deadline stops the timer 60 s after
            // OnOpen was called.
            DateTime end = DateTime.Now.AddSeconds(60);
            Form seen = null;
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => match(x) && x.Visible);
                // The action runs only once, for the first match. The deadline restarts at that
                // moment so the dialog gets a full 60 s.
                if (seen == null && f != null)
                {
                    seen = f;
                    end = DateTime.Now.AddSeconds(60);
                    act(f);
                }
                else if (DateTime.Now > end)
                {
                    timer.Dispose();
                    // A form still open at the deadline is closed, which returns control to the
                    // code that showed it.
                    if (seen != null && !seen.IsDisposed) Fixture.Close(seen);
                }
                else if (seen != null && (seen.IsDisposed || !seen.Visible)) timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>
        /// Matches by runtime type, so a subclass of T also matches.
        /// </summary>
        static void OnOpen<T>(Action<T> act) where T : Form { OnOpen(f => f is T, f => act((T)f)); }

        /// <summary>Opens the gate screen (its Load starts cameras, controller watching, serial and LED ports), runs body, closes it.</summary>
        static void OnGate(Action<CameraSmartCardInIn> body)
        {
            // Loads the configuration before ReaderIP.readerobj is read below.
            Fixture.Configs();
            // A port of its own, as another program on this machine may hold the configured one.
            string port = ReaderIP.readerobj.Port;
            // Binding a UdpClient to port 0 makes the OS pick a free port. The client is disposed
            // right away and only the number is kept, so the gate can bind that port itself.
            using (var free = new UdpClient(0)) ReaderIP.readerobj.Port = ((IPEndPoint)free.Client.LocalEndPoint).Port.ToString();
            try
            {
                // Fixture.Sta runs the form on a single-threaded apartment thread, as WinForms
                // requires.
                Fixture.Sta(() =>
                {
                    using (var gate = new CameraSmartCardInIn())
                    {
                        gate.Show();
                        // Pumps messages for 300 ms so the handlers started by Load get going
                        // before the body runs.
                        Fixture.Pump(() => false, 300);
                        try { body(gate); }
                        finally { gate.Close(); }
                    }
                });
            }
            finally { ReaderIP.readerobj.Port = port; }
        }

        /// <summary>Opens the gate operator's shift on this machine, as SignIn does, so the lanes take cards.</summary>
        static void Shift()
        {
            Fixture.Configs();
            // Fails the test if no shift could be opened for the staff card.
            Assert.NotNull(WorkAssignProcess.GetLogOn(Staff));
        }

        /// <summary>A pseudo-terminal pair linked as the LED port COMn in the working folder; what the program writes lands in log.</summary>
        static Process Led(int com, string log)
        {
            // Removes the log left by an earlier run; socat appends to it, and the test compares
            // its whole text.
            File.Delete(log);
            // With -u, socat copies one way only, from the pty linked as COMn into the log file.
            var socat = Process.Start(new ProcessStartInfo("socat", "-u pty,raw,echo=0,link=COM" + com + " OPEN:" + log + ",creat,append") { UseShellExecute = false });
            // Waits up to 5 s for socat to create the link before the program tries to open the
            // port.
            Assert.True(Fixture.Pump(() => File.Exists("COM" + com), 5000));
            return socat;
        }

        [Fact]
        public void StaffSignsInAndOutByCardThroughTheController()
        {
            Fixture.Configs();
            // Closes any open shift first, so sign-in starts from a signed-out state.
            WorkAssignProcess.GetLogOff(Staff);
            OnGate(gate =>
            {
                SignIn dialog = null;
                // Armed before F4 because Key returns only after the SignIn dialog closes. The
                // swipe goes through the controller port the dialog watches.
                OnOpen<SignIn>(s => { dialog = s; Fixture.Swipe(Staff, 1); });
                Key(gate, Keys.F4);
                Assert.Equal("nv01", Text(gate, "lblNhanVien"));
                Assert.Equal(Staff, WorkAssignProcess.GetWorkAssign().Id);
                Assert.Null(((wgWatchingService)Field(dialog, "watching")).WatchingController); // the closed dialog watches the controller no more

                // F12 opens the same dialog for signing out, and the same card ends the shift.
                OnOpen<SignIn>(s => Fixture.Swipe(Staff, 1));
                Key(gate, Keys.F12);
                Assert.Equal("CHƯA ĐĂNG NHẬP", Text(gate, "lblNhanVien"));
                Assert.Null(WorkAssignProcess.GetWorkAssign());
            });
        }

        [Fact]
        public void StaffCardNotInUsercarShowsItsMessage()
        {
            // The label is read inside the dialog before it closes, and checked after the gate has
            // closed.
            string status = null;
            OnGate(gate =>
            {
                OnOpen<SignIn>(s =>
                {
                    Fixture.Swipe(NewCard(), 1);
                    // Waits up to 5 s for the rejection text. An unregistered card gets the same
                    // message.
                    Fixture.Pump(() => Text(s, "lblStatus") == "Thông tin không chính xác", 5000);
                    status = Text(s, "lblStatus");
                    Fixture.Close(s);
                });
                Key(gate, Keys.F4);
            });
            Assert.Equal("Thông tin không chính xác", status);
        }

        [Fact]
        public void StaffSignsInAndOutByCardThroughTheSerialReader()
        {
            Fixture.Configs();
            WorkAssignProcess.GetLogOff(Staff);
            // The reader already holds the staff code, so raising its data event is all a swipe
            // needs; no port is opened.
            var reader = new CommunicationManager("COM9") { _ticketCode = Staff };
            Fixture.Sta(() =>
            {
                // The first pass signs in and the second signs out, so order matters: the second
                // needs the shift opened by the first.
                foreach (bool signIn in new[] { true, false })
                    using (var s = new SignIn(signIn))
                    {
                        s.Show();
                        // Called directly, with the reader as sender, as the reader's data event
                        // would call it.
                        Call(s, "comm_OndataChanged", reader, EventArgs.Empty);
                        Assert.Equal(signIn ? "nv01" : null, SignIn.NV.UserName);
                        Assert.Equal(signIn, WorkAssignProcess.GetWorkAssign() != null);
                        s.Close();
                    }
            });
        }

        [Fact]
        public void ReaderAt9600BaudTakesACodeThatArrivesInTwoParts()
        {
            Fixture.Configs();
            // The reader's serial line as a pseudo-terminal pair: the program opens COM20, the test writes to COM20w
            File.Delete("COM20");
            File.Delete("COM20w");
            // Two linked ptys: whatever is written to COM20w comes out on COM20.
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM20 pty,raw,echo=0,link=COM20w") { UseShellExecute = false });
            try
            {
                Assert.True(Fixture.Pump(() => File.Exists("COM20") && File.Exists("COM20w"), 5000));
                var reader = new CommunicationManageraa("COM20");
                // A subscriber is attached so the reader has someone to raise its event to.
                reader.OndataChangeda += (r, e) => { };
                // Twelve bytes 01 to 0C, written as 8 bytes and then 4, so the reader sees an
                // incomplete code first.
                byte[] frame = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
                using (var line = new FileStream("COM20w", FileMode.Open, FileAccess.Write))
                    foreach (int[] part in new[] { new[] { 0, 8 }, new[] { 8, 4 } })
                    {
                        line.Write(frame, part[0], part[1]);
                        line.Flush();
                        // Gives the bytes 100 ms to cross the pty before the handler reads them.
                        System.Threading.Thread.Sleep(100);
                        Call(reader, "comPort_DataReceived", null, null); // as SerialPort raises it for each part (Mono raises none)
                    }
                // The whole code is kept as two upper-case hex digits per byte, in order: bytes
                // 1..12 become "0102…0C", not two separate codes.
                Assert.Equal("0102030405060708090A0B0C", reader._ticketCode);
            }
            finally { socat.Kill(); }
        }

        [Fact]
        public void StaffSignsInAndOutByNameAndPassword()
        {
            Fixture.Configs();
            WorkAssignProcess.GetLogOff(Staff);
            // One action serves both F3 (sign in) and F11 (sign out), since both dialogs take nv01
            // / 123 and confirm with OK.
            Action<SignInNoCard> login = d =>
            {
                ((Control)Field(d, "txtUserName")).Text = "nv01";
                ((Control)Field(d, "txtPass")).Text = "123";
                Call(d, "btnOK_Click", d, EventArgs.Empty);
            };
            OnGate(gate =>
            {
                OnOpen(login);
                Key(gate, Keys.F3);
                Assert.Equal("nv01", Text(gate, "lblNhanVien"));
                Assert.Equal(Staff, WorkAssignProcess.GetWorkAssign().Id);

                OnOpen(login);
                Key(gate, Keys.F11);
                Assert.Equal("CHƯA ĐĂNG NHẬP", Text(gate, "lblNhanVien"));
                Assert.Null(WorkAssignProcess.GetWorkAssign());
            });
        }

        [Fact]
        public void CarsEnterOnBothLanesWithPicturesRowsAndBarriers()
        {
            Shift();
            // Two fresh cards, so neither is already in the lot.
            string car1 = Card(), car2 = Card();
            OnGate(gate =>
            {
                Key(gate, Keys.Space);
                // The count of cars in the lot before either entry.
                int before = int.Parse(Text(gate, "lbTon"));

                // Door 1 is lane 1's entry and door 3 is lane 2's; each entry must open its own
                // lane's barrier.
                Assert.EndsWith("MỜI VÀO", SwipeAt(gate, car1, 1));
                Assert.EndsWith("," + ReaderIP.readerobj.Barrier1, LastOpened);
                Assert.EndsWith("MỜI VÀO", SwipeAt(gate, car2, 3));
                Assert.EndsWith("," + ReaderIP.readerobj.Barrier2, LastOpened);
                foreach (string card in new[] { car1, car2 })
                {
                    DataRow row = Row(card);
                    Assert.Equal(DBNull.Value, row["timeend"]);
                    // Each entry saves two pictures, named by the images and images2 columns,
                    // under FolderRoot + FolderName + \XeVao\<entry date yyyy-MM-dd>\.
                    foreach (string image in new[] { "images", "images2" })
                        Assert.True(new FileInfo(MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName
                            + "\\XeVao\\" + ((DateTime)row["timestart"]).ToString("yyyy-MM-dd") + "\\" + row[image] + ".jpg").Length > 0);
                }

                // The operator types the plate on lane 1 and confirms with Space: the row takes it, the barrier opens again.
                foreach (Keys k in new[] { Keys.D5, Keys.D1, Keys.F, Keys.D1, Keys.D2, Keys.D3 }) Key(gate, k);
                // The count just before Space: confirming the typed plate opens the barrier once
                // more.
                int opened = Opened;
                Key(gate, Keys.Space);
                Assert.Equal("51F123", Row(car1)["digit"]);
                Assert.Equal(opened + 1, Opened);
                // Both entries add to the count shown, so it rises by two.
                Assert.Equal(before + 2, int.Parse(Text(gate, "lbTon")));
            });
        }

        [Fact]
        public void CarLeavesAndPaysTheFeeShownAndSentToTheLed()
        {
            Shift();
            string car = Card();
            // The LED port number comes from the server configuration; the pty is linked under
            // that COM name.
            Process led = Led(MyServerConfig.serverConfigObj.LED1, "led1.log");
            try
            {
                OnGate(gate =>
                {
                    Assert.Equal("Xe máy,MỜI VÀO", SwipeAt(gate, car, 1));
                    // Read after entry and before exit, so the exit must lower the count by one.
                    int inLot = InLot;
                    // Right turns lane 1 into an exit lane (stage 2, as the arrow test shows), so
                    // the second swipe is an exit.
                    Key(gate, Keys.Right);
                    Assert.Equal("MỜI RA, Xe máy", SwipeAt(gate, car, 1));

                    DataRow row = Row(car);
                    Assert.NotEqual(DBNull.Value, row["timeend"]);
                    int cost = (int)row["cost"];
                    Assert.True(cost > 0);
                    // The fee is shown with thousands separators.
                    Assert.Equal(cost.ToString("#,##0"), Text(gate, "lblTien1"));
                    Assert.Equal((inLot - 1).ToString(), Text(gate, "lbTon"));
                    Fixture.Pump(() => File.ReadAllText("led1.log").Contains("#"), 3000);
                    // The LED gets "$", the fee with "000" shortened to "0" and left-padded with
                    // zeros to 5 digits, then "#\n". For example, 5000 becomes "50", then "00050",
                    // so the log reads "$00050#\n".
                    Assert.Equal("$" + cost.ToString().Replace("000", "0").PadLeft(5, '0') + "#\n", File.ReadAllText("led1.log"));

                    // A paying car waits for Space to open the barrier.
                    int opened = Opened;
                    Key(gate, Keys.Space);
                    Assert.Equal(opened + 1, Opened);
                });
            }
            finally { led.Kill(); }
        }

        [Fact]
        public void ValidMonthlyTicketEntersAndLeavesThroughOpenBarriers()
        {
            Shift();
            // A unique plate, valid for 30 more days.
            string card = Ticket("59V" + Fixture.NewId().Substring(0, 5), DateTime.Today.AddDays(30));
            OnGate(gate =>
            {
                int opened = Opened;
                // A valid ticket links the new row to itself through idticketmonth.
                Assert.Equal("Xe máy,MỜI VT VÀO", SwipeAt(gate, card, 1));
                Assert.Equal("Khach " + card, Text(gate, "lblTen1"));
                Assert.Equal(card, Row(card)["idticketmonth"]);
                Key(gate, Keys.Right);
                Assert.Equal("VT, Xe máy mời ra", SwipeAt(gate, card, 1));
                Assert.NotEqual(DBNull.Value, Row(card)["timeend"]);
                // Two openings, one on entry and one on exit, with no Space in between.
                Assert.Equal(opened + 2, Opened);
            });
        }

        [Fact]
        public void ExpiredMonthlyTicketIsRecordedButTheBarrierStaysShut()
        {
            Shift();
            // The ticket ended yesterday.
            string card = Ticket("59E" + Fixture.NewId().Substring(0, 5), DateTime.Today.AddDays(-1));
            OnGate(gate =>
            {
                int opened = Opened;
                Assert.EndsWith("VT HẾT HẠN", SwipeAt(gate, card, 1));
                // The expired entry is still stored as a row of a car in the lot.
                Assert.Equal(DBNull.Value, Row(card)["timeend"]);
                Key(gate, Keys.Right);
                // On exit the message starts with the expiry text instead of ending with it.
                Assert.StartsWith("VT HẾT HẠN", SwipeAt(gate, card, 1));
                // Neither swipe opened a barrier.
                Assert.Equal(opened, Opened);
            });
        }

        [Fact]
        public void PlatePickerOffersMonthlyTicketsWhenTicketTypeIs1()
        {
            Shift();
            // Without plate reading the lane looks tickets up by the placeholder plate "0000".
            string digit = "29T0000" + Fixture.NewId().Substring(0, 3);
            // The ticket's plate contains "0000", so the lookup finds it even though the car
            // swiping is a different card.
            string ticket = Ticket(digit, DateTime.Today.AddDays(30));
            string car = Card();
            // TicketType is restored in finally, because the configuration object outlives this
            // test.
            MyServerConfig.serverConfigObj.TicketType = "1";
            try
            {
                OnGate(gate =>
                {
                    bool offered = false;
                    OnOpen<_TicketMonth>(p =>
                    {
                        // The picker has up to six plate boxes, chSoXe1 to chSoXe6; only a visible
                        // box showing this ticket's plate counts as offered.
                        CheckBox plate = Enumerable.Range(1, 6).Select(i => (CheckBox)Field(p, "chSoXe" + i)).FirstOrDefault(c => c.Visible && c.Text == digit);
                        offered = plate != null;
                        if (offered) plate.Checked = true;
                        // If the plate is not offered, the picker is closed through its exit image
                        // so the swipe returns and the assertion below fails instead of hanging.
                        Call(p, offered ? "btnN_Click" : "picThoat_Click", p, EventArgs.Empty);
                    });
                    string message = SwipeAt(gate, car, 1);
                    Assert.True(offered);
                    Assert.EndsWith("MỜI VT VÀO", message);
                    // The new car's row is tied to the chosen ticket, not to its own card.
                    Assert.Equal(ticket, Row(car)["idticketmonth"]);
                });
            }
            finally { MyServerConfig.serverConfigObj.TicketType = "0"; }
        }

        [Fact]
        public void RejectedCardsShowTheirMessageAndOpenNothing()
        {
            Shift();
            // One card for a car already inside, one cancelled card, and one that never entered.
            string inside = Card(), cancelled = Card(false), notIn = Card();
            OnGate(gate =>
            {
                // The count is read after this entry, so none of the rejections below may open a
                // door.
                Assert.EndsWith("MỜI VÀO", SwipeAt(gate, inside, 1));
                int opened = Opened;
                // The same card swiped again at lane 2's entry while its car is still inside.
                Assert.Equal("THẺ ĐÃ DÙNG", SwipeAt(gate, inside, 3));
                Assert.Equal("CHƯA ĐĂNG KÝ THẺ", SwipeAt(gate, NewCard(), 3));
                Assert.Equal("THẺ ĐÃ HỦY", SwipeAt(gate, cancelled, 3));
                // Lane 1 becomes an exit lane, and a card with no open row is refused there.
                Key(gate, Keys.Right);
                Assert.Equal("KO TRONG BÃI", SwipeAt(gate, notIn, 1));
                Assert.Equal(opened, Opened);
            });
        }

        [Fact]
        public void ArrowsSwitchLanesF9ClearsThemAndEscapeLeaves()
        {
            OnGate(gate =>
            {
                // Each arrow sets the stage, 1 to 4, and the lane 2 label shows whether the
                // current lane is an entry or an exit.
                foreach (var step in new[] { Tuple.Create(Keys.Up, 3, "LÀN RA"), Tuple.Create(Keys.Down, 4, "LÀN VÀO"),
                                             Tuple.Create(Keys.Right, 2, "LÀN RA"), Tuple.Create(Keys.Left, 1, "LÀN VÀO") })
                {
                    Key(gate, step.Item1);
                    Assert.Equal(step.Item2, CameraSmartCardInIn.CURRENT_STAGE);
                    Assert.Equal(step.Item3, Text(gate, "labelStatusIn2"));
                }
                // A digit is typed and lane 2 is given a warning, so F9 has something to clear on
                // both lanes.
                Key(gate, Keys.D7);
                ((Control)Field(gate, "lblWarning2")).Text = "THẺ ĐÃ DÙNG";
                Key(gate, Keys.F9);
                Assert.Equal("BIỂN SỐ", Text(gate, "lblDigit1"));
                Assert.Equal("", Text(gate, "lblWarning2"));

                // The exit question comes in a message box; Fixture.Messages keeps its text after
                // the box is closed.
                OnOpen(f => f.GetType().Name == "MessageBoxForm", f => Fixture.CloseMessageBoxes());
                Key(gate, Keys.Escape);
                Assert.Equal("Bạn có muốn thoát chương trình", Fixture.Messages.Last());
                // After the question is answered, the gate is no longer visible.
                Assert.False(gate.Visible);
            });
        }

        [Fact]
        public void FunctionKeysOpenTheirDialogs()
        {
            Shift();
            OnGate(gate =>
            {
                // Each function key and the dialog type it must open. Each dialog is closed as
                // soon as it appears.
                foreach (var key in new[] { Tuple.Create(Keys.F1, typeof(ChangePassAdmin)), Tuple.Create(Keys.F5, typeof(MoneyCalculator)),
                                            Tuple.Create(Keys.F7, typeof(SearchTicket)), Tuple.Create(Keys.F10, typeof(Init)) })
                {
                    Form shown = null;
                    OnOpen(f => f.GetType() == key.Item2, f => { shown = f; Fixture.Close(f); });
                    Key(gate, key.Item1);
                    Assert.NotNull(shown);
                }
            });
        }

        /// <summary>
        /// The dialogs that own message boxes, opened as their callers open them (F1 and the back office's button for
        /// ChangePassAdmin, F10 for Init, MainForm1 shown modally as SignIn shows it for the admin card), made to show
        /// them and closed; the garbage collector then finalizes what is left, and a dialog finalized after its font
        /// must not end the process. (Through SignIn itself the back office waits on the window manager to make SignIn
        /// active again before SignIn can close: StartTests' admin-card test takes that path.)
        /// </summary>
        [Fact]
        public void DialogsThatShowMessageBoxesAreCollectedWithoutEndingTheProgram()
        {
            Fixture.Configs();
            // Saved before OnGate puts its temporary port into ReaderIP, so Init saves the
            // configured port.
            string port = ReaderIP.readerobj.Port;
            // A user name that does not exist makes ChangePassAdmin show a message box. The dialog
            // is then closed after 300 ms of pumping.
            Action<ChangePassAdmin> wrongPassword = d =>
            {
                ((Control)Field(d, "txtUserName")).Text = "nobody";
                Call(d, "btnOK_Click", d, EventArgs.Empty);
                Fixture.Pump(() => false, 300);
                Fixture.Close(d);
            };
            OnGate(gate =>
            {
                // Closes every message box every 100 ms for the whole test, so no box blocks a
                // round.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) => Fixture.CloseMessageBoxes();
                closer.Start();
                // Three rounds with garbage collection after each, so dialogs from earlier rounds
                // get finalized while later ones are still being created.
                for (int round = 0; round < 3; round++)
                {
                    OnOpen(wrongPassword);
                    Key(gate, Keys.F1);
                    OnOpen<Init>(d =>
                    {
                        ((Control)Field(d, "txtPort")).Text = port; // the shipped port, not the test's own
                        Call(d, "btnLuu_Click", d, EventArgs.Empty);
                    });
                    Key(gate, Keys.F10);
                    // Armed before the ShowDialog below. The back office is given 500 ms to
                    // settle, opens ChangePassAdmin through its own button, and is then closed.
                    OnOpen<MainForm1>(office =>
                    {
                        Fixture.Pump(() => false, 500);
                        OnOpen(wrongPassword);
                        Call(office, "btnChangePassAdmin_Click", office, EventArgs.Empty);
                        Fixture.Close(office); // "Ở lại màn hình giữ xe ?" Yes
                    });
                    // Opens the back office modally for an admin user. The call returns when the
                    // action above closes it.
                    new MainForm1(new UserCarProcess("A0000001").UserCar).ShowDialog();
                    for (int i = 0; i < 3; i++)
                    {
                        // Collects three times and waits for finalizers each time, so objects
                        // whose finalizers free more objects are finalized too.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
                closer.Dispose();
                // Shows that closing the back office asked its question at least once.
                Assert.Contains("Ở lại màn hình giữ xe ?", Fixture.Messages);
            });
        }

        [Fact]
        public void SmallScreenLabelsHoldALineOfTheirFont()
        {
            Fixture.Configs();
            Fixture.Sta(() =>
            {
                // The form is built but never shown. Only the labels placed directly on the form
                // are checked, not labels inside panels.
                using (var gate = new CameraSmartCardInIn1366x768())
                    foreach (Label label in gate.Controls.OfType<Label>())
                        Assert.True(label.Height >= label.Font.Height, label.Name + " " + label.Height + " < " + label.Font.Height);
            });
        }

        /// <summary>The names of the program's top-level windows, through xdotool on the tests' display.</summary>
        static string[] Windows(Process program)
        {
            // The empty name pattern matches every visible window of the process, and
            // getwindowname %@ prints each name on its own line.
            var p = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --pid " + program.Id + " --name '' getwindowname %@")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Output is read to the end before WaitForExit, so a full pipe cannot stall xdotool.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void UpdateCheckAsksForANewerVersionElseOpensTheGate()
        {
            Fixture.Configs();
            // Listening on port 0 finds a free port; the listener is stopped so the stub can bind
            // that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string server = Path.GetFullPath(Path.Combine(Fixture.Dir, "../../../../../stubs/UpdateServer/update_server.py"));
            // Starts the update server stub, reporting the given version, then runs the program
            // through it. It returns whether the named window appeared within 60 s. When there is
            // an answer, it types it and returns whether the gate window then opened.
            Func<string, string, string, bool> shows = (version, window, answer) =>
            {
                using (Process stub = Process.Start(new ProcessStartInfo("python3", server + " " + port + " " + version) { UseShellExecute = false }))
                {
                    var start = new ProcessStartInfo("mono", "LorveLio.exe") { UseShellExecute = false, WorkingDirectory = Fixture.Dir };
                    // Points the program's http_proxy at the stub's port.
                    start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port;
                    Process program = null;
                    try
                    {
                        // Waits until the stub accepts connections, so the program's update check
                        // cannot run before the stub is ready.
                        Assert.True(Fixture.Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 5000));
                        program = Process.Start(start);
                        bool shown = Fixture.Pump(() => Windows(program).Contains(window), 60000);
                        if (!shown || answer == null)
                            return shown;
                        // The user answers the prompt with the keyboard; then the gate must open.
                        string id = StartTests.X("search --onlyvisible --pid " + program.Id + " --name ''").First(w => StartTests.X("getwindowname " + w).FirstOrDefault() == window);
                        StartTests.X("windowactivate --sync " + id + " key " + answer);
                        return Fixture.Pump(() => Windows(program).Contains("Camera SmartCard"), 60000);
                    }
                    finally
                    {
                        // Both processes are killed whatever the outcome, so later tests start
                        // without a running copy of the program or a bound port.
                        if (program != null && !program.HasExited) program.Kill();
                        stub.Kill();
                    }
                }
            };
            // With no update server the program opens the gate screen: StartTests' start.
            // The newer version is asked about, and No (Tab, then Return) still opens the gate screen.
            Assert.True(shows("9.9.9.9", "Có bản cập nhật mới", "Tab Return"));
            // When the stub reports the program's own version, the program opens the gate screen
            // without asking.
            Assert.True(shows(VersionHelper.GetCurrentVersion(), "Camera SmartCard", null));
        }
    }
}
