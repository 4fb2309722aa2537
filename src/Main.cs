/*
 * Runs the main management window of a parking system: it takes card IDs from two serial ports
 * configured as RFID1 and RFID2 and from one networked door controller, and hands each 8-character
 * ID to whichever module tab is open. Serial reads arrive through CommunicationManager events
 * straight into OndataChanged. Controller swipes are queued by the watching service's callback,
 * drained on the UI thread by a 300 ms timer, turned into a hex card ID and filtered by door
 * number before the same routing. Load wires both sources, then calls each module's click handler,
 * which shows tabs allowed by the user's permission string and binds lookup tables cached in form
 * fields. Closing logs the logout, stops watching, closes both ports and then either exits the
 * application or leaves it running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using LorveLio.C.Controller;
using WG3000_COMM;
using WG3000_COMM.Core;
using System.Data.SqlClient;

namespace LorveLio
{
    public delegate void ResetComboCallback();
    
    public partial class MainForm1 : Form
    {
        /// <summary>
        /// Lets Setlbid marshal itself onto the UI thread through Invoke.
        /// </summary>
        delegate void SetTextCallback(string text);

        /// <summary>
        /// Lets the door timer run the queue drain through Invoke.
        /// </summary>
        delegate void txtInfoHaveNewInfo();

        /// <summary>
        /// Scratch holders for the swipe being decoded: txtInfoUpdateEntry writes the door number
        /// and hex card ID here and reads them back.
        /// </summary>
        Label lblIDCard = new Label();
        Label lblDoorNo = new Label();

        /// <summary>
        /// Shared between the watching service's callback, which enqueues raw swipe text, and the
        /// UI-thread drain, which dequeues it; both take SyncRoot around the queue operation.
        /// </summary>
        Queue QueRecText = new Queue();

        /// <summary>
        /// Overwritten for each grid row in RunLAN, so after that loop it holds the last controller
        /// built.
        /// </summary>
        wgMjController wgMjControllerWatching = null;
                
        /// <summary>
        /// Permission codes for the logged-in user; the module click handlers test it by substring,
        /// such as ";1" for the staff module and "11" for one of its tabs.
        /// </summary>
        string secStr = "";

        bool ThemHinh = false;
        bool SuaHinh = false;
        int isAccess = 0;

        string getca = "";

        DataTable tblKH = new DataTable();
        DataTable blackDigit = new DataTable();
        DateTime timeend = DateTime.MinValue;
        DateTime timestart = DateTime.MinValue;

        DateTime timeendvt = DateTime.MinValue;
        DateTime timestartvt = DateTime.MinValue;

        OpenFileDialog file = new OpenFileDialog();

        string errorTicketmonth = ""; 
        DataTable dtExport = new DataTable();

        private System.ComponentModel.IContainer components = null;

        public MainForm1(UserCar nv)
        {
            InitializeComponent();
            // Every handle is made here, on the UI thread: Mono answers InvokeRequired only for a
            // control whose handle exists, and the worker threads that Load starts rely on it.
            MakeHandles(this);
            SystemManager.ShowStartMenu();
            // Read later by Load's permission checks and by the logout log written on closing.
            nhanvien = nv;
            
            // Records the login with the machine name, the user's name and the current time.
            Log log = new Log();
            log.loaiThaoTac = "Đăng nhập hệ thống ";
            log.may = System.Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = DateTime.Now;
            log.thongTin = "Đăng nhập hệ thống : ";
            LogProcess.insertLog(log);
        }

        private static void MakeHandles(Control control)
        {
            // Reading Handle creates the native handle if it does not exist yet; the value itself
            // is not used.
            IntPtr handle = control.Handle;
            foreach (Control child in control.Controls)
                MakeHandles(child);
        }

        /// <summary>
        /// Setting WatchingController to null first lets a running queue drain notice it and stop
        /// at its next two-second check. Stopping the timer prevents further status updates and
        /// drains before the service itself is stopped.
        /// </summary>
        private void exitIPLAN()
        {
            if (watching != null)
            {
                watching.WatchingController = null;
                timerUpdateDoorInfo.Enabled = false;
            }
            if (watching != null)
            {
                watching.StopWatch();
            }
        }

        /// <summary>
        /// Runs on whatever thread the watching service raises its event on, so it touches no
        /// controls. It only counts the packet and queues the text for the timer-driven drain on
        /// the UI thread.
        /// </summary>
        private void evtNewInfoCallBack(string text)
        {
            System.Diagnostics.Debug.WriteLine("Got text through callback! {0}", text);
            receivedPktCount++;
            lock (QueRecText.SyncRoot)
            {
                QueRecText.Enqueue(text);
            }
        }

        /// <summary>
        /// Builds a one-row grid from the single reader configured in ReaderIP.readerobj. RunLAN
        /// reads its controllers back from this grid, so setup must run first; the status and clock
        /// cells start empty and are filled by updateControllerStatus.
        /// </summary>
        private void setup()
        {
            DataTable dtControllers = new DataTable();
            dtControllers.Columns.Add("f_ControllerSN");
            dtControllers.Columns.Add("f_IP");
            dtControllers.Columns.Add("f_Port");
            dtControllers.Columns.Add("f_Status");
            dtControllers.Columns.Add("f_Clock");

            DataRow dr = dtControllers.NewRow();
            dr["f_ControllerSN"] = ReaderIP.readerobj.ControllerSN;
            dr["f_IP"] = ReaderIP.readerobj.IP;
            dr["f_Port"] = ReaderIP.readerobj.Port;
            dr["f_Status"] = "";
            dr["f_Clock"] = "";
            dtControllers.Rows.Add(dr);

            dataGridView1.DataSource = dtControllers;
        }

        /// <summary>
        /// Rebuilds the watched-controller set from the grid rows and starts or stops the 300 ms
        /// timer to match. When the grid has no rows it returns before creating the service, so
        /// watching stays null and the timer never runs.
        /// </summary>
        private void RunLAN()
        {
            if (dataGridView1.Rows.Count <= 0)
                return;

            if (watching == null)
            {
                // Created once and reused on later calls, so the callback is attached only once.
                watching = new wgWatchingService();
                watching.EventHandler += new OnEventHandler(evtNewInfoCallBack);
            }
            timerUpdateDoorInfo.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            Dictionary<int, wgMjController> selectedControllers = new Dictionary<int, wgMjController>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // A row with no serial number or a non-numeric one, such as a blank row, is
                // skipped rather than failing the whole set.
                if (row.Cells["f_ControllerSN"].Value == null)
                    continue;

                int controllerSN;
                if (!int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out controllerSN))
                    continue;

                wgMjControllerWatching = new wgMjController();
                wgMjControllerWatching.ControllerSN = controllerSN;
                if (row.Cells["f_IP"].Value != null)
                {
                    wgMjControllerWatching.IP = row.Cells["f_IP"].Value.ToString();
                }
                if (row.Cells["f_Port"].Value != null)
                {
                    int port;
                    // When the port cell does not parse, PORT keeps whatever default the new
                    // controller object has.
                    if (int.TryParse(row.Cells["f_Port"].Value.ToString(), out port))
                    {
                        wgMjControllerWatching.PORT = port;
                    }
                }
                // Keyed by serial number, so two rows with the same number make Add throw.
                selectedControllers.Add(wgMjControllerWatching.ControllerSN, wgMjControllerWatching);
            }

            if (selectedControllers.Count > 0)
            {
                System.Diagnostics.Debug.WriteLine("selectedControllers.Count=" + selectedControllers.Count.ToString());
                // Handing the dictionary to the service both starts watching these controllers and
                // serves as the filter txtInfoUpdateEntry checks each swipe against.
                watching.WatchingController = selectedControllers;
                timerUpdateDoorInfo.Interval = 300;
                timerUpdateDoorInfo.Enabled = true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("selectedControllers.Count=" + selectedControllers.Count.ToString());
                watching.WatchingController = null;
                timerUpdateDoorInfo.Enabled = false;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Drains every queued swipe on the UI thread. dealingTxt guards against re-entry, since
        /// Application.DoEvents here or in the timer can dispatch another tick while a drain is
        /// running.
        /// </summary>
        private void txtInfoHaveNewInfoEntry()
        {
            if (dealingTxt > 0)
                return;
            if (watching.WatchingController == null)
                return;

            Interlocked.Exchange(ref dealingTxt, 1);
            int processed = 0;
            object info;
            // Ticks are 100 ns, so 20,000,000 ticks is 2 seconds. The loop checks at most every 2
            // s whether watching was switched off and stops early if so, leaving the rest queued.
            long interval = 20000000L;
            long nextCheck = DateTime.Now.Ticks + interval;
            // Count is read outside the lock; only this method dequeues, and the callback only
            // adds, so a positive count still has an item to take.
            while (QueRecText.Count > 0)
            {
                lock (QueRecText.SyncRoot)
                {
                    info = QueRecText.Dequeue();
                }
                txtInfoUpdateEntry(info);
                infoRowsCount++;
                processed++;
                if (DateTime.Now.Ticks > nextCheck)
                {
                    nextCheck = DateTime.Now.Ticks + interval;
                    if (watching.WatchingController == null)
                        break;
                }
            }
            Application.DoEvents();
            Interlocked.Exchange(ref dealingTxt, 0);
        }

        /// <summary>
        /// The timer is switched off for the whole tick so DoEvents cannot start a nested tick. It
        /// is switched back on only when watching exists, so with no service it stays off.
        /// </summary>
        private void timerUpdateDoorInfo_Tick(object sender, EventArgs e)
        {
            timerUpdateDoorInfo.Enabled = false;
            if (watching != null)
            {
                updateControllerStatus();
                if (QueRecText.Count > 0)
                {
                    // Called from the UI thread itself, so Invoke runs the drain synchronously
                    // before the tick continues.
                    this.Invoke(new txtInfoHaveNewInfo(txtInfoHaveNewInfoEntry));
                }
                Application.DoEvents();
                timerUpdateDoorInfo.Enabled = true;
            }
        }

        /// <summary>
        /// Decodes one raw swipe and routes its card ID. Any exception, such as a malformed record,
        /// is caught and ignored, so one bad packet does not stop the drain.
        /// </summary>
        private void txtInfoUpdateEntry(object info)
        {
            string idcard = "";
            wgMjControllerSwipeRecord record = new wgMjControllerSwipeRecord(info as string);
            // A record that parses to serial number 0 is dropped before any lookup.
            if (record.ControllerSN == 0u)
                return;

            try
            {
                // Swipes from controllers outside the watched set are ignored.
                if (!watching.WatchingController.ContainsKey((int)record.ControllerSN))
                    return;

                lblDoorNo.Text = record.DoorNo.ToString();
                // The card number as uppercase hex. Values shorter than 8 digits are left-padded
                // with zeros only when they have 6 or 7 digits. For example, card 0x1A2B3C gives
                // "1A2B3C", which becomes "001A2B3C".
                lblIDCard.Text = record.CardID.ToString("X");
                int doorNo = int.Parse(lblDoorNo.Text);
                if (lblIDCard.Text.Length == 7)
                    lblIDCard.Text = "0" + lblIDCard.Text;
                else if (lblIDCard.Text.Length == 6)
                    lblIDCard.Text = "00" + lblIDCard.Text;

                // Below 8 characters idcard stays empty, and OndataChanged then ignores it because
                // of its length check.
                if (lblIDCard.Text.Length >= 8)
                    idcard = CarProcess.ReverseID(lblIDCard.Text);

                // Only swipes at one of the four configured reader door numbers reach the module
                // routing.
                if (doorNo == ReaderIP.readerobj.Reader1 || doorNo == ReaderIP.readerobj.Reader2
                    || doorNo == ReaderIP.readerobj.Reader3 || doorNo == ReaderIP.readerobj.Reader4)
                {
                    OndataChanged(idcard);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls the service for each grid controller. A result of -1 marks the row failed and
        /// clears its clock, and 1 marks it OK and shows the controller's own clock. Any other
        /// result leaves the row unchanged.
        /// </summary>
        private void updateControllerStatus()
        {
            if (watching == null)
                return;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["f_ControllerSN"].Value == null)
                    continue;

                int controllerSN;
                if (!int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out controllerSN))
                    continue;

                wgMjControllerRunInformation runInfo = null;
                int status = watching.CheckControllerCommStatus(controllerSN, ref runInfo);
                if (status == -1)
                {
                    row.Cells["f_Status"].Value = "failed";
                    row.Cells["f_Clock"].Value = "";
                }
                else if (status == 1)
                {
                    row.Cells["f_Status"].Value = "OK";
                    row.Cells["f_Clock"].Value = runInfo.dtNow.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            dataGridView1.Refresh();
        }

        private void Setlbid(string text)
        {
            // A worker thread asking is sent back through Invoke, which calls this method again on
            // the UI thread, where the label is set directly.
            if (lbid.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbid);
                this.Invoke(d, new object[] { text });
            }
            else
                lbid.Text = text;
        }

        /// <summary>
        /// Order matters here: both serial readers are hooked up first, setup fills the grid that
        /// RunLAN reads, and secStr must be loaded before the click handlers that test it. Each
        /// handler then prepares its module only if the user may use it.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Both readers share one handler, so a read from either port is treated the same way.
            comm1 = new CommunicationManager("COM" + MyServerConfig.serverConfigObj.RFID1.ToString());
            comm1.OndataChanged += new CommunicationManager.DataChangedEventHandler(comm_OndataChanged);

            comm2 = new CommunicationManager("COM" + MyServerConfig.serverConfigObj.RFID2.ToString());
            comm2.OndataChanged += new CommunicationManager.DataChangedEventHandler(comm_OndataChanged);
            setup();
            RunLAN();
            secStr = FunctionalProcess.getFunctionalSec(nhanvien.IdFunct);
            riQuanLiNhanSu_Click(sender, e);
            riQuanLyHeThong_Click(sender, e);
            riQuanLyXeLoaiXe_Click(sender, e);
            riQuanLyVeThang_Click(sender, e);
            riQuanLyDoanhThu_Click(sender, e);
            riTraCuuRaVao_Click(sender, e);
        }

        /// <summary>
        /// Disposes the message boxes this form owned once it closes: left to the finalizer, one finalized after this
        /// form's fonts lays this form out with them and ends the process. The form itself stays undisposed, as the
        /// threads its Load started may still Invoke on it.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form owned in OwnedForms)
                owned.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Logs the logout and releases both card sources before deciding how the application ends.
        /// The queue is cleared first so no swipe is handled after watching stops.
        /// </summary>
        private void MainForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log log = new Log();
            log.loaiThaoTac = "Đăng xuất hệ thống ";
            log.may = System.Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = DateTime.Now;
            log.thongTin = "Đăng xuất hệ thống : ";
            LogProcess.insertLog(log);
            QueRecText.Clear();
            exitIPLAN();
            if (watching != null)
            {
                watching.StopWatch();
            }
            comm1.ClosePort();
            comm2.ClosePort();
            // num carries the choice across a second run of this handler: if it runs again while
            // the application is exiting, num is 1, so it resets to 0 and exits without asking
            // again.
            if (num == 1)
            {
                num = 0;
                Application.Exit();

            }
            else
            {
                // Asks whether to stay on the parking screen. Answering No exits the application.
                // Answering Yes leaves it running, though this form still closes because e.Cancel
                // is never set.
                DialogResult result = MessageBox.Show(this, "Ở lại màn hình giữ xe ?", "Thông báo", System.Windows.Forms.MessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    num++;
                    Application.Exit();
                }
            }
        }

        void comm_OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            OndataChanged(communicationManager, e);
        }
        
        /// <summary>
        /// Routes an ID read from a serial reader to the handler of the open screen. The first
        /// checked ribbon item in the order staff, cards, monthly tickets, system, entry and exit
        /// wins, and then its selected tab decides the handler. Codes that are not 8 characters,
        /// and any exception a handler throws, are ignored.
        /// </summary>
        private void OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            try
            {
                if (communicationManager._ticketCode.Length == 8)
                {
                    if (riQuanLiNhanSu.Checked)
                    {
                        if (tab_taoNhanVien.IsSelected && tab_ThongTinNhanSu.IsSelected)
                            SetCommThemNV(communicationManager._ticketCode);    
                    }
                    else if (riQuanLyTheXe.Checked)
                    {
                        if (tabTaoThe.IsSelected && tabQuanLyTheXe.IsSelected)
                        {
                            SetCommTaoTheChip(communicationManager._ticketCode);
                            // Only on the serial path, and only in the card-creation tab: unless
                            // the configured IsChangeKey is "0", the reader is asked to change the
                            // card key, and success is shown as a message.
                            if (PorttableConfig.PorttableObj.IsChangeKey != "0")
                                if (communicationManager.ChangeKey())
                                    SetlblMessage("Change key success ");
                        }
                        else if (tabTimThe.IsSelected && tabQuanLyTheXe.IsSelected)
                            SetCommTimTheChip(communicationManager._ticketCode);
                        else if (tab_KichHoatThe.IsSelected)
                            SetCommTimTheKH(communicationManager._ticketCode);
                    }
                    else if (riQuanLyVeThang.Checked)
                    {
                        if (tabTaoVeThang.IsSelected && tabtaoVT.IsSelected)
                            SetCommTaoTheThang(communicationManager._ticketCode);
                        else if (tabTimVeThang.IsSelected && tabtaoVT.IsSelected)
                            SetCommTimKiemTheThang(communicationManager._ticketCode);
                        else if (tabTraCuuVeThang.IsSelected)
                            SetCommTraCuuTheThang(communicationManager._ticketCode);
                        else if (tabNhatKyVeThang.IsSelected)
                            SetCommNhatKyTheThang(communicationManager._ticketCode);
                        else if (tabMatTheThang.IsSelected)
                            SetCommMatTheThang(communicationManager._ticketCode);
                        else if (tabKichHoatTheThang.IsSelected)
                            SetCommKHTheThang(communicationManager._ticketCode);
                    }
                    else if (riQuanLyHeThong.Checked)
                    {
                        if (tabQuanLyTienThu.IsSelected)
                            SetCommThuTienXe(communicationManager._ticketCode);
                        else if (tabNhatKyHeThong.IsSelected)
                            SetCommNKtim(communicationManager._ticketCode);
                    }
                    else if (riQuanLyXeVaoRa.Checked)
                    {
                        if (tabTraCuuRaVao.IsSelected)
                            SetCommTraCuuVR(communicationManager._ticketCode);
                        else if (TabTraCuuRaVaoVT.IsSelected)
                            SetCommTraCuuVRVT(communicationManager._ticketCode);
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same routing as the serial overload, for IDs from the networked controller. This path
        /// never asks for a key change.
        /// </summary>
        private void OndataChanged(string idcard)
        {
            try
            {
                if (idcard.Length == 8)
                {
                    if (riQuanLiNhanSu.Checked)
                    {
                        if (tab_taoNhanVien.IsSelected && tab_ThongTinNhanSu.IsSelected)
                            SetCommThemNV(idcard);
                    }
                    else if (riQuanLyTheXe.Checked)
                    {
                        if (tabTaoThe.IsSelected && tabQuanLyTheXe.IsSelected)
                        {
                            SetCommTaoTheChip(idcard);
                        }
                        else if (tabTimThe.IsSelected && tabQuanLyTheXe.IsSelected)
                            SetCommTimTheChip(idcard);
                        else if (tab_KichHoatThe.IsSelected)
                            SetCommTimTheKH(idcard);
                    }
                    else if (riQuanLyVeThang.Checked)
                    {
                        if (tabTaoVeThang.IsSelected && tabtaoVT.IsSelected)
                            SetCommTaoTheThang(idcard);
                        else if (tabTimVeThang.IsSelected && tabtaoVT.IsSelected)
                            SetCommTimKiemTheThang(idcard);
                        else if (tabTraCuuVeThang.IsSelected)
                            SetCommTraCuuTheThang(idcard);
                        else if (tabNhatKyVeThang.IsSelected)
                            SetCommNhatKyTheThang(idcard);
                        else if (tabMatTheThang.IsSelected)
                            SetCommMatTheThang(idcard);
                        else if (tabKichHoatTheThang.IsSelected)
                            SetCommKHTheThang(idcard);
                    }
                    else if (riQuanLyHeThong.Checked)
                    {
                        if (tabQuanLyTienThu.IsSelected)
                            SetCommThuTienXe(idcard);
                        else if (tabNhatKyHeThong.IsSelected)
                            SetCommNKtim(idcard);
                    }
                    else if (riQuanLyXeVaoRa.Checked)
                    {
                        if (tabTraCuuRaVao.IsSelected)
                            SetCommTraCuuVR(idcard);
                        else if (TabTraCuuRaVaoVT.IsSelected)
                            SetCommTraCuuVRVT(idcard);
                    }
                }
            }
            catch
            {
            }

        }
        void loadriQuanLiNhanSu()
        {
            LoadEmployee();

            disableChinhSuaNV();

            LoadFunctionalRelative();
        }
        /// <summary>
        /// Loads the revenue module's lookup tables into form fields only when they are still null,
        /// so later calls reuse them. Everything inside the try, including these cache loads, fails
        /// silently.
        /// </summary>
        void loadriQuanLyDoanhThu()
        {
            try {
                if (tbGiaTriTien == null)
                    tbGiaTriTien = ComputerProcess.getGiaTriTinh();

            if (tbNhanVien == null)
                tbNhanVien = UserCarProcess.getUserCar();
            
            if (tbGiaTriticket == null)
                tbGiaTriticket = ComputerTicketProcess.getGiaTriTicket();

            
                // The staff list gets an extra first row with id -1 labelled "Tất cả", so the
                // combo can offer every staff member at once. Every column is filled so the
                // inserted row matches the table's schema.
                DataTable dtnv = UserCarProcess.getUserCar(true);
                DataRow dr = dtnv.NewRow();
                dr["id"] = "-1";
                dr["nameuser"] = "Tất cả";
                dr["account"] = "";
                dr["pass"] = "";
                dr["sex"] = "";
                dr["functional"] = "";
                dr["idfunct"] = "";

                dtnv.Rows.InsertAt(dr, 0);
                
                cb_chonca.DataSource = dtnv;
                cb_chonca.ValueMember = "id";
                cb_chonca.DisplayMember = "nameuser";
                }catch{
                }
            if (tbLoaiXe == null)
                tbLoaiXe = PartProcess.getPart();

            if (tbLoaiXeTicket == null)
                tbLoaiXeTicket = PartProcess.getPartTicket();

            // The same tbLoaiXe table backs these combos. On one form, controls bound to the same
            // table share one currency manager, so a selection in one moves the others.
            comLoaiXe_CapNhat.DataSource = tbLoaiXe;
            comLoaiXe_CapNhat.DisplayMember = "name";
            comLoaiXe_CapNhat.ValueMember = "id";

            thcomLoaiXe.DataSource = tbLoaiXe;
            thcomLoaiXe.DisplayMember = "name";
            thcomLoaiXe.ValueMember = "id";

            cbxLoaiXe.DataSource = tbLoaiXe;
            cbxLoaiXe.DisplayMember = "name";
            cbxLoaiXe.ValueMember = "id";

            cbLoaiXeTicket.DataSource = tbLoaiXeTicket;
            cbLoaiXeTicket.DisplayMember = "name";
            cbLoaiXeTicket.ValueMember = "id";

           
        }
   
        void loadriQuanLyHeThong(object sender, EventArgs e)
        {
            tabCauHinhCoBan_Click(sender, e);

            tabPhanQuyenTruyCap_Click(sender, e);

            tabNhatKyHeThong_Click(sender, e);
            // Hidden only when the server config's version reads "C", compared without regard to
            // case.
            if (MyServerConfig.serverConfigObj.Version.ToString().ToUpper() == "C")
            {
                pic02.Visible = false;
            }
        }
        /// <summary>
        /// Refreshes the suggestion lists for company, address and note from the monthly tickets.
        /// The matching search combos are rebound only if they are already bound and their row
        /// count differs, so an unchanged list keeps its current selection. It then proposes the
        /// next ticket number as both the sequence and the ticket code, with PDX reset to "0".
        /// </summary>
        void updateInfo() {
            DataTable dtcogc_tbTVT_Congty = TicketMonthProcess.getTicketCty();
            tbTVT_Congty.DataSource = dtcogc_tbTVT_Congty;
            tbTVT_Congty.DisplayMember = "company";
            tbTVT_Congty.ValueMember = "company";
            if (tbCSVT_Congty.DataSource != null && dtcogc_tbTVT_Congty.Rows.Count != ((DataTable)tbCSVT_Congty.DataSource).Rows.Count)
            {
                tbCSVT_Congty.DataSource = dtcogc_tbTVT_Congty;
                tbCSVT_Congty.DisplayMember = "company";
                tbCSVT_Congty.ValueMember = "company";
            }
            DataTable dtcogc_tbTVT_DC = TicketMonthProcess.getTicketAddress();
            tbTVT_DC.DataSource = dtcogc_tbTVT_DC;
            tbTVT_DC.DisplayMember = "address";
            tbTVT_DC.ValueMember = "address";
            if (tbCSVT_DC.DataSource != null && dtcogc_tbTVT_DC.Rows.Count != ((DataTable)tbCSVT_DC.DataSource).Rows.Count)
            {
                tbCSVT_DC.DataSource = dtcogc_tbTVT_DC;
                tbCSVT_DC.DisplayMember = "address";
                tbCSVT_DC.ValueMember = "address";
            }
            DataTable dtcogc_tbTVT_GC = TicketMonthProcess.getTicketNote();
            tbTVT_GC.DataSource = dtcogc_tbTVT_GC;
            tbTVT_GC.DisplayMember = "note";
            tbTVT_GC.ValueMember = "note";
            if (tbCSVT_GC.DataSource != null && dtcogc_tbTVT_GC.Rows.Count != ((DataTable)tbCSVT_GC.DataSource).Rows.Count)
            {
                tbCSVT_GC.DataSource = dtcogc_tbTVT_GC;
                tbCSVT_GC.DisplayMember = "note";
                tbCSVT_GC.ValueMember = "note";
            }
            tbTVT_STT.Text = TicketMonthProcess.getMaxTicketmonth();

            tbTVT_MT.Text = tbTVT_STT.Text;

            tbTVT_PDX.Text = "0";
        }
        /// <summary>
        /// Prepares the card and vehicle-type module, loading the type and card tables only when
        /// their cached fields are still null. The grids use their designer columns because
        /// AutoGenerateColumns is off.
        /// </summary>
        void loadriQuanLyXeLoaiXe()
        {
            tabTimThe.Visible = true;

            if (tbLoaiXe == null)
                tbLoaiXe = PartProcess.getPart();
                       

            gridLoaiXe.AutoGenerateColumns = false;
            gridLoaiXe.DataSource = tbLoaiXe;
            cbLoaiXeThem.DataSource = tbLoaiXe;
            cbLoaiXeThem.ValueMember = "id";
            cbLoaiXeThem.DisplayMember = "name";

            cbLoaiXeTim.DataSource = tbLoaiXe;
            cbLoaiXeTim.ValueMember = "id";
            cbLoaiXeTim.DisplayMember = "name";

            txtTheChip_MaThe.Text = "";

            // Proposes the next vehicle-type code from the current maximum reported by
            // PartProcess.
            i_TaoLoaiXe_Ma.Text = PartProcess.getMaxPart().ToString();

            if (tbDSThe == null)
                tbDSThe = SmartCardProcess.getSmartCard();

            btImportDSXe.AutoGenerateColumns = false;
            btImportDSXe.DataSource = tbDSThe;
            if (tbDSTongThe == null)
                tbDSTongThe = SmartCardProcess.getTotalSmartCard();

            gridViewDSTongThe.AutoGenerateColumns = false;
            gridViewDSTongThe.DataSource = tbDSTongThe;
            g_QLLX_TimKiem.Enabled = false;
        }

        /// <summary>
        /// Binds the vehicle-type combos, proposes the next ticket number and loads the monthly
        /// ticket list. The grid is then filled on a new thread, so the window stays responsive
        /// while it loads.
        /// </summary>
        void loadriQuanlyVeThang(object sender, EventArgs e)
        {
            tbCSVT_LX.DataSource = tbLoaiXe;
            tbCSVT_LX.ValueMember = "id";
            tbCSVT_LX.DisplayMember = "name";

            tbTVT_LX.DataSource = tbLoaiXe;
            tbTVT_LX.ValueMember = "id";
            tbTVT_LX.DisplayMember = "name";

            tbTVT_STT.Text = TicketMonthProcess.getMaxTicketmonth();

            tbTVT_MT.Text = tbTVT_STT.Text;
            tbTVT_PDX.Text = "0";
            
            tblDSVeThang = TicketMonthProcess.getTicketList();

            Thread thread = new Thread(new ThreadStart(viewGridViewQLTT)); //Tạo thread cho form
            thread.Start(); //Bắt đầu chạy thread
        }

        /// <summary>
        /// Runs on the thread started by the monthly-ticket code. It relies on the handles made in
        /// the constructor so that the setters it calls can detect the need to Invoke.
        /// </summary>
        void viewGridViewQLTT()
        {
            SetVisible(true);
            gridViewQLTT.AutoGenerateColumns = false;
            SetGridViewQLTT(tblDSVeThang);
            SetVisible(false);
        }

        /// <summary>
        /// Shows the staff module only for ";1" or the admin user, whose name is compared without
        /// regard to case. When both tab codes are present, the tab tested last, "11", ends up
        /// selected over "12".
        /// </summary>
        private void riQuanLiNhanSu_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";1") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLiNhanSu.Visible = true;
                riQuanLiNhanSu.Checked = true;
                tabControNS.Visible = true;

                if (secStr.Contains("12") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_DoBangChamCong.Visible = true;
                    tabControNS.SelectedTab = tab_DoBangChamCong;
                }

                if (secStr.Contains("11") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_ThongTinNhanSu.Visible = true;
                    tabControNS.SelectedTab = tab_ThongTinNhanSu;
                }

                loadriQuanLiNhanSu();
            }
        }

        /// <summary>
        /// Revenue tabs appear for ";2" or admin. Within "22" three tabs are selected in turn, so
        /// the last one, the combined formula tab, stays selected, unless "21" then selects the
        /// statistics tab.
        /// </summary>
        private void riQuanLyDoanhThu_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";2")  || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyDoanhThu.Visible = true;
                riQuanLyDoanhThu.Checked = true;
                tabControlDT.Visible = true;

                if (secStr.Contains("22") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_CongThucTinhTienEvleVan.Visible = true;
                    tabControlDT.SelectedTab = tab_CongThucTinhTienEvleVan;
                    tab_CongThucTinhTienThongThuong.Visible = true;
                    tabControlDT.SelectedTab = tab_CongThucTinhTienThongThuong;
                    tab_CongThucTinhTienTongHop.Visible = true;
                    tabControlDT.SelectedTab = tab_CongThucTinhTienTongHop;
                }

                if (secStr.Contains("21") || nhanvien.NameUser.ToLower() == "admin"){
                    tab_TKeDoanhThu.Visible = true;
                    tabControlDT.SelectedTab = tab_TKeDoanhThu;
                }

                loadriQuanLyDoanhThu();
                
                
            }
            // This runs outside the permission check, so the statistics tab's click logic executes
            // even for users without the revenue module.
            tab_TKeDoanhThu_Click(sender, e);
            
        }

        /// <summary>
        /// Selection order decides the open tab: the card tab is selected first, then "32", "31"
        /// and "33" each select their own tab if allowed, so the last one granted wins.
        /// </summary>
        private void riQuanLyXeLoaiXe_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";3")  || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyTheXe.Visible = true;
                riQuanLyTheXe.Checked = true;

                tabControlXe.Visible = true;
                tabControlXe.SelectedTab = tabQuanLyTheXe;

                if (secStr.Contains("32") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_QuanLyLoaiXe.Visible = true;
                    tabControlXe.SelectedTab = tab_QuanLyLoaiXe;
                }

                if (secStr.Contains("31") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabQuanLyTheXe.Visible = true;
                    tabControlXe.SelectedTab = tabQuanLyTheXe;
                }
                if (secStr.Contains("33") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_KichHoatThe.Visible = true;
                    tabControlXe.SelectedTab = tab_KichHoatThe;
                }

                loadriQuanLyXeLoaiXe();
            }
        }

        /// <summary>
        /// The monthly-ticket tabs are tested in the order "41", "44", "45", "42", "43", so the
        /// last granted tab is left selected. In Load this runs after the vehicle-type handler,
        /// which fills tbLoaiXe when the user has that module, before the combos below bind it.
        /// </summary>
        private void riQuanLyVeThang_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";4") || nhanvien.NameUser.ToLower() == "admin")
            {
            riQuanLyVeThang.Visible = true;
            riQuanLyVeThang.Checked = true;
            tabControlVT.Visible = true;

            if (secStr.Contains("41") || nhanvien.NameUser.ToLower() == "admin")
            {
                tabNhatKyVeThang.Visible = true;
                tabControlVT.SelectedTab = tabNhatKyVeThang;
            }

            if (secStr.Contains("44") || nhanvien.NameUser.ToLower() == "admin")
            {
                tabMatTheThang.Visible = true;
                tabControlVT.SelectedTab = tabMatTheThang;
            }

            if (secStr.Contains("45") || nhanvien.NameUser.ToLower() == "admin")
            {
                tabKichHoatTheThang.Visible = true;
                tabControlVT.SelectedTab = tabKichHoatTheThang;
            }

            if (secStr.Contains("42") || nhanvien.NameUser.ToLower() == "admin")
            {
                tabtaoVT.Visible = true;
                tabControlVT.SelectedTab = tabtaoVT;
            }

            if (secStr.Contains("43") || nhanvien.NameUser.ToLower() == "admin")
            {
                tabTraCuuVeThang.Visible = true;
                tabControlVT.SelectedTab = tabTraCuuVeThang;
            }
                tbCSVT_LX.DataSource = tbLoaiXe;
                tbCSVT_LX.ValueMember = "id";
                tbCSVT_LX.DisplayMember = "name";

                tbTVT_LX.DataSource = tbLoaiXe;
                tbTVT_LX.ValueMember = "id";
                tbTVT_LX.DisplayMember = "name";

                // Runs the click logic of the create, log and lookup tabs so their contents are
                // ready before the user opens them.
                tabtaoVT_Click(sender, e);
                tabNhatKyVeThang_Click(sender, e);
                tabTraCuuVeThang_Click(sender, e);
                // Assigned before the thread starts, because viewGridViewQLTT reads this field
                // when it fills the grid.
                tblDSVeThang = TicketMonthProcess.getTicketList();

                Thread thread = new Thread(new ThreadStart(viewGridViewQLTT)); //Tạo thread cho form
                thread.Start(); //Bắt đầu chạy thread
                
            }
        }

    }
}
