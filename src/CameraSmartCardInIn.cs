/*
 * Runs a two-lane vehicle gate console as a full-screen Windows Forms window: it logs into eight
 * IP cameras, shows their live views, takes card reads, records each entry or exit through
 * CarProcess, and opens barriers through the network door controller. Card reads come in two ways:
 * serial readers raise CommunicationManager events, and the controller watching service queues raw
 * records that a 100 ms UI timer drains. Both paths end in four lane handlers that share the
 * isAccess1/isAccess2 flags. CURRENT_STAGE decides whether each lane is an entry or an exit.
 * xeOld1/xeOld2 keep the last car of each lane, so that a repeat swipe or the Space/Return key can
 * confirm it. Load must run first, because it builds the cameras, ports and controller grid that
 * the handlers use, and ForceClose releases them on closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WG3000_COMM.Core;
using LorveLio.C.Controller;
using LorveLio.C.Other;
using LorveLio.C.Other.Printer;

namespace LorveLio
{
    /// <summary>
    ///     Nhấn phím space sẽ đưa xe vào
    /// </summary>
    public class CameraSmartCardInIn : Form
    {
        /// <summary>
        /// Static flag read only in Load, where the layout for the configured mode is applied only
        /// while it is false; nothing in this class assigns it, so with its default false Load
        /// always applies a layout.
        /// </summary>
        public static bool IS_OTO = false;
        /// <summary>
        /// Stage codes name what lane 1 and lane 2 do, in that order: IN_OUT means lane 1 takes
        /// entries and lane 2 takes exits, and OUT_IN is the reverse. The handlers and the key
        /// handler test CURRENT_STAGE against these values to route each card read and keystroke.
        /// </summary>
        public static int IN_IN = 1;
        public static int OUT_OUT = 2;
        public static int IN_OUT = 3;
        public static int OUT_IN = 4;

        /// <summary>
        /// Static, so every instance of the form shares it; only the four Display methods assign
        /// it, and it stays IN_IN until Load selects the configured layout.
        /// </summary>
        public static int CURRENT_STAGE = IN_IN;

        /// <summary>
        /// Captions that the Display methods write into labelStatusIn1 and labelStatusIn2 to show
        /// whether each lane currently takes entries or exits.
        /// </summary>
        public static string MOTO_IN = "LÀN VÀO";
        public static string MOTO_OUT = "LÀN RA";

        /// <summary>
        /// Counts every record the watching service delivers through evtNewInfoCallBack; this class
        /// only increments it.
        /// </summary>
        private static int receivedPktCount;
        /// <summary>
        /// Re-entrancy flag for txtInfoHaveNewInfoEntry, 1 while the queue is being drained and 0
        /// otherwise, written with Interlocked.Exchange; it is static, so it is shared across
        /// instances.
        /// </summary>
        private static int dealingTxt;
        /// <summary>
        /// Incremented once for each dequeued controller record; this class does not read it.
        /// </summary>
        private static int infoRowsCount;

        /// <summary>
        /// Camera n feeds picture box n of its row: c1 to c4 drive MotoInIncam1 to 4, and c5 to c8
        /// drive MotoOutOutcam1 to 4. Lane 1 entries capture from c1 and c3, lane 2 entries from c2
        /// and c4, lane 1 exits from c5 and c7, and lane 2 exits from c6 and c8. GetImage receives
        /// the same index to choose its crop area.
        /// </summary>
        private CameraProcess c1;
        private CameraProcess c2;
        private CameraProcess c3;
        private CameraProcess c4;
        private CameraProcess c5;
        private CameraProcess c6;
        private CameraProcess c7;
        private CameraProcess c8;
        /// <summary>
        /// Each exit writes its cost string to the lane's LED port; led2 is the same object as led1
        /// when both config entries name the same port, which ForceClose checks so that it closes
        /// that port only once.
        /// </summary>
        private SerialPortManager led1;
        private SerialPortManager led2;
        /// <summary>
        /// xeProcess2 wraps the most recent lane 2 read. xeOld2 is the Car that a repeat swipe of
        /// the same card, or the Return key, acts on. SetBlank2, SetBlank222, F9 and the Return
        /// branch reset xeOld2 to null.
        /// </summary>
        private CarProcess xeProcess2;
        private Car xeOld2;
        /// <summary>
        /// Lane 1 counterpart of the pair above; the Space key acts on xeOld1, and SetBlank1,
        /// SetBlank111, F9 and the Space branch reset it.
        /// </summary>
        private CarProcess xeProcess1;
        private Car xeOld1;
        /// <summary>
        /// Lane 1 hand-off flag: 0 means idle, 1 means comm1_OndataChanged took the lane, and 2
        /// means the controller record path in txtInfoUpdateEntry took it. Each path claims the
        /// lane only from 0, returns if the other path's value is already there, and writes 0 when
        /// its handler finishes.
        /// </summary>
        private int isAccess1 = 0;
        /// <summary>
        /// Lane 2's serial handler marks 1 and backs off on 2. The LAN path for lane 2 marks 2 and
        /// backs off on 1.
        /// </summary>
        private int isAccess2 = 0;
        /// <summary>
        /// Set to true when an entry read starts. The next typed character then replaces the plate
        /// label instead of being appended to it, and the flag goes back to false. For example,
        /// after a swipe shows "29A12345", pressing 5 leaves just "5". Rejections clear the flag at
        /// once, so typing after them appends.
        /// </summary>
        private bool IsTickKey = false;
        /// <summary>
        /// Chooses the lane for letter keys: true (the start value) sends letters to lane 1, and
        /// each Tab press flips it.
        /// </summary>
        private bool IsTab = true;
        /// <summary>
        /// Typing is allowed while the current plate text is at most 15 characters long, so a plate
        /// can reach 16 characters: at length 15 the check passes and one more character is
        /// appended.
        /// </summary>
        private const int soktnhapsoxe = 15;
        /// <summary>
        /// Signed-in staff record. Every lane handler returns at once while it is null, so no card
        /// is processed until someone signs in. Load fills it from WorkAssignProcess, and the F3/F4
        /// dialogs can replace it while F11/F12 can clear it.
        /// </summary>
        private WorkAssign Nhanvien;
        /// <summary>
        /// Serial card readers for the two lanes; comm2 points at comm1 when both config entries
        /// name the same port number.
        /// </summary>
        private CommunicationManager comm1;
        private CommunicationManager comm2;
        /// <summary>
        /// Last raw frames per lane: pm1 and pm3 for lane 1 (from c1/c3 on entry, c5/c7 on exit),
        /// pm2 and pm4 for lane 2. Capture errors are swallowed, so a failed Cap leaves the
        /// previous frame here and that frame gets cropped. Only while a field is still null does
        /// Clone throw, which brings in the blank fallback bitmap.
        /// </summary>
        private Bitmap pm1;
        private Bitmap pm2;
        private Bitmap pm3;
        private Bitmap pm4;
        /// <summary>
        /// Makes ForceClose run at most once, even if closing is triggered again while teardown is
        /// in progress.
        /// </summary>
        private bool isClosing;

        #region

        /// <summary>
        /// Controller watching service, created on the first RunLAN with evtNewInfoCallBack
        /// attached; exitIPLAN detaches its controller map, and ForceClose stops it and sets the
        /// field to null.
        /// </summary>
        private WG3000_COMM.Core.wgWatchingService watching;
        private IContainer components = null;
        private Label label1;
        private Label lblCty1;
        private Label lblHieu2;
        private Label lblCty2;
        private PictureBox PicTicketImgaes2;
        private Label lblTen2;
        private PictureBox PicTicketImgaes1;
        private Label lblHieu1;
        private Label lblTen1;
        private Label lblWarning2;
        private Label lbNgay;
        private Label lblWarning1;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label lbDu;
        private Label lbTon;
        private Label lbRa;
        private Label lbVao;
        private Label lblDigit2;
        private Label lblDigit1;
        private Label labelStatusIn1;
        private Label labelStatusIn2;
        private Label lblNhanVien;
        private PictureBox HINH2;
        private Timer timer2;

        #endregion

        #region

        /// <summary>
        /// Designer-enabled timer whose tick refreshes the lbNgay clock; the Timer default interval
        /// of 100 ms applies because none is set.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Each of these sits in a group box together with a MotoOutOutcam box at overlapping
        /// bounds; the Display methods show exactly one box per group, so each group box shows the
        /// camera of whichever lane role is active.
        /// </summary>
        private PictureBox MotoInIncam4;
        private PictureBox MotoInIncam1;
        private PictureBox MotoInIncam3;
        private PictureBox MotoInIncam2;
        private PictureBox HINH4;
        private PictureBox HINH3;
        private Label label4;
        private Label label3;
        private Label label2;

        /// <summary>
        /// Hidden grid used as a small table of controllers: setup puts one row in it, RunLAN
        /// builds the watch list from its rows, and updateControllerStatus writes status and clock
        /// cells back into them.
        /// </summary>
        private DataGridView dataGridView1;

        /// <summary>
        /// These labels are never added to Controls; txtInfoUpdateEntry uses their Text properties
        /// as scratch strings for the door number and the hex card id.
        /// </summary>
        private Label lblIDCard = new Label();
        private Label lblDoorNo = new Label();

        /// <summary>
        /// Polling timer for controller records; RunLAN sets it to 100 ms and enables it only when
        /// at least one controller row parsed, and exitIPLAN disables it.
        /// </summary>
        private Timer timerUpdateDoorInfo;

        /// <summary>
        /// Non-generic queue of raw record strings: the watching service's callback enqueues under
        /// SyncRoot and the UI timer dequeues under the same lock.
        /// </summary>
        private Queue QueRecText = new Queue();

        /// <summary>
        /// Holds the last controller object built by RunLAN; each one built is also put into the
        /// dictionary passed to the watching service.
        /// </summary>
        private wgMjController wgMjControllerWatching = null;

        #endregion

        private PictureBox MotoOutOutcam1;
        private PictureBox MotoOutOutcam2;
        private PictureBox MotoOutOutcam3;
        private PictureBox MotoOutOutcam4;
        /// <summary>
        /// One controller object shared by every OpenParieIP call; the serial number and IP are
        /// overwritten on each call before the door command is sent.
        /// </summary>
        private wgMjController wgMjController1 = new wgMjController();

        private PictureBox pictureBox4;
        private Label label5;
        private Label lblTien2;
        private Label lblTien1;
        private Label lblTimeStart1;
        private Label lblTimeStart2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private GroupBox groupBox3;
        private GroupBox groupBox4;

        #region

        private Label label6;
        private Label timelane2;
        private Label timelane1;
        private Label label7;
        /// <summary>
        /// Toggle state for label8_Click; it starts false, so the first click shows picwarning1.
        /// </summary>
        private bool on = false;
        private Label lblversion;
        private Label lbl_local;
        private Label label8;
        private PictureBox HINH1;
        /// <summary>
        /// Red "KIỂM TRA THÔNG TIN" labels: ShowDigitV1/V2 show them on a plate mismatch or on an
        /// exit whose day of month differs from the entry's, and HideDigitV1/V2 hide them.
        /// </summary>
        private Label picwarning1;
        private Label picwarning2;

        #endregion

        /// <summary>
        /// Builds the controls only; cameras, ports and the controller watch are set up in the Load
        /// handler.
        /// </summary>
        public CameraSmartCardInIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the hardware in a fixed order: camera library init, per-camera login, live view,
        /// then background sizing of each view. After that it fills the grid and starts the
        /// controller watch, opens the card and LED ports, starts ANPR if enabled, and finally
        /// checks the server session and picks the lane layout. Any exception plays the
        /// lost-connection sound, shows "MẤT KẾT NỐI" and opens the start menu.
        /// </summary>
        private void CameraSmartCardInIn_Load(object sender, EventArgs e)
        {
            try
            {
                // khởi tạo camera
                CameraProcess.Init();

                // Configuration entries 0 to 7 map to c1 to c8; a list with fewer than eight
                // entries makes this indexing throw, and Load drops straight to its catch block.
                camobject camconf1 = CamConfig.camObj.camlist[0];
                camobject camconf2 = CamConfig.camObj.camlist[1];
                camobject camconf3 = CamConfig.camObj.camlist[2];
                camobject camconf4 = CamConfig.camObj.camlist[3];
                camobject camconf5 = CamConfig.camObj.camlist[4];
                camobject camconf6 = CamConfig.camObj.camlist[5];
                camobject camconf7 = CamConfig.camObj.camlist[6];
                camobject camconf8 = CamConfig.camObj.camlist[7];
                c1 = new CameraProcess(camconf1);
                c2 = new CameraProcess(camconf2);
                c3 = new CameraProcess(camconf3);
                c4 = new CameraProcess(camconf4);
                c5 = new CameraProcess(camconf5);
                c6 = new CameraProcess(camconf6);
                c7 = new CameraProcess(camconf7);
                c8 = new CameraProcess(camconf8);
                // Live receives each camera's m_UserID, so the logins must finish first; the live
                // views go into the designer picture boxes before any sizing runs.
                c1.Login();
                c2.Login();
                c3.Login();
                c4.Login();
                c5.Login();
                c6.Login();
                c7.Login();
                c8.Login();
                c1.Live(c1.m_UserID, MotoInIncam1);
                c2.Live(c2.m_UserID, MotoInIncam2);
                c3.Live(c3.m_UserID, MotoInIncam3);
                c4.Live(c4.m_UserID, MotoInIncam4);
                c5.Live(c5.m_UserID, MotoOutOutcam1);
                c6.Live(c6.m_UserID, MotoOutOutcam2);
                c7.Live(c7.m_UserID, MotoOutOutcam3);
                c8.Live(c8.m_UserID, MotoOutOutcam4);
                // Sizing runs on a pool thread only when the live view handle is valid
                // (non-negative); the Set_ helpers marshal onto the UI thread. Example with Area1X
                // = 100 and Area1Width = 500, a span of 400: locationX = (int)(100 × −470 / 400) =
                // −117 and sizeWidth = 376000 / 400 = 940. A zero span throws at the integer size
                // division before either Set call, so that view keeps its designer bounds and the
                // exception stays inside the task.
                Task.Run(() =>
                {
                    if (c1.m_RealHandle >= 0)
                    {
                        var locationX = (int) (CamConfig.Area1X*(-470d/(CamConfig.Area1Width - CamConfig.Area1X)));
                        var locationY = (int) (CamConfig.Area1Y*(-360d/(CamConfig.Area1Height - CamConfig.Area1Y)));
                        var sizeWidth = 376000/(CamConfig.Area1Width - CamConfig.Area1X);
                        var sizeHeight = 216000/(CamConfig.Area1Height - CamConfig.Area1Y);
                        Set_MOTO_IN_IN_CAM1Location(locationX, locationY);
                        Set_MOTO_IN_IN_CAM1Size(sizeWidth, sizeHeight);
                    }
                });
                // Cameras 2 to 8 repeat the same arithmetic on their own Area fields; c5 to c8
                // size the MotoOutOutcam boxes instead of the MotoInIncam ones.
                Task.Run(() =>
                {
                    if (c2.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area2X * (-470d / (CamConfig.Area2Width - CamConfig.Area2X)));
                        var locationY = (int)(CamConfig.Area2Y * (-360d / (CamConfig.Area2Height - CamConfig.Area2Y)));
                        var sizeWidth = 376000 / (CamConfig.Area2Width - CamConfig.Area2X);
                        var sizeHeight = 216000 / (CamConfig.Area2Height - CamConfig.Area2Y);
                        Set_MOTO_IN_IN_CAM2Location(locationX, locationY);
                        Set_MOTO_IN_IN_CAM2Size(sizeWidth, sizeHeight);
                    }
                });
                Task.Run(() =>
                {
                    if (c3.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area3X * (-470d / (CamConfig.Area3Width - CamConfig.Area3X)));
                        var locationY = (int)(CamConfig.Area3Y * (-360d / (CamConfig.Area3Height - CamConfig.Area3Y)));
                        var sizeWidth = 376000 / (CamConfig.Area3Width - CamConfig.Area3X);
                        var sizeHeight = 216000 / (CamConfig.Area3Height - CamConfig.Area3Y);
                        Set_MOTO_IN_IN_CAM3Location(locationX, locationY);
                        Set_MOTO_IN_IN_CAM3Size(sizeWidth, sizeHeight);
                    }
                });
                Task.Run(() =>
                {
                    if (c4.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area4X * (-470d / (CamConfig.Area4Width - CamConfig.Area4X)));
                        var locationY = (int)(CamConfig.Area4Y * (-360d / (CamConfig.Area4Height - CamConfig.Area4Y)));
                        var sizeWidth = 376000 / (CamConfig.Area4Width - CamConfig.Area4X);
                        var sizeHeight = 216000 / (CamConfig.Area4Height - CamConfig.Area4Y);
                        Set_MOTO_IN_IN_CAM4Location(locationX, locationY);
                        Set_MOTO_IN_IN_CAM4Size(sizeWidth, sizeHeight); 
                    }
                });
                Task.Run(() =>
                {
                    if (c5.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area5X * (-470d / (CamConfig.Area5Width - CamConfig.Area5X)));
                        var locationY = (int)(CamConfig.Area5Y * (-360d / (CamConfig.Area5Height - CamConfig.Area5Y)));
                        var sizeWidth = 376000 / (CamConfig.Area5Width - CamConfig.Area5X);
                        var sizeHeight = 216000 / (CamConfig.Area5Height - CamConfig.Area5Y);
                        Set_MOTO_OUT_OUT_CAM1Location(locationX, locationY);
                        Set_MOTO_OUT_OUT_CAM1Size(sizeWidth, sizeHeight);
                    }
                });
                Task.Run(() =>
                {
                    if (c6.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area6X * (-470d / (CamConfig.Area6Width - CamConfig.Area6X)));
                        var locationY = (int)(CamConfig.Area6Y * (-360d / (CamConfig.Area6Height - CamConfig.Area6Y)));
                        var sizeWidth = 376000 / (CamConfig.Area6Width - CamConfig.Area6X);
                        var sizeHeight = 216000 / (CamConfig.Area6Height - CamConfig.Area6Y);
                        Set_MOTO_OUT_OUT_CAM2Location(locationX, locationY);
                        Set_MOTO_OUT_OUT_CAM2Size(sizeWidth, sizeHeight);
                    }
                });
                Task.Run(() =>
                {
                    if (c7.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area7X * (-470d / (CamConfig.Area7Width - CamConfig.Area7X)));
                        var locationY = (int)(CamConfig.Area7Y * (-360d / (CamConfig.Area7Height - CamConfig.Area7Y)));
                        var sizeWidth = 376000 / (CamConfig.Area7Width - CamConfig.Area7X);
                        var sizeHeight = 216000 / (CamConfig.Area7Height - CamConfig.Area7Y);
                        Set_MOTO_OUT_OUT_CAM3Location(locationX, locationY);
                        Set_MOTO_OUT_OUT_CAM3Size(sizeWidth, sizeHeight);
                    }
                });
                Task.Run(() =>
                {
                    if (c8.m_RealHandle >= 0)
                    {
                        var locationX = (int)(CamConfig.Area8X * (-470d / (CamConfig.Area8Width - CamConfig.Area8X)));
                        var locationY = (int)(CamConfig.Area8Y * (-360d / (CamConfig.Area8Height - CamConfig.Area8Y)));
                        var sizeWidth = 376000 / (CamConfig.Area8Width - CamConfig.Area8X);
                        var sizeHeight = 216000 / (CamConfig.Area8Height - CamConfig.Area8Y);
                        Set_MOTO_OUT_OUT_CAM4Location(locationX, locationY);
                        Set_MOTO_OUT_OUT_CAM4Size(sizeWidth, sizeHeight);
                    }
                });

                // setup must come first: RunLAN returns without watching anything when the grid
                // has no rows.
                setup();
                RunLAN();

                // The port name is "COM" plus the configured number, for example 3 gives "COM3";
                // lblWarning1 then shows whatever _ticketError the manager holds right after it is
                // created.
                comm1 = new CommunicationManager("COM" + MyServerConfig.serverConfigObj.RFID1);
                comm1.OndataChanged += comm1_OndataChanged;
                lblWarning1.Text = comm1._ticketError;

                // When both readers share a port, only comm1_OndataChanged is subscribed, so every
                // read on that port takes the lane 1 route that matches the stage.
                if (MyServerConfig.serverConfigObj.RFID1 == MyServerConfig.serverConfigObj.RFID2)
                    comm2 = comm1;
                else
                {
                    comm2 = new CommunicationManager("COM" + MyServerConfig.serverConfigObj.RFID2);
                    comm2.OndataChanged += comm2_OndataChanged;
                    lblWarning2.Text = comm2._ticketError;
                }

                led1 = new SerialPortManager(MyServerConfig.serverConfigObj.LED1);
                if (MyServerConfig.serverConfigObj.LED1 == MyServerConfig.serverConfigObj.LED2) led2 = led1;
                else led2 = new SerialPortManager(MyServerConfig.serverConfigObj.LED2);

                // A non-zero ANPR setting creates the recognizer. The lane handlers compare
                // ANPR.ToString() with "0" to decide whether to read plates, so this same setting
                // turns recognition on and off there.
                if (MyServerConfig.serverConfigObj.ANPR != 0)
                {
                    AnprManager.CreateANPR();
                }

                HideDigitD1();
                HideDigitD2();

                HideDigitV1();
                HideDigitV2();
                // With no session object, the lost-connection sound and message box are shown and
                // no layout method runs, so CURRENT_STAGE keeps its IN_IN start value and the lane
                // captions keep their designer text.
                if (SetCardProcess.getSetCard() == null)
                {
                    SystemManager.playSound(sound.matKetNoi);
                    MessageBox.Show("MẤT KẾT NỐI");
                }
                else
                {
                    // Staff is loaded before the Title check so that lblNhanVien can show the user
                    // name, or "CHƯA ĐĂNG NHẬP" when nobody is assigned.
                    Nhanvien = WorkAssignProcess.GetWorkAssign();
                    if (SetCardProcess.setCard.Title == null)
                    {
                        SystemManager.playSound(sound.matKetNoi);
                        lblWarning1.Text = "MẤT KẾT NỐI";
                        SystemManager.ShowStartMenu();
                    }
                    else
                    {
                        if (Nhanvien != null) lblNhanVien.Text = Nhanvien.UserName;
                        else lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                        String version = VersionHelper.GetCurrentVersion();
                        lblversion.Text = "Version: " + version;
                        lbl_local.Text = MyServerConfig.serverConfigObj.Local.ToString();
                        // InOut chooses the layout: "IN" gives IN_IN, "OUT" gives OUT_OUT, "IO"
                        // gives IN_OUT, and any other value, null included, falls to OUT_IN.
                        if (MyServerConfig.serverConfigObj.InOut == "IN")
                        {
                            if (!IS_OTO)
                            {
                                DisplayIN_IN();
                            }
                        }
                        else if (MyServerConfig.serverConfigObj.InOut == "OUT")
                        {
                            if (!IS_OTO)
                            {
                                DisplayOUT_OUT();
                            }
                        }
                        else if (MyServerConfig.serverConfigObj.InOut == "IO")
                        {
                            if (!IS_OTO)
                            {
                                DisplayIN_OUT();
                            }
                        }
                        else
                        {
                            if (!IS_OTO)
                            {
                                DisplayOUT_IN();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure above, whether from camera login, port opening, grid setup or the
                // session lookup, ends here without rethrowing.
                SystemManager.playSound(sound.matKetNoi);
                lblWarning1.Text = "MẤT KẾT NỐI";
                SystemManager.ShowStartMenu();
            }
        }

        /// <summary>
        /// Reads the count of vehicles still inside from a fresh DisplayProcess and shows it in
        /// lbTon; exits and the Space/Return keys call it.
        /// </summary>
        private void DisplayInfo()
        {
            DisplayProcess display = new DisplayProcess();
            SetlbTon(display.Ton);
        }

        /// <summary>
        /// Serial read for lane 1: the ticket code from the manager goes to the entry handler in
        /// IN_IN or IN_OUT and to the exit handler in OUT_OUT or OUT_IN.
        /// </summary>
        private void comm1_OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            // If the controller path holds the lane (2), the method returns and leaves the flag
            // untouched. If another serial read already set it to 1, this read proceeds anyway,
            // and the flag goes back to 0 when the handler returns.
            if (this.isAccess1 == 0) this.isAccess1 = 1;
            if (this.isAccess1 == 2) return;
            if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == IN_OUT)
            {
                IN_INReadIPOndataChanged1(communicationManager._ticketCode);
            }
            else if (CURRENT_STAGE == OUT_OUT || CURRENT_STAGE == OUT_IN)
            {
                OUT_OUTReadIPOndataChanged1(communicationManager._ticketCode);
            }
            this.isAccess1 = 0;
        }

        /// <summary>
        /// Serial read for lane 2: it is an entry in IN_IN or OUT_IN and an exit in OUT_OUT or
        /// IN_OUT, the mirror of lane 1's routing. The flag handling matches comm1_OndataChanged
        /// but uses isAccess2.
        /// </summary>
        private void comm2_OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            if (this.isAccess2 == 0) this.isAccess2 = 1;
            if (this.isAccess2 == 2) return;
            if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == OUT_IN)
            {
                IN_INReadIPOndataChanged2(communicationManager._ticketCode);
            }
            else if (CURRENT_STAGE == OUT_OUT || CURRENT_STAGE == IN_OUT)
            {
                OUT_OUTReadIPOndataChanged2(communicationManager._ticketCode);
            }
            this.isAccess2 = 0;
        }

        /// <summary>
        /// Same pattern for all 24 Set_ helpers: when called from a pool thread they re-enter
        /// themselves through a delegate with Invoke on the form's thread, and otherwise they set
        /// the property directly. Exceptions are swallowed, so a failure leaves the box as it was.
        /// </summary>
        private void Set_MOTO_IN_IN_CAM1Visible(bool value)
        {
            try
            {
                if (this.MotoInIncam1.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_IN_IN_CAM1Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoInIncam1.Visible = value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Called from the sizing tasks in Load with the computed enlarged size; the box is not
        /// clipped here, but its parent group box clips it.
        /// </summary>
        private void Set_MOTO_IN_IN_CAM1Size(int width, int height)
        {
            try
            {
                if (this.MotoInIncam1.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_IN_IN_CAM1Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoInIncam1.Size = new Size(width, height);
                }
            }
            catch { }
        }

        /// <summary>
        /// Negative coordinates from Load shift the enlarged box left and up inside its group box.
        /// </summary>
        private void Set_MOTO_IN_IN_CAM1Location(int X, int Y)
        {
            try
            {
                if (this.MotoInIncam1.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_IN_IN_CAM1Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoInIncam1.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM2Visible(bool value)
        {
            try
            {
                if (this.MotoInIncam2.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_IN_IN_CAM2Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoInIncam2.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM2Size(int width, int height)
        {
            try
            {
                if (this.MotoInIncam2.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_IN_IN_CAM2Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoInIncam2.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM2Location(int X, int Y)
        {
            try
            {
                if (this.MotoInIncam2.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_IN_IN_CAM2Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoInIncam2.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM3Visible(bool value)
        {
            try
            {
                if (this.MotoInIncam3.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_IN_IN_CAM3Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoInIncam3.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM3Size(int width, int height)
        {
            try
            {
                if (this.MotoInIncam3.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_IN_IN_CAM3Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoInIncam3.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM3Location(int X, int Y)
        {
            try
            {
                if (this.MotoInIncam3.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_IN_IN_CAM3Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoInIncam3.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM4Visible(bool value)
        {
            try
            {
                if (this.MotoInIncam4.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_IN_IN_CAM4Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoInIncam4.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM4Size(int width, int height)
        {
            try
            {
                if (this.MotoInIncam4.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_IN_IN_CAM4Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoInIncam4.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_IN_IN_CAM4Location(int X, int Y)
        {
            try
            {
                if (this.MotoInIncam4.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_IN_IN_CAM4Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoInIncam4.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM1Visible(bool value)
        {
            try
            {
                if (this.MotoOutOutcam1.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_OUT_OUT_CAM1Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoOutOutcam1.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM1Size(int width, int height)
        {
            try
            {
                if (this.MotoOutOutcam1.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_OUT_OUT_CAM1Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoOutOutcam1.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM1Location(int X, int Y)
        {
            try
            {
                if (this.MotoOutOutcam1.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_OUT_OUT_CAM1Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoOutOutcam1.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM2Visible(bool value)
        {
            try
            {
                if (this.MotoOutOutcam2.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_OUT_OUT_CAM2Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoOutOutcam2.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM2Size(int width, int height)
        {
            try
            {
                if (this.MotoOutOutcam2.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_OUT_OUT_CAM2Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoOutOutcam2.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM2Location(int X, int Y)
        {
            try
            {
                if (this.MotoOutOutcam2.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_OUT_OUT_CAM2Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoOutOutcam2.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM3Visible(bool value)
        {
            try
            {
                if (this.MotoOutOutcam3.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_OUT_OUT_CAM3Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoOutOutcam3.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM3Size(int width, int height)
        {
            try
            {
                if (this.MotoOutOutcam3.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_OUT_OUT_CAM3Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoOutOutcam3.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM3Location(int X, int Y)
        {
            try
            {
                if (this.MotoOutOutcam3.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_OUT_OUT_CAM3Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoOutOutcam3.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM4Visible(bool value)
        {
            try
            {
                if (this.MotoOutOutcam4.InvokeRequired)
                {
                    SetVisibleCallback d = Set_MOTO_OUT_OUT_CAM4Visible;
                    Invoke(d, new object[] { value });
                }
                else
                {
                    this.MotoOutOutcam4.Visible = value;
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM4Size(int width, int height)
        {
            try
            {
                if (this.MotoOutOutcam4.InvokeRequired)
                {
                    SetSizeCallback d = Set_MOTO_OUT_OUT_CAM4Size;
                    Invoke(d, new object[] { width, height });
                }
                else
                {
                    this.MotoOutOutcam4.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Set_MOTO_OUT_OUT_CAM4Location(int X, int Y)
        {
            try
            {
                if (this.MotoOutOutcam4.InvokeRequired)
                {
                    SetLocationCallBack d = Set_MOTO_OUT_OUT_CAM4Location;
                    Invoke(d, new object[] { X, Y });
                }
                else
                {
                    this.MotoOutOutcam4.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// Passing "" restores the "Thời gian vào" caption, and any other text replaces it; exits
        /// write the entry time plus the total duration here.
        /// </summary>
        private void SetlblTimeStart1(string text)
        {
            if (this.lblTimeStart1.InvokeRequired)
            {
                SetTextCallback d = SetlblTimeStart1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblTimeStart1.Text = "Thời gian vào";
                if (text == "")
                    lblTimeStart1.Text = "Thời gian vào";
                else
                    lblTimeStart1.Text = text;
            }
        }

        /// <summary>
        /// The Display methods pass "TIỀN" to show the caption and a single space to blank it,
        /// because " " is not "" and so is shown as written; exits pass the formatted cost.
        /// </summary>
        private void SetlblTien1(string text)
        {
            if (this.lblTien1.InvokeRequired)
            {
                SetTextCallback d = SetlblTien1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblTien1.Text = "TIỀN";
                if (text == "")
                    lblTien1.Text = "TIỀN";
                else
                    lblTien1.Text = text;
            }
        }

        private void SetlblTimeStart2(string text)
        {
            if (this.lblTimeStart2.InvokeRequired)
            {
                SetTextCallback d = SetlblTimeStart2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblTimeStart2.Text = "Thời gian vào";
                if (text == "")
                    lblTimeStart2.Text = "Thời gian vào";
                else
                    lblTimeStart2.Text = text;
            }
        }

        private void SetlblTien2(string text)
        {
            if (this.lblTien2.InvokeRequired)
            {
                SetTextCallback d = SetlblTien2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblTien2.Text = "TIỀN";
                if (text == "")
                    lblTien2.Text = "TIỀN";
                else
                    lblTien2.Text = text;
            }
        }

        /// <summary>
        /// Shows the lane role caption, MOTO_IN or MOTO_OUT, set by the Display methods.
        /// </summary>
        private void SetlbStatusIn1(string text)
        {
            if (this.labelStatusIn1.InvokeRequired)
            {
                SetTextCallback d = SetlbStatusIn1;
                Invoke(d, new object[] {text});
            }
            else
            {
                labelStatusIn1.Text = text;
            }
        }

        private void SetlbStatusIn2(string text)
        {
            if (this.labelStatusIn2.InvokeRequired)
            {
                SetTextCallback d = SetlbStatusIn2;
                Invoke(d, new object[] {text});
            }
            else
            {
                labelStatusIn2.Text = text;
            }
        }

        private void SetlbVao(string text)
        {
            if (this.lbVao.InvokeRequired)
            {
                SetTextCallback d = SetlbVao;
                Invoke(d, new object[] {text});
            }
            else
            {
                lbVao.Text = text;
            }
        }

        private void SetlbRa(string text)
        {
            if (this.lbRa.InvokeRequired)
            {
                SetTextCallback d = SetlbRa;
                Invoke(d, new object[] {text});
            }
            else
            {
                lbRa.Text = text;
            }
        }

        /// <summary>
        /// Only DisplayInfo calls this, with the count of vehicles inside.
        /// </summary>
        private void SetlbTon(string text)
        {
            if (this.lbTon.InvokeRequired)
            {
                SetTextCallback d = SetlbTon;
                Invoke(d, new object[] {text});
            }
            else
            {
                lbTon.Text = text;
            }
        }

        private void SetlbDu(string text)
        {
            if (this.lbDu.InvokeRequired)
            {
                SetTextCallback d = SetlbDu;
                Invoke(d, new object[] {text});
            }
            else
            {
                lbDu.Text = text;
            }
        }

        /// <summary>
        /// The customer name, company and kind labels are filled only for monthly tickets and
        /// cleared by the SetBlank methods with "".
        /// </summary>
        private void SetlblTenKH2(string text)
        {
            if (this.lblTen2.InvokeRequired)
            {
                SetTextCallback d = SetlblTenKH2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblTen2.Text = text;
            }
        }

        private void SetlblCty2(string text)
        {
            if (this.lblCty2.InvokeRequired)
            {
                SetTextCallback d = SetlblCty2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblCty2.Text = text;
            }
        }

        private void SetlblHieuXe2(string text)
        {
            if (this.lblHieu2.InvokeRequired)
            {
                SetTextCallback d = SetlblHieuXe2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblHieu2.Text = text;
            }
        }

        /// <summary>
        /// Shows the ticket image box only after a monthly ticket image loads; the SetBlank methods
        /// hide it again.
        /// </summary>
        private void SetVisibleTicketImages2(bool value)
        {
            if (this.PicTicketImgaes2.InvokeRequired)
            {
                SetVisibleCallback d = SetVisibleTicketImages2;
                Invoke(d, new object[] {value});
            }
            else
                PicTicketImgaes2.Visible = value;
        }

        private void SetlblTenKH1(string text)
        {
            if (this.lblTen1.InvokeRequired)
            {
                SetTextCallback d = SetlblTenKH1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblTen1.Text = text;
            }
        }

        private void SetlblCty1(string text)
        {
            if (this.lblCty1.InvokeRequired)
            {
                SetTextCallback d = SetlblCty1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblCty1.Text = text;
            }
        }

        private void SetlblHieuXe1(string text)
        {
            if (this.lblHieu1.InvokeRequired)
            {
                SetTextCallback d = SetlblHieuXe1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblHieu1.Text = text;
            }
        }

        private void SetVisibleTicketImages1(bool value)
        {
            if (this.PicTicketImgaes1.InvokeRequired)
            {
                SetVisibleCallback d = SetVisibleTicketImages1;
                Invoke(d, new object[] {value});
            }
            else
                PicTicketImgaes1.Visible = value;
        }

        /// <summary>
        /// Hides lane 2's red check label; ShowDigitV2 shows it on a plate mismatch at exit or when
        /// the exit falls on a different day of month from the entry.
        /// </summary>
        private void HideDigitV2()
        {
            this.SuspendLayout();
            this.picwarning2.Visible = false;
            this.ResumeLayout();
        }

        private void ShowDigitV2()
        {
            this.SuspendLayout();
            this.picwarning2.Visible = true;
            this.ResumeLayout();
        }

        private void HideDigitD2()
        {
        }

        private void ShowDigitD2()
        {
        }

        /// <summary>
        /// Lane 1 variant; unlike HideDigitV2 it does not suspend layout around the change.
        /// </summary>
        private void HideDigitV1()
        {
            this.picwarning1.Visible = false;
        }

        private void ShowDigitV1()
        {
            this.picwarning1.Visible = true;
        }

        private void HideDigitD1()
        {
        }

        private void ShowDigitD1()
        {
        }

        private void SetlblWarning1(string text)
        {
            if (this.lblWarning1.InvokeRequired)
            {
                SetTextCallback d = SetlblWarning1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblWarning1.Text = text;
            }
        }

        /// <summary>
        /// Once the typed plate reaches four characters, lane 1 prompts for a card swipe; for
        /// example, "29A1" triggers "MỜI QUÉT THẺ".
        /// </summary>
        private void checkWarmning1()
        {
            if (GetlblDigit1().Length >= 4)
                SetlblWarning1("MỜI QUÉT THẺ");
        }

        /// <summary>
        /// Resets lane 1's plate, customer labels, snapshots and ticket image, and sets xeOld1 to
        /// null so that the next swipe of the same card takes the full path. HINH1 and HINH3 are
        /// set without Invoke, so callers must be on the UI thread.
        /// </summary>
        private void SetBlank1()
        {
            this.SuspendLayout();
            SetlblDigit1("");
            SetlblCty1("");
            SetlblHieuXe1("");
            SetlblTenKH1("");

            HINH1.Image = null;
            HINH3.Image = null;

            SetVisibleTicketImages1(false);
            HideDigitV1();
            HideDigitD1();

            xeOld1 = null;
            this.ResumeLayout();
        }

        /// <summary>
        /// Does the same steps as SetBlank1; the lane 1 entry and exit handlers call it when they
        /// begin a full read.
        /// </summary>
        private void SetBlank111()
        {
            this.SuspendLayout();
            SetlblDigit1("");
            SetlblCty1("");
            SetlblHieuXe1("");
            SetlblTenKH1("");

            HINH1.Image = null;
            HINH3.Image = null;

            SetVisibleTicketImages1(false);
            HideDigitV1();
            HideDigitD1();

            xeOld1 = null;
            this.ResumeLayout();
        }

        /// <summary>
        /// Clears the same lane 1 display but keeps xeOld1 and does not suspend layout.
        /// </summary>
        private void SetBlank11()
        {
            SetlblDigit1("");
            SetlblCty1("");
            SetlblHieuXe1("");
            SetlblTenKH1("");

            HINH1.Image = null;
            HINH3.Image = null;

            SetVisibleTicketImages1(false);
            HideDigitV1();
            HideDigitD1();
        }

        /// <summary>
        /// Returns the typed plate for lane 1, or "" while the "BIỂN SỐ" placeholder shows. It
        /// upper-cases and trims the text, then strips backslash, slash, asterisk and angle
        /// brackets; for example, " 29a-123/45 " becomes "29A-12345".
        /// </summary>
        private string GetlblDigit1()
        {
            if (lblDigit1.InvokeRequired)
            {
                getTextCallback d = GetlblDigit1;
                // Invoke returns the delegate's string boxed as object, so ToString recovers it.
                return Invoke(d).ToString();
            }
            else
            {
                if (lblDigit1.Text == "BIỂN SỐ")
                    return "";
                return
                    lblDigit1.Text.ToUpper()
                        .Trim()
                        .Replace("\\", "")
                        .Replace("/", "")
                        .Replace("*", "")
                        .Replace("<", "")
                        .Replace(">", "");
            }
        }

        /// <summary>
        /// "" shows the "BIỂN SỐ" placeholder, which GetlblDigit1 maps back to ""; any other text
        /// is stored upper-cased and trimmed.
        /// </summary>
        private void SetlblDigit1(string text)
        {
            if (this.lblDigit1.InvokeRequired)
            {
                SetTextCallback d = SetlblDigit1;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblDigit1.Text = "BIỂN SỐ";
                if (text == "")
                    lblDigit1.Text = "BIỂN SỐ";
                else
                    lblDigit1.Text = text.ToUpper().Trim();
            }
        }

        private void SetlblWarning2(string text)
        {
            if (this.lblWarning2.InvokeRequired)
            {
                SetTextCallback d = SetlblWarning2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblWarning2.Text = text;
            }
        }

        /// <summary>
        /// Lane 2 version of the four-character swipe prompt.
        /// </summary>
        private void checkWarmning2()
        {
            if (GetlblDigit2().Length >= 4)
                SetlblWarning2("MỜI QUÉT THẺ");
        }

        /// <summary>
        /// Lane 2 reset that also sets xeOld2 to null; SetBlank222 runs the same steps at the start
        /// of a full lane 2 read.
        /// </summary>
        private void SetBlank2()
        {
            this.SuspendLayout();
            SetlblDigit2("");
            SetlblCty2("");
            SetlblHieuXe2("");
            SetlblTenKH2("");
            HINH2.Image = null;
            HINH4.Image = null;

            SetVisibleTicketImages2(false);
            HideDigitD2();
            HideDigitV2();
            xeOld2 = null;
            this.ResumeLayout();
        }

        private void SetBlank222()
        {
            this.SuspendLayout();
            SetlblDigit2("");
            SetlblCty2("");
            SetlblHieuXe2("");
            SetlblTenKH2("");
            HINH2.Image = null;
            HINH4.Image = null;

            SetVisibleTicketImages2(false);
            HideDigitD2();
            HideDigitV2();
            xeOld2 = null;
            this.ResumeLayout();
        }

        /// <summary>
        /// Clears lane 2's display but keeps xeOld2.
        /// </summary>
        private void SetBlank22()

        {
            SetlblDigit2("");
            SetlblCty2("");
            SetlblHieuXe2("");
            SetlblTenKH2("");
            HINH2.Image = null;
            HINH4.Image = null;

            SetVisibleTicketImages2(false);
            HideDigitD2();
            HideDigitV2();
        }

        /// <summary>
        /// Lane 2 reader with the same placeholder mapping and character stripping as GetlblDigit1.
        /// </summary>
        private string GetlblDigit2()
        {
            if (lblDigit2.InvokeRequired)
            {
                getTextCallback d = GetlblDigit2;
                return Invoke(d).ToString();
            }
            else
            {
                if (lblDigit2.Text == "BIỂN SỐ")
                    return "";
                return
                    lblDigit2.Text.ToUpper()
                        .Trim()
                        .Replace("\\", "")
                        .Replace("/", "")
                        .Replace("*", "")
                        .Replace("<", "")
                        .Replace(">", "");
            }
        }


        private void SetlblDigit2(string text)
        {
            if (this.lblDigit2.InvokeRequired)
            {
                SetTextCallback d = SetlblDigit2;
                Invoke(d, new object[] {text});
            }
            else
            {
                lblDigit2.Text = "BIỂN SỐ";
                if (text == "")
                    lblDigit2.Text = "BIỂN SỐ";
                else
                    lblDigit2.Text = text.ToUpper().Trim();
            }
        }

        /// <summary>
        /// Detaches the controller map and stops polling while a dialog is open. Records that
        /// arrive in the meantime are still queued by the callback, but RunLAN clears the queue
        /// when it restarts, so they are dropped.
        /// </summary>
        private void exitIPLAN()
        {
            if (this.watching != null)
            {
                watching.WatchingController = null;
                timerUpdateDoorInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on the watching service's thread and only enqueues; all parsing and lane work
        /// happen later on the UI thread through the timer.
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

        /// <summary>
        /// Builds the single controller row from ReaderIP.readerobj; Status and Clock start empty
        /// until updateControllerStatus fills them.
        /// </summary>
        private void setup()
        {
            DataTable dataDB = new DataTable();
            dataDB.Columns.Add("f_ControllerSN");
            dataDB.Columns.Add("f_IP");
            dataDB.Columns.Add("f_Port");
            dataDB.Columns.Add("f_Status");
            dataDB.Columns.Add("f_Clock");

            DataRow dr = dataDB.NewRow();

            dr["f_ControllerSN"] = ReaderIP.readerobj.ControllerSN;
            dr["f_IP"] = ReaderIP.readerobj.IP;
            dr["f_Port"] = ReaderIP.readerobj.Port;
            dr["f_Status"] = "";
            dr["f_Clock"] = "";
            dataDB.Rows.Add(dr);

            dataGridView1.DataSource = dataDB;
        }

        /// <summary>
        /// Restarts the controller watch from the grid rows. Rows whose serial number parses become
        /// controllers, with IP and port applied only when present and parseable, and a non-empty
        /// map starts 100 ms polling. Two rows with the same serial number make Dictionary.Add
        /// throw; the exception reaches whichever caller's catch surrounds it.
        /// </summary>
        private void RunLAN()
        {
            // Drops any records still queued from before, including ones received while a dialog
            // had the watch detached.
            QueRecText.Clear();

            dataGridView1.RefreshEdit();

            // An empty grid returns before the timer is touched, so polling keeps its previous
            // state.
            if (dataGridView1.Rows.Count <= 0)
            {
                return;
            }

            // The service is created and subscribed only once; subscribing on every restart would
            // enqueue each record once per subscription.
            if (watching == null)
            {
                watching = new wgWatchingService();
                watching.EventHandler += evtNewInfoCallBack;
            }
            timerUpdateDoorInfo.Enabled = false;

            Cursor.Current = Cursors.WaitCursor;

            var dic = new Dictionary<int, wgMjController>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["f_ControllerSN"].Value != null)
                {
                    int sn;
                    if (int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out sn))
                    {
                        wgMjControllerWatching = new wgMjController();
                        wgMjControllerWatching.ControllerSN = sn;
                        if (row.Cells["f_IP"].Value != null)
                        {
                            wgMjControllerWatching.IP = row.Cells["f_IP"].Value.ToString();
                        }
                        if (row.Cells["f_Port"].Value != null)
                        {
                            int port;
                            if (int.TryParse(row.Cells["f_Port"].Value.ToString(), out port))
                            {
                                wgMjControllerWatching.PORT = port;
                            }
                        }
                        dic.Add(wgMjControllerWatching.ControllerSN, wgMjControllerWatching);
                    }
                }
            }
            if (dic.Count > 0)
            {
                watching.WatchingController = dic;

                timerUpdateDoorInfo.Interval = 100;
                timerUpdateDoorInfo.Enabled = true;
            }
            else
            {
                watching.WatchingController = null;

                timerUpdateDoorInfo.Enabled = false;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Drains queued controller records on the UI thread and passes each to txtInfoUpdateEntry.
        /// The dealingTxt flag turns away nested calls that Application.DoEvents could let in, and
        /// the method also returns while the controller map is detached.
        /// </summary>
        private void txtInfoHaveNewInfoEntry()
        {
            if (CameraSmartCardInIn.dealingTxt > 0) return;
            if (watching.WatchingController == null)
            {
                return;
            }
            System.Threading.Interlocked.Exchange(ref dealingTxt, 1);

            int cnt = 0;
            object recInfo;

            long ticks = DateTime.Now.Ticks;
            // DateTime ticks are 100 ns, so 2000 × 10000 ticks is 2 seconds: every 2 s of
            // draining, the loop checks again whether a dialog detached the controllers and stops
            // if so, leaving the rest queued.
            long breakTicks = 2000*10000;
            var showInfoclocktick = ticks + breakTicks;
            {
                while (QueRecText.Count > 0)
                {
                    lock (QueRecText.SyncRoot)
                    {
                        recInfo = QueRecText.Dequeue();
                    }
                    txtInfoUpdateEntry(recInfo);

                    infoRowsCount++;

                    cnt++;
                    if (DateTime.Now.Ticks > showInfoclocktick)
                    {
                        showInfoclocktick = DateTime.Now.Ticks + breakTicks;

                        if (watching.WatchingController == null)
                        {
                            break;
                        }
                    }
                }

                Application.DoEvents();
            }
            System.Threading.Interlocked.Exchange(ref dealingTxt, 0);
        }

        /// <summary>
        /// Disables itself while working so that slow card handling cannot stack ticks, and
        /// re-enables only while the watching service exists. Because the Forms timer ticks on the
        /// UI thread, Invoke here runs the drain synchronously.
        /// </summary>
        private void timerUpdateDoorInfo_Tick(object sender, EventArgs e)
        {
            timerUpdateDoorInfo.Enabled = false;

            if (watching != null)
            {
                updateControllerStatus();

                if (this.QueRecText.Count > 0)
                {
                    Invoke(new txtInfoHaveNewInfo(txtInfoHaveNewInfoEntry));
                }

                Application.DoEvents();

                timerUpdateDoorInfo.Enabled = true;
            }
        }

        /// <summary>
        /// Turns one raw controller record into a lane action. The record must carry a non-zero
        /// serial number that is in the watch map. The card id becomes hex, padded to eight
        /// characters and passed through CarProcess.ReverseID, and the door number picks the lane.
        /// Hex ids of five digits or fewer stay shorter than eight, leave cardCode empty and are
        /// ignored.
        /// </summary>
        private void txtInfoUpdateEntry(object info)
        {
            /* Tạo và nhận số thẻ */
            string cardCode = "";
            var wgMjControllerSwipeRecordNew = new wgMjControllerSwipeRecord(info as string);
            if (wgMjControllerSwipeRecordNew.ControllerSN != 0)
            {
                try
                {
                    if (!watching.WatchingController.ContainsKey((int) wgMjControllerSwipeRecordNew.ControllerSN))
                    {
                        return;
                    }

                    lblDoorNo.Text = wgMjControllerSwipeRecordNew.DoorNo.ToString();
                    // Example: CardID 0x1A2B3C gives "1A2B3C", six characters, which the padding
                    // below turns into "001A2B3C".
                    lblIDCard.Text = wgMjControllerSwipeRecordNew.CardID.ToString("X");

                    // int.Parse of the door label cannot fail on valid door numbers because it is
                    // set from a number one line above; any exception here still ends in the empty
                    // catch.
                    int door = int.Parse(lblDoorNo.Text);

                    if (lblIDCard.Text.Length == 7)
                    {
                        lblIDCard.Text = "0" + lblIDCard.Text;
                    }
                    else if (lblIDCard.Text.Length == 6)
                    {
                        lblIDCard.Text = "00" + lblIDCard.Text;
                    }

                    if (lblIDCard.Text.Length >= 8)
                    {
                        cardCode = CarProcess.ReverseID(lblIDCard.Text);
                    }

                    // Doors Reader1 and Reader2 belong to lane 1 and Reader3 and Reader4 to lane
                    // 2; records from any other door do nothing. The stage then chooses entry or
                    // exit, with the same mapping as the serial handlers.
                    if (door == ReaderIP.readerobj.Reader1 || door == ReaderIP.readerobj.Reader2)
                    {
                        if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == IN_OUT)
                        {
                            if (cardCode == "")
                                return;
                            // This path claims the lane with 2 and yields if the serial handler
                            // holds 1; the flag is written back to 0 only after the handler
                            // returns.
                            if (this.isAccess1 == 0) this.isAccess1 = 2;
                            if (this.isAccess1 == 1) return;
                            IN_INReadIPOndataChanged1(cardCode);
                            this.isAccess1 = 0;
                        }
                        else if (CURRENT_STAGE == OUT_OUT || CURRENT_STAGE == OUT_IN)
                        {
                            
                            if (cardCode == "")
                                return;
                            if (this.isAccess1 == 0) this.isAccess1 = 2;
                            if (this.isAccess1 == 1) return;
                            OUT_OUTReadIPOndataChanged1(cardCode);
                            this.isAccess1 = 0;
                        }
                    }
                    else if (door == ReaderIP.readerobj.Reader3 || door == ReaderIP.readerobj.Reader4)
                    {
                        if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == OUT_IN)
                        {
                            if (cardCode == "")
                                return;
                            if (this.isAccess2 == 0) this.isAccess2 = 2;
                            if (this.isAccess2 == 1) return;
                            IN_INReadIPOndataChanged2(cardCode);
                            this.isAccess2 = 0;
                        }
                        else if (CURRENT_STAGE == OUT_OUT || CURRENT_STAGE == IN_OUT)
                        {
                            
                            if (cardCode == "")
                                return;
                            if (this.isAccess2 == 0) this.isAccess2 = 2;
                            if (this.isAccess2 == 1) return;
                            OUT_OUTReadIPOndataChanged2(cardCode);
                            this.isAccess2 = 0;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Polls each watched controller. A result of −1 marks the row "failed" with no clock, 1
        /// marks it "OK" with the controller's clock as yyyy-MM-dd HH:mm:ss, and any other result
        /// leaves the row unchanged.
        /// </summary>
        private void updateControllerStatus()
        {
            if (watching != null)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Cells["f_ControllerSN"].Value != null)
                    {
                        int sn;
                        if (int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out sn))
                        {
                            wgMjControllerRunInformation r = null;
                            int ret = watching.CheckControllerCommStatus(sn, ref r);

                            if (ret == -1)
                            {
                                row.Cells["f_Status"].Value = "failed";
                                row.Cells["f_Clock"].Value = "";
                            }
                            else if (ret == 1)
                            {
                                row.Cells["f_Status"].Value = "OK";
                                row.Cells["f_Clock"].Value = r.dtNow.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                    }
                }
                dataGridView1.Refresh();
            }
        }

        /// <summary>
        /// Pushes a door configuration (delay value 1, control value 3) to the controller for this
        /// door, then sends the remote open. The serial number string goes through Convert.ToInt32,
        /// so a non-numeric value throws into the calling handler's catch, which plays the
        /// lost-connection sound.
        /// </summary>
        private void OpenParieIP(int Door, string SN,string ip)
        {
            var cfg = new wgMjControllerConfigure();
            cfg.DoorDelaySet(Door, 1);
            cfg.DoorControlSet(Door, 3);
            wgMjController1.ControllerSN = System.Convert.ToInt32(SN);
            wgMjController1.IP = ip;
            wgMjController1.UpdateConfigureIP(cfg);

            wgMjController1.RemoteOpenDoorIP(Door);
        }

        #region Lane1_New

        /// <summary>
        /// Handles a lane 1 entry read. It requires an eight-character card id and signed-in staff,
        /// captures and crops both entry cameras, and then either settles a repeat swipe of the
        /// card held in xeOld1 or runs the full validation and Insert. It opens Barrier1 when the
        /// car is admitted and records the elapsed time in timelane1.
        /// </summary>
        private void IN_INReadIPOndataChanged1(string idcard)
        {
            try
            {
                if (idcard.Length != 8)
                {
                    return;
                }
                if (Nhanvien == null)
                {
                    return;
                }
                HideDigitD1();
                HideDigitV1();

                IsTickKey = true;
                string aABBCC = "";
                Bitmap hinhIn1 = null;
                Bitmap hinhIn2 = null;

                // Times the whole read; the early returns skip the timelane1 update, so it shows
                // the last completed read.
                Stopwatch watch = new Stopwatch();
                watch.Start();
                // Capture errors are swallowed, so pm1 may still hold the previous frame; see the
                // pm fields for how the blank fallback is reached.
                try
                {
                    pm1 = c1.Cap();

                }
                catch
                {

                }
                try
                {
                    pm3 = c3.Cap();
                }
                catch
                {

                }
               
                // GetImage crops with the area of camera 1; if cloning or cropping fails, the lane
                // continues with a blank 320×480 bitmap, so a dead camera does not block entries.
                try
                {
                    hinhIn1 = GetImage((Bitmap)pm1.Clone(), 1);
                }
                catch
                {
                    hinhIn1 = new Bitmap(320, 480);
                }
                try
                {
                    hinhIn2 = GetImage((Bitmap)pm3.Clone(), 3);
                }
                catch
                {
                    hinhIn2 = new Bitmap(320, 480);
                }
                // Repeat swipe: the same card as the car held in xeOld1. When checkExist() reports
                // DaSuDung, the rejections below use the status stored from the earlier read, not
                // a fresh lookup.
                if (xeOld1 != null && idcard == xeOld1.Id)
                {
                    if (xeProcess1.checkExist() == CarStatus.DaSuDung)
                    {
                        if (xeOld1.smartCard.isExist ==SmartCardStatus.no)
                        {
                            IsTickKey = false;
                            SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                            return;
                        }
                        if (!xeOld1.smartCard.Using)
                        {
                            IsTickKey = false;
                            SetlblWarning1("THẺ ĐÃ HỦY");
                            return;
                        }
                        if (xeOld1.carStatus == CarStatus.DaSuDung)
                        {
                            IsTickKey = false;
                            SetlblWarning1("THẺ ĐÃ DÙNG");
                            return;
                        }
                        if (xeOld1.carStatus == CarStatus.Limit)
                        {
                            IsTickKey = false;
                            SetlblWarning1("THẺ ĐÃ KHÓA, LIÊN HỆ QUẢN LÝ");
                            return;
                        }
                        xeProcess1.Car.Img1 = (Bitmap)hinhIn1.Clone();
                        xeProcess1.Car.Img2 = (Bitmap)hinhIn2.Clone();
                        // The recognized text is appended after the sign prefix that
                        // PartProcess.getSignDigit takes from the current label; CutDigit returns
                        // its argument unchanged, so the recognizer's text is used as is.
                        if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                        {
                            aABBCC = AnprManager.ReadANPR((Bitmap)hinhIn2.Clone());
                            SetlblDigit1(PartProcess.getSignDigit(GetlblDigit1()) + CutDigit(aABBCC));
                        }

                        // Only a car whose stored status is Ok is re-admitted. It gets a new
                        // CarProcess built from the current plate text, and its images are updated
                        // through UpdateImg instead of a second Insert. Any other status falls
                        // through to the full path below.
                        if (xeOld1.carStatus == CarStatus.Ok)
                        {
                            xeProcess1 = new CarProcess(GetlblDigit1(), idcard, Nhanvien, this);
                            // A monthly ticket status of −1 ends the read silently and leaves
                            // IsTickKey true.
                            if (xeProcess1.Car.ticketMonth.Status == -1)
                                return;
                            xeProcess1.Car.Img1 = (Bitmap)hinhIn1.Clone();
                            xeProcess1.Car.Img2 = (Bitmap)hinhIn2.Clone();
                            HINH1.Image = (Bitmap)hinhIn1.Clone();
                            HINH3.Image = (Bitmap)hinhIn2.Clone();
                            xeProcess1.Car.carStatus = CarStatus.Ok;
                            xeOld1 = xeProcess1.Car;
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" ||
                                xeProcess1.Car.ticketMonth.isTicketmoth)
                                SetlblDigit1(xeProcess1.Car.Digit);
                            #region
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                // For a monthly ticket whose stored plate the recognizer does not
                                // confirm, the lane warns and leaves the barrier closed; xeOld1 is
                                // already set, so the Space key can confirm by hand.
                                if (xeOld1.ticketMonth != null && xeOld1.ticketMonth.isTicketmoth &&
                                    !AnprManager.CheckDigit(xeOld1.ticketMonth.Digit, aABBCC))
                                {
                                    HideDigitD1();
                                    HideDigitV1();
                                    SystemManager.playSound(sound.kiemTra);
                                    SetlblWarning1("MỜI KIỂM TRA");
                                }
                                else
                                {
                                    xeProcess1.UpdateImg(xeOld1, (Bitmap)hinhIn1.Clone(), (Bitmap)hinhIn2.Clone());
                                    HideDigitV1();
                                    HideDigitD1();
                                    SystemManager.playSound(sound.moiXeVao);
                                    SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            else
                            {
                                xeProcess1.UpdateImg(xeOld1, (Bitmap)hinhIn1.Clone(), (Bitmap)hinhIn2.Clone());
                                HideDigitD1();
                                HideDigitV1();
                                SystemManager.playSound(sound.moiXeVao);
                                SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");
                                if (ReaderIP.readerobj.Barrier1 != 0)
                                    OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                            #endregion

                            return;
                        }
                    }
                }
                // Full path: the lane display is cleared and xeOld1 set to null before the card is
                // looked up again.
                SetBlank111();
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                {
                    aABBCC = AnprManager.ReadANPR((Bitmap)hinhIn2.Clone());
                    // If the operator typed exactly one character, its sign prefix is kept in
                    // front of the recognized text; otherwise the recognized text replaces the
                    // label entirely.
                    if (GetlblDigit1().Length == 1)
                        SetlblDigit1(PartProcess.getSignDigit(GetlblDigit1()) + CutDigit(aABBCC));
                    else
                        SetlblDigit1(CutDigit(aABBCC));
                }
                // The CarProcess takes the plate as shown at this moment, typed or recognized,
                // together with the card id, the staff member and this form.
                xeProcess1 = new CarProcess(GetlblDigit1(), idcard, Nhanvien, this);
                if (xeProcess1.Car.ticketMonth.Status == -1)
                    return;

                // Rejections run in order: card not registered, card cancelled, card already in
                // use, card locked. Each plays a sound, shows a warning and leaves xeOld1 null, so
                // the next swipe of the same card runs this full path again.
                if (xeProcess1.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                    return;
                }
                if (!xeProcess1.Car.smartCard.Using)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ HỦY");
                    return;
                }
                // checkExist(true) is the entry-side check; the exit handlers pass false and test
                // for KoTrongBai instead.
                if (xeProcess1.checkExist(true) == CarStatus.DaSuDung)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaDung);
                    SetlblWarning1("THẺ ĐÃ DÙNG");
                    return;
                }
                // A monthly-ticket limit always blocks. A card limit blocks only cards without a
                // monthly ticket, so a limited card that holds a monthly ticket passes unless the
                // monthly limit is also set.
                if (TicketMonthProcess.checkLimit(xeProcess1.Car.Id) ||
                    (SmartCardProcess.checkLimit(xeProcess1.Car.Id) && !xeProcess1.Car.ticketMonth.isTicketmoth))
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ KHÓA, LIÊN HỆ BAN QUẢN LÝ");
                    xeProcess1.Car.carStatus = CarStatus.Limit;
                    return;
                }

                xeProcess1.Car.Img1 = (Bitmap)hinhIn1.Clone();
                xeProcess1.Car.Img2 = (Bitmap)hinhIn2.Clone();
                // Monthly ticket holders get their name, company, and vehicle kind followed by "
                // /HH : " and the end date formatted dd-MM-yy.
                if (xeProcess1.Car.ticketMonth.isTicketmoth)
                {
                    SetlblTenKH1(xeProcess1.Car.ticketMonth.TenKH);
                    SetlblCty1(xeProcess1.Car.ticketMonth.Company);
                    SetlblHieuXe1(xeProcess1.Car.ticketMonth.CarKind + " /HH : " +
                                  xeProcess1.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                }
                HideDigitD1();
                HideDigitV1();
                if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess1.Car.ticketMonth.isTicketmoth)
                    SetlblDigit1(xeProcess1.Car.Digit);
                HINH1.Image = (Bitmap)hinhIn1.Clone();
                HINH3.Image = (Bitmap)hinhIn2.Clone();

                // When recognition disagrees with a monthly ticket's plate: a stored plate of "0"
                // or "0000" takes the recognized text and the read goes on to Insert. Any other
                // plate stops the read before Insert with "MỜI KIỂM TRA" and keeps the car in
                // xeOld1, so Space can insert it after the operator checks.
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                    if (xeProcess1 != null && xeProcess1.Car != null && xeProcess1.Car.ticketMonth != null &&
                        xeProcess1.Car.ticketMonth.isTicketmoth &&
                        !AnprManager.CheckDigit(xeProcess1.Car.ticketMonth.Digit, aABBCC))
                    {
                        if (xeProcess1.Car.Digit == "0" || xeProcess1.Car.Digit == "0000")
                        {
                            xeProcess1.Car.Digit = aABBCC;
                            SetlblDigit1(aABBCC);
                        }
                        else
                        {
                            SystemManager.playSound(sound.kiemTra);
                            SetlblWarning1("MỜI KIỂM TRA");
                            xeOld1 = xeProcess1.Car;
                            return;
                        }
                    }
                // Insert returns its own status, KLuuHinh among the values handled here, while
                // admission is judged by Car.carStatus.
                CarStatus status = xeProcess1.Insert((Bitmap)hinhIn1.Clone(), (Bitmap)hinhIn2.Clone());
                if (xeProcess1.Car.carStatus == CarStatus.Ok)
                {
                    if (xeProcess1.Car.ticketMonth.isTicketmoth)
                    {
                        DateTime date1 = DateTime.Now;
                        // An expired monthly ticket has already been inserted above, but it only
                        // gets a warning and the barrier stays closed.
                        if (xeProcess1.Car.ticketMonth.DateEnd < date1)
                        {
                            SystemManager.playSound(sound.veThangHetHan);
                            SetlblWarning1(xeProcess1.Car.PartName + ",VT HẾT HẠN");
                        }
                        else
                        {
                            SystemManager.playSound(sound.veThangVao);
                            SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VT VÀO");
                            if (ReaderIP.readerobj.Barrier1 != 0)
                                OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                        }
                    }
                    else
                    {
                        SystemManager.playSound(sound.moiXeVao);
                        SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");
                        if (ReaderIP.readerobj.Barrier1 != 0)
                            OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                    }
                    // KLuuHinh overwrites whichever admission message was just shown; the barrier
                    // state is not changed.
                    if (status == CarStatus.KLuuHinh)
                        SetlblWarning1("LỖI LƯU HÌNH");
                    // xeOld1 is set only when the car was admitted, so a repeat swipe or Space
                    // acts on this car.
                    xeOld1 = xeProcess1.Car;
                }
                else
                {
                    SystemManager.playSound(sound.matKetNoi);
                }
                watch.Stop();
                timelane1.Text = watch.ElapsedMilliseconds.ToString() + " ms";
            }
            catch (Exception ex)
            {
                // Any exception in the read is logged and answered with the lost-connection sound;
                // the lane display keeps whatever had been shown so far.
                WriteLog.writeText("matketnoi ondatachange1 last", ex);
                SystemManager.playSound(sound.matKetNoi);
            }
        }

        /// <summary>
        /// Lane 2 entry handler: same flow as lane 1 with cameras c2/c4, crop areas 2/4 and
        /// Barrier2. It differs in three ways: there is no check for a monthly status of −1, each
        /// rejection stores the car in xeOld2, and monthly tickets load their ticket image.
        /// </summary>
        private void IN_INReadIPOndataChanged2(string idcard)
        {
            try
            {
                if (idcard.Length != 8)
                {
                    return;
                }
                if (Nhanvien == null)
                {
                    return;
                }
                HideDigitD2();
                HideDigitV2();

                IsTickKey = true;
                string aABBCC = "";
                Bitmap hinhIn3 = null;
                Bitmap hinhIn4 = null;

                Stopwatch watch = new Stopwatch();
                watch.Start();
                try
                {
                    pm2 = c2.Cap();

                }
                catch
                {

                }
                try
                {
                    pm4 = c4.Cap();
                }
                catch
                {

                }
                try
                {
                    hinhIn3 = GetImage((Bitmap)pm2.Clone(), 2);
                }
                catch
                {
                    hinhIn3 = new Bitmap(320, 480);
                }

                try
                {
                    hinhIn4 = GetImage((Bitmap)pm4.Clone(),4);
                }
                catch
                {
                    hinhIn4 = new Bitmap(320, 480);
                }

                // Repeat swipe for lane 2; the rejections use the stored xeOld2 status and, unlike
                // the full path, play no sound.
                if (xeOld2 != null && idcard == xeOld2.Id)
                {
                    if (xeProcess2.checkExist() == CarStatus.DaSuDung)
                    {
                        if (xeOld2.smartCard.isExist == SmartCardStatus.no)
                        {
                            IsTickKey = false;
                            SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                            return;
                        }
                        if (xeOld2.smartCard.Using== false)
                        {
                            IsTickKey = false;
                            SetlblWarning2("THẺ ĐÃ HỦY");
                            return;
                        }
                        if (xeOld2.carStatus == CarStatus.DaSuDung)
                        {
                            IsTickKey = false;
                            SetlblWarning2("THẺ ĐÃ DÙNG");
                            return;
                        }
                        if (xeOld2.carStatus == CarStatus.Limit)
                        {
                            IsTickKey = false;
                            SetlblWarning2("THẺ ĐÃ KHÓA, LIÊN HỆ QUẢN LÝ");
                            return;
                        }
                        xeProcess2.Car.Img1 = (Bitmap)hinhIn3.Clone();
                        xeProcess2.Car.Img2 = (Bitmap)hinhIn4.Clone();
                        if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                        {
                            aABBCC = AnprManager.ReadANPR((Bitmap)hinhIn4.Clone());
                            SetlblDigit2(PartProcess.getSignDigit(GetlblDigit2()) + CutDigit(aABBCC));
                        }
                        // Re-admission builds a new CarProcess from the plate text and updates the
                        // images through UpdateImg, without a second Insert.
                        if (xeOld2.carStatus == CarStatus.Ok)
                        {
                            xeProcess2 = new CarProcess(GetlblDigit2(), idcard, Nhanvien, this);
                            xeProcess2.Car.Img1 = (Bitmap)hinhIn3.Clone();
                            xeProcess2.Car.Img2 = (Bitmap)hinhIn4.Clone();
                            HINH2.Image = (Bitmap)hinhIn3.Clone();
                            HINH4.Image = (Bitmap)hinhIn4.Clone();
                            xeProcess2.Car.carStatus = CarStatus.Ok;
                            xeOld2 = xeProcess2.Car;
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" ||
                                xeProcess2.Car.ticketMonth.isTicketmoth)
                                SetlblDigit2(xeProcess2.Car.Digit);
                            #region
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                if (xeOld2.ticketMonth != null && xeOld2.ticketMonth.isTicketmoth &&
                                    !AnprManager.CheckDigit(xeOld2.ticketMonth.Digit, aABBCC))
                                {
                                    HideDigitD2();
                                    HideDigitV2();
                                    SystemManager.playSound(sound.kiemTra);
                                    SetlblWarning2("MỜI KIỂM TRA");
                                }
                                else
                                {
                                    xeProcess2.UpdateImg(xeOld2, (Bitmap)hinhIn3.Clone(), (Bitmap)hinhIn4.Clone());
                                    HideDigitD2();
                                    HideDigitV2();
                                    SystemManager.playSound(sound.moiXeVao);
                                    SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VÀO");
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            else
                            {
                                xeProcess2.UpdateImg(xeOld2, (Bitmap)hinhIn3.Clone(), (Bitmap)hinhIn4.Clone());
                                HideDigitD2();
                                HideDigitV2();
                                SystemManager.playSound(sound.moiXeVao);
                                SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VÀO");
                                if (ReaderIP.readerobj.Barrier2 != 0)
                                    OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                            #endregion

                            return;
                        }
                    }
                }
                // Full lane 2 path: the display and xeOld2 are cleared before the card is looked
                // up.
                SetBlank222();
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                {
                    aABBCC = AnprManager.ReadANPR((Bitmap)hinhIn4.Clone());
                    if (GetlblDigit2().Length == 1)
                        SetlblDigit2(PartProcess.getSignDigit(GetlblDigit2()) + CutDigit(aABBCC));
                    else
                        SetlblDigit2(CutDigit(aABBCC));
                }
                xeProcess2 = new CarProcess(GetlblDigit2(), idcard, Nhanvien, this);
                // Each rejection below stores the rejected car in xeOld2, so a repeat swipe takes
                // the repeat-swipe branch and the Return key sees the same rejection reason.
                if (xeProcess2.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                if (!xeProcess2.Car.smartCard.Using)
                {
                    IsTickKey = false;
                    SetlblWarning2("THẺ ĐÃ HỦY");
                    SystemManager.playSound(sound.theDaHuy);
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                if (xeProcess2.checkExist(true) == CarStatus.DaSuDung)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaDung);
                    SetlblWarning2("THẺ ĐÃ DÙNG");
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                if (TicketMonthProcess.checkLimit(xeProcess2.Car.Id) ||
                    (SmartCardProcess.checkLimit(xeProcess2.Car.Id) && !xeProcess2.Car.ticketMonth.isTicketmoth))
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning2("THẺ ĐÃ KHÓA, LIÊN HỆ BAN QUẢN LÝ");
                    xeProcess2.Car.carStatus = CarStatus.Limit;
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                xeProcess2.Car.Img1 = (Bitmap)hinhIn3.Clone();
                xeProcess2.Car.Img2 = (Bitmap)hinhIn4.Clone();
                if (xeProcess2.Car.ticketMonth.isTicketmoth)
                {
                    SetlblDigit2(xeProcess2.Car.Digit);
                    SetlblTenKH2(xeProcess2.Car.ticketMonth.TenKH);
                    SetlblCty2(xeProcess2.Car.ticketMonth.Company);
                    SetlblHieuXe2(xeProcess2.Car.ticketMonth.CarKind + " /HH : " +
                                  xeProcess2.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                    // A non-empty image name loads the ticket picture through SaveDb; a null
                    // result or an exception leaves the box empty. The box is shown only when a
                    // picture loads.
                    if (xeProcess2.Car.ticketMonth.Images != "")
                    {
                        try
                        {
                            var picTictketIn = SaveDb.ShowTictketImages("HinhVeThang", xeProcess2.Car.ticketMonth.Images);
                            if (picTictketIn != null)
                            {
                                SetVisibleTicketImages2(true);
                                PicTicketImgaes2.Image = picTictketIn;
                            }
                            else
                            {
                                PicTicketImgaes2.Image = null;
                            }
                        }
                        catch
                        {
                            PicTicketImgaes2.Image = null;
                        }
                    }
                }
                if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess2.Car.ticketMonth.isTicketmoth)
                    SetlblDigit2(xeProcess2.Car.Digit);
                HideDigitD2();
                HideDigitV2();
                HINH2.Image = (Bitmap)hinhIn3.Clone();
                HINH4.Image = (Bitmap)hinhIn4.Clone();

                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                    if (xeProcess2 != null && xeProcess2.Car != null && xeProcess2.Car.ticketMonth != null &&
                        xeProcess2.Car.ticketMonth.isTicketmoth &&
                        !AnprManager.CheckDigit(xeProcess2.Car.ticketMonth.Digit, aABBCC))
                    {
                        // Same adoption rule as lane 1: a stored plate of "0" or "0000" takes the
                        // recognized text, and any other mismatch stops before Insert with the car
                        // kept for the Return key.
                        if (xeProcess2.Car.Digit == "0" || xeProcess2.Car.Digit == "0000")
                        {
                            xeProcess2.Car.Digit = aABBCC;
                            SetlblDigit2(aABBCC);
                        }
                        else
                        {
                            SystemManager.playSound(sound.kiemTra);
                            SetlblWarning2("MỜI KIỂM TRA");
                            xeOld2 = xeProcess2.Car;
                            return;
                        }
                    }

                // Insert gets fresh clones, so the bitmaps held by the car and shown in
                // HINH2/HINH4 are separate objects.
                CarStatus status = xeProcess2.Insert((Bitmap)hinhIn3.Clone(), (Bitmap)hinhIn4.Clone());
                if (xeProcess2.Car.carStatus == CarStatus.Ok)
                {
                    if (xeProcess2.Car.ticketMonth.isTicketmoth)
                    {
                        DateTime date1 = DateTime.Now;
                        if (xeProcess2.Car.ticketMonth.DateEnd < date1)
                        {
                            SystemManager.playSound(sound.veThangHetHan);
                            SetlblWarning2(xeProcess2.Car.PartName + ",VT HẾT HẠN");
                        }
                        else
                        {
                            SystemManager.playSound(sound.veThangVao);
                            SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VT VÀO");
                            if (ReaderIP.readerobj.Barrier2 != 0)
                                OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                        }
                    }
                    else
                    {
                        SystemManager.playSound(sound.moiXeVao);
                        SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VÀO");
                        if (ReaderIP.readerobj.Barrier2 != 0)
                            OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                    }
                    if (status == CarStatus.KLuuHinh)
                        SetlblWarning2("LỖI LƯU HÌNH");
                    xeOld2 = xeProcess2.Car;
                }
                else
                {
                    SystemManager.playSound(sound.matKetNoi);
                }
                watch.Stop();
                timelane2.Text = watch.ElapsedMilliseconds.ToString() + " ms";
            }
            catch (Exception ex)
            {
                WriteLog.writeText("matketnoi ondatachange2 last", ex);
                SystemManager.playSound(sound.matKetNoi);
            }
        }

        /// <summary>
        /// Handles a lane 2 exit. It validates the card, shows the stored entry images, captures
        /// from c6/c8, and calls OutSert. Then it shows the cost, the entry time and the stay,
        /// writes the cost to the LED, and chooses the message and barrier action by ticket type.
        /// Non-monthly exits do not open the barrier here; the Return key does.
        /// </summary>
        private void OUT_OUTReadIPOndataChanged2(string idcard)
        {
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();


                if (idcard.Length != 8)
                    return;
                if (Nhanvien == null)
                    return;
                // Repeat swipe of the same card while checkExist() does not report DaSuDung: only
                // the stored rejection is announced again, and nothing is recorded. Other repeat
                // swipes fall through and are processed in full.
                if (xeOld2 != null && idcard == xeOld2.Id)
                {
                    if (!(xeProcess2.checkExist() == CarStatus.DaSuDung))
                    {
                        if (xeOld2.smartCard.isExist == SmartCardStatus.no)
                        {
                            SystemManager.playSound(sound.chuaDKThe);
                            SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                            return;
                        }
                        if (!xeOld2.smartCard.Using)
                        {
                            SystemManager.playSound(sound.theDaHuy);
                            SetlblWarning2("THẺ ĐÃ HỦY");
                            return;
                        }
                        if (xeOld2.carStatus == CarStatus.KoTrongBai)
                        {
                            SystemManager.playSound(sound.xeKoTrongBai);
                            SetlblWarning2("KO TRONG BÃI");
                            return;
                        }
                        return;
                    }
                }
                SetBlank222();
                // The exit lookup takes only the card id; the plate comes from the stored record.
                xeProcess2 = new CarProcess(idcard, this);
                if (xeProcess2.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    SetBlank2();
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                if (!xeProcess2.Car.smartCard.Using)
                {
                    SetBlank2();
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning2("THẺ ĐÃ HỦY");
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                // checkExist(false) reporting KoTrongBai rejects the exit and keeps the car in
                // xeOld2.
                if (xeProcess2.checkExist(false) == CarStatus.KoTrongBai)
                {
                    SetBlank2();
                    SystemManager.playSound(sound.xeKoTrongBai);
                    SetlblWarning2("KO TRONG BÃI");
                    xeOld2 = xeProcess2.Car;
                    return;
                }
                // The entry snapshots come from storage through SaveDb.ShowImage with the "XeVao"
                // key and the two image names held on the car.
                HINH2.Image = (Bitmap)SaveDb.ShowImage("XeVao", xeProcess2.Car, xeProcess2.Car.Image);
                HINH4.Image = (Bitmap)SaveDb.ShowImage("XeVao", xeProcess2.Car, xeProcess2.Car.Image2);
                Bitmap hinhOut2 = null;
                Bitmap hinhOut4 = null;
                // Exit captures use c6 and c8 with crop areas 6 and 8, and fall back to blank
                // 360×480 bitmaps.
                try
                {
                    pm2 = c6.Cap();

                }
                catch
                {

                }
                try
                {
                    pm4 = c8.Cap();
                }
                catch
                {

                }
                try
                {
                    hinhOut2 = GetImage((Bitmap)pm2.Clone(), 6);
                }
                catch
                {
                    hinhOut2 = new Bitmap(360, 480);
                }

                try
                {
                    hinhOut4 = GetImage((Bitmap)pm4.Clone(), 8);
                }
                catch
                {
                    hinhOut4 = new Bitmap(360, 480);
                }

                SetlblDigit2(xeProcess2.Car.Digit);

                // OutSert records the exit with both exit images and the staff member, and sets
                // Cost and TimeEnd that the lines below read.
                CarStatus status = xeProcess2.OutSert((Bitmap)hinhOut2.Clone(), (Bitmap)hinhOut4.Clone(),
                    Nhanvien);
                try
                {
                    // Cost goes through int.Parse and then the "#,##0" format under the current
                    // culture, for example 15000 becomes "15,000" under en-US; a cost that does
                    // not parse leaves the label unchanged.
                    SetlblTien2(int.Parse(xeProcess2.Car.Cost.ToString()).ToString("#,##0"));
                }
                catch
                {
                }

                try
                {
                    // Only the day of month is compared: entry on the 23rd and exit on the 24th
                    // shows the check label, while the same day of month in different months does
                    // not.
                    if (!(xeProcess2.Car.TimeEnd.Day == xeProcess2.Car.TimeStart.Day))
                        ShowDigitV2();
                }
                catch
                {
                }

                if (led2 != null) led2.WriteDataLed(xeProcess2.Car.Cost.ToString());

                // The stay is measured from TimeStart to now. For example, 1 day 3 hours 20
                // minutes gives "1 Ngày 3 Giờ 20 Phút", and under a day only hours and minutes are
                // shown.
                TimeSpan totalTime = DateTime.Now - xeProcess2.Car.TimeStart;
                int timeday = totalTime.Days;
                int timehour = totalTime.Hours;
                int timeminute = totalTime.Minutes;
                string totaltime;

                if (timeday > 0)
                {
                    totaltime = string.Format("{0} Ngày {1} Giờ {2} Phút", timeday, timehour, timeminute);
                }
                else
                {
                    totaltime = string.Format("{0} Giờ {1} Phút", timehour, timeminute);
                }

                SetlblTimeStart2(xeProcess2.Car.TimeStart.ToString("dd/MM/yy HH:mm") + " Tổng giờ: " + totaltime);
                // On Error only the sound plays: xeOld2 is not updated, and the vehicle count and
                // the timing label are not refreshed.
                if (status == CarStatus.Error)
                {
                    SystemManager.playSound(sound.matKetNoi);
                }
                else
                {
                    xeOld2 = xeProcess2.Car;
                    // The admitted car is handed to PrintController for receipt printing.
                    PrintController.car = xeOld2;
                    if (xeProcess2.Car.ticketMonth.isTicketmoth)
                    {
                        if (xeProcess2.Car.ticketMonth.DateEnd < DateTime.Now)
                        {
                            // Expired monthly ticket with recognition on: a mismatch shows the
                            // check label and sound, but the warning text always ends as "VT HẾT
                            // HẠN, ...", because that line runs after either branch. The barrier
                            // is not opened.
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string aABBCC = AnprManager.ReadANPR((Bitmap) hinhOut4.Clone());
                                if (!AnprManager.CheckDigit(xeOld2.Digit, aABBCC))
                                {
                                    ShowDigitV2();
                                    SetlblWarning2("KIỂM TRA BIỂN SỐ");
                                    SystemManager.playSound(sound.kiemTra);
                                }
                                else
                                    SystemManager.playSound(sound.veThangHetHan);
                                SetlblWarning2("VT HẾT HẠN, " + xeProcess2.Car.PartName);
                            }
                            else
                            {
                                SystemManager.playSound(sound.veThangHetHan);
                                SetlblWarning2("VT HẾT HẠN, " + xeProcess2.Car.PartName);
                            }
                        }
                        else
                        {
                            // Valid monthly ticket: the barrier opens only when recognition is off
                            // or confirms the stored plate; on a mismatch the operator decides
                            // with Return.
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string aABBCC = AnprManager.ReadANPR((Bitmap) hinhOut4.Clone());
                                if (!AnprManager.CheckDigit(xeOld2.Digit, aABBCC))
                                {
                                    ShowDigitV2();
                                    SetlblWarning2("KIỂM TRA BIỂN SỐ");
                                    SystemManager.playSound(sound.kiemTra);
                                }
                                else
                                {
                                    SystemManager.playSound(sound.veThangRa);
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                                SetlblWarning2("VT, " + xeProcess2.Car.PartName);
                            }
                            else
                            {
                                SystemManager.playSound(sound.veThangRa);
                                SetlblWarning2("VT, " + xeProcess2.Car.PartName);
                                if (ReaderIP.readerobj.Barrier2 != 0)
                                    OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                        SetlblDigit2(xeProcess2.Car.Digit);
                        SetlblTenKH2(xeProcess2.Car.ticketMonth.TenKH);
                        SetlblCty2(xeProcess2.Car.ticketMonth.Company);
                        SetlblHieuXe2(xeProcess2.Car.ticketMonth.CarKind + " /HH : " +
                                      xeProcess2.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                        if (xeProcess2.Car.ticketMonth.Images != "")
                        {
                            try
                            {
                                Bitmap picTictket = SaveDb.ShowTictketImages("HinhVeThang",
                                    xeProcess2.Car.ticketMonth.Images);
                                if (picTictket != null)
                                {
                                    SetVisibleTicketImages2(true);
                                    PicTicketImgaes2.Image = (Bitmap) picTictket.Clone();
                                }
                                else
                                {
                                    PicTicketImgaes2.Image = null;
                                }
                            }
                            catch
                            {
                                PicTicketImgaes2.Image = null;
                            }
                        }
                    }
                    else
                    {
                        // Non-monthly exits only announce; the barrier opens when the operator
                        // presses Return after taking payment.
                        SystemManager.playSound(sound.moiXeRa);
                        SetlblWarning2("MỜI RA, " + xeProcess2.Car.PartName);
                    }
                    if (status == CarStatus.KLuuHinh)
                    {
                        SetlblWarning2("LỖI LƯU HÌNH");
                    }
                    DisplayInfo();
                    watch.Stop();
                    timelane2.Text = watch.ElapsedMilliseconds.ToString() + " ms";
                }
            }
            catch (Exception ex)
            {
                WriteLog.writeText("matketnoi ondatachange2 last", ex);
                SystemManager.playSound(sound.matKetNoi);
            }
        }

        /// <summary>
        /// Handles a lane 1 exit with the same flow as lane 2, using c5/c7, crop areas 5/7, led1
        /// and Barrier1. Unlike lane 2, it refreshes the vehicle count and timing after every read
        /// past validation, even when OutSert returns Error. The plate label ends with the monthly
        /// ticket's plate, and the no-recognition message adds " mời ra".
        /// </summary>
        private void OUT_OUTReadIPOndataChanged1(string idcard)
        {
            try
            {

                Stopwatch watch = new Stopwatch();
                watch.Start();
                if (idcard.Length != 8)
                    return;
                if (Nhanvien == null)
                    return;
                if (xeOld1 != null && idcard == xeOld1.Id)
                {
                    if (!(xeProcess1.checkExist() == CarStatus.DaSuDung))
                    {
                        if (xeOld1.smartCard.isExist == SmartCardStatus.no)
                        {
                            SystemManager.playSound(sound.chuaDKThe);
                            SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                            return;
                        }
                        if (!xeOld1.smartCard.Using)
                        {
                            SystemManager.playSound(sound.theDaHuy);
                            SetlblWarning1("THẺ ĐÃ HỦY");
                            return;
                        }
                        if (xeOld1.carStatus == CarStatus.KoTrongBai)
                        {
                            SystemManager.playSound(sound.xeKoTrongBai);
                            SetlblWarning1("KO TRONG BÃI");
                            return;
                        }
                        return;
                    }
                }
                // Full exit path: the display and xeOld1 are cleared before the card is looked up.
                SetBlank111();
                xeProcess1 = new CarProcess(idcard, this);
                if (xeProcess1.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    SetBlank1();
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                if (!xeProcess1.Car.smartCard.Using)
                {
                    SetBlank1();
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ HỦY");
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                if (xeProcess1.checkExist(false) == CarStatus.KoTrongBai)
                {
                    SetBlank1();
                    SystemManager.playSound(sound.xeKoTrongBai);
                    SetlblWarning1("KO TRONG BÃI");
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                Bitmap hinhOut1 = null;
                Bitmap hinhOut3 = null;
                HINH1.Image = (Bitmap)SaveDb.ShowImage("XeVao", xeProcess1.Car, xeProcess1.Car.Image);
                HINH3.Image = (Bitmap)SaveDb.ShowImage("XeVao", xeProcess1.Car, xeProcess1.Car.Image2);
                try
                {
                    pm1 = c5.Cap();

                }
                catch
                {

                }
                try
                {
                    pm3 = c7.Cap();
                }
                catch
                {

                }
                try
                {
                    // Crop area 5 belongs to camera c5; a failed capture or crop continues with a
                    // blank 360×480 image.
                    hinhOut1 = GetImage((Bitmap)pm1.Clone(), 5);
                }
                catch
                {
                    hinhOut1 = new Bitmap(360, 480);
                }

                try
                {
                    hinhOut3 = GetImage((Bitmap)pm3.Clone(), 7);
                }
                catch
                {
                    hinhOut3 = new Bitmap(360, 480);
                }

                SetlblDigit1(xeProcess1.Car.Digit);
                // OutSert runs before the cost, time and LED lines, which read the values it sets
                // on the car.
                CarStatus status = xeProcess1.OutSert((Bitmap)hinhOut1.Clone(), (Bitmap)hinhOut3.Clone(),
                    Nhanvien);

                try
                {
                    SetlblTien1(int.Parse(xeProcess1.Car.Cost.ToString()).ToString("#,##0"));
                }
                catch
                {
                }
                try
                {
                    if (!(xeProcess1.Car.TimeEnd.Day == xeProcess1.Car.TimeStart.Day))
                        ShowDigitV1();
                }
                catch
                {
                }

                if (led1 != null) led1.WriteDataLed(xeProcess1.Car.Cost.ToString());

                TimeSpan totalTime = DateTime.Now - xeProcess1.Car.TimeStart;
                int timeday = totalTime.Days;
                int timehour = totalTime.Hours;
                int timeminute = totalTime.Minutes;
                string totaltime;

                if (timeday > 0)
                {
                    totaltime = string.Format("{0} Ngày {1} Giờ {2} Phút", timeday, timehour, timeminute);
                }
                else
                {
                    totaltime = string.Format("{0} Giờ {1} Phút", timehour, timeminute);
                }

                SetlblTimeStart1(xeProcess1.Car.TimeStart.ToString("dd/MM/yy HH:mm") + " Tổng giờ: " + totaltime);
                if (status == CarStatus.Error)
                {
                    SystemManager.playSound(sound.matKetNoi);
                }
                else
                {
                    xeOld1 = xeProcess1.Car;

                    PrintController.car = xeOld1;

                    if (xeProcess1.Car.ticketMonth.isTicketmoth)
                    {
                        if (xeProcess1.Car.ticketMonth.DateEnd < DateTime.Now)
                        {
                            // As in lane 2, the mismatch warning is replaced by "VT HẾT HẠN, ..."
                            // on the following line, and an expired ticket never opens the barrier
                            // here.
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string aABBCC = AnprManager.ReadANPR((Bitmap) hinhOut3.Clone());
                                if (!AnprManager.CheckDigit(xeOld1.Digit, aABBCC))
                                {
                                    ShowDigitV1();
                                    SetlblWarning1("KIỂM TRA BIỂN SỐ");
                                    SystemManager.playSound(sound.kiemTra);
                                }
                                else
                                    SystemManager.playSound(sound.veThangHetHan);
                                SetlblWarning1("VT HẾT HẠN, " + xeProcess1.Car.PartName);
                            }
                            else
                            {
                                SystemManager.playSound(sound.veThangHetHan);
                                SetlblWarning1("VT HẾT HẠN, " + xeProcess1.Car.PartName);
                            }
                        }
                        else
                        {
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string aABBCC = AnprManager.ReadANPR((Bitmap) hinhOut3.Clone());
                                if (!AnprManager.CheckDigit(xeOld1.Digit, aABBCC))
                                {
                                    SystemManager.playSound(sound.kiemTra);
                                    ShowDigitV1();
                                    SetlblWarning1("KIỂM TRA BIỂN SỐ");
                                }
                                else
                                {
                                    SystemManager.playSound(sound.veThangRa);
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                                SetlblWarning1("VT, " + xeProcess1.Car.PartName);
                            }
                            else
                            {
                                SystemManager.playSound(sound.veThangRa);
                                SetlblWarning1("VT, " + xeProcess1.Car.PartName + " mời ra");
                                if (ReaderIP.readerobj.Barrier1 != 0)
                                    OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                        SetlblDigit1(xeProcess1.Car.ticketMonth.Digit);
                        SetlblTenKH1(xeProcess1.Car.ticketMonth.TenKH);
                        SetlblCty1(xeProcess1.Car.ticketMonth.Company);
                        SetlblHieuXe1(xeProcess1.Car.ticketMonth.CarKind + " /HH : " +
                                      xeProcess1.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                        if (xeProcess1.Car.ticketMonth.Images != "")
                        {
                            try
                            {
                                Bitmap picTictket = SaveDb.ShowTictketImages("HinhVeThang",
                                    xeProcess1.Car.ticketMonth.Images);
                                if (picTictket != null)
                                {
                                    SetVisibleTicketImages1(true);
                                    PicTicketImgaes1.Image = (Bitmap) picTictket.Clone();
                                }
                                else
                                {
                                    PicTicketImgaes1.Image = null;
                                }
                            }
                            catch
                            {
                                PicTicketImgaes1.Image = null;
                            }
                        }
                    }
                    else
                    {
                        SystemManager.playSound(sound.moiXeRa);
                        SetlblWarning1("MỜI RA, " + xeProcess1.Car.PartName);
                    }
                    if (status == CarStatus.KLuuHinh)
                    {
                        SetlblWarning1("LỖI LƯU HÌNH");
                    }
                }
                DisplayInfo();
                watch.Stop();
                timelane1.Text = watch.ElapsedMilliseconds.ToString() + " ms";
            }
            catch (Exception ex)
            {
                // Failures are logged under the same text as lane 2's exit handler, so the log
                // alone does not show which lane failed.
                WriteLog.writeText("matketnoi ondatachange2 last", ex);
                SystemManager.playSound(sound.matKetNoi);
            }
        }
        #endregion Lane1_New


        /// <summary>
        /// Operator keyboard. Return confirms lane 2 and Space confirms lane 1, either an entry
        /// held for checking or an exit awaiting payment. Function keys open dialogs or sign-in
        /// flows, typed characters edit the plate labels, and the arrow keys switch the lane
        /// layout. Each key test is a separate if on the exact KeyData, and any exception ends
        /// silently.
        /// </summary>
        private void CameraSmartCard2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    try
                    {
                        DisplayInfo();
                        // Lane 2 entry confirm: a stored rejection is announced again and xeOld2
                        // set to null. An Ok car whose plate matches the label just opens the
                        // barrier. Otherwise the label's plate is saved onto the record before the
                        // barrier opens.
                        if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == OUT_IN)
                        {
                            if (xeOld2 != null)
                            {
                                if (xeOld2.smartCard.isExist == SmartCardStatus.no)
                                {
                                    SystemManager.playSound(sound.chuaDKThe);
                                    SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                                    xeOld2 = null;
                                    return;
                                }

                                if (!xeOld2.smartCard.Using)
                                {
                                    SystemManager.playSound(sound.theDaHuy);
                                    SetlblWarning2("THẺ ĐÃ HỦY");
                                    xeOld2 = null;
                                    return;
                                }

                                if (xeOld2.carStatus == CarStatus.DaSuDung)
                                {
                                    SystemManager.playSound(sound.theDaDung);
                                    SetlblWarning2("THẺ ĐÃ DÙNG");
                                    xeOld2 = null;
                                    return;
                                }
                                if (xeOld2.carStatus == CarStatus.Limit)
                                {
                                    SystemManager.playSound(sound.theDaHuy);
                                    SetlblWarning2("THẺ ĐÃ KHÓA, VUI LÒNG LIÊN HỆ BAN QUẢN LÝ");
                                    xeOld2 = null;
                                    return;
                                }
                                // Plates are compared trimmed and upper-cased; an Ok car with a
                                // matching plate was already inserted at swipe time, so only the
                                // barrier and message remain.
                                if (xeOld2.carStatus == CarStatus.Ok &&
                                    xeOld2.Digit.Trim().ToUpper() == GetlblDigit2().Trim().ToUpper())
                                {
                                    SetBlank2();

                                    SetlblWarning2("MỜI XE VÀO");
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();

                                    return;
                                }
                                // The label's plate replaces the car's. If the card already shows
                                // as in use, the existing record's images are updated; if not, the
                                // car is inserted now, with the snapshots kept on xeOld2 from the
                                // swipe.
                                xeProcess2.Car.Digit = GetlblDigit2();
                                if (xeProcess2.checkExist(true) == CarStatus.DaSuDung)
                                {
                                    xeOld2.Digit = GetlblDigit2();
                                    xeProcess2.UpdateImg(xeProcess2.Car, xeOld2.Img1, xeOld2.Img2);
                                }
                                else
                                    xeProcess2.Insert(xeProcess2.Car, xeOld2.Img1, xeOld2.Img2);
                                SetBlank2();

                                SetlblWarning2("MỜI XE VÀO");
                                if (ReaderIP.readerobj.Barrier2 != 0)
                                    OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                return;
                            }
                        }
                        else if (CURRENT_STAGE == OUT_OUT || CURRENT_STAGE == IN_OUT)
                        {
                            // Lane 2 exit confirm: the barrier opens for Ok, Trungso or KLuuHinh.
                            // The lane is then cleared even when no car was held or its status was
                            // something else.
                            if (xeOld2 != null)
                            {
                                if (xeOld2.carStatus == CarStatus.Ok || xeOld2.carStatus == CarStatus.Trungso ||
                                    xeOld2.carStatus == CarStatus.KLuuHinh)
                                {
                                    SystemManager.playSound(sound.moiXeRa);
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            xeOld2 = null;
                            SetBlank2();

                            SetlblTien2("");
                            SetlblTimeStart2("");
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (e.KeyData == Keys.Space)
                {
                    try
                    {
                        DisplayInfo();

                        // Lane 1 entry confirm; it follows the Return branch but reports
                        // rejections in a message box owned by the form instead of the warning
                        // label.
                        if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == IN_OUT)
                        {
                            if (xeOld1 != null)
                            {
                                if (xeOld1.smartCard.isExist == SmartCardStatus.no)
                                {
                                    SystemManager.playSound(sound.chuaDKThe);
                                    MessageBox.Show(this, "CHƯA ĐĂNG KÝ THẺ");
                                    xeOld1 = null;
                                    return;
                                }

                                if (!xeOld1.smartCard.Using)
                                {
                                    SystemManager.playSound(sound.theDaHuy);
                                    MessageBox.Show(this, "THẺ ĐÃ HỦY");
                                    xeOld1 = null;
                                    return;
                                }

                                if (xeOld1.carStatus == CarStatus.DaSuDung)
                                {
                                    SystemManager.playSound(sound.theDaDung);
                                    MessageBox.Show(this, "THẺ ĐÃ DÙNG");
                                    xeOld1 = null;
                                    return;
                                }
                                if (xeOld1.carStatus == CarStatus.Limit)
                                {
                                    SystemManager.playSound(sound.theDaHuy);
                                    MessageBox.Show(this, "THẺ ĐÃ KHÓA, VUI LÒNG LIÊN HỆ BAN QUẢN LÝ");
                                    xeOld1 = null;
                                    return;
                                }
                                if (xeOld1.carStatus == CarStatus.Ok &&
                                    xeOld1.Digit.Trim().ToUpper() == GetlblDigit1().Trim().ToUpper())
                                {
                                    SetBlank1();
                                    SetlblWarning1("MỜI XE VÀO");
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                    return;
                                }
                                xeProcess1.Car.Digit = GetlblDigit1();
                                if (xeProcess1.checkExist(true) == CarStatus.DaSuDung)
                                {
                                    xeOld1.Digit = GetlblDigit1();
                                    xeProcess1.UpdateImg(xeProcess1.Car, xeOld1.Img1, xeOld1.Img2);
                                }
                                else
                                    xeProcess1.Insert(xeProcess1.Car, xeOld1.Img1, xeOld1.Img2);
                                SetBlank1();
                                SetlblWarning1("MỜI XE VÀO");
                                if (ReaderIP.readerobj.Barrier1 != 0)
                                    OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                return;
                            }
                        }
                        else if (CURRENT_STAGE == OUT_OUT || CURRENT_STAGE == OUT_IN)
                        {
                            // Lane 1 exit confirm; it differs from lane 2 only in playing no "mời
                            // ra" sound.
                            if (xeOld1 != null)
                            {
                                if (xeOld1.carStatus == CarStatus.Ok || xeOld1.carStatus == CarStatus.Trungso ||
                                    xeOld1.carStatus == CarStatus.KLuuHinh)
                                {
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            xeOld1 = null;
                            SetBlank1();
                            SetlblTien1("");
                            SetlblTimeStart1("");
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (e.KeyData == Keys.F1)
                {
                    using (var frm = new ChangePassAdmin())
                        frm.ShowDialog();
                }
                // F3: the serial ports close and the controller watch stops while the card sign-in
                // dialog is open, so no swipe reaches the lanes. The dialog's NV becomes the staff
                // member if set; otherwise the current one stays. Ports reopen with
                // OpenPort(false) and the watch restarts.
                if (e.KeyData == Keys.F3)
                {
                    TopMost = false;

                    exitIPLAN();

                    comm1.ClosePort();
                    comm2.ClosePort();
                    Cursor.Show();

                    SignInNoCard.IsF3 = true;

                    new SignInNoCard(true).ShowDialog();
                    if (SignInNoCard.NV == null && Nhanvien == null)
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    else if (SignInNoCard.NV != null)
                    {
                        Nhanvien = SignInNoCard.NV;
                        lblNhanVien.Text = Nhanvien.UserName;
                    }
                    comm1.OpenPort(false);
                    comm2.OpenPort(false);

                    RunLAN();
                }

                // F4 runs the same hand-over with the password sign-in dialog, with the same rule
                // for keeping or replacing the staff member.
                if (e.KeyData == Keys.F4)
                {
                    exitIPLAN();
                    TopMost = false;
                    Cursor.Show();
                    comm1.ClosePort();
                    comm2.ClosePort();

                    new SignIn(true).ShowDialog();
                    // When the back office closes under the sign-in dialog, the window manager may activate the
                    // gate while that dialog still disables it; Mono then leaves the gate without key focus.
                    Focus();
                    if (SignIn.NV == null && Nhanvien == null)
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    else if (SignIn.NV != null)
                    {
                        Nhanvien = SignIn.NV;
                        lblNhanVien.Text = Nhanvien.UserName;
                    }

                    comm1.OpenPort(false);
                    comm2.OpenPort(false);

                    RunLAN();
                }

                if (e.KeyData == Keys.F5)
                {
                    new MoneyCalculator().ShowDialog();
                }

                // F7 requires signed-in staff and opens ticket search only when that staff
                // member's user record is found; the ports and watch are paused around it.
                if (e.KeyData == Keys.F7)
                {
                    if (Nhanvien == null) return;
                    exitIPLAN();
                    TopMost = false;
                    Cursor.Show();
                    comm1.ClosePort();
                    comm2.ClosePort();
                    var us = UserCarProcess.getUserCar(Nhanvien);
                    if (us != null)
                        new SearchTicket(us).ShowDialog();
                    comm1.OpenPort(false);
                    comm2.OpenPort(false);

                    RunLAN();
                }

                // F9 clears both plate labels and warnings and sets both held cars to null, so the
                // next swipe on either lane takes the full path.
                if (e.KeyData == Keys.F9)
                {
                    SetlblDigit1("");
                    SetlblDigit2("");

                    SetlblWarning1("");
                    SetlblWarning2("");

                    HideDigitV2();
                    HideDigitD1();
                    HideDigitD2();
                    HideDigitV1();
                    xeOld1 = null;
                    xeOld2 = null;
                }

                // F10 opens the setup dialog without pausing the ports or the controller watch.
                if (e.KeyData == Keys.F10)
                {
                    TopMost = false;
                    Cursor.Show();
                    using (var init = new Init()) init.ShowDialog();
                }
                // F11 and F12 are sign-out flows: when the dialog returns an NV, the current staff
                // member is cleared and every lane handler refuses reads until someone signs in
                // again. The serial ports stay open.
                if (e.KeyData == Keys.F11)
                {
                    exitIPLAN();
                    TopMost = false;
                    Cursor.Show();

                    new SignInNoCard(false).ShowDialog();
                    if (SignInNoCard.NV != null)
                    {
                        Nhanvien = null;
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    }
                    RunLAN();
                }
                if (e.KeyData == Keys.F12)
                {
                    exitIPLAN();
                    TopMost = false;
                    Cursor.Show();

                    new SignIn(false).ShowDialog();
                    if (SignIn.NV != null)
                    {
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                        Nhanvien = null;
                    }
                    RunLAN();
                }
                if (e.KeyData == Keys.Escape)
                {
                    if (MessageBox.Show("Bạn có muốn thoát chương trình", "Thông báo", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)

                        Close();
                }
                // Backspace drops the last character of lane 1's plate and Delete does the same
                // for lane 2; for example, "29A123" becomes "29A12".
                if (e.KeyData == Keys.Back)
                {
                    if (GetlblDigit1().Length >= 1)
                        SetlblDigit1(GetlblDigit1().Substring(0, GetlblDigit1().Length - 1));
                }
                if (e.KeyData == Keys.Delete)
                {
                    if (GetlblDigit2().Length >= 1)
                        SetlblDigit2(GetlblDigit2().Substring(0, GetlblDigit2().Length - 1));
                }
                // Top-row digits always go to lane 1. KeyValue minus 48 gives the digit, since
                // Keys.D0 is 48; D7 (55) gives "7".
                if (e.KeyData >= Keys.D0 && e.KeyData <= Keys.D9)
                {
                    if (GetlblDigit1().Length <= soktnhapsoxe)
                    {
                        if (IsTickKey)
                            SetlblDigit1((e.KeyValue - 48).ToString(CultureInfo.CurrentCulture));
                        else
                            SetlblDigit1(GetlblDigit1() + (e.KeyValue - 48).ToString(CultureInfo.CurrentCulture));
                        IsTickKey = false;
                        checkWarmning1();
                    }
                }

                // Numpad digits use KeyValue minus 96, since Keys.NumPad0 is 96 (NumPad7, 103,
                // gives 7). They go to lane 1 in IN_OUT and to lane 2 in every other stage.
                if (e.KeyData >= Keys.NumPad0 && e.KeyData <= Keys.NumPad9)
                {
                    if (CURRENT_STAGE == IN_OUT)
                    {
                        if (GetlblDigit1().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey)
                                SetlblDigit1((e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            else
                                SetlblDigit1(GetlblDigit1() + (e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            IsTickKey = false;
                            checkWarmning1();
                        }
                    }
                    else if (CURRENT_STAGE == OUT_IN)
                    {
                        if (GetlblDigit2().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey)
                                SetlblDigit2((e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            else
                                SetlblDigit2(GetlblDigit2() + (e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            IsTickKey = false;
                            checkWarmning2();
                        }
                    }
                    else if (CURRENT_STAGE == IN_IN || CURRENT_STAGE == OUT_OUT)
                    {
                        if (GetlblDigit2().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey)
                                SetlblDigit2((e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            else
                                SetlblDigit2(GetlblDigit2() + (e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            IsTickKey = false;
                            checkWarmning2();
                        }
                    }
                }
                // Tab only flips which lane the letter keys edit; it moves no focus.
                if (e.KeyData == Keys.Tab)
                {
                    if (IsTab)
                    {
                        IsTab = false;
                    }
                    else
                    {
                        IsTab = true;
                    }
                }

                // Numpad operator keys map through KeyValue minus 64: Divide 111 → "/", Multiply
                // 106 → "*", Subtract 109 → "-", Add 107 → "+", Decimal 110 → ".". They always go
                // to lane 2, and GetlblDigit2 strips "/" and "*" again on the next read.
                if (e.KeyValue == 111 || e.KeyValue == 106 || e.KeyValue == 109 || e.KeyValue == 107 ||
                    e.KeyValue == 110)
                {
                    if (GetlblDigit2().Length <= soktnhapsoxe)
                    {
                        if (IsTickKey)
                            SetlblDigit2((char.ConvertFromUtf32(e.KeyValue - 64)));
                        else
                            SetlblDigit2(GetlblDigit2() + (char.ConvertFromUtf32(e.KeyValue - 64)));
                        IsTickKey = false;
                        checkWarmning2();
                    }
                }

                // KeyData includes modifier flags, so Shift+A falls outside the A to Z range and
                // types nothing. Keys.A.ToString() is "A", which is the character appended.
                if (e.KeyData >= Keys.A && e.KeyData <= Keys.Z)
                {
                    if (IsTab)
                    {
                        if (GetlblDigit1().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey)
                                SetlblDigit1(e.KeyData.ToString());
                            else
                                SetlblDigit1(GetlblDigit1() + e.KeyData.ToString());
                            IsTickKey = false;
                            checkWarmning1();
                        }
                    }
                    else
                    {
                        if (GetlblDigit2().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey)
                                SetlblDigit2(e.KeyData.ToString());
                            else
                                SetlblDigit2(GetlblDigit2() + e.KeyData.ToString());
                            IsTickKey = false;
                            checkWarmning2();
                        }
                    }
                }

                if (e.KeyData == Keys.NumLock)
                {
                    // Console.NumberLock reports the NumLock state; when it is off after the key
                    // press, lane 1 shows a reminder.
                    if (!Console.NumberLock)
                    {
                        SetlblWarning1("NHẤM PHÍM NUMLOCK");
                    }
                }

                // Arrow keys choose the layout: Up for IN_OUT, Down for OUT_IN, Left for IN_IN,
                // Right for OUT_OUT. Pressing the key of the current layout does nothing, so the
                // lanes are not cleared.
                if (e.KeyData == Keys.Up)
                {
                    if (CURRENT_STAGE == IN_OUT)
                    {
                        return;
                    }
                    DisplayIN_OUT();
                }
                if (e.KeyData == Keys.Down)
                {
                    if (CURRENT_STAGE == OUT_IN)
                    {
                        return;
                    }
                    DisplayOUT_IN();
                }
                if (e.KeyData == Keys.Left)
                {
                    if (CURRENT_STAGE == IN_IN)
                    {
                        return;
                    }
                    DisplayIN_IN();
                }
                if (e.KeyData == Keys.Right)
                {
                    if (CURRENT_STAGE == OUT_OUT)
                    {
                        return;
                    }
                    DisplayOUT_OUT();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tears everything down once. Timers stop first so no tick runs during teardown. Each step
        /// runs through TryClose, so one failure does not skip the rest. The start menu shows, the
        /// queue clears, and the readers, LEDs and watch service are released. The cameras stop
        /// before the camera library is released last.
        /// </summary>
        private void ForceClose()
        {
            if (isClosing) return;
            isClosing = true;

            timer1.Stop();
            timer2.Stop();
            timerUpdateDoorInfo.Stop();

            TryClose(() => SystemManager.ShowStartMenu());
            TryClose(() => QueRecText.Clear());
            TryClose(() => exitIPLAN());

            if (comm1 != null)
            {
                TryClose(() => comm1.OndataChanged -= comm1_OndataChanged);
                TryClose(() => comm1.ClosePort());
            }
            // Shared ports and LED managers are recognized by reference and closed only once,
            // through the lane 1 object.
            if (comm2 != null && !ReferenceEquals(comm2, comm1))
            {
                TryClose(() => comm2.OndataChanged -= comm2_OndataChanged);
                TryClose(() => comm2.ClosePort());
            }

            if (led1 != null) TryClose(() => led1.Close());
            if (led2 != null && !ReferenceEquals(led2, led1)) TryClose(() => led2.Close());

            if (watching != null)
            {
                TryClose(() => watching.EventHandler -= evtNewInfoCallBack);
                TryClose(() => watching.StopWatch());
                watching = null;
            }

            var cams = new[] { c1, c2, c3, c4, c5, c6, c7, c8 };
            foreach (var camera in cams)
            {
                if (camera != null) TryClose(() => camera.Stop());
            }

            TryClose(() => CameraProcess.Release());
        }

        /// <summary>
        /// Runs one teardown step and discards any exception it throws.
        /// </summary>
        private static void TryClose(Action closeAction)
        {
            try { closeAction(); }
            catch { }
        }

        /// <summary>
        /// Every close, whether from Escape or the window manager, goes through ForceClose;
        /// exceptions are swallowed so that closing always continues.
        /// </summary>
        private void CameraSmartCard2_In_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ForceClose();
            }
            catch { }
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Refreshed on every tick of timer1 as dd/MM/yy HH:mm:ss.
            lbNgay.Text = DateTime.Now.ToString("dd/MM/yy HH:mm:ss");
        }

        /// <summary>
        /// Both lanes become entries: both lanes are cleared, the money labels are blanked with "
        /// ", and all four entry views are shown in place of the exit views.
        /// </summary>
        public void DisplayIN_IN()
        {
            SetBlank2();
            SetBlank1();
            SetlblTien2(" ");
            SetlblTien1(" ");
            SetlbStatusIn1(MOTO_IN);
            SetlbStatusIn2(MOTO_IN);
            CURRENT_STAGE = IN_IN;
            Set_MOTO_IN_IN_CAM1Visible(true);
            Set_MOTO_IN_IN_CAM2Visible(true);
            Set_MOTO_IN_IN_CAM3Visible(true);
            Set_MOTO_IN_IN_CAM4Visible(true);
            Set_MOTO_OUT_OUT_CAM1Visible(false);
            Set_MOTO_OUT_OUT_CAM2Visible(false);
            Set_MOTO_OUT_OUT_CAM3Visible(false);
            Set_MOTO_OUT_OUT_CAM4Visible(false);
        }

        /// <summary>
        /// Both lanes become exits, showing the "TIỀN" caption on both money labels and the four
        /// exit views.
        /// </summary>
        public void DisplayOUT_OUT()
        {
            SetBlank2();
            SetBlank1();
            SetlblTien2("TIỀN");
            SetlblTien1("TIỀN");
            SetlbStatusIn1(MOTO_OUT);
            SetlbStatusIn2(MOTO_OUT);
            CURRENT_STAGE = OUT_OUT;
            Set_MOTO_OUT_OUT_CAM1Visible(true);
            Set_MOTO_OUT_OUT_CAM2Visible(true);
            Set_MOTO_OUT_OUT_CAM3Visible(true);
            Set_MOTO_OUT_OUT_CAM4Visible(true);
            Set_MOTO_IN_IN_CAM1Visible(false);
            Set_MOTO_IN_IN_CAM2Visible(false);
            Set_MOTO_IN_IN_CAM3Visible(false);
            Set_MOTO_IN_IN_CAM4Visible(false);
        }

        /// <summary>
        /// Lane 1 takes entries and lane 2 exits: group boxes 1 and 3 show entry cameras 1 and 3,
        /// and boxes 2 and 4 show exit cameras 2 and 4.
        /// </summary>
        public void DisplayIN_OUT()
        {
            SetBlank2();
            SetBlank1();
            SetlblTien2("TIỀN");
            SetlblTien1(" ");
            SetlbStatusIn1(MOTO_IN);
            SetlbStatusIn2(MOTO_OUT);
            CURRENT_STAGE = IN_OUT;

            Set_MOTO_IN_IN_CAM1Visible(true);
            Set_MOTO_IN_IN_CAM3Visible(true);
            Set_MOTO_OUT_OUT_CAM2Visible(true);
            Set_MOTO_OUT_OUT_CAM4Visible(true);
            Set_MOTO_IN_IN_CAM2Visible(false);
            Set_MOTO_IN_IN_CAM4Visible(false);
            Set_MOTO_OUT_OUT_CAM1Visible(false);
            Set_MOTO_OUT_OUT_CAM3Visible(false);
        }

        /// <summary>
        /// Lane 1 takes exits and lane 2 entries: boxes 1 and 3 show exit cameras 1 and 3, and
        /// boxes 2 and 4 show entry cameras 2 and 4.
        /// </summary>
        public void DisplayOUT_IN()
        {
            SetBlank2();
            SetBlank1();
            SetlblTien2(" ");
            SetlblTien1("TIỀN");
            SetlbStatusIn1(MOTO_OUT);
            SetlbStatusIn2(MOTO_IN);
            CURRENT_STAGE = OUT_IN;

            Set_MOTO_IN_IN_CAM2Visible(true);
            Set_MOTO_IN_IN_CAM4Visible(true);
            Set_MOTO_OUT_OUT_CAM1Visible(true);
            Set_MOTO_OUT_OUT_CAM3Visible(true);
            Set_MOTO_IN_IN_CAM1Visible(false);
            Set_MOTO_IN_IN_CAM3Visible(false);
            Set_MOTO_OUT_OUT_CAM2Visible(false);
            Set_MOTO_OUT_OUT_CAM4Visible(false);
        }

        /// <summary>
        /// Returns its argument unchanged; all recognized plate text passes through here before
        /// reaching a label.
        /// </summary>
        public string CutDigit(string didit)
        {
            return didit;
        }

        /// <summary>
        /// Crops camera cam's configured area from a frame and scales it to 800×600. Area
        /// coordinates are scaled by Resolution/800 horizontally and Resolution/600 vertically in
        /// integer math. Example: X = 100, Y = 50, Width = 500, Height = 450 with a 1920×1080
        /// resolution give the source rectangle (240, 90, 960, 720). An index outside 1 to 8 keeps
        /// camera 1's area with resolution 0, a zero-size source rectangle.
        /// </summary>
        public Bitmap GetImage(Bitmap input, int cam)
        {
            int X = CamConfig.Area1X;
            int Y = CamConfig.Area1Y;
            int Width = CamConfig.Area1Width;
            int Height = CamConfig.Area1Height;
            int Resolution1X = 0;
            int Resolution1Y = 0;
            if (cam == 1)
            {
                X = CamConfig.Area1X;
                Y = CamConfig.Area1Y;
                Width = CamConfig.Area1Width;
                Height = CamConfig.Area1Height;
                Resolution1X = CamConfig.Resolution1X;
                Resolution1Y = CamConfig.Resolution1Y;
            }
            else if (cam == 2)
            {
                X = CamConfig.Area2X;
                Y = CamConfig.Area2Y;
                Width = CamConfig.Area2Width;
                Height = CamConfig.Area2Height;
                Resolution1X = CamConfig.Resolution2X;
                Resolution1Y = CamConfig.Resolution2Y;
            }
            else if (cam == 3)
            {
                X = CamConfig.Area3X;
                Y = CamConfig.Area3Y;
                Width = CamConfig.Area3Width;
                Height = CamConfig.Area3Height;
                Resolution1X = CamConfig.Resolution3X;
                Resolution1Y = CamConfig.Resolution3Y;
            }
            else if (cam == 4)
            {
                X = CamConfig.Area4X;
                Y = CamConfig.Area4Y;
                Width = CamConfig.Area4Width;
                Height = CamConfig.Area4Height;
                Resolution1X = CamConfig.Resolution4X;
                Resolution1Y = CamConfig.Resolution4Y;
            }
            else if (cam == 5)
            {
                X = CamConfig.Area5X;
                Y = CamConfig.Area5Y;
                Width = CamConfig.Area5Width;
                Height = CamConfig.Area5Height;
                Resolution1X = CamConfig.Resolution5X;
                Resolution1Y = CamConfig.Resolution5Y;
            }
            else if (cam == 6)
            {
                X = CamConfig.Area6X;
                Y = CamConfig.Area6Y;
                Width = CamConfig.Area6Width;
                Height = CamConfig.Area6Height;
                Resolution1X = CamConfig.Resolution6X;
                Resolution1Y = CamConfig.Resolution6Y;
            }
            else if (cam == 7)
            {
                X = CamConfig.Area7X;
                Y = CamConfig.Area7Y;
                Width = CamConfig.Area7Width;
                Height = CamConfig.Area7Height;
                Resolution1X = CamConfig.Resolution7X;
                Resolution1Y = CamConfig.Resolution7Y;
            }
            else if (cam == 8)
            {
                X = CamConfig.Area8X;
                Y = CamConfig.Area8Y;
                Width = CamConfig.Area8Width;
                Height = CamConfig.Area8Height;
                Resolution1X = CamConfig.Resolution8X;
                Resolution1Y = CamConfig.Resolution8Y;
            }
            // The output is always a new 800×600 24-bit bitmap with a black background; the caller
            // owns it, and input is not disposed here.
            Bitmap img0 = new Bitmap(800, 600, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics g0 = Graphics.FromImage(img0);
            g0.Clear(Color.Black);
            g0.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g0.DrawImage(input,
                new Rectangle(0, 0, 800, 600),
                new Rectangle((X * Resolution1X) / 800, (Y * Resolution1Y) / 600, ((Width - X) * Resolution1X) / 800,
                    ((Height - Y) * Resolution1Y) / 600),
                GraphicsUnit.Pixel);

            g0.Dispose();
            return img0;
        }

        private void labelStatusIn1_Click(object sender, EventArgs e)
        {
            // Clicking lane 1's caption sends the fixed card code "99999999" through lane 2's
            // entry handler, using whatever stage is set.
            IN_INReadIPOndataChanged2("99999999");
        }

        private void labelStatusIn2_Click(object sender, EventArgs e)
        {
            // Clicking lane 2's caption sends the same fixed card code through lane 1's exit
            // handler.
            OUT_OUTReadIPOndataChanged1("99999999");
        }

        private void label8_Click(object sender, EventArgs e)
        {
            // Alternates picwarning1 between shown and hidden on each click.
            if (on)
            {
                on = false;
                ShowDigitV1();
            }
            else
            {
                on = true;
                HideDigitV1();
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the three timers, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a borderless 1920×1080 window. Four 470×360 group boxes each hold
        /// one entry and one exit live view, flanked by the snapshot boxes HINH1 to HINH4. This
        /// method wires the Load, KeyDown and FormClosing handlers, the timer ticks, and the
        /// caption click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(CameraSmartCardInIn));
            label1 = new Label();
            lblCty1 = new Label();
            lblHieu2 = new Label();
            lblCty2 = new Label();
            PicTicketImgaes2 = new PictureBox();
            lblTen2 = new Label();
            PicTicketImgaes1 = new PictureBox();
            lblHieu1 = new Label();
            lblTen1 = new Label();
            lblWarning2 = new Label();
            lbNgay = new Label();
            lblWarning1 = new Label();
            label21 = new Label();
            label22 = new Label();
            label23 = new Label();
            lbDu = new Label();
            lbTon = new Label();
            lbRa = new Label();
            lbVao = new Label();
            lblDigit2 = new Label();
            lblDigit1 = new Label();
            labelStatusIn1 = new Label();
            labelStatusIn2 = new Label();
            lblNhanVien = new Label();
            HINH2 = new PictureBox();
            timer2 = new Timer(components);
            timer1 = new Timer(components);
            MotoInIncam4 = new PictureBox();
            MotoInIncam3 = new PictureBox();
            MotoInIncam2 = new PictureBox();
            MotoInIncam1 = new PictureBox();
            HINH4 = new PictureBox();
            HINH3 = new PictureBox();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            dataGridView1 = new DataGridView();
            timerUpdateDoorInfo = new Timer(components);
            MotoOutOutcam1 = new PictureBox();
            MotoOutOutcam2 = new PictureBox();
            MotoOutOutcam3 = new PictureBox();
            MotoOutOutcam4 = new PictureBox();
            pictureBox4 = new PictureBox();
            label5 = new Label();
            lblTien2 = new Label();
            lblTien1 = new Label();
            lblTimeStart1 = new Label();
            lblTimeStart2 = new Label();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox3 = new PictureBox();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            groupBox3 = new GroupBox();
            groupBox4 = new GroupBox();
            label6 = new Label();
            timelane2 = new Label();
            timelane1 = new Label();
            label7 = new Label();
            lblversion = new Label();
            lbl_local = new Label();
            label8 = new Label();
            HINH1 = new PictureBox();
            picwarning1 = new Label();
            picwarning2 = new Label();
            ((ISupportInitialize) (PicTicketImgaes2)).BeginInit();
            ((ISupportInitialize) (PicTicketImgaes1)).BeginInit();
            ((ISupportInitialize) (HINH2)).BeginInit();
            ((ISupportInitialize) (MotoInIncam4)).BeginInit();
            ((ISupportInitialize) (MotoInIncam3)).BeginInit();
            ((ISupportInitialize) (MotoInIncam2)).BeginInit();
            ((ISupportInitialize) (MotoInIncam1)).BeginInit();
            ((ISupportInitialize) (HINH4)).BeginInit();
            ((ISupportInitialize) (HINH3)).BeginInit();
            ((ISupportInitialize) (dataGridView1)).BeginInit();
            ((ISupportInitialize) (MotoOutOutcam1)).BeginInit();
            ((ISupportInitialize) (MotoOutOutcam2)).BeginInit();
            ((ISupportInitialize) (MotoOutOutcam3)).BeginInit();
            ((ISupportInitialize) (MotoOutOutcam4)).BeginInit();
            ((ISupportInitialize) (pictureBox4)).BeginInit();
            ((ISupportInitialize) (pictureBox1)).BeginInit();
            ((ISupportInitialize) (pictureBox2)).BeginInit();
            ((ISupportInitialize) (pictureBox3)).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize) (HINH1)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(1694, 9);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(83, 13);
            label1.TabIndex = 353;
            label1.Text = "NHÂN VIÊN :";
            // 
            // lblCty1
            // 
            lblCty1.BackColor = Color.Transparent;
            lblCty1.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 163);
            lblCty1.ForeColor = SystemColors.HotTrack;
            lblCty1.Location = new Point(325, 1012);
            lblCty1.Margin = new Padding(2, 0, 2, 0);
            lblCty1.Name = "lblCty1";
            lblCty1.Size = new Size(417, 23);
            lblCty1.TabIndex = 352;
            lblCty1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHieu2
            // 
            lblHieu2.BackColor = Color.Transparent;
            lblHieu2.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 163);
            lblHieu2.ForeColor = SystemColors.HotTrack;
            lblHieu2.Location = new Point(1189, 1045);
            lblHieu2.Margin = new Padding(2, 0, 2, 0);
            lblHieu2.Name = "lblHieu2";
            lblHieu2.Size = new Size(421, 23);
            lblHieu2.TabIndex = 323;
            lblHieu2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCty2
            // 
            lblCty2.BackColor = Color.Transparent;
            lblCty2.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 163);
            lblCty2.ForeColor = SystemColors.HotTrack;
            lblCty2.Location = new Point(1189, 1012);
            lblCty2.Margin = new Padding(2, 0, 2, 0);
            lblCty2.Name = "lblCty2";
            lblCty2.Size = new Size(421, 23);
            lblCty2.TabIndex = 325;
            lblCty2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PicTicketImgaes2
            // 
            PicTicketImgaes2.BackColor = Color.Transparent;
            PicTicketImgaes2.Location = new Point(1798, 963);
            PicTicketImgaes2.Margin = new Padding(2, 3, 2, 3);
            PicTicketImgaes2.Name = "PicTicketImgaes2";
            PicTicketImgaes2.Size = new Size(63, 54);
            PicTicketImgaes2.SizeMode = PictureBoxSizeMode.StretchImage;
            PicTicketImgaes2.TabIndex = 326;
            PicTicketImgaes2.TabStop = false;
            PicTicketImgaes2.Visible = false;
            // 
            // lblTen2
            // 
            lblTen2.BackColor = Color.Transparent;
            lblTen2.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 163);
            lblTen2.ForeColor = SystemColors.HotTrack;
            lblTen2.Location = new Point(1189, 977);
            lblTen2.Margin = new Padding(2, 0, 2, 0);
            lblTen2.Name = "lblTen2";
            lblTen2.Size = new Size(421, 23);
            lblTen2.TabIndex = 324;
            lblTen2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PicTicketImgaes1
            // 
            PicTicketImgaes1.BackColor = Color.Transparent;
            PicTicketImgaes1.Location = new Point(59, 963);
            PicTicketImgaes1.Margin = new Padding(2, 3, 2, 3);
            PicTicketImgaes1.Name = "PicTicketImgaes1";
            PicTicketImgaes1.Size = new Size(67, 37);
            PicTicketImgaes1.SizeMode = PictureBoxSizeMode.StretchImage;
            PicTicketImgaes1.TabIndex = 327;
            PicTicketImgaes1.TabStop = false;
            PicTicketImgaes1.Visible = false;
            // 
            // lblHieu1
            // 
            lblHieu1.BackColor = Color.Transparent;
            lblHieu1.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 163);
            lblHieu1.ForeColor = SystemColors.HotTrack;
            lblHieu1.Location = new Point(325, 1045);
            lblHieu1.Margin = new Padding(2, 0, 2, 0);
            lblHieu1.Name = "lblHieu1";
            lblHieu1.Size = new Size(417, 23);
            lblHieu1.TabIndex = 321;
            lblHieu1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTen1
            // 
            lblTen1.BackColor = Color.Transparent;
            lblTen1.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 163);
            lblTen1.ForeColor = SystemColors.HotTrack;
            lblTen1.Location = new Point(325, 977);
            lblTen1.Margin = new Padding(2, 0, 2, 0);
            lblTen1.Name = "lblTen1";
            lblTen1.Size = new Size(417, 23);
            lblTen1.TabIndex = 322;
            lblTen1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblWarning2
            // 
            lblWarning2.BackColor = Color.Transparent;
            lblWarning2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWarning2.ForeColor = Color.FromArgb(192, 0, 0);
            lblWarning2.Location = new Point(1193, 939);
            lblWarning2.Margin = new Padding(2, 0, 2, 0);
            lblWarning2.Name = "lblWarning2";
            lblWarning2.Size = new Size(509, 23);
            lblWarning2.TabIndex = 311;
            lblWarning2.Text = "Thông báo";
            lblWarning2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbNgay
            // 
            lbNgay.BackColor = Color.Transparent;
            lbNgay.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbNgay.ForeColor = Color.Black;
            lbNgay.Location = new Point(35, 4);
            lbNgay.Margin = new Padding(2, 0, 2, 0);
            lbNgay.Name = "lbNgay";
            lbNgay.Size = new Size(196, 25);
            lbNgay.TabIndex = 343;
            lbNgay.Text = "23/09/13 18:12:22";
            lbNgay.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblWarning1
            // 
            lblWarning1.BackColor = Color.Transparent;
            lblWarning1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWarning1.ForeColor = Color.FromArgb(192, 0, 0);
            lblWarning1.Location = new Point(230, 939);
            lblWarning1.Margin = new Padding(2, 0, 2, 0);
            lblWarning1.Name = "lblWarning1";
            lblWarning1.Size = new Size(428, 23);
            lblWarning1.TabIndex = 307;
            lblWarning1.Text = "Thông báo ";
            lblWarning1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            label21.BackColor = Color.Transparent;
            label21.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label21.ForeColor = Color.White;
            label21.Location = new Point(871, 63);
            label21.Margin = new Padding(2, 0, 2, 0);
            label21.Name = "label21";
            label21.Size = new Size(104, 27);
            label21.TabIndex = 341;
            label21.Text = "XE TỒN";
            label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            label22.BackColor = Color.Transparent;
            label22.Enabled = false;
            label22.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label22.ForeColor = Color.White;
            label22.Location = new Point(728, 86);
            label22.Margin = new Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new Size(97, 27);
            label22.TabIndex = 340;
            label22.Text = "LƯỢT RA";
            label22.TextAlign = ContentAlignment.MiddleLeft;
            label22.Visible = false;
            // 
            // label23
            // 
            label23.BackColor = Color.Transparent;
            label23.Enabled = false;
            label23.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label23.ForeColor = Color.White;
            label23.Location = new Point(728, 61);
            label23.Margin = new Padding(2, 0, 2, 0);
            label23.Name = "label23";
            label23.Size = new Size(97, 27);
            label23.TabIndex = 339;
            label23.Text = "LƯỢT VÀO";
            label23.TextAlign = ContentAlignment.MiddleLeft;
            label23.Visible = false;
            // 
            // lbDu
            // 
            lbDu.BackColor = Color.Transparent;
            lbDu.Enabled = false;
            lbDu.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbDu.ForeColor = Color.White;
            lbDu.Location = new Point(1036, 90);
            lbDu.Name = "lbDu";
            lbDu.Size = new Size(42, 23);
            lbDu.TabIndex = 338;
            lbDu.Text = " 0";
            lbDu.TextAlign = ContentAlignment.MiddleCenter;
            lbDu.Visible = false;
            // 
            // lbTon
            // 
            lbTon.BackColor = Color.Transparent;
            lbTon.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbTon.ForeColor = Color.White;
            lbTon.Location = new Point(979, 63);
            lbTon.Margin = new Padding(2, 0, 2, 0);
            lbTon.Name = "lbTon";
            lbTon.Size = new Size(46, 27);
            lbTon.TabIndex = 337;
            lbTon.Text = "0";
            lbTon.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbRa
            // 
            lbRa.BackColor = Color.Transparent;
            lbRa.Enabled = false;
            lbRa.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbRa.ForeColor = Color.White;
            lbRa.Location = new Point(831, 86);
            lbRa.Name = "lbRa";
            lbRa.Size = new Size(44, 27);
            lbRa.TabIndex = 336;
            lbRa.Text = "0";
            lbRa.TextAlign = ContentAlignment.MiddleCenter;
            lbRa.Visible = false;
            // 
            // lbVao
            // 
            lbVao.BackColor = Color.Transparent;
            lbVao.Enabled = false;
            lbVao.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbVao.ForeColor = Color.White;
            lbVao.Location = new Point(820, 61);
            lbVao.Margin = new Padding(2, 0, 2, 0);
            lbVao.Name = "lbVao";
            lbVao.Size = new Size(66, 27);
            lbVao.TabIndex = 335;
            lbVao.Text = "0";
            lbVao.TextAlign = ContentAlignment.MiddleCenter;
            lbVao.Visible = false;
            // 
            // lblDigit2
            // 
            lblDigit2.BackColor = Color.Transparent;
            lblDigit2.Font = new Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDigit2.ForeColor = Color.Green;
            lblDigit2.Location = new Point(1472, 46);
            lblDigit2.Margin = new Padding(2, 0, 2, 0);
            lblDigit2.Name = "lblDigit2";
            lblDigit2.Size = new Size(437, 32);
            lblDigit2.TabIndex = 331;
            lblDigit2.Text = "BIỂN SỐ";
            lblDigit2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDigit1
            // 
            lblDigit1.BackColor = Color.Transparent;
            lblDigit1.Font = new Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDigit1.ForeColor = Color.Green;
            lblDigit1.Location = new Point(11, 48);
            lblDigit1.Margin = new Padding(2, 0, 2, 0);
            lblDigit1.Name = "lblDigit1";
            lblDigit1.Size = new Size(469, 32);
            lblDigit1.TabIndex = 330;
            lblDigit1.Text = "BIỂN SỐ";
            lblDigit1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelStatusIn1
            // 
            labelStatusIn1.AutoSize = true;
            labelStatusIn1.BackColor = Color.Transparent;
            labelStatusIn1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelStatusIn1.ForeColor = Color.White;
            labelStatusIn1.Location = new Point(446, 154);
            labelStatusIn1.Margin = new Padding(2, 0, 2, 0);
            labelStatusIn1.Name = "labelStatusIn1";
            labelStatusIn1.Size = new Size(61, 16);
            labelStatusIn1.TabIndex = 328;
            labelStatusIn1.Text = "XE VÀO";
            labelStatusIn1.Click += labelStatusIn1_Click;
            // 
            // labelStatusIn2
            // 
            labelStatusIn2.AutoSize = true;
            labelStatusIn2.BackColor = Color.Transparent;
            labelStatusIn2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelStatusIn2.ForeColor = Color.White;
            labelStatusIn2.Location = new Point(1414, 153);
            labelStatusIn2.Margin = new Padding(2, 0, 2, 0);
            labelStatusIn2.Name = "labelStatusIn2";
            labelStatusIn2.Size = new Size(61, 16);
            labelStatusIn2.TabIndex = 329;
            labelStatusIn2.Text = "XE VÀO";
            labelStatusIn2.Click += labelStatusIn2_Click;
            // 
            // lblNhanVien
            // 
            lblNhanVien.AutoSize = true;
            lblNhanVien.BackColor = Color.Transparent;
            lblNhanVien.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNhanVien.ForeColor = Color.Black;
            lblNhanVien.Location = new Point(1779, 9);
            lblNhanVien.Margin = new Padding(2, 0, 2, 0);
            lblNhanVien.Name = "lblNhanVien";
            lblNhanVien.Size = new Size(118, 13);
            lblNhanVien.TabIndex = 310;
            lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
            // 
            // HINH2
            // 
            HINH2.BackColor = Color.Transparent;
            HINH2.BackgroundImageLayout = ImageLayout.Stretch;
            HINH2.Enabled = false;
            HINH2.Image = (Image)resources.GetObject("HINH2.Image");
            HINH2.Location = new Point(1446, 204);
            HINH2.Margin = new Padding(2, 3, 2, 3);
            HINH2.Name = "HINH2";
            HINH2.Size = new Size(470, 360);
            HINH2.SizeMode = PictureBoxSizeMode.StretchImage;
            HINH2.TabIndex = 305;
            HINH2.TabStop = false;
            // 
            // timer2
            // 
            timer2.Enabled = true;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick_1;
            // 
            // MotoInIncam4
            // 
            MotoInIncam4.BackColor = Color.FromArgb(192, 255, 192);
            MotoInIncam4.Location = new Point(124, 33);
            MotoInIncam4.Margin = new Padding(2, 3, 2, 3);
            MotoInIncam4.Name = "MotoInIncam4";
            MotoInIncam4.Size = new Size(44, 40);
            MotoInIncam4.TabIndex = 357;
            MotoInIncam4.TabStop = false;
            // 
            // MotoInIncam3
            // 
            MotoInIncam3.BackColor = Color.FromArgb(192, 255, 192);
            MotoInIncam3.Location = new Point(40, 27);
            MotoInIncam3.Margin = new Padding(2, 3, 2, 3);
            MotoInIncam3.Name = "MotoInIncam3";
            MotoInIncam3.Size = new Size(50, 47);
            MotoInIncam3.TabIndex = 356;
            MotoInIncam3.TabStop = false;
            // 
            // MotoInIncam2
            // 
            MotoInIncam2.BackColor = Color.FromArgb(192, 255, 192);
            MotoInIncam2.Location = new Point(118, 62);
            MotoInIncam2.Margin = new Padding(2, 3, 2, 3);
            MotoInIncam2.Name = "MotoInIncam2";
            MotoInIncam2.Size = new Size(47, 40);
            MotoInIncam2.TabIndex = 355;
            MotoInIncam2.TabStop = false;
            // 
            // MotoInIncam1
            // 
            MotoInIncam1.BackColor = Color.FromArgb(192, 255, 192);
            MotoInIncam1.Location = new Point(134, 46);
            MotoInIncam1.Margin = new Padding(2, 3, 2, 3);
            MotoInIncam1.Name = "MotoInIncam1";
            MotoInIncam1.Size = new Size(40, 39);
            MotoInIncam1.TabIndex = 354;
            MotoInIncam1.TabStop = false;
            // 
            // HINH4
            // 
            HINH4.BackColor = Color.Transparent;
            HINH4.BackgroundImageLayout = ImageLayout.Stretch;
            HINH4.Enabled = false;
            HINH4.Image = (Image)resources.GetObject("HINH4.Image");
            HINH4.Location = new Point(1447, 566);
            HINH4.Margin = new Padding(2, 3, 2, 3);
            HINH4.Name = "HINH4";
            HINH4.Size = new Size(470, 360);
            HINH4.SizeMode = PictureBoxSizeMode.StretchImage;
            HINH4.TabIndex = 358;
            HINH4.TabStop = false;
            // 
            // HINH3
            // 
            HINH3.BackColor = Color.Transparent;
            HINH3.BackgroundImageLayout = ImageLayout.Stretch;
            HINH3.Enabled = false;
            HINH3.Image = Properties.Resources.mbk3;
            HINH3.Location = new Point(3, 567);
            HINH3.Margin = new Padding(2, 3, 2, 3);
            HINH3.Name = "HINH3";
            HINH3.Size = new Size(470, 360);
            HINH3.SizeMode = PictureBoxSizeMode.StretchImage;
            HINH3.TabIndex = 359;
            HINH3.TabStop = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.White;
            label4.Location = new Point(1084, 170);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(53, 12);
            label4.TabIndex = 366;
            label4.Text = "RA-VÀO:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.White;
            label3.Location = new Point(1280, 170);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(53, 12);
            label3.TabIndex = 367;
            label3.Text = "VÀO-RA:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.White;
            label2.Location = new Point(840, 170);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(45, 12);
            label2.TabIndex = 368;
            label2.Text = "RA-RA:";
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(11, 3);
            dataGridView1.Margin = new Padding(2, 3, 2, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(20, 16);
            dataGridView1.TabIndex = 372;
            dataGridView1.Visible = false;
            // 
            // timerUpdateDoorInfo
            // 
            timerUpdateDoorInfo.Tick += timerUpdateDoorInfo_Tick;
            // 
            // MotoOutOutcam1
            // 
            MotoOutOutcam1.BackColor = Color.Maroon;
            MotoOutOutcam1.Location = new Point(46, 46);
            MotoOutOutcam1.Margin = new Padding(2, 3, 2, 3);
            MotoOutOutcam1.Name = "MotoOutOutcam1";
            MotoOutOutcam1.Size = new Size(43, 45);
            MotoOutOutcam1.TabIndex = 373;
            MotoOutOutcam1.TabStop = false;
            // 
            // MotoOutOutcam2
            // 
            MotoOutOutcam2.BackColor = Color.Maroon;
            MotoOutOutcam2.Location = new Point(40, 46);
            MotoOutOutcam2.Margin = new Padding(2, 3, 2, 3);
            MotoOutOutcam2.Name = "MotoOutOutcam2";
            MotoOutOutcam2.Size = new Size(43, 45);
            MotoOutOutcam2.TabIndex = 375;
            MotoOutOutcam2.TabStop = false;
            // 
            // MotoOutOutcam3
            // 
            MotoOutOutcam3.BackColor = Color.Maroon;
            MotoOutOutcam3.Location = new Point(125, 27);
            MotoOutOutcam3.Margin = new Padding(2, 3, 2, 3);
            MotoOutOutcam3.Name = "MotoOutOutcam3";
            MotoOutOutcam3.Size = new Size(43, 47);
            MotoOutOutcam3.TabIndex = 377;
            MotoOutOutcam3.TabStop = false;
            // 
            // MotoOutOutcam4
            // 
            MotoOutOutcam4.BackColor = Color.Maroon;
            MotoOutOutcam4.Location = new Point(40, 27);
            MotoOutOutcam4.Margin = new Padding(2, 3, 2, 3);
            MotoOutOutcam4.Name = "MotoOutOutcam4";
            MotoOutOutcam4.Size = new Size(43, 47);
            MotoOutOutcam4.TabIndex = 379;
            MotoOutOutcam4.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Anchor = AnchorStyles.None;
            pictureBox4.BackColor = Color.Transparent;
            pictureBox4.BackgroundImage = (Image)resources.GetObject("pictureBox4.BackgroundImage");
            pictureBox4.Image = Properties.Resources.arrow_down;
            pictureBox4.Location = new Point(1037, 162);
            pictureBox4.Margin = new Padding(2, 3, 2, 3);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(43, 30);
            pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox4.TabIndex = 398;
            pictureBox4.TabStop = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.White;
            label5.Location = new Point(-264, -39);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(61, 12);
            label5.TabIndex = 397;
            label5.Text = "VÀO-VÀO:";
            // 
            // lblTien2
            // 
            lblTien2.BackColor = Color.Transparent;
            lblTien2.Font = new Font("Times New Roman", 36F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTien2.ForeColor = Color.Red;
            lblTien2.Location = new Point(1477, 89);
            lblTien2.Margin = new Padding(2, 0, 2, 0);
            lblTien2.Name = "lblTien2";
            lblTien2.Size = new Size(420, 61);
            lblTien2.TabIndex = 400;
            lblTien2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTien1
            // 
            lblTien1.BackColor = Color.Transparent;
            lblTien1.Font = new Font("Times New Roman", 36F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTien1.ForeColor = Color.Red;
            lblTien1.Location = new Point(28, 90);
            lblTien1.Margin = new Padding(2, 0, 2, 0);
            lblTien1.Name = "lblTien1";
            lblTien1.Size = new Size(430, 61);
            lblTien1.TabIndex = 399;
            lblTien1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTimeStart1
            // 
            lblTimeStart1.BackColor = Color.Transparent;
            lblTimeStart1.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTimeStart1.ForeColor = Color.White;
            lblTimeStart1.Location = new Point(12, 164);
            lblTimeStart1.Name = "lblTimeStart1";
            lblTimeStart1.Size = new Size(404, 30);
            lblTimeStart1.TabIndex = 402;
            lblTimeStart1.Text = "Thời gian vào";
            lblTimeStart1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTimeStart2
            // 
            lblTimeStart2.BackColor = Color.Transparent;
            lblTimeStart2.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTimeStart2.ForeColor = Color.White;
            lblTimeStart2.Location = new Point(1521, 164);
            lblTimeStart2.Name = "lblTimeStart2";
            lblTimeStart2.Size = new Size(376, 30);
            lblTimeStart2.TabIndex = 401;
            lblTimeStart2.Text = "Thời gian vào";
            lblTimeStart2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.None;
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.Image = Properties.Resources.arrow_left;
            pictureBox1.Location = new Point(595, 163);
            pictureBox1.Margin = new Padding(2, 3, 2, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(43, 30);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 398;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.None;
            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.BackgroundImage = (Image)resources.GetObject("pictureBox2.BackgroundImage");
            pictureBox2.Image = Properties.Resources.arrow_right;
            pictureBox2.Location = new Point(794, 162);
            pictureBox2.Margin = new Padding(2, 3, 2, 3);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(43, 30);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 398;
            pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = AnchorStyles.None;
            pictureBox3.BackColor = Color.Transparent;
            pictureBox3.BackgroundImage = (Image)resources.GetObject("pictureBox3.BackgroundImage");
            pictureBox3.Image = Properties.Resources.arrow_up;
            pictureBox3.Location = new Point(1233, 163);
            pictureBox3.Margin = new Padding(2, 3, 2, 3);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(43, 30);
            pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 398;
            pictureBox3.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(MotoOutOutcam1);
            groupBox1.Controls.Add(MotoInIncam1);
            groupBox1.Location = new Point(490, 200);
            groupBox1.Margin = new Padding(2, 3, 2, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(2, 3, 2, 3);
            groupBox1.Size = new Size(470, 360);
            groupBox1.TabIndex = 403;
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(MotoOutOutcam2);
            groupBox2.Controls.Add(MotoInIncam2);
            groupBox2.Location = new Point(963, 200);
            groupBox2.Margin = new Padding(2, 3, 2, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(2, 3, 2, 3);
            groupBox2.Size = new Size(470, 360);
            groupBox2.TabIndex = 404;
            groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(MotoOutOutcam3);
            groupBox3.Controls.Add(MotoInIncam3);
            groupBox3.Location = new Point(490, 563);
            groupBox3.Margin = new Padding(2, 3, 2, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(2, 3, 2, 3);
            groupBox3.Size = new Size(470, 360);
            groupBox3.TabIndex = 405;
            groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(MotoOutOutcam4);
            groupBox4.Controls.Add(MotoInIncam4);
            groupBox4.Location = new Point(963, 563);
            groupBox4.Margin = new Padding(2, 3, 2, 3);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(2, 3, 2, 3);
            groupBox4.Size = new Size(470, 360);
            groupBox4.TabIndex = 406;
            groupBox4.TabStop = false;
            // 
            // label6
            // 
            label6.BackColor = Color.Transparent;
            label6.Enabled = false;
            label6.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.White;
            label6.Location = new Point(909, 90);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new Size(116, 27);
            label6.TabIndex = 407;
            label6.Text = "CHỖ TRỐNG";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            label6.Visible = false;
            // 
            // timelane2
            // 
            timelane2.AutoSize = true;
            timelane2.BackColor = Color.Transparent;
            timelane2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            timelane2.Location = new Point(1741, 940);
            timelane2.Margin = new Padding(2, 0, 2, 0);
            timelane2.Name = "timelane2";
            timelane2.Size = new Size(18, 20);
            timelane2.TabIndex = 408;
            timelane2.Text = "0";
            // 
            // timelane1
            // 
            timelane1.AutoSize = true;
            timelane1.BackColor = Color.Transparent;
            timelane1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            timelane1.Location = new Point(94, 940);
            timelane1.Margin = new Padding(2, 0, 2, 0);
            timelane1.Name = "timelane1";
            timelane1.Size = new Size(18, 20);
            timelane1.TabIndex = 410;
            timelane1.Text = "0";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.ForeColor = Color.White;
            label7.Location = new Point(650, 173);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new Size(61, 12);
            label7.TabIndex = 411;
            label7.Text = "VÀO-VÀO:";
            // 
            // lblversion
            // 
            lblversion.AutoSize = true;
            lblversion.BackColor = Color.Transparent;
            lblversion.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblversion.Location = new Point(13, 1055);
            lblversion.Name = "lblversion";
            lblversion.Size = new Size(59, 16);
            lblversion.TabIndex = 412;
            lblversion.Text = "Version: ";
            // 
            // lbl_local
            // 
            lbl_local.AutoSize = true;
            lbl_local.BackColor = Color.Transparent;
            lbl_local.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_local.Location = new Point(1723, 1056);
            lbl_local.Name = "lbl_local";
            lbl_local.Size = new Size(46, 16);
            lbl_local.TabIndex = 413;
            lbl_local.Text = "Local: ";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(97, 1025);
            label8.Name = "label8";
            label8.Size = new Size(35, 13);
            label8.TabIndex = 414;
            label8.Text = "label8";
            label8.Click += label8_Click;
            // 
            // HINH1
            // 
            HINH1.BackColor = Color.Transparent;
            HINH1.BackgroundImageLayout = ImageLayout.Stretch;
            HINH1.Enabled = false;
            HINH1.Image = Properties.Resources.mbk3;
            HINH1.Location = new Point(3, 205);
            HINH1.Margin = new Padding(2, 3, 2, 3);
            HINH1.Name = "HINH1";
            HINH1.Size = new Size(470, 360);
            HINH1.SizeMode = PictureBoxSizeMode.StretchImage;
            HINH1.TabIndex = 308;
            HINH1.TabStop = false;
            // 
            // picwarning1
            // 
            picwarning1.AutoSize = true;
            picwarning1.BackColor = Color.Transparent;
            picwarning1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            picwarning1.ForeColor = Color.Red;
            picwarning1.Location = new Point(105, 535);
            picwarning1.Name = "picwarning1";
            picwarning1.Size = new Size(249, 25);
            picwarning1.TabIndex = 415;
            picwarning1.Text = "KIỂM TRA THÔNG TIN";
            // 
            // picwarning2
            // 
            picwarning2.AutoSize = true;
            picwarning2.BackColor = Color.Transparent;
            picwarning2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            picwarning2.ForeColor = Color.Red;
            picwarning2.Location = new Point(1559, 535);
            picwarning2.Name = "picwarning2";
            picwarning2.Size = new Size(249, 25);
            picwarning2.TabIndex = 416;
            picwarning2.Text = "KIỂM TRA THÔNG TIN";
            // 
            // CameraSmartCardInIn
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.M;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(1920, 1080);
            Controls.Add(picwarning2);
            Controls.Add(picwarning1);
            Controls.Add(label8);
            Controls.Add(lbl_local);
            Controls.Add(lblversion);
            Controls.Add(label7);
            Controls.Add(timelane1);
            Controls.Add(timelane2);
            Controls.Add(label6);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(lblTimeStart1);
            Controls.Add(lblTimeStart2);
            Controls.Add(lblTien2);
            Controls.Add(lblTien1);
            Controls.Add(pictureBox1);
            Controls.Add(pictureBox3);
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox4);
            Controls.Add(label5);
            Controls.Add(dataGridView1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(HINH3);
            Controls.Add(label1);
            Controls.Add(lblCty1);
            Controls.Add(lblHieu2);
            Controls.Add(lblCty2);
            Controls.Add(PicTicketImgaes2);
            Controls.Add(lblTen2);
            Controls.Add(PicTicketImgaes1);
            Controls.Add(lblHieu1);
            Controls.Add(lblTen1);
            Controls.Add(lblWarning2);
            Controls.Add(lbNgay);
            Controls.Add(lblWarning1);
            Controls.Add(label21);
            Controls.Add(label22);
            Controls.Add(label23);
            Controls.Add(lbDu);
            Controls.Add(lbTon);
            Controls.Add(lbRa);
            Controls.Add(lbVao);
            Controls.Add(lblDigit2);
            Controls.Add(lblDigit1);
            Controls.Add(labelStatusIn1);
            Controls.Add(labelStatusIn2);
            Controls.Add(lblNhanVien);
            Controls.Add(HINH1);
            Controls.Add(HINH2);
            Controls.Add(HINH4);
            FormBorderStyle = FormBorderStyle.None;
            Name = "CameraSmartCardInIn";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Camera SmartCard";
            FormClosing += CameraSmartCard2_In_FormClosing;
            Load += CameraSmartCardInIn_Load;
            KeyDown += CameraSmartCard2_KeyDown;
            ((ISupportInitialize) (PicTicketImgaes2)).EndInit();
            ((ISupportInitialize) (PicTicketImgaes1)).EndInit();
            ((ISupportInitialize) (HINH2)).EndInit();
            ((ISupportInitialize) (MotoInIncam4)).EndInit();
            ((ISupportInitialize) (MotoInIncam3)).EndInit();
            ((ISupportInitialize) (MotoInIncam2)).EndInit();
            ((ISupportInitialize) (MotoInIncam1)).EndInit();
            ((ISupportInitialize) (HINH4)).EndInit();
            ((ISupportInitialize) (HINH3)).EndInit();
            ((ISupportInitialize) (dataGridView1)).EndInit();
            ((ISupportInitialize) (MotoOutOutcam1)).EndInit();
            ((ISupportInitialize) (MotoOutOutcam2)).EndInit();
            ((ISupportInitialize) (MotoOutOutcam3)).EndInit();
            ((ISupportInitialize) (MotoOutOutcam4)).EndInit();
            ((ISupportInitialize) (pictureBox4)).EndInit();
            ((ISupportInitialize) (pictureBox1)).EndInit();
            ((ISupportInitialize) (pictureBox2)).EndInit();
            ((ISupportInitialize) (pictureBox3)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            ((ISupportInitialize) (HINH1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region delegate threadcallback

        /// <summary>
        /// Delegate types matching the helper signatures, so that each helper can pass itself to
        /// Invoke when called from another thread.
        /// </summary>
        private delegate void SetLocationCallBack(int X, int Y);

        private delegate void SetSizeCallback(int width, int height);

        private delegate void SetTextCallback(string text);

        private delegate void SetVisibleCallback(bool text);

        private delegate string getTextCallback();

        /// <summary>
        /// Used by the door-info timer to run the queue drain through Invoke.
        /// </summary>
        private delegate void txtInfoHaveNewInfo();

        #endregion
    }
}
