/*
 * Reads card IDs from two serial RFID readers and from a LAN door controller, and uses each ID to
 * sign a staff member in or out, or to open MainForm1. The constructor fills a one-row grid from
 * ReaderIP.readerobj, and RunLAN turns that grid into the controller set that wgWatchingService
 * watches. Service text is queued by evtNewInfoCallBack, and timerUpdateDoorInfo_Tick_1 drains it
 * on the UI thread through txtInfoHaveNewInfoEntry, txtInfoUpdateEntry and OndataChanged(string).
 * Serial reads go through comm_OndataChanged instead. Both paths store their result in the static
 * nv and set isClose; timer1 sees the flag and closes the form, and closing releases the ports and
 * the LAN watching.
 */
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using WG3000_COMM.Core;
using WG3000_COMM;
using System.Data;
using System.Diagnostics;

namespace LorveLio
{
    public partial class SignIn : Form
    {
        /// <summary>
        /// Set once in the constructor: true selects the sign-in branch of both OndataChanged
        /// overloads, false selects the sign-out branch.
        /// </summary>
        private bool isDn;
        public bool IsDN { get { return isDn; } }

        /// <summary>
        /// Each manager uses the port "COM" plus the RFID1 or RFID2 number from the server config,
        /// e.g. 3 gives "COM3". Both raise the same handler.
        /// </summary>
        private CommunicationManager comm1, comm2;

        // IP-Lan Door Controller module init

        private static int receivedPktCount = 0;

        /// <summary>
        /// Stays null until RunLAN runs; exitIPLAN, updateControllerStatus and the door-info tick
        /// all test for null before using it.
        /// </summary>
        private WG3000_COMM.Core.wgWatchingService watching = null;
        /// <summary>
        /// Is 1 while txtInfoHaveNewInfoEntry drains the queue, so a second entry, for example
        /// through DoEvents, returns at once.
        /// </summary>
        private static int dealingTxt = 0;
        private static int infoRowsCount = 0;

        /// <summary>
        /// Scratch labels that hold the door number and the hex card ID while txtInfoUpdateEntry
        /// builds the ID.
        /// </summary>
        Label lblIDCard = new Label(),
              lblDoorNo = new Label();
        /// <summary>
        /// Static result of the last card handled. It is null for no result, a logged-on WorkAssign
        /// after sign-in, and an empty new WorkAssign after a successful sign-out. The constructor
        /// and each lookup reset it.
        /// </summary>
        private static WorkAssign nv;

        bool isAccess = false;
        /// <summary>
        /// Shared between the watching callback and the UI-thread drain, so every Enqueue and
        /// Dequeue takes SyncRoot.
        /// </summary>
        Queue QueRecText = new Queue();
        UserCarProcess ucP = null;
        /// <summary>
        /// RunLAN rebuilds this for each grid row, so it keeps only the last controller built.
        /// </summary>
        wgMjController wgMjControllerWatching = null;

        #region Close LAN module intereface
        /// <summary>
        /// WatchingController is cleared before StopWatch so that a running drain loop stops at its
        /// next check. The timer is disabled here so that no further polling starts.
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
        #endregion
        
        /// <summary>
        /// Only records the text under the lock and counts it; parsing and UI updates wait for the
        /// door-info timer.
        /// </summary>
        private void evtNewInfoCallBack(string text)
        {
            Debug.WriteLine("Got text through callback! {0}", text);
            receivedPktCount++;
            lock (QueRecText.SyncRoot)
            {
                QueRecText.Enqueue(text);
            }
        }

        #region  --->Setup Gate Access Controller: InitializeForInfo   ************<<<<<<<<<<<<<<

        /// <summary>
        /// The column names must match those read by RunLAN and updateControllerStatus. Status and
        /// Clock start empty until updateControllerStatus fills them.
        /// </summary>
        private void setup()
        {

            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("f_ControllerSN");
            dataTable.Columns.Add("f_IP");
            dataTable.Columns.Add("f_Port");
            dataTable.Columns.Add("f_Status");
            dataTable.Columns.Add("f_Clock");

            DataRow row = dataTable.NewRow();

            row["f_ControllerSN"] = ReaderIP.readerobj.ControllerSN;
            row["f_IP"] = ReaderIP.readerobj.IP;
            row["f_Port"] = ReaderIP.readerobj.Port;
            row["f_Status"] = "";
            row["f_Clock"] = "";

            dataTable.Rows.Add(row);

            dataGridView1.DataSource = dataTable;
        }
        #endregion


        #region --->Run Service:    CommRun   ************<<<<<<<<<<<<<<

        /// <summary>
        /// Must run after setup, because it reads the grid rows. The service is created and
        /// subscribed to only once, guarded by the null test, so later calls add no second handler.
        /// </summary>
        private void RunLAN()
        {
            QueRecText.Clear();
            if (dataGridView1.Rows.Count <= 0)
            {
                return;
            }
            if (watching == null)
            {
                watching = new WG3000_COMM.Core.wgWatchingService();
                watching.EventHandler += evtNewInfoCallBack;
            }

            // Polling is paused while the controller set is rebuilt.
            timerUpdateDoorInfo.Enabled = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Dictionary<int, wgMjController> myDictionary = new Dictionary<int, wgMjController>();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {

                // Rows whose serial-number cell is null or not an integer are skipped. IP and port
                // are set only when present, and the port only if it parses.
                if (row.Cells["f_ControllerSN"].Value != null)
                {
                    int tmpValue;
                    if (int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out tmpValue))
                    {
                        wgMjControllerWatching = new wgMjController();
                        wgMjControllerWatching.ControllerSN = tmpValue;

                        if (row.Cells["f_IP"].Value != null)
                        {
                            wgMjControllerWatching.IP = row.Cells["f_IP"].Value.ToString();
                        }

                        if (row.Cells["f_Port"].Value != null)
                        {
                            int tmpPort;
                            if (int.TryParse(row.Cells["f_Port"].Value.ToString(), out tmpPort))
                            {
                                wgMjControllerWatching.PORT = tmpPort;
                            }
                        }
                        // Dictionary.Add throws ArgumentException if two rows share a serial
                        // number.
                        myDictionary.Add(wgMjControllerWatching.ControllerSN, wgMjControllerWatching);
                    }
                }
            }

            if (myDictionary.Count > 0)
            {

                watching.WatchingController = myDictionary;
                // Polls every 300 ms for status and queued records.
                timerUpdateDoorInfo.Interval = 300;
                timerUpdateDoorInfo.Enabled = true;
            }
            else
            {
                // With no valid controller the watching set is null, which makes
                // txtInfoHaveNewInfoEntry return at once.
                watching.WatchingController = null;
                timerUpdateDoorInfo.Enabled = false;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion


        #region  --->Display Recorded Text Log:    txtInfoHaveNewInfoEntry   ************<<<<<<<<<<<<<<

        /// <summary>
        /// Called through Invoke from the door-info tick, so each record is handled on the UI
        /// thread.
        /// </summary>
        private void txtInfoHaveNewInfoEntry()
        {

            if (dealingTxt > 0)
            {
                return;
            }
            if (watching.WatchingController == null)
            {
                return;
            }

            System.Threading.Interlocked.Exchange(ref dealingTxt, 1);
            int addrows = 0;
            object moveString;
            long tckTime = System.DateTime.Now.Ticks;
            // 200000 * 100 = 20,000,000 ticks of 100 ns, i.e. 2 seconds. Every 2 seconds of
            // draining, the loop rechecks WatchingController so that exitIPLAN can end a long
            // drain.
            long tckSpan = 200000 * 100;
            long tckTest = tckTime + tckSpan;

            while (QueRecText.Count > 0)
            {
                lock (QueRecText.SyncRoot)
                {
                    // The lock covers only the Dequeue, so the callback is not held up while a
                    // record is processed.
                    moveString = QueRecText.Dequeue();
                }
                txtInfoUpdateEntry(moveString);
                infoRowsCount++;
                addrows++;
                if (System.DateTime.Now.Ticks > tckTest)
                {
                    tckTest = System.DateTime.Now.Ticks + tckSpan;
                    if (watching.WatchingController == null)
                    {
                        break;
                    }
                }
            }
            // Lets pending UI messages run before the flag is cleared.
            System.Windows.Forms.Application.DoEvents();

            System.Threading.Interlocked.Exchange(ref dealingTxt, 0);
        }
        #endregion

        private void timerUpdateDoorInfo_Tick(object sender, EventArgs e)
        {

        }


        #region --->Update Text Log Entry:    txtInfoUpdateEntry   ************<<<<<<<<<<<<<<

        /// <summary>
        /// Parses one record string. Records with serial number 0 or from an unwatched controller
        /// are dropped. The card ID becomes uppercase hex padded to 8 characters, e.g. 0x1A2B3C
        /// gives "1A2B3C" and then "001A2B3C", before CarProcess.ReverseID is applied. A hex ID
        /// shorter than 6 characters leaves doorID empty, which OndataChanged rejects.
        /// </summary>
        private void txtInfoUpdateEntry(object info)
        {
            string doorID = "";
            wgMjControllerSwipeRecord curSwipeRecord = new wgMjControllerSwipeRecord(info as string);
            if (curSwipeRecord.ControllerSN != 0)
            {
                // Any exception drops the record silently.
                try
                {
                    if (!watching.WatchingController.ContainsKey((int)curSwipeRecord.ControllerSN))
                    {
                        return;
                    }

                    this.lblDoorNo.Text = curSwipeRecord.DoorNo.ToString();
                    this.lblIDCard.Text = curSwipeRecord.CardID.ToString("X");

                    int doorNo = int.Parse(this.lblDoorNo.Text);
                    if (lblIDCard.Text.Length == 7) 
                        lblIDCard.Text = "0" + lblIDCard.Text;
                    else if(lblIDCard.Text.Length == 6)
                        lblIDCard.Text = "00" + lblIDCard.Text;
                    if (lblIDCard.Text.Length >= 8) doorID = CarProcess.ReverseID(lblIDCard.Text);
                    // Only swipes on one of the four configured reader numbers start a sign-in or
                    // sign-out.
                    if (doorNo == ReaderIP.readerobj.Reader1 || doorNo == ReaderIP.readerobj.Reader2||
                        doorNo == ReaderIP.readerobj.Reader3 || doorNo == ReaderIP.readerobj.Reader4)
                    {
                        OndataChanged(doorID);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
        

        #region --->Check status module status:    updateControllerStatus   ************<<<<<<<<<<<<<<
        /// <summary>
        /// Asks the service for each row's controller state. A result of -1 marks the row "failed"
        /// and clears the clock. A result of 1 marks it "OK" with the controller's clock, e.g.
        /// "2024-01-05 08:30:00". Any other result leaves the row unchanged.
        /// </summary>
        private void updateControllerStatus()
        {
            if (watching != null)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Cells["f_ControllerSN"].Value != null)
                    {
                        int tmpValue;
                        if (int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out tmpValue))
                        {
                            wgMjControllerRunInformation curRunInformation = null;
                            int check = watching.CheckControllerCommStatus(tmpValue, ref curRunInformation);

                            if (check == -1)
                            {
                                row.Cells["f_Status"].Value = "failed";
                                row.Cells["f_Clock"].Value = "";
                            }
                            else if (check == 1)
                            {
                                row.Cells["f_Status"].Value = "OK";
                                row.Cells["f_Clock"].Value = curRunInformation.dtNow.ToString("yyyy-MM-dd HH:mm:ss");
                            }

                        }
                    }
                }
                this.dataGridView1.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Static, so the caller can read the result after the form has closed.
        /// </summary>
        public static WorkAssign NV
        {
            get { return SignIn.nv; }
            set { SignIn.nv = value; }
        }

        /// <summary>
        /// Set by the card handlers, which may run off the UI thread. timer1 polls it on the UI
        /// thread and closes the form there.
        /// </summary>
        bool isClose = false;

        /// <summary>
        /// InitializeComponent must come first, because setup and RunLAN use the grid and the
        /// timers.
        /// </summary>
        public SignIn(bool isDN)
        {
            InitializeComponent();
            isDn = isDN;
            if (isDN) groupNX.Text = "Đăng nhập bằng thẻ";
            else groupNX.Text = "Đăng xuất bằng thẻ";
            txtUserName.PasswordChar = '*';
            nv = null;

            comm1 = new CommunicationManager(("COM" + MyServerConfig.serverConfigObj.RFID1.ToString()));
            comm1.OndataChanged += new CommunicationManager.DataChangedEventHandler(comm_OndataChanged);

            comm2 = new CommunicationManager(("COM" + MyServerConfig.serverConfigObj.RFID2.ToString()));
            comm2.OndataChanged += new CommunicationManager.DataChangedEventHandler(comm_OndataChanged);

            setup();
            RunLAN();
        }

        private delegate void HideFormDelegate();
        private delegate void SetTextCallback(string text);
        private delegate string getTextCallback();

        /// <summary>
        /// When called off the UI thread, re-invokes itself through Invoke so that lbid is changed
        /// only on the UI thread.
        /// </summary>
        private void Setlbid(string text)
        {
            if (lbid.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbid);
                this.Invoke(d, new object[] { text });
            }
            else
                lbid.Text = text;
        }

        private delegate void txtInfoHaveNewInfo();

        private void comm_OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            OndataChanged(communicationManager, e);
        }

        /// <summary>
        /// Serial-reader path. In sign-in mode, an "nh" function (case-insensitive) tries GetLogOn
        /// and keeps a non-null result; any other function opens MainForm1 and then closes the
        /// form. In sign-out mode, only "nh" users are logged off. Any exception is swallowed.
        /// </summary>
        private void OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            try
            {
                string s = communicationManager._ticketCode;
                // The card read on the serial line goes into lbid, and only an 8-character ID is
                // looked up.
                Setlbid(s);
                if (lbid.Text.Length != 8) return;
                nv = null;
                ucP = new UserCarProcess(lbid.Text);
                if (ucP.UserCar.Status == UserCarStatus.NotExist)
                {
                    SetlblStatus("Thông tin không chính xác");
                    return;
                }
                if (isDn)
                {

                    if (ucP.UserCar.IdFunct.ToLower() == "nh")
                    {
                        WorkAssign _user = WorkAssignProcess.GetLogOn(ucP.UserCar.Id);
                        if (_user != null)
                        {
                            isClose = true;
                            nv = _user;
                        }
                    }
                    else
                    {
                        // Invoke waits until the modal MainForm1 is closed, and only then is
                        // isClose set.
                        this.Invoke(new Action(() =>
                        {
                            new MainForm1(ucP.UserCar).ShowDialog();
                        }));

                        isClose = true;
                    }
                }
                else
                {
                    if (ucP.UserCar.IdFunct.ToLower() == "nh")
                    {
                        // A successful logoff stores an empty WorkAssign, so nv is non-null and
                        // the caller can tell success from no result.
                        if (WorkAssignProcess.GetLogOff(ucP.UserCar.Id) == WorkAssignStatus.Success)
                        {
                            nv = new WorkAssign();
                            isClose = true;
                        }
                        else
                        {
                            SetlblStatus("Bạn chưa đăng nhập");
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// LAN path, reached on the UI thread, so lbid is set directly. The branches match the
        /// serial overload.
        /// </summary>
        private void OndataChanged(string id)
        {
            try
            {
                string s = id;
                lbid.Text = id;
                if (id.Length != 8) return;
                nv = null;
                ucP = new UserCarProcess(lbid.Text);
                if (ucP.UserCar.Status == UserCarStatus.NotExist)
                {
                    SetlblStatus("Thông tin không chính xác");
                    return;
                }
                if (isDn)
                {
                    if (ucP.UserCar.IdFunct.ToLower() == "nh")
                    {
                        WorkAssign _user = WorkAssignProcess.GetLogOn(ucP.UserCar.Id);
                        if (_user != null)
                        {
                            isClose = true;
                            nv = _user;
                        }
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            new MainForm1(ucP.UserCar).ShowDialog();
                        }));

                        isClose = true;
                    }
                }
                else
                {
                    if (ucP.UserCar.IdFunct.ToLower() == "nh")
                    {
                        if (WorkAssignProcess.GetLogOff(ucP.UserCar.Id) == WorkAssignStatus.Success)
                        {
                            nv = new WorkAssign();
                            isClose = true;
                        }
                        else
                        {
                            SetlblStatus("Bạn chưa đăng nhập");
                        }
                    }
                }

            }
            catch { }
        }


        /// <summary>
        /// Both serial ports and the LAN watching are released on every close, whichever path
        /// triggered it.
        /// </summary>
        private void SignIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            comm1.ClosePort();
            comm2.ClosePort();
            exitIPLAN();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void txtUserName_KeyUp(object sender, KeyEventArgs e)
        {
            // Compares the key name, so Escape in the text box closes the form.
            if (e.KeyCode.ToString() == "Escape")
            {
                Close();
            }
        }

        private void ExcuteThisClose()
        {
            Close();
        }

        /// <summary>
        /// Marshals the read through Invoke from other threads and converts the returned object
        /// with ToString.
        /// </summary>
        private string GetlblStatus()
        {
            if (lblStatus.InvokeRequired)
            {
                getTextCallback d = new getTextCallback(GetlblStatus);
                return this.Invoke(d).ToString();
            }
            else
            {
                return lblStatus.Text;
            }
        }

        private void SetlblStatus(string text)
        {
            if (lblStatus.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblStatus);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblStatus.Text = text;
            }
        }

        /// <summary>
        /// Timers.Tick runs on the UI thread, so Close happens there even when isClose was set by a
        /// serial callback.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (isClose)
                Close();
        }

        private void timerUpdateDoorInfo_Tick_1(object sender, EventArgs e)
        {
            // Disabled while working so that DoEvents cannot start an overlapping tick. It is
            // re-enabled only while watching exists.
            timerUpdateDoorInfo.Enabled = false;
            if (watching != null)
            {
                updateControllerStatus();
                if (QueRecText.Count > 0)
                {
                    // The tick already runs on the UI thread, so this Invoke runs the drain
                    // synchronously.
                    this.Invoke(new txtInfoHaveNewInfo(txtInfoHaveNewInfoEntry));
                }
                System.Windows.Forms.Application.DoEvents();
                timerUpdateDoorInfo.Enabled = true;
            }
        }
    }
}
