/*
 * Runs a two-lane vehicle exit station. Card swipes come from an access controller over the LAN
 * and are queued. They are drained on the UI thread into per-lane handlers, which check the card
 * through CarProcess, grab and crop frames from the lane's camera pair, record an exit or a
 * management-card entry, compare plate recognition, send the cost to an LED display and open the
 * barrier through the controller. Lane 1 uses cameras c1/c3 or c5/c7 and lane 2 uses c2/c4 or
 * c6/c8; each swipe's part number picks the pair, and SwapCAMOUT1/2 swap them on screen. Per-lane
 * state sits in xeProcess1/2 and xeOld1/2, and the last accepted car drives both the repeat-swipe
 * checks and the Enter/Space manual barrier keys. setup must run before RunLAN because RunLAN
 * reads the controller list from the hidden grid that setup fills, and exitIPLAN and RunLAN
 * bracket every modal dialog opened from the function keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LorveLio.C;
using LorveLio.C.Controller;
using LorveLio.C.Other;
using LorveLio.C.Other.Printer;
using LorveLio.C.Process;
using LorveLio.M;
using LorveLio.M.Repository;
using LorveLio.V0;
using LorveLio.V1;
using WG3000_COMM.Core;

namespace LorveLio
{
    /// <summary>
    /// Full-screen exit form that owns every device connection of the station. Label and image
    /// updates from the handlers go through the Set* helpers, which marshal to the UI thread with
    /// Invoke when called from another thread.
    /// </summary>
    public class CameraSmartCardOutOut : System.Windows.Forms.Form
    {
        #region KhaiBao
        #region form
        /// <summary>
        /// Lets SetCAMnLocation re-enter itself on the UI thread through SetCAMLocation.
        /// </summary>
        private delegate void SetLocationCallBack(int X, int Y);

        /// <summary>
        /// Static counter of raw controller events handed to evtNewInfoCallBack; it is only
        /// incremented and is shared by every instance of the form.
        /// </summary>
        private static int receivedPktCount = 0;//số bản ghi sự kiện từ bộ điều khiển nhận được 
        /// <summary>
        /// True while lane 1 shows and captures from the alternate pair c5/c7 instead of c1/c3;
        /// txtInfoUpdateEntry sets it from the card's part number and SwapCAMOUT1 follows it.
        /// </summary>
        private bool isOtoOUT1 = false;//trong xe đi cổng 1 la goc trai hay phai
        /// <summary>
        /// Lane 2 counterpart: true while lane 2 uses c6/c8 instead of c2/c4, kept in step with the
        /// views by SwapCAMOUT2.
        /// </summary>
        private bool isOtoOUT2 = false;//trong xe đi cổng 2 la goc trai hay phai
        /// <summary>
        /// Which lane currently owns swipe handling: 0 free, 1 lane 1, 2 lane 2. txtInfoUpdateEntry
        /// claims it before calling a handler and resets it to 0 after the handler returns; a swipe
        /// for the other lane that arrives while it is claimed is dropped.
        /// </summary>
        private int isAccess = 0;//cho phép đầu đọc 1 hay 2 nhan thẻ
        private int timermas = 0;
        private bool Confirm1 = false;
        private bool Confirm2 = false;
        /// <summary>
        /// UHF id kept for lane 2; CountDown_Tick sets it back to null when its count runs out.
        /// </summary>
        private string olduhf2 = "";//cho xe ra 2
        /// <summary>
        /// UHF id kept for lane 1, cleared the same way by CountDown_Tick.
        /// </summary>
        private string olduhf1 = "";//xe ra 1
        /// <summary>
        /// Camera wrappers for camlist entries 0 to 7. c1 to c4 are the default views of the two
        /// lanes and c5 to c8 the alternate views; each default camera shares a group box with its
        /// alternate.
        /// </summary>
        private CameraProcess c1, c2, c3, c4, c5, c6, c7, c8;
        public ArrayList arrImageDelete = new ArrayList();
        /// <summary>
        /// Serial links closed and reopened around the F3 and F7 dialogs; every use checks for null
        /// first.
        /// </summary>
        private CommunicationManager comm1, comm2;
        /// <summary>
        /// LED display writers for lane 1 and lane 2; when both configured ports are equal the
        /// constructor gives both lanes one shared instance.
        /// </summary>
        private SerialPortManager led1, led2;
        /// <summary>
        /// Value shown by CountDown_Tick, counting 1 to 10 before it resets to 0.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Raised while a management card is being handled and lowered on each rejection of that
        /// swipe.
        /// </summary>
        private bool IsTickKey = false;
        /// <summary>
        /// Labels never added to Controls; txtInfoUpdateEntry uses them as scratch holders for the
        /// hex card id and the door number.
        /// </summary>
        private Label lblIDCard = new Label();
        private Label lblDoorNo = new Label();
        /// <summary>
        /// Signature of the text setters, which pass themselves as this delegate to Invoke when
        /// called off the UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Signature of the visibility setters used for the bar labels, ticket pictures and camera
        /// boxes.
        /// </summary>
        private delegate void SetVisibleCallback(bool text);

        /// <summary>
        /// Lets GetlblDigit1/2 read the plate label from another thread and return the UI thread's
        /// result.
        /// </summary>
        private delegate string getTextCallback();

        /// <summary>
        /// Lets SetCAMnSize re-enter itself on the UI thread through SetCAMSize.
        /// </summary>
        private delegate void SetSizeCallback(int width, int height);

        /// <summary>
        /// Delegate through which timerUpdateDoorInfo_Tick calls txtInfoHaveNewInfoEntry.
        /// </summary>
        private delegate void txtInfoHaveNewInfo();

        /// <summary>
        /// Current exit lookup for lane 1, replaced by each new swipe that reaches CarProcess; its
        /// checkExist() is re-run when the same card is swiped again.
        /// </summary>
        private CarProcess xeProcess1;//nguồn gốc xe trong ngày
        /// <summary>
        /// Current lookup for lane 2, replaced and re-checked the same way.
        /// </summary>
        private CarProcess xeProcess2;//nguồn gốc xe trong ngày
        private CarProcess xeProcessuhf1;//nguồn gốc xe trong ngày
        private CarProcess xeProcessuhf2;//nguồn gốc xe trong ngày

        /// <summary>
        /// Last car accepted on lane 1. A swipe of the same card id takes the repeat branch, Space
        /// opens lane 1's barrier for it, and SetBlank1 or SetBlank111 clear it.
        /// </summary>
        private Car xeOld1;//xe ra vào
        /// <summary>
        /// Last car accepted on lane 2, used the same way by the repeat branch and by the Enter
        /// key.
        /// </summary>
        private Car xeOld2;//xe ra vào
        private Car xeOlduhf1;//xe ra vào
        private Car xeOlduhf2;//xe ra vào

        private bool isrunning1 = false;
        private bool isrunning2 = false;

        /// <summary>
        /// Signed-in operator. Every card handler returns without action while it is null, and F3
        /// or F4 replace it from the sign-in dialogs.
        /// </summary>
        private WorkAssign Nhanvien;
        /// <summary>
        /// Raw frames from the last capture; lane 1 uses pm1/pm3 and lane 2 uses pm2/pm4. A failed
        /// Cap() leaves the previous frame in the field.
        /// </summary>
        private System.Drawing.Bitmap pm1 = null;
        private System.Drawing.Bitmap pm2 = null;
        private System.Drawing.Bitmap pm3 = null;
        private System.Drawing.Bitmap pm4 = null;
        #endregion

        #region Watching
        /// <summary>
        /// Controller watcher, created once by RunLAN and reused; exitIPLAN only detaches its
        /// controller list.
        /// </summary>
        private wgWatchingService watching = null;
        /// <summary>
        /// Raw swipe text from the watcher waiting to be parsed; both the enqueue and the dequeue
        /// lock on its SyncRoot.
        /// </summary>
        private Queue QueRecText = new Queue();  //store received data
        private wgMjController wgMjControllerWatching = null;
        /// <summary>
        /// Guard for txtInfoHaveNewInfoEntry, set to 1 while the queue is drained and back to 0
        /// after, so a call that arrives during a drain returns at once.
        /// </summary>
        private static int dealingTxt = 0;  //是否正在处理数据， 1表示正在处理， 2表示需要再次处理一次数据。
        /// <summary>
        /// Counts records taken from the queue and passed to txtInfoUpdateEntry.
        /// </summary>
        private static int infoRowsCount = 0;  //当前显示的事件记录总数
        /// <summary>
        /// Controller object reused by OpenParieIP for every barrier command; its serial and IP are
        /// overwritten on each call.
        /// </summary>
        private wgMjController wgMjController1 = new wgMjController();
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Lane 2's upper image box on the right; lane 2 uses HINH2 and HINH4 and lane 1 uses HINH1
        /// and HINH3 on the left.
        /// </summary>
        private System.Windows.Forms.PictureBox HINH2;
        private System.Windows.Forms.ComboBox camera1Combo;
        private System.Windows.Forms.PictureBox HINH1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblNhanVien;
        /// <summary>
        /// Red 5-pixel bars framing the image columns, lblLed1 to 4 for lane 1 and lblLed5 to 8 for
        /// lane 2, shown by ShowDigitD1/D2 for the night limit or a repeated plate number.
        /// </summary>
        private System.Windows.Forms.Label lblLed3;
        private System.Windows.Forms.Label lblLed1;
        private System.Windows.Forms.Label lblLed2;
        private System.Windows.Forms.Label lblLed4;
        private System.Windows.Forms.Label lblLed7;
        private System.Windows.Forms.Label lblLed5;
        private System.Windows.Forms.Label lblLed6;
        private System.Windows.Forms.Label lblLed8;
        private System.Windows.Forms.PictureBox PicTicketImgaes1;
        private System.Windows.Forms.PictureBox PicTicketImgaes2;
        private System.Windows.Forms.Label lblCty2;
        private System.Windows.Forms.Label lblTen2;
        private System.Windows.Forms.Label lblHieu2;
        private System.Windows.Forms.Label lblTen1;
        private System.Windows.Forms.Label lblHieu1;
        private System.Windows.Forms.Label lblWarning2;
        private System.Windows.Forms.Label lblWarning1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Lane 1 plate label; it shows the caption "BIỂN SỐ" when empty, and GetlblDigit1 reads
        /// that caption back as an empty string.
        /// </summary>
        private System.Windows.Forms.Label lblDigit1;
        private System.Windows.Forms.Label lblDigit2;
        private System.Windows.Forms.Label lblTien1;
        private System.Windows.Forms.Label lblTien2;
        private System.Windows.Forms.Label lblTimeStart2;
        private System.Windows.Forms.Label lblTimeStart1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbDu;
        private System.Windows.Forms.Label lbTon;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.Label lbNgay;
        /// <summary>
        /// Yellow bars at the same places as the red ones, toggled by ShowDigitV1/V2 and
        /// HideDigitV1/V2.
        /// </summary>
        private System.Windows.Forms.Label lblBlack3;
        private System.Windows.Forms.Label lblBlack1;
        private System.Windows.Forms.Label lblBlack2;
        private System.Windows.Forms.Label lblBlack4;
        private System.Windows.Forms.Label lblBlack7;
        private System.Windows.Forms.Label lblBlack5;
        private System.Windows.Forms.Label lblBlack6;
        private System.Windows.Forms.Label lblBlack8;
        private System.Windows.Forms.Label lblCty1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Live-view box. Each group box holds one default and one alternate camera: cam1 with
        /// cam5, cam2 with cam6, cam3 with cam7 and cam4 with cam8.
        /// </summary>
        private System.Windows.Forms.PictureBox cam1;
        private System.Windows.Forms.PictureBox cam2;
        private System.Windows.Forms.PictureBox cam3;
        private System.Windows.Forms.PictureBox cam4;
        private System.Windows.Forms.PictureBox HINH3;
        private System.Windows.Forms.PictureBox HINH4;
        private System.Windows.Forms.Label lbid1;
        private System.Windows.Forms.Label lbid2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Hidden grid holding the controller row built by setup; RunLAN reads serial, IP and port
        /// from it and updateControllerStatus writes status and clock back.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Polls controller status and drains the swipe queue; RunLAN sets its interval to 200 ms.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateDoorInfo;
        private System.Windows.Forms.PictureBox cam5;
        private System.Windows.Forms.PictureBox cam6;
        private System.Windows.Forms.PictureBox cam7;
        private System.Windows.Forms.PictureBox cam8;
        private System.Windows.Forms.Timer timermaster;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbliduhf;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// One-second counter that clears the UHF ids after its count runs out.
        /// </summary>
        private System.Windows.Forms.Timer CountDown;
        private System.Windows.Forms.Label lbltimer;
        #endregion
        #endregion

        #region events
        /// <summary>
        /// Connects the hardware in order: LED ports, camera SDK, eight cameras with live view,
        /// preview geometry, the plate engine, then settings, operator and logo, and finally the
        /// controller grid and LAN watcher. Any exception in this chain shows the lost-connection
        /// warning on both lanes, returns to the start menu and closes the form.
        /// </summary>
        public CameraSmartCardOutOut()
        {
            try
            {
                InitializeComponent();

                //setup 2 led ///////////////////////////////////
                led1 = new SerialPortManager(MyServerConfig.serverConfigObj.LED1);
                // When both LED ports are configured the same, only one SerialPortManager is
                // created and both lanes write through it.
                if (MyServerConfig.serverConfigObj.LED1 == MyServerConfig.serverConfigObj.LED2)
                    led2 = led1;
                else
                    led2 = new SerialPortManager(MyServerConfig.serverConfigObj.LED2);        //////////////////cấu hình theo file text
                /////////////////

                CameraProcess.Init();

                // camlist must hold at least eight entries; a shorter list throws here and the
                // outer catch closes the form.
                camobject camobjOut1 = LorveLio.M.Repository.CamConfig.camObj.camlist[0];
                camobject camobjOut2 = LorveLio.M.Repository.CamConfig.camObj.camlist[1];
                camobject camobjOut3 = LorveLio.M.Repository.CamConfig.camObj.camlist[2];
                camobject camobjOut4 = LorveLio.M.Repository.CamConfig.camObj.camlist[3];
                camobject camobjOut5 = LorveLio.M.Repository.CamConfig.camObj.camlist[4];
                camobject camobjOut6 = LorveLio.M.Repository.CamConfig.camObj.camlist[5];
                camobject camobjOut7 = LorveLio.M.Repository.CamConfig.camObj.camlist[6];
                camobject camobjOut8 = LorveLio.M.Repository.CamConfig.camObj.camlist[7];

                c1 = new CameraProcess(camobjOut1);
                c2 = new CameraProcess(camobjOut2);
                c3 = new CameraProcess(camobjOut3);
                c4 = new CameraProcess(camobjOut4);
                c5 = new CameraProcess(camobjOut5);
                c6 = new CameraProcess(camobjOut6);
                c7 = new CameraProcess(camobjOut7);
                c8 = new CameraProcess(camobjOut8);
                // Each camera logs in before Live, which takes the user id that Login leaves in
                // m_UserID.
                c1.Login();
                c2.Login();
                c3.Login();
                c4.Login();
                c5.Login();
                c6.Login();
                c7.Login();
                c8.Login();

                // Starts each camera's live stream into its PictureBox.
                c1.Live(c1.m_UserID, cam1);
                c2.Live(c2.m_UserID, cam2);
                c3.Live(c3.m_UserID, cam3);
                c4.Live(c4.m_UserID, cam4);
                c5.Live(c5.m_UserID, cam5);
                c6.Live(c6.m_UserID, cam6);
                c7.Live(c7.m_UserID, cam7);
                c8.Live(c8.m_UserID, cam8);

                // A negative real-play handle means live view did not start, so that box keeps its
                // designer position and size. Otherwise the box is scaled and shifted so that only
                // the configured area fills the 476×365 view, in an 800×600 reference frame. With
                // Area1X 100 and Area1Width 500 the span is 400 and the scale 476/400, so the X
                // offset is -100×476/400 = -119 and the width is 380800/400 = 952, which is
                // 800×476/400.
                if (c1.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area1X * (-476.0 / ((double)LorveLio.M.Repository.CamConfig.Area1Width - (double)LorveLio.M.Repository.CamConfig.Area1X)));
                    // The vertical offset follows the same rule with 365 and the span from Area1Y
                    // to Area1Height.
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area1Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area1Height - (double)LorveLio.M.Repository.CamConfig.Area1Y)));

                    // The integer division throws DivideByZeroException when the width equals X,
                    // which sends construction to the outer catch; 219000 is 600×365 for the
                    // height.
                    int ww1 = 380800 / (LorveLio.M.Repository.CamConfig.Area1Width - LorveLio.M.Repository.CamConfig.Area1X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area1Height - LorveLio.M.Repository.CamConfig.Area1Y);

                    SetCAM1Visible(true);
                    SetCAM1Location(ptx, pty);
                    SetCAM1Size(ww1, hh1);
                }

                if (c2.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area2X * (-476.0 / ((double)LorveLio.M.Repository.CamConfig.Area2Width - (double)LorveLio.M.Repository.CamConfig.Area2X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area2Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area2Height - (double)LorveLio.M.Repository.CamConfig.Area2Y)));

                    int ww1 = 380800 / (LorveLio.M.Repository.CamConfig.Area2Width - LorveLio.M.Repository.CamConfig.Area2X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area2Height - LorveLio.M.Repository.CamConfig.Area2Y);

                    SetCAM2Visible(true);
                    SetCAM2Location(ptx, pty);
                    SetCAM2Size(ww1, hh1);
                }

                if (c3.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area3X * (-476.0 / ((double)LorveLio.M.Repository.CamConfig.Area3Width - (double)LorveLio.M.Repository.CamConfig.Area3X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area3Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area3Height - (double)LorveLio.M.Repository.CamConfig.Area3Y)));

                    int ww1 = 380800 / (LorveLio.M.Repository.CamConfig.Area3Width - LorveLio.M.Repository.CamConfig.Area3X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area3Height - LorveLio.M.Repository.CamConfig.Area3Y);

                    SetCAM3Visible(true);
                    SetCAM3Location(ptx, pty);
                    SetCAM3Size(ww1, hh1);
                }

                if (c4.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area4X * (-476.0 / ((double)LorveLio.M.Repository.CamConfig.Area4Width - (double)LorveLio.M.Repository.CamConfig.Area4X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area4Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area4Height - (double)LorveLio.M.Repository.CamConfig.Area4Y)));

                    int ww1 = 380800 / (LorveLio.M.Repository.CamConfig.Area4Width - LorveLio.M.Repository.CamConfig.Area4X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area4Height - LorveLio.M.Repository.CamConfig.Area4Y);

                    SetCAM4Visible(true);
                    SetCAM4Location(ptx, pty);
                    SetCAM4Size(ww1, hh1);
                }

                // Cameras 5 to 8 use 475 and 380000, which is 800×475, instead of 476 and 380800.
                if (c5.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area5X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area5Width - (double)LorveLio.M.Repository.CamConfig.Area5X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area5Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area5Height - (double)LorveLio.M.Repository.CamConfig.Area5Y)));

                    int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area5Width - LorveLio.M.Repository.CamConfig.Area5X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area5Height - LorveLio.M.Repository.CamConfig.Area5Y);

                    SetCAM5Visible(true);
                    SetCAM5Location(ptx, pty);
                    SetCAM5Size(ww1, hh1);
                }

                if (c6.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area6X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area6Width - (double)LorveLio.M.Repository.CamConfig.Area6X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area6Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area6Height - (double)LorveLio.M.Repository.CamConfig.Area6Y)));

                    int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area6Width - LorveLio.M.Repository.CamConfig.Area6X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area6Height - LorveLio.M.Repository.CamConfig.Area6Y);

                    SetCAM6Visible(true);
                    SetCAM6Location(ptx, pty);
                    SetCAM6Size(ww1, hh1);
                }

                if (c7.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area7X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area7Width - (double)LorveLio.M.Repository.CamConfig.Area7X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area7Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area7Height - (double)LorveLio.M.Repository.CamConfig.Area7Y)));

                    int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area7Width - LorveLio.M.Repository.CamConfig.Area7X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area7Height - LorveLio.M.Repository.CamConfig.Area7Y);

                    SetCAM7Visible(true);
                    SetCAM7Location(ptx, pty);
                    SetCAM7Size(ww1, hh1);
                }

                if (c8.m_RealHandle >= 0)
                {
                    int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area8X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area8Width - (double)LorveLio.M.Repository.CamConfig.Area8X)));
                    int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area8Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area8Height - (double)LorveLio.M.Repository.CamConfig.Area8Y)));

                    int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area8Width - LorveLio.M.Repository.CamConfig.Area8X);
                    int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area8Height - LorveLio.M.Repository.CamConfig.Area8Y);

                    SetCAM8Visible(true);
                    SetCAM8Location(ptx, pty);
                    SetCAM8Size(ww1, hh1);
                }

                // The alternate views start hidden, since each lane starts on its default pair;
                // SwapCAMOUT1/2 show them once a card switches a lane over.
                SetCAM5Visible(false);
                SetCAM6Visible(false);
                SetCAM7Visible(false);
                SetCAM8Visible(false);

                // Creates the plate recognition engine that AnprManager.reconize uses in the
                // handlers.
                AnprManager.CreateEngine();

                // Without parking settings the constructor plays the lost-connection sound, shows
                // a box and returns early, so the operator, logo, controller grid and LAN watcher
                // are not set up.
                if (SetCardProcess.getSetCard() == null)
                {
                    SystemManager.playSound(sound.matKetNoi);
                    MessageBox.Show("MẤT KẾT NỐI");
                    return;
                }

                // Shows the current count in lbTon.
                DisplayInfo();


                HideDigitD1();
                HideDigitD2();
                HideDigitV1();
                HideDigitV2();

                // May return null; the card handlers then ignore every swipe until F3 or F4 signs
                // someone in.
                Nhanvien = WorkAssignProcess.GetWorkAssign();

                // Errors while loading the logo are swallowed, so a missing logo does not stop
                // start-up.
                if (SetCardProcess.setCard.Logo != null &&
                    SetCardProcess.setCard.Logo != "")
                {
                    try
                    {
                        logo.Image = SaveDb.ShowTictketImages("HinhLogo", SetCardProcess.setCard.Logo); //Hình logo được tham số hóa
                    }
                    catch
                    {
                    }
                }


                if (Nhanvien != null)
                    lblNhanVien.Text = Nhanvien.UserName;
                else
                    lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";

                // setup binds the controller row that RunLAN reads, so it has to come first.
                setup();
                RunLAN();
            }
            catch
            {
                // Reached on any failure above, including the camera list, a zero-width area or
                // the controller setup.
                lblWarning1.Text = "MẤT KẾT NỐI";
                lblWarning2.Text = "MẤT KẾT NỐI";
                // The start menu is shown before this form closes.
                SystemManager.ShowStartMenu();
                this.Close();
            }
        }

        /// <summary>
        /// Handles an ordinary card on lane 2 as an exit. It checks the card, captures from c2/c4
        /// or c6/c8, records the exit with OutSert and shows cost and entry time. It then picks
        /// sound, message and barrier from the monthly-ticket state and plate recognition. Any
        /// exception ends in the lost-connection sound and warning.
        /// </summary>
        private void OndataChanged2(string idcard)
        {
            try
            {
                // Only 8-character ids are handled here; 10- or 24-character management ids go to
                // OndataChangedMaster2 when their part number routes them there.
                if (idcard.Length != 8) return;

                // With no operator signed in the swipe is ignored without feedback.
                if (Nhanvien == null)
                {
                    return;
                }

                //gia tri lblWaring2 mac dinh
                HideDigitD2();
                // Both bar frames are cleared first, so a rejected swipe does not keep the
                // previous car's markers.
                HideDigitV2();

                // Same card as the last accepted car, so its state is checked again. Unless
                // checkExist() now reports DaSuDung, the stored car's reason is shown again (not
                // registered, cancelled, not in the lot); with none of these the swipe is ignored.
                // Either way no second OutSert is made. With DaSuDung it falls through to a fresh
                // lookup below.
                if (xeOld2 != null && idcard == xeOld2.Id)//trung the, xe da ra co the khong ra, thi khong duoc vao
                {
                    if (xeProcess2.checkExist() != CarStatus.DaSuDung) //check xem trong bai chua
                    {
                        //neu chua, tra lai cac  loi DangKyThe, Using, Ko trong bai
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


                // Clears the previous result before the lookup, so a rejection leaves no old
                // plate, cost or time on screen.
                SetVisibleTicketImages2(false);
                SetlblDigit2("");
                SetlblTien2("");
                SetlblTimeStart2("");

                // Loads the car and card state for this id; every later check reads
                // xeProcess2.Car.
                xeProcess2 = new CarProcess(idcard);

                // An unregistered card is rejected before any frame is taken.
                if (xeProcess2.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    SetBlank2();
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                    return;
                }
                if (!xeProcess2.Car.smartCard.Using)
                {
                    SetBlank2();
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning2("THẺ ĐÃ HỦY");
                    return;
                }
                // A KoTrongBai result from checkExist(false) blocks the exit.
                if (xeProcess2.checkExist(false) == CarStatus.KoTrongBai)
                {
                    SetBlank2();
                    SystemManager.playSound(sound.xeKoTrongBai);
                    SetlblWarning2("KO TRONG BÃI");

                    return;
                }
                Bitmap pic2 = null;
                Bitmap pic4 = null;

                // isOtoOUT2 picks the alternate pair c6/c8 with crop areas 6 and 8; otherwise
                // c2/c4 with areas 2 and 4 are used.
                if (isOtoOUT2)
                {//Dao goc
                    try
                    {
                        // A failed Cap() is swallowed, leaving pm2 with the frame from the
                        // previous capture, or null if there was none.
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
                        // Crops a clone of the frame through GetImage. When pm2 is null or
                        // cropping throws, a blank 360×480 bitmap is used instead, so OutSert
                        // always gets two images.
                        pic2 = GetImage((Bitmap)pm2.Clone(), 6);
                    }
                    catch
                    {
                        pic2 = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic4 = GetImage((Bitmap)pm4.Clone(), 8);//Save picture from camera
                    }
                    catch
                    {
                        pic4 = new Bitmap(360, 480);
                    }
                }
                else
                {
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
                        pic2 = GetImage((Bitmap)pm2.Clone(), 2);
                    }
                    catch
                    {
                        pic2 = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic4 = GetImage((Bitmap)pm4.Clone(), 4);//Save picture from camera
                    }
                    catch
                    {
                        pic4 = new Bitmap(360, 480);
                    }
                }

                // Shows the plate stored for the card before the exit is recorded.
                SetlblDigit2(xeProcess2.Car.Digit);
                // Records the exit with clones of both crops and the operator; the returned status
                // chooses between the error path and the normal one below.
                CarStatus carstatus = xeProcess2.OutSert((Bitmap)pic2.Clone(), (Bitmap)pic4.Clone(), Nhanvien);

                // These boxes show the images read back for the car's stored Image and Image2
                // under the "XeVao" key, not the crops just taken.
                HINH2.Image = SaveDb.ShowImage("XeVao", xeProcess2.Car, xeProcess2.Car.Image);
                HINH4.Image = SaveDb.ShowImage("XeVao", xeProcess2.Car, xeProcess2.Car.Image2);
                try
                {
                    // Formats the cost with group separators, e.g. 25000 becomes "25,000" with the
                    // separator of the current culture. A cost that is not a whole number fails
                    // the parse and the label keeps the "TIỀN" caption.
                    SetlblTien2(int.Parse(xeProcess2.Car.Cost.ToString()).ToString("#,##0"));
                }
                catch
                {
                }
                // Sends the unformatted cost to lane 2's LED display.
                if (led2 != null) led2.WriteDataLed(xeProcess2.Car.Cost.ToString());

                SetlblTimeStart2(xeProcess2.Car.TimeStart.ToString("dd/MM/yy HH:mm"));

                // On Error the modal box holds the UI thread until dismissed, and xeOld2 keeps the
                // previous car.
                if (carstatus == CarStatus.Error)
                {
                    SystemManager.playSound(sound.matKetNoi);
                    MessageBox.Show(this, "MẤT KẾT NỐI");
                }
                else
                {
                    // From here the car counts as accepted: the repeat check and the Enter key act
                    // on it, and the P key prints it through PrintController.car.
                    xeOld2 = xeProcess2.Car;

                    PrintController.car = xeOld2;

                    // Plates that BlackDigit flags get an extra sound on top of the one chosen
                    // below.
                    if (BlackDigit.checkBlackDigit(xeProcess2.Car.Digit))
                        SystemManager.playSound(sound.biensoden);


                    // Monthly ticket: an expired ticket never opens the barrier, and a valid one
                    // opens it when recognition is off or the recognised plate matches.
                    if (xeProcess2.Car.ticketMonth.isTicketmoth)
                    {
                        // The ticket counts as expired when DateEnd is earlier than the current
                        // time.
                        if (xeProcess2.Car.ticketMonth.DateEnd < DateTime.Now)
                        {
                            //ANPR
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                // Lane 2 passes the literal mode 1 to the recogniser in both
                                // monthly branches; the non-monthly branch passes the configured
                                // ANPR value.
                                string ANPRResult = AnprManager.reconize((Bitmap)pic4.Clone(), 1);
                                // A mismatch between the stored plate and the recognised text
                                // plays the check sound instead of the expired one; the warning
                                // text is the same either way.
                                if (!AnprManager.CheckDigit(this.xeOld2.Digit, ANPRResult))
                                {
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
                            //ANPR
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string ANPRResult = AnprManager.reconize((Bitmap)pic4.Clone(), 1);
                                // A valid ticket whose recognised plate does not match gets the
                                // check sound and the barrier stays shut.
                                if (!AnprManager.CheckDigit(this.xeOld2.Digit, ANPRResult))
                                {
                                    SystemManager.playSound(sound.kiemTra);
                                }
                                else
                                {
                                    SystemManager.playSound(sound.veThangRa);
                                    // Barrier4 serves the alternate pair and Barrier2 the default
                                    // one; a barrier number of 0 means none is configured and no
                                    // command is sent.
                                    if (isOtoOUT2)
                                    {
                                        if (ReaderIP.readerobj.Barrier4 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                    else
                                    {
                                        if (ReaderIP.readerobj.Barrier2 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                }
                                SetlblWarning2("VT, " + xeProcess2.Car.PartName);
                            }
                            else
                            {
                                // With recognition off, a valid monthly ticket opens the barrier
                                // without any plate check.
                                SystemManager.playSound(sound.veThangRa);
                                SetlblWarning2("VT, " + xeProcess2.Car.PartName);
                                if (isOtoOUT2)
                                {
                                    if (ReaderIP.readerobj.Barrier4 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                                else
                                {
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                            }
                        }

                        // The display then switches to the monthly ticket's own plate, holder
                        // name, company with card note, and vehicle kind with expiry date.
                        SetlblDigit2(xeProcess2.Car.ticketMonth.Digit);
                        SetlblTenKH2(xeProcess2.Car.ticketMonth.TenKH);
                        Setlbid2(xeProcess2.Car.ticketMonth.Company + " SỐ THẺ : " + xeProcess2.Car.ticketMonth.Note);
                        SetlblHieuXe2(xeProcess2.Car.ticketMonth.CarKind + " /HH : " + xeProcess2.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                        // The ticket photo is loaded only when one is named; a load failure clears
                        // the picture and does not fail the exit.
                        if (xeProcess2.Car.ticketMonth.Images != "")
                        {
                            try
                            {
                                Bitmap pictureTicketMoth = SaveDb.ShowTictketImages("HinhVeThang", xeProcess2.Car.ticketMonth.Images);

                                if (pictureTicketMoth != null)
                                {
                                    SetVisibleTicketImages2(true);
                                    PicTicketImgaes2.Image = (Bitmap)pictureTicketMoth.Clone();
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
                        //ANPR
                        if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                        {
                            // Non-monthly exit: the same sound plays whether or not the plate
                            // matches, and this branch sends no barrier command; the operator
                            // opens lane 2 with Enter.
                            string ANPRResult = AnprManager.reconize((Bitmap)pic4.Clone(), MyServerConfig.serverConfigObj.ANPR);
                            if (!AnprManager.CheckDigit(this.xeOld2.Digit, ANPRResult))
                            {
                                SystemManager.playSound(sound.moiXeRa);
                            }
                            else
                            {
                                SystemManager.playSound(sound.moiXeRa);
                                if (isOtoOUT2)
                                {
                                    if (ReaderIP.readerobj.Barrier4 != 0)
                                    {
                                    }
                                }
                                else
                                {
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                    {
                                    }
                                }
                            }
                            SetlblWarning2("MỜI RA, " + xeProcess2.Car.PartName);
                        }
                        else
                        {
                            SystemManager.playSound(sound.moiXeRa);
                            SetlblWarning2("MỜI RA, " + xeProcess2.Car.PartName);
                            if (isOtoOUT2)
                            {
                                if (ReaderIP.readerobj.Barrier4 != 0)
                                {
                                }
                            }
                            else
                            {
                                if (ReaderIP.readerobj.Barrier2 != 0)
                                {
                                }
                            }
                        }
                    }

                    // A KLuuHinh status replaces the message above with "LỖI LƯU HÌNH".
                    if (carstatus == CarStatus.KLuuHinh)
                    {
                        SetlblWarning2("LỖI LƯU HÌNH");
                    }
                    try
                    {
                        // NightLitmit "0" turns this check off; otherwise a stay of at least that
                        // many days lights lane 2's red bars. With a limit of "1" and an entry 26
                        // hours ago, TotalDays is about 1.08, so the bars show. An unparsable
                        // limit is swallowed.
                        if (SetCardProcess.getSetCard().NightLitmit != "0")
                            if ((DateTime.Now - xeProcess2.Car.TimeStart).TotalDays >= double.Parse(SetCardProcess.getSetCard().NightLitmit))
                                ShowDigitD2();
                    }
                    catch
                    {
                    }

                }
            }
            catch (Exception)
            {
                // Any exception, including a null id or a failing lookup, ends here with the
                // lost-connection sound and warning.
                SystemManager.playSound(sound.matKetNoi);
                SetlblWarning2("MẤT KẾT NỐI");
            }
        }
        /// <summary>
        /// Lane 1 counterpart of OndataChanged2. It uses c1/c3 or c5/c7, crop areas 1/3 or 5/7,
        /// Barrier1 or Barrier3 and led1, and passes the configured ANPR value to the recogniser in
        /// every branch.
        /// </summary>
        private void OndataChanged1(string idcard)
        {
            try
            {
                // Ids that are not 8 characters long are left to the management path or dropped.
                if (idcard.Length != 8) return;

                if (Nhanvien == null)
                {
                    return;
                }


                //gia tri lbWarning mac dinh
                HideDigitD1();
                HideDigitV1();

                // Repeat swipe of the last accepted lane 1 card: unless checkExist() reports
                // DaSuDung, the stored reason is shown again or the swipe is ignored, with no
                // second OutSert.
                if (xeOld1 != null && idcard == xeOld1.Id)//trung the, xe da ra co the khong ra, thi khong duoc vao
                {
                    if (xeProcess1.checkExist() != CarStatus.DaSuDung) //check xem trong bai chua
                    {
                        //neu chua, tra lai cac  loi DangKyThe, Using, Ko trong bai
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

                SetVisibleTicketImages1(false);
                SetlblDigit1("");
                SetlblTien1("");
                SetlblTimeStart1("");


                // A fresh lookup replaces the previous lane 1 process before the card checks.
                xeProcess1 = new CarProcess(idcard);




                if (xeProcess1.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    SetBlank1();
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                    return;
                }
                if (!xeProcess1.Car.smartCard.Using)
                {
                    SetBlank1();
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ HỦY");
                    return;
                }
                if (xeProcess1.checkExist(false) == CarStatus.KoTrongBai)
                {
                    SetBlank1();
                    SystemManager.playSound(sound.xeKoTrongBai);
                    SetlblWarning1("KO TRONG BÃI");
                    return;
                }
                Bitmap pic1 = null;
                Bitmap pic3 = null;

                // isOtoOUT1 picks c5/c7 with crop areas 5 and 7; otherwise c1/c3 with areas 1 and
                // 3 are used.
                if (isOtoOUT1)
                {//Dao goc
                    try
                    {
                        // A failed capture keeps the older pm1 frame, and a null frame leads to
                        // the blank 360×480 bitmap below.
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
                        pic1 = GetImage((Bitmap)pm1.Clone(), 5);
                    }
                    catch
                    {
                        pic1 = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic3 = GetImage((Bitmap)pm3.Clone(), 7);//Save picture from camera
                    }
                    catch
                    {
                        pic3 = new Bitmap(360, 480);
                    }
                }
                else
                {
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

                    try
                    {
                        pic1 = GetImage((Bitmap)pm1.Clone(), 1);
                    }
                    catch
                    {
                        pic1 = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic3 = GetImage((Bitmap)pm3.Clone(), 3);//Save picture from camera
                    }
                    catch
                    {
                        pic3 = new Bitmap(360, 480);
                    }
                }

                SetlblDigit1(xeProcess1.Car.Digit);
                // Records lane 1's exit with clones of both crops and the operator.
                CarStatus carstatus = xeProcess1.OutSert((Bitmap)pic1.Clone(), (Bitmap)pic3.Clone(), Nhanvien);

                HINH1.Image = SaveDb.ShowImage("XeVao", xeProcess1.Car, xeProcess1.Car.Image);
                HINH3.Image = SaveDb.ShowImage("XeVao", xeProcess1.Car, xeProcess1.Car.Image2);
                try
                {
                    SetlblTien1(int.Parse(xeProcess1.Car.Cost.ToString()).ToString("#,##0"));
                }
                catch
                {
                }
                // Sends the unformatted cost to lane 1's LED display.
                if (led1 != null) led1.WriteDataLed(xeProcess1.Car.Cost.ToString());

                SetlblTimeStart1(xeProcess1.Car.TimeStart.ToString("dd/MM/yy HH:mm"));

                if (carstatus == CarStatus.Error)
                {
                    SystemManager.playSound(sound.matKetNoi);
                    MessageBox.Show(this, "MẤT KẾT NỐI");
                }
                else
                {
                    // The accepted car is what the Space key opens the barrier for and what P
                    // prints.
                    xeOld1 = xeProcess1.Car;

                    PrintController.car = xeOld1;

                    if (BlackDigit.checkBlackDigit(xeProcess1.Car.Digit))
                        SystemManager.playSound(sound.biensoden);

                    if (xeProcess1.Car.ticketMonth.isTicketmoth)
                    {
                        if (xeProcess1.Car.ticketMonth.DateEnd < DateTime.Now)
                        {
                            //ANPR
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                // Expired ticket: recognition only changes the sound, and the
                                // barrier stays shut.
                                string ANPRResult = AnprManager.reconize((Bitmap)pic3.Clone(), MyServerConfig.serverConfigObj.ANPR);
                                if (!AnprManager.CheckDigit(this.xeOld1.Digit, ANPRResult))
                                {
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
                            //ANPR
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string ANPRResult = AnprManager.reconize((Bitmap)pic3.Clone(), MyServerConfig.serverConfigObj.ANPR);
                                if (!AnprManager.CheckDigit(this.xeOld1.Digit, ANPRResult))
                                {
                                    SystemManager.playSound(sound.kiemTra);
                                }
                                else
                                {
                                    SystemManager.playSound(sound.veThangRa);
                                    // Barrier3 serves lane 1's alternate pair and Barrier1 its
                                    // default pair; 0 means no barrier is configured.
                                    if (isOtoOUT1)
                                    {
                                        if (ReaderIP.readerobj.Barrier3 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                    else
                                    {
                                        if (ReaderIP.readerobj.Barrier1 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                }
                                SetlblWarning1("VT, " + xeProcess1.Car.PartName);
                            }
                            else
                            {
                                SystemManager.playSound(sound.veThangRa);
                                SetlblWarning1("VT, " + xeProcess1.Car.PartName);
                                if (isOtoOUT1)
                                {
                                    if (ReaderIP.readerobj.Barrier3 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                                else
                                {
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                            }
                        }



                        SetlblDigit1(xeProcess1.Car.ticketMonth.Digit);
                        SetlblTenKH1(xeProcess1.Car.ticketMonth.TenKH);
                        Setlbid2(xeProcess1.Car.ticketMonth.Company + " SỐ THẺ : " + xeProcess1.Car.ticketMonth.Note);
                        SetlblHieuXe1(xeProcess1.Car.ticketMonth.CarKind + " /HH : " + xeProcess1.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                        if (xeProcess1.Car.ticketMonth.Images != "")
                        {
                            try
                            {
                                Bitmap pictureTicketMoth = SaveDb.ShowTictketImages("HinhVeThang", xeProcess1.Car.ticketMonth.Images);

                                if (pictureTicketMoth != null)
                                {
                                    SetVisibleTicketImages1(true);
                                    PicTicketImgaes1.Image = (Bitmap)pictureTicketMoth.Clone();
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
                        //ANPR
                        if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                        {
                            // Non-monthly exit on lane 1: recognition runs on a clone of the plate
                            // crop, but both results play the same sound and no barrier command is
                            // sent; the operator opens lane 1 with Space.
                            Bitmap pic_ANPR = (Bitmap)pic3.Clone();
                            string ANPRResult = AnprManager.reconize(pic_ANPR, MyServerConfig.serverConfigObj.ANPR);
                            if (!AnprManager.CheckDigit(this.xeOld1.Digit, ANPRResult))
                            {
                                SystemManager.playSound(sound.moiXeRa);
                            }
                            else
                            {
                                SystemManager.playSound(sound.moiXeRa);
                                if (isOtoOUT1)
                                {
                                    if (ReaderIP.readerobj.Barrier3 != 0)
                                    {
                                    }
                                }
                                else
                                {
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                    {
                                    }
                                }
                            }
                            SetlblWarning1("MỜI RA, " + xeProcess1.Car.PartName);
                        }
                        else
                        {
                            SystemManager.playSound(sound.moiXeRa);
                            SetlblWarning1("MỜI RA, " + xeProcess1.Car.PartName);
                            if (isOtoOUT1)
                            {
                                if (ReaderIP.readerobj.Barrier3 != 0)
                                {
                                }
                            }
                            else
                            {
                                if (ReaderIP.readerobj.Barrier1 != 0)
                                {
                                }
                            }
                        }
                    }

                    if (carstatus == CarStatus.KLuuHinh)
                    {
                        SetlblWarning1("LỖI LƯU HÌNH");
                    }
                    try
                    {
                        // Same night-limit rule as lane 2, lighting lane 1's red bars.
                        if (SetCardProcess.getSetCard().NightLitmit != "0")
                            if ((DateTime.Now - xeProcess1.Car.TimeStart).TotalDays >= double.Parse(SetCardProcess.getSetCard().NightLitmit))
                                ShowDigitD1();
                    }
                    catch
                    {
                    }

                }
            }
            catch (Exception)
            {
                // Any exception ends here with the lost-connection sound and warning on lane 1.
                SystemManager.playSound(sound.matKetNoi);
                SetlblWarning1("MẤT KẾT NỐI");

            }
        }

        /// <summary>
        /// Handles a management card on lane 1, part 9 on the default pair or 99 on the alternate
        /// one. Unlike OndataChanged1 it captures both frames before any check, builds the car from
        /// the plate label and the card, and records it with Insert instead of OutSert. A repeat
        /// swipe of the same card while checkExist() reports DaSuDung reuses the previous car when
        /// it was Ok: images are refreshed, the plate re-checked, the barrier opened, and the
        /// method returns.
        /// </summary>
        private void OndataChangedMaster1(string idcard)
        {
            try
            {
                // Only 10- or 24-character ids reach this path; any other length returns without
                // feedback.
                if (idcard.Length != 10 && idcard.Length != 24) return;

                if (Nhanvien == null)
                {
                    return;
                }

                HideDigitD1();
                HideDigitV1();
                // Stays raised for this swipe unless a rejection lowers it.
                IsTickKey = true; // biến xử lý thẻ quản lý

                string ANPRResult = "";
                Bitmap pic1M = null;
                Bitmap pic3M = null;

                // Frames are taken first because both the repeat path and the new-car path need
                // them.
                if (isOtoOUT1)
                {//Dao goc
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
                        pic1M = GetImage((Bitmap)pm1.Clone(), 5);
                    }
                    catch
                    {
                        pic1M = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic3M = GetImage((Bitmap)pm3.Clone(), 7);//Save picture from camera
                    }
                    catch
                    {
                        pic3M = new Bitmap(360, 480);
                    }
                }
                else
                {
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

                    try
                    {
                        pic1M = GetImage((Bitmap)pm1.Clone(), 1);
                    }
                    catch
                    {
                        pic1M = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic3M = GetImage((Bitmap)pm3.Clone(), 3);//Save picture from camera
                    }
                    catch
                    {
                        pic3M = new Bitmap(360, 480);
                    }
                }

                //check trung thẻ quản lý. Tạo bản sao trước khi gửi proc
                if (xeOld1 != null && idcard == xeOld1.Id)//trung the
                {
                    // Repeat swipe of the last card on lane 1. While checkExist() reports
                    // DaSuDung, the stored car's state is shown as a rejection (not registered,
                    // cancelled, already used, locked). Otherwise the code continues to the
                    // new-car path below.
                    if (xeProcess1.checkExist() == CarStatus.DaSuDung)
                    {
                        if (xeOld1.smartCard.isExist == SmartCardStatus.no)//DaKyThe
                        {
                            IsTickKey = false;
                            SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                            return;
                        }
                        if (!xeOld1.smartCard.Using)//disable
                        {
                            IsTickKey = false;
                            SetlblWarning1("THẺ ĐÃ HỦY");
                            return;

                        }
                        if (xeOld1.carStatus == CarStatus.DaSuDung)//checkusing
                        {
                            IsTickKey = false;
                            SetlblWarning1("THẺ ĐÃ DÙNG");
                            return;
                        }
                        if (xeOld1.carStatus == CarStatus.Limit)//checkLimit
                        {
                            IsTickKey = false;
                            SetlblWarning1("THẺ ĐÃ KHÓA, LIÊN HỆ QUẢN LÝ");
                            return;
                        }
                        // Attaches this swipe's frames to the current process before recognition
                        // runs.
                        xeProcess1.Car.Img1 = (Bitmap)pic1M.Clone();
                        xeProcess1.Car.Img2 = (Bitmap)pic3M.Clone();

                        //ANPR
                        if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                        {
                            ANPRResult = AnprManager.reconize((Bitmap)pic3M.Clone(), MyServerConfig.serverConfigObj.ANPR);
                            // Keeps the sign part of the plate now on the label, as
                            // PartProcess.getSignDigit returns it, and appends the recognised
                            // text.
                            SetlblDigit1(PartProcess.getSignDigit(GetlblDigit1()) + ANPRResult);
                        }

                        // Only a previous Ok result readmits the car without Insert: a new
                        // CarProcess is built from the plate now on the label, its images and Ok
                        // status are set, and UpdateImg stores the new frames when the plate check
                        // passes. Any other state falls through to the new-car path.
                        if (xeOld1.carStatus == CarStatus.Ok)//trung the, trung Digit nhưng kh là thẻ tháng, giống ngõ vào
                        {
                            xeProcess1 = new CarProcess(GetlblDigit1(), idcard, this.Nhanvien);//trung the trung digit
                            // A ticket Status of -1 ends the swipe silently, leaving label and
                            // images as they are.
                            if (xeProcess1.Car.ticketMonth.Status == -1) return;

                            xeProcess1.Car.Img1 = (Bitmap)pic1M.Clone();
                            xeProcess1.Car.Img2 = (Bitmap)pic3M.Clone();
                            HINH1.Image = (Bitmap)pic1M.Clone();
                            HINH3.Image = (Bitmap)pic3M.Clone();
                            xeProcess1.Car.carStatus = CarStatus.Ok;


                            xeOld1 = xeProcess1.Car;
                            // With recognition off, or for a monthly ticket, the stored plate
                            // replaces whatever the label shows.
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess1.Car.ticketMonth.isTicketmoth)
                                SetlblDigit1(xeProcess1.Car.Digit);
                            //Kiem tra bien so xe

                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {

                                // A monthly ticket whose recognised plate differs from the ticket
                                // plate is held for checking: images are not updated and the
                                // barrier stays shut.
                                if (xeOld1.ticketMonth != null && xeOld1.ticketMonth.isTicketmoth && !AnprManager.CheckDigit(xeOld1.ticketMonth.Digit, ANPRResult))
                                {
                                    HideDigitD1();
                                    HideDigitV1();
                                    SystemManager.playSound(sound.kiemTra);
                                    SetlblWarning1("MỜI KIỂM TRA");
                                }
                                else
                                {
                                    xeProcess1.UpdateImg(xeOld1, (Bitmap)pic1M.Clone(), (Bitmap)pic3M.Clone());
                                    HideDigitV1();
                                    HideDigitD1();
                                    SystemManager.playSound(sound.moiXeVao);
                                    SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");

                                    if (isOtoOUT1)
                                    {
                                        if (ReaderIP.readerobj.Barrier3 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                    else
                                    {
                                        if (ReaderIP.readerobj.Barrier1 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                xeProcess1.UpdateImg(xeOld1, (Bitmap)pic1M.Clone(), (Bitmap)pic3M.Clone());
                                HideDigitD1();
                                HideDigitV1();
                                SystemManager.playSound(sound.moiXeVao);
                                SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");

                                if (isOtoOUT1)
                                {
                                    if (ReaderIP.readerobj.Barrier3 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                                else
                                {
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                            }
                            // Refreshes the count after a readmission.
                            DisplayInfo();
                            return;
                        }
                    }
                }
                // New-car path: clears lane 1, including xeOld1, so a later rejection leaves no
                // previous car behind.
                SetBlank111();
                //ANPR
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                {
                    ANPRResult = AnprManager.reconize((Bitmap)pic3M.Clone(), MyServerConfig.serverConfigObj.ANPR);
                    // Right after SetBlank111 the label reads back as empty, so the else branch
                    // sets the plate to the raw recognised text.
                    if (GetlblDigit1().Length == 1)
                        SetlblDigit1(PartProcess.getSignDigit(GetlblDigit1()) + ANPRResult);
                    else
                        SetlblDigit1(ANPRResult);
                }
                // Builds the car from the plate label and the card; with recognition off the label
                // is empty at this point.
                xeProcess1 = new CarProcess(GetlblDigit1(), idcard, Nhanvien);//trung the trung digit
                if (xeProcess1.Car.ticketMonth.Status == -1) return;
                if (xeProcess1.Car.smartCard.isExist == SmartCardStatus.no)//DaKyThe
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                    return;
                }
                if (!xeProcess1.Car.smartCard.Using)//disable
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ HỦY");
                    return;
                }
                // When checkExist(true) reports DaSuDung the card is shown as already used and
                // nothing is inserted.
                if (xeProcess1.checkExist(true) == CarStatus.DaSuDung)//checkusing
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaDung);
                    SetlblWarning1("THẺ ĐÃ DÙNG");
                    return;
                }

                // The card is locked when the monthly-ticket limit applies, or when the card limit
                // applies to a card without a monthly ticket; the car is then marked Limit and not
                // inserted.
                if (TicketMonthProcess.checkLimit(xeProcess1.Car.Id) || (SmartCardProcess.checkLimit(xeProcess1.Car.Id) && !xeProcess1.Car.ticketMonth.isTicketmoth))//checkLimit
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ KHÓA, LIÊN HỆ BAN QUẢN LÝ");
                    xeProcess1.Car.carStatus = CarStatus.Limit;
                    return;
                }
                xeProcess1.Car.Img1 = (Bitmap)pic1M.Clone();
                xeProcess1.Car.Img2 = (Bitmap)pic3M.Clone();

                CarStatus carstatus;

                // Monthly details and photo are shown before the plate check, so they stay on
                // screen when the car is held for checking.
                if (xeProcess1.Car.ticketMonth.isTicketmoth)
                {
                    SetlblDigit1(xeProcess1.Car.Digit);
                    SetlblTenKH1(xeProcess1.Car.ticketMonth.TenKH);
                    SetlblHieuXe1(xeProcess1.Car.ticketMonth.CarKind + " /HH : " + xeProcess1.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                    if (xeProcess1.Car.ticketMonth.Images != "")
                    {
                        try
                        {
                            Bitmap pictureTicketMoth = SaveDb.ShowTictketImages("HinhVeThang", xeProcess1.Car.ticketMonth.Images);

                            if (pictureTicketMoth != null)
                            {
                                SetVisibleTicketImages1(true);
                                PicTicketImgaes1.Image = pictureTicketMoth;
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

                //Carinsert
                HideDigitD1();
                HideDigitV1();
                if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess1.Car.ticketMonth.isTicketmoth)
                    SetlblDigit1(xeProcess1.Car.Digit);
                HINH1.Image = (Bitmap)pic1M.Clone();
                HINH3.Image = (Bitmap)pic3M.Clone();
                //Kiem tra bien so xe
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                {
                    // A monthly plate mismatch stops before Insert; xeOld1 is set so that the next
                    // swipe of this card takes the repeat path.
                    if (xeProcess1 != null && xeProcess1.Car != null && xeProcess1.Car.ticketMonth != null && xeProcess1.Car.ticketMonth.isTicketmoth && !AnprManager.CheckDigit(xeProcess1.Car.ticketMonth.Digit, ANPRResult))
                    {
                        SystemManager.playSound(sound.kiemTra);
                        SetlblWarning1("MỜI KIỂM TRA");
                        xeOld1 = xeProcess1.Car;
                        return;
                    }
                }



                // Insert stores the car with both crops; success is read from Car.carStatus, while
                // the returned value is only tested for KLuuHinh.
                carstatus = xeProcess1.Insert((Bitmap)pic1M.Clone(), (Bitmap)pic3M.Clone());
                // Any state other than Ok after Insert is shown as a lost connection below.
                if (xeProcess1.Car.carStatus == CarStatus.Ok)
                {
                    if (xeProcess1.Car.ticketMonth.isTicketmoth)
                    {
                        DateTime dtnow = DateTime.Now;
                        // An expired monthly ticket is still inserted, but the barrier stays shut.
                        if (xeProcess1.Car.ticketMonth.DateEnd < dtnow)
                        {
                            SystemManager.playSound(sound.veThangHetHan);
                            SetlblWarning1(xeProcess1.Car.PartName + ",VT HẾT HẠN");
                        }
                        else
                        {
                            SystemManager.playSound(sound.veThangVao);
                            SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VT VÀO");

                            if (isOtoOUT1)
                            {
                                if (ReaderIP.readerobj.Barrier3 != 0)
                                {
                                    OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            else
                            {
                                if (ReaderIP.readerobj.Barrier1 != 0)
                                {
                                    OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a monthly ticket the barrier opens after Insert with the "MỜI
                        // RA" message.
                        SystemManager.playSound(sound.moiXeRa);
                        SetlblWarning1(xeProcess1.Car.PartName + ",MỜI RA");
                        if (isOtoOUT1)
                        {
                            if (ReaderIP.readerobj.Barrier3 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                        else
                        {
                            if (ReaderIP.readerobj.Barrier1 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                    }
                    if (carstatus == CarStatus.KLuuHinh)
                        SetlblWarning1("LỖI LƯU HÌNH");

                    DisplayInfo();

                    // xeOld1 is set after the count refresh, so a repeat swipe finds this car.
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                SystemManager.playSound(sound.matKetNoi);
                SetlblWarning1("MẤT KẾT NỐI");

            }
            catch (Exception)
            {
                // Exceptions here play the sound only; the lane 1 warning keeps its last text.
                SystemManager.playSound(sound.matKetNoi);
            }
        }
        /// <summary>
        /// Lane 2 version of OndataChangedMaster1, using c2/c4 or c6/c8 and Barrier2 or Barrier4.
        /// It has no ticket Status -1 exit. Its repeat path adds a repeated-number case: a previous
        /// Trungso car whose plate equals the label is held with the "TRÙNG SỐ" warning, unless it
        /// has a monthly ticket or the plate is "0000".
        /// </summary>
        private void OndataChangedMaster2(string idcard)
        {
            try
            {
                // Only 10- or 24-character ids are handled; others return without feedback.
                if (idcard.Length != 10 && idcard.Length != 24) return;

                if (Nhanvien == null)
                {
                    return;
                }

                HideDigitD2();
                HideDigitV2();
                IsTickKey = true; // biến xử lý thẻ quản lý

                string ANPRResult = "";
                Bitmap pic2M = null;
                Bitmap pic4M = null;
                // isOtoOUT2 picks c6/c8 with areas 6 and 8, otherwise c2/c4 with areas 2 and 4; a
                // failed capture falls back to the older frame or a blank bitmap.
                if (isOtoOUT2)
                {//Dao goc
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
                        pic2M = GetImage((Bitmap)pm2.Clone(), 6);
                    }
                    catch
                    {
                        pic2M = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic4M = GetImage((Bitmap)pm4.Clone(), 8);//Save picture from camera
                    }
                    catch
                    {
                        pic4M = new Bitmap(360, 480);
                    }
                }
                else
                {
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
                        pic2M = GetImage((Bitmap)pm2.Clone(), 2);
                    }
                    catch
                    {
                        pic2M = new Bitmap(360, 480);
                    }
                    try
                    {
                        pic4M = GetImage((Bitmap)pm4.Clone(), 4);//Save picture from camera
                    }
                    catch
                    {
                        pic4M = new Bitmap(360, 480);
                    }
                }

                CarStatus carstatus;

                if (xeOld2 != null && idcard == xeOld2.Id)//trung the
                {
                    // Repeat swipe on lane 2 while checkExist() reports DaSuDung: the stored car's
                    // state is shown as a rejection before the Trungso and Ok cases are tried.
                    if (xeProcess2.checkExist() == CarStatus.DaSuDung)
                    {
                        if (xeOld2.smartCard.isExist == SmartCardStatus.no)//DaKyThe
                        {
                            IsTickKey = false;
                            SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");
                            return;
                        }
                        if (!xeOld2.smartCard.Using)//disable
                        {
                            IsTickKey = false;
                            SetlblWarning2("THẺ ĐÃ HỦY");
                            return;
                        }
                        if (xeOld2.carStatus == CarStatus.DaSuDung)//checkusing
                        {
                            IsTickKey = false;
                            SetlblWarning2("THẺ ĐÃ DÙNG");
                            return;
                        }
                        if (xeOld2.carStatus == CarStatus.Limit)//checkLimit
                        {
                            IsTickKey = false;
                            SetlblWarning2("THẺ ĐÃ KHÓA, LIÊN HỆ QUẢN LÝ");

                            return;
                        }
                        xeProcess2.Car.Img1 = (Bitmap)pic2M.Clone();
                        xeProcess2.Car.Img2 = (Bitmap)pic4M.Clone();

                        //ANPR
                        if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                        {
                            ANPRResult = AnprManager.reconize((Bitmap)pic4M.Clone(), MyServerConfig.serverConfigObj.ANPR);
                            // Keeps the sign part of the plate on the label and appends the
                            // recognised text, so the Trungso comparison below uses the recognised
                            // plate.
                            SetlblDigit2(PartProcess.getSignDigit(GetlblDigit2()) + ANPRResult);
                        }
                        // Repeat swipe of a Trungso car with the same plate: a non-monthly car
                        // with a plate other than "0000" is held, images from ShowInputCar(1) and
                        // (2) are shown and the red bars light. A monthly car or plate "0000" goes
                        // on to the new-car path.
                        if (xeOld2.carStatus == CarStatus.Trungso && xeOld2.Digit == GetlblDigit2())//trung the, trung Digit nhưng kh là thẻ tháng, giống ngõ vào
                        {
                            if (!xeOld2.ticketMonth.isTicketmoth && xeOld2.Digit != "0000")
                            {
                                IsTickKey = false;
                                SetlblWarning2("TRÙNG SỐ");
                                SystemManager.playSound(sound.trungSo);
                                HINH2.Image = xeProcess2.ShowInputCar(1);
                                HINH4.Image = xeProcess2.ShowInputCar(2);


                                ShowDigitD2();
                                return;
                            }

                        }
                        else if (xeOld2.carStatus == CarStatus.Ok)//trung the, trung Digit nhưng kh là thẻ tháng, giống ngõ vào
                        {
                            // A previous Ok result is readmitted without Insert, through a new
                            // CarProcess built from the plate on the label.
                            xeProcess2 = new CarProcess(GetlblDigit2(), idcard, this.Nhanvien);//trung the trung digit

                            xeProcess2.Car.Img1 = (Bitmap)pic2M.Clone();
                            xeProcess2.Car.Img2 = (Bitmap)pic4M.Clone();
                            HINH2.Image = (Bitmap)pic2M.Clone();
                            HINH4.Image = (Bitmap)pic4M.Clone();
                            xeProcess2.Car.carStatus = CarStatus.Ok;

                            xeOld2 = xeProcess2.Car;
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess2.Car.ticketMonth.isTicketmoth)
                                SetlblDigit2(xeProcess2.Car.Digit);
                            //Kiem tra bien so xe

                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {

                                // A monthly plate mismatch holds the car for checking; otherwise
                                // UpdateImg stores the new frames and the barrier opens.
                                if (xeOld2.ticketMonth != null && xeOld2.ticketMonth.isTicketmoth && !AnprManager.CheckDigit(xeOld2.ticketMonth.Digit, ANPRResult))
                                {
                                    HideDigitD2();
                                    HideDigitV2();
                                    SystemManager.playSound(sound.kiemTra);
                                    SetlblWarning2("MỜI KIỂM TRA");
                                }
                                else
                                {
                                    xeProcess2.UpdateImg(xeOld2, (Bitmap)pic2M.Clone(), (Bitmap)pic4M.Clone());
                                    HideDigitD2();
                                    HideDigitV2();
                                    SystemManager.playSound(sound.moiXeVao);
                                    SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VÀO");

                                    if (isOtoOUT2)
                                    {
                                        if (ReaderIP.readerobj.Barrier4 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                    else
                                    {
                                        if (ReaderIP.readerobj.Barrier2 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                xeProcess2.UpdateImg(xeOld2, (Bitmap)pic2M.Clone(), (Bitmap)pic4M.Clone());
                                HideDigitD2();
                                HideDigitV2();
                                SystemManager.playSound(sound.moiXeVao);
                                SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VÀO");

                                if (isOtoOUT2)
                                {
                                    if (ReaderIP.readerobj.Barrier4 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                                else
                                {
                                    if (ReaderIP.readerobj.Barrier2 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                            }
                            DisplayInfo();
                            return;
                        }
                    }
                }
                // New-car path: clears lane 2 and forgets xeOld2 before the lookup.
                SetBlank222();
                //ANPR
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                {
                    // After SetBlank222 the label reads back as empty, so the plate becomes the
                    // raw recognised text.
                    ANPRResult = AnprManager.reconize((Bitmap)pic4M.Clone(), MyServerConfig.serverConfigObj.ANPR);
                    if (GetlblDigit2().Length == 1)
                        SetlblDigit2(PartProcess.getSignDigit(GetlblDigit2()) + ANPRResult);
                    else
                        SetlblDigit2(ANPRResult);
                }
                // Builds the car from the plate label and the card; with recognition off the label
                // is empty here.
                xeProcess2 = new CarProcess(GetlblDigit2(), idcard, Nhanvien);
                if (xeProcess2.Car.smartCard.isExist == SmartCardStatus.no)//DaKyThe
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning2("CHƯA ĐĂNG KÝ THẺ");

                    return;
                }
                if (!xeProcess2.Car.smartCard.Using)//disable
                {
                    IsTickKey = false;
                    SetlblWarning2("THẺ ĐÃ HỦY");
                    SystemManager.playSound(sound.theDaHuy);
                    return;
                }
                // When checkExist(true) reports DaSuDung the card is shown as already used and not
                // inserted.
                if (xeProcess2.checkExist(true) == CarStatus.DaSuDung)//checkusing
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaDung);
                    SetlblWarning2("THẺ ĐÃ DÙNG");
                    return;
                }
                // Same lock rule as lane 1: the monthly-ticket limit, or the card limit for a card
                // without a monthly ticket, marks the car Limit and stops.
                if (TicketMonthProcess.checkLimit(xeProcess2.Car.Id) || (SmartCardProcess.checkLimit(xeProcess2.Car.Id) && !xeProcess2.Car.ticketMonth.isTicketmoth))//checkLimit
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning2("THẺ ĐÃ KHÓA, LIÊN HỆ BAN QUẢN LÝ");
                    xeProcess2.Car.carStatus = CarStatus.Limit;
                    return;
                }
                xeProcess2.Car.Img1 = (Bitmap)pic2M.Clone();
                xeProcess2.Car.Img2 = (Bitmap)pic4M.Clone();


                if (xeProcess2.Car.ticketMonth.isTicketmoth)
                {

                    SetlblDigit2(xeProcess2.Car.Digit);
                    SetlblTenKH2(xeProcess2.Car.ticketMonth.TenKH);
                    SetlblHieuXe2(xeProcess2.Car.ticketMonth.CarKind + " /HH : " + xeProcess2.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                    if (xeProcess2.Car.ticketMonth.Images != "")
                    {
                        try
                        {
                            Bitmap pictureTicketMoth = SaveDb.ShowTictketImages("HinhVeThang", xeProcess2.Car.ticketMonth.Images);

                            if (pictureTicketMoth != null)
                            {
                                SetVisibleTicketImages2(true);
                                PicTicketImgaes2.Image = pictureTicketMoth;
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
                // With recognition off, or for a monthly ticket, the stored plate replaces the
                // label text.
                if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess2.Car.ticketMonth.isTicketmoth)
                    SetlblDigit2(xeProcess2.Car.Digit);
                HideDigitD2();
                HideDigitV2();
                HINH2.Image = (Bitmap)pic2M.Clone();
                HINH4.Image = (Bitmap)pic4M.Clone();
                //Kiem tra bien so xe
                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                    if (xeProcess2 != null && xeProcess2.Car != null && xeProcess2.Car.ticketMonth != null && xeProcess2.Car.ticketMonth.isTicketmoth && !AnprManager.CheckDigit(xeProcess2.Car.ticketMonth.Digit, ANPRResult))
                    {
                        SystemManager.playSound(sound.kiemTra);
                        SetlblWarning2("MỜI KIỂM TRA");
                        // xeOld2 is set on a held monthly mismatch so that the next swipe of this
                        // card takes the repeat path.
                        xeOld2 = xeProcess2.Car;
                        return;
                    }


                // Insert stores the car; success is read from Car.carStatus, and the returned
                // value is only tested for KLuuHinh.
                carstatus = xeProcess2.Insert((Bitmap)pic2M.Clone(), (Bitmap)pic4M.Clone());
                if (xeProcess2.Car.carStatus == CarStatus.Ok)
                {
                    if (xeProcess2.Car.ticketMonth.isTicketmoth)
                    {
                        DateTime dtnow = DateTime.Now;
                        // An expired monthly ticket is inserted but the barrier stays shut.
                        if (xeProcess2.Car.ticketMonth.DateEnd < dtnow)
                        {
                            SystemManager.playSound(sound.veThangHetHan);
                            SetlblWarning2(xeProcess2.Car.PartName + ",VT HẾT HẠN");
                        }
                        else
                        {
                            SystemManager.playSound(sound.veThangVao);
                            SetlblWarning2(xeProcess2.Car.PartName + ",MỜI VT VÀO");

                            if (isOtoOUT2)
                            {
                                if (ReaderIP.readerobj.Barrier4 != 0)
                                {
                                    OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            else
                            {
                                if (ReaderIP.readerobj.Barrier2 != 0)
                                {
                                    OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                        }
                    }
                    else
                    {
                        SystemManager.playSound(sound.moiXeRa);
                        SetlblWarning2(xeProcess2.Car.PartName + ",MỜI RA");

                        if (isOtoOUT2)
                        {
                            if (ReaderIP.readerobj.Barrier4 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                        else
                        {
                            if (ReaderIP.readerobj.Barrier2 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                    }
                    if (carstatus == CarStatus.KLuuHinh)
                        SetlblWarning2("LỖI LƯU HÌNH");

                    DisplayInfo();

                    // xeOld2 is set only after a successful Insert.
                    xeOld2 = xeProcess2.Car;

                }
                else
                {
                    // Any state other than Ok after Insert is shown as a lost connection.
                    SystemManager.playSound(sound.matKetNoi);
                    SetlblWarning2("MẤT KẾT NỐI");
                }
            }
            catch (Exception)
            {
                // Exceptions play the sound only; the lane 2 warning keeps its last text.
                SystemManager.playSound(sound.matKetNoi);
            }
        }

        /// <summary>
        /// Operator keys: Enter and Space open lane 2 and lane 1 by hand and clear that lane. F1
        /// changes the admin password, F3 and F4 sign an operator in, F7 opens ticket search, P
        /// prints the car last set in PrintController, and Esc asks before closing. Exceptions are
        /// swallowed.
        /// </summary>
        private void CameraSmartCard2_Out_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is tested on its own, before the Space and function-key chain. It opens
                // lane 2's barrier for the last car whatever its status, with a sound only for Ok,
                // Trungso or KLuuHinh.
                if (e.KeyData == Keys.Return)
                {
                    if (xeOld2 != null)
                    {
                        if (xeOld2.carStatus == CarStatus.Ok || xeOld2.carStatus == CarStatus.Trungso || xeOld2.carStatus == CarStatus.KLuuHinh)
                            SystemManager.playSound(sound.moiXeRa);
                        if (isOtoOUT2)
                        {
                            if (ReaderIP.readerobj.Barrier4 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier4, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                        else
                        {
                            if (ReaderIP.readerobj.Barrier2 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier2, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                    }
                    // Clearing xeOld2 ends the repeat-swipe handling for that card.
                    xeOld2 = null;
                    xeOlduhf2 = null;
                    DisplayInfo();
                    SetBlank2();
                    SetlblTien2("");
                    SetlblTimeStart2("");
                    // The forced collection and finalizer wait release the dropped bitmaps now
                    // instead of at a later collection.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // Space does the same for lane 1, without refreshing the count.
                if (e.KeyData == Keys.Space)
                {
                    if (xeOld1 != null)
                    {
                        if (xeOld1.carStatus == CarStatus.Ok || xeOld1.carStatus == CarStatus.Trungso || xeOld1.carStatus == CarStatus.KLuuHinh)
                            SystemManager.playSound(sound.moiXeRa);
                        if (isOtoOUT1)
                        {
                            if (ReaderIP.readerobj.Barrier3 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                        else
                        {
                            if (ReaderIP.readerobj.Barrier1 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                    }
                    xeOld1 = null;
                    xeOlduhf1 = null;
                    SetBlank1();
                    SetlblTien1("");
                    SetlblTimeStart1("");
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else if (e.KeyData == Keys.F1)
                {
                    new ChangePassAdmin().ShowDialog();
                }
                else if (e.KeyData == Keys.F3)
                {
                    // The watcher is detached and the ports closed while the modal sign-in is
                    // open; RunLAN and OpenPort restore them after it closes.
                    exitIPLAN();

                    if (comm1 != null) comm1.ClosePort();
                    if (comm2 != null) comm2.ClosePort();
                    // TopMost off and the cursor shown, so the dialog can be used above the
                    // full-screen form.
                    TopMost = false;
                    System.Windows.Forms.Cursor.Show();

                    SignInNoCard.IsF3 = true;
                    new SignInNoCard(true).ShowDialog();
                    // SignInNoCard.NV holds the result: a null result keeps the current operator,
                    // and the label shows "CHƯA ĐĂNG NHẬP" only when there was none.
                    if (SignInNoCard.NV == null && Nhanvien == null)
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    else if (SignInNoCard.NV != null)
                    {
                        Nhanvien = SignInNoCard.NV;
                        lblNhanVien.Text = Nhanvien.UserName;
                    }

                    RunLAN();
                    if (comm1 != null) comm1.OpenPort(false);
                    if (comm2 != null) comm2.OpenPort(false);
                }
                else if (e.KeyData == Keys.F4)
                {
                    // F4 uses the card sign-in dialog, with the same detach and restart of the LAN
                    // watcher but without touching the serial ports.
                    exitIPLAN();

                    TopMost = false;
                    System.Windows.Forms.Cursor.Show();
                    new SignIn(true).ShowDialog();
                    if (SignIn.NV == null && Nhanvien == null)
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    else if (SignIn.NV != null)
                    {
                        Nhanvien = SignIn.NV;
                        lblNhanVien.Text = Nhanvien.UserName;
                    }

                    RunLAN();
                }
                else if (e.KeyData == Keys.F7)
                {
                    exitIPLAN();

                    if (comm1 != null) comm1.ClosePort();
                    if (comm2 != null) comm2.ClosePort();
                    // Ticket search needs a signed-in operator to look up its UserCar.
                    if (Nhanvien == null) return;

                    TopMost = false;
                    System.Windows.Forms.Cursor.Show();

                    UserCar userCar = UserCarProcess.getUserCar(Nhanvien);

                    // The search dialog opens only when a UserCar is found for the operator.
                    if (userCar != null)
                        new SearchTicket(userCar).ShowDialog();

                    RunLAN();


                    if (comm1 != null) comm1.OpenPort(false);
                    if (comm2 != null) comm2.OpenPort(false);
                }
                else if (e.KeyData == Keys.P)
                {
                    // Prints the car last stored in PrintController.car by an accepted exit.
                    PrintController.Print_Info_Paking();
                }
                else if (e.KeyData == Keys.Escape)
                {
                    // Esc closes only after a Yes answer, which runs ForceClose through
                    // FormClosing.
                    if (MessageBox.Show("Bạn có muốn thoát chương trình", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops every source that can still deliver data: it empties the queue, detaches and stops
        /// the watcher, then stops all eight camera streams. If construction failed before the
        /// cameras existed, the first Stop throws and the FormClosing catch absorbs it.
        /// </summary>
        private void ForceClose()
        {
            QueRecText.Clear();
            exitIPLAN();

            if (watching != null)
            {
                watching.StopWatch();
            }

            c1.Stop();
            c2.Stop();
            c3.Stop();
            c4.Stop();
            c5.Stop();
            c6.Stop();
            c7.Stop();
            c8.Stop();
        }

        private void CameraSmartCard2_Out_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Exceptions during shutdown are swallowed so the form still closes.
                ForceClose();
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Clock label refreshed on every tick of timer1.
            lbNgay.Text = DateTime.Now.ToString("dd/MM/yy HH:mm:ss");
        }

        private void timerUpdateDoorInfo_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off while it works, so a slow status check or queue drain
            // cannot overlap the next tick; it is turned back on only while a watcher exists.
            timerUpdateDoorInfo.Enabled = false;
            if (watching != null)
            {
                updateControllerStatus();
                if (QueRecText.Count > 0)
                {
                    // The timer already ticks on the UI thread, so this Invoke runs the drain
                    // synchronously.
                    this.Invoke(new txtInfoHaveNewInfo(txtInfoHaveNewInfoEntry));
                }
                Application.DoEvents();
                timerUpdateDoorInfo.Enabled = true;
            }
        }
        #endregion

        #region Display
        private void DisplayInfo()
        {
            // Shows DisplayProcess.Ton in lbTon, next to the "XE TỒN" caption.
            DisplayProcess display = new DisplayProcess();
            SetlbTon(display.Ton);
        }

        /// <summary>
        /// Each Set* helper follows one pattern: called from another thread it re-invokes itself
        /// through Control.Invoke and waits; on the UI thread it writes the control directly.
        /// </summary>
        private void Setlbiduhf(string text)
        {
            if (lbliduhf.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbiduhf);
                this.Invoke(d, new object[] { text });
            }
            else
                lbliduhf.Text = text;
        }

        /// <summary>
        /// Clears lane 1's plate, ticket details, images and bars and forgets xeOld1; the
        /// management path uses it, and unlike SetBlank1 it leaves the id label alone.
        /// </summary>
        private void SetBlank111()
        {
            SetlblDigit1("");
            SetlblHieuXe1("");
            SetlblTenKH1("");
            HINH1.Image = null;
            HINH3.Image = null;
            SetVisibleTicketImages1(false);
            HideDigitV1();
            HideDigitD1();
            xeOld1 = null;
        }

        /// <summary>
        /// Lane 2 counterpart of SetBlank111, also forgetting xeOld2.
        /// </summary>
        private void SetBlank222()
        {
            SetlblDigit2("");
            SetlblHieuXe2("");
            SetlblTenKH2("");
            HINH2.Image = null;
            HINH4.Image = null;
            SetVisibleTicketImages2(false);
            HideDigitD2();
            HideDigitV2();
            xeOld2 = null;
        }

        private void SetlbTon(string text)
        {
            if (lbTon.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlbTon);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbTon.Text = text;
            }
        }

        private void SetlbDu(string text)
        {
            if (lbDu.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlbDu);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbDu.Text = text;
            }
        }

        private void SetlblTenKH2(string text)
        {
            if (lblTen2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTenKH2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblTen2.Text = text;
            }
        }

        private void Setlbid2(string text)
        {
            if (lbid2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbid2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbid2.Text = text;
            }
        }

        private void SetlblHieuXe2(string text)
        {
            if (lblHieu2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblHieuXe2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblHieu2.Text = text;
            }
        }

        private void SetVisibleTicketImages2(bool value)
        {
            if (PicTicketImgaes2.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisibleTicketImages2);
                this.Invoke(d, new object[] { value });
            }
            else
                PicTicketImgaes2.Visible = value;
        }

        private void SetlblTenKH1(string text)
        {
            if (lblTen1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTenKH1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblTen1.Text = text;
            }
        }

        private void Setlbid1(string text)
        {
            if (lbid1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbid1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbid1.Text = text;
            }
        }

        private void SetlblHieuXe1(string text)
        {
            if (lblHieu1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblHieuXe1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblHieu1.Text = text;
            }
        }

        private void SetVisibleTicketImages1(bool value)
        {
            if (PicTicketImgaes1.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisibleTicketImages1);
                this.Invoke(d, new object[] { value });
            }
            else
                PicTicketImgaes1.Visible = value;
        }

        /// <summary>
        /// The V helpers toggle the yellow lblBlack bars and the D helpers the red lblLed bars;
        /// lane 2 uses bars 5 to 8 and lane 1 bars 1 to 4.
        /// </summary>
        private void HideDigitV2()
        {
            SetVisiblelblLV5(false);
            SetVisiblelblLV6(false);
            SetVisiblelblLV7(false);
            SetVisiblelblLV8(false);
        }

        private void ShowDigitV2()
        {
            SetVisiblelblLV5(true);
            SetVisiblelblLV6(true);
            SetVisiblelblLV7(true);
            SetVisiblelblLV8(true);
        }

        private void HideDigitD2()
        {
            SetVisiblelblLD5(false);
            SetVisiblelblLD6(false);
            SetVisiblelblLD7(false);
            SetVisiblelblLD8(false);
        }

        /// <summary>
        /// Lights lane 2's red frame, used for the night limit and for a held repeated number.
        /// </summary>
        private void ShowDigitD2()
        {
            SetVisiblelblLD5(true);
            SetVisiblelblLD6(true);
            SetVisiblelblLD7(true);
            SetVisiblelblLD8(true);
        }

        private void HideDigitV1()
        {
            SetVisiblelblLV1(false);
            SetVisiblelblLV2(false);
            SetVisiblelblLV3(false);
            SetVisiblelblLV4(false);
        }

        private void ShowDigitV1()
        {
            SetVisiblelblLV1(true);
            SetVisiblelblLV2(true);
            SetVisiblelblLV3(true);
            SetVisiblelblLV4(true);
        }

        private void HideDigitD1()
        {
            SetVisiblelblLD1(false);
            SetVisiblelblLD2(false);
            SetVisiblelblLD3(false);
            SetVisiblelblLD4(false);
        }

        /// <summary>
        /// Lights lane 1's red frame when the night limit is reached.
        /// </summary>
        private void ShowDigitD1()
        {
            SetVisiblelblLD1(true);
            SetVisiblelblLD2(true);
            SetVisiblelblLD3(true);
            SetVisiblelblLD4(true);
        }

        /// <summary>
        /// Bar setters share the visibility delegate and re-invoke themselves off the UI thread.
        /// </summary>
        private void SetVisiblelblLV1(bool value)
        {
            if (lblBlack1.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV1);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack1.Visible = value;
        }

        private void SetVisiblelblLV2(bool value)
        {
            if (lblBlack2.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV2);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack2.Visible = value;
        }

        private void SetVisiblelblLV3(bool value)
        {
            if (lblBlack3.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV3);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack3.Visible = value;
        }

        private void SetVisiblelblLV4(bool value)
        {
            if (lblBlack4.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV4);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack4.Visible = value;
        }

        private void SetVisiblelblLV5(bool value)
        {
            if (lblBlack5.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV5);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack5.Visible = value;
        }

        private void SetVisiblelblLV6(bool value)
        {
            if (lblBlack6.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV6);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack6.Visible = value;
        }

        private void SetVisiblelblLV7(bool value)
        {
            if (lblBlack7.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV7);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack7.Visible = value;
        }

        private void SetVisiblelblLV8(bool value)
        {
            if (lblBlack4.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV8);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack8.Visible = value;
        }

        private void SetVisiblelblLD1(bool value)
        {
            if (lblLed1.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD1);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed1.Visible = value;
        }

        private void SetVisiblelblLD2(bool value)
        {
            if (lblLed2.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD2);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed2.Visible = value;
        }

        private void SetVisiblelblLD3(bool value)
        {
            if (lblLed3.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD3);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed3.Visible = value;
        }

        private void SetVisiblelblLD4(bool value)
        {
            if (lblLed4.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD4);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed4.Visible = value;
        }

        private void SetVisiblelblLD5(bool value)
        {
            if (lblLed5.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD5);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed5.Visible = value;
        }

        private void SetVisiblelblLD6(bool value)
        {
            if (lblLed6.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD6);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed6.Visible = value;
        }

        private void SetVisiblelblLD7(bool value)
        {
            if (lblLed8.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD7);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed8.Visible = value;
        }

        private void SetVisiblelblLD8(bool value)
        {
            if (lblLed7.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD8);
                this.Invoke(d, new object[] { value });
            }
            else
                lblLed7.Visible = value;
        }

        /// <summary>
        /// Lane 1 message line; every rejection and result in the lane 1 handlers ends here.
        /// </summary>
        private void SetlblWarning1(string text)
        {
            if (lblWarning1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblWarning1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblWarning1.Text = text;
            }
        }

        /// <summary>
        /// Shows "MỜI QUÉT THẺ" on lane 1 once the plate label holds at least 4 characters.
        /// </summary>
        private void checkWarmning1()
        {
            if (GetlblDigit1().Length >= 4)
                SetlblWarning1("MỜI QUÉT THẺ");
        }

        /// <summary>
        /// Resets lane 1 after a rejected card or the Space key; with xeOld1 cleared, the next
        /// swipe of any card is treated as new.
        /// </summary>
        private void SetBlank1()
        {
            SetlblDigit1("");
            Setlbid2("");
            SetlblHieuXe1("");
            SetlblTenKH1("");
            HINH1.Image = null;
            HINH3.Image = null;
            SetVisibleTicketImages1(false);
            HideDigitD1();
            HideDigitV1();
            xeOld1 = null;
        }

        /// <summary>
        /// Reads the plate back: the "BIỂN SỐ" caption counts as empty and anything else is
        /// upper-cased and trimmed. From another thread it asks the UI thread and returns that
        /// result.
        /// </summary>
        private string GetlblDigit1()
        {
            if (lblDigit1.InvokeRequired)
            {
                getTextCallback d = new getTextCallback(GetlblDigit1);
                return this.Invoke(d).ToString();
            }
            else
            {
                if (lblDigit1.Text == "BIỂN SỐ")
                    return "";
                else
                    return lblDigit1.Text.ToUpper().Trim();
            }
        }

        /// <summary>
        /// Empty text restores the caption; other text is stored upper-cased and trimmed, so "
        /// 51a-123.45 " becomes "51A-123.45" and GetlblDigit1 returns exactly that.
        /// </summary>
        private void SetlblDigit1(string text)
        {
            if (lblDigit1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblDigit1);
                this.Invoke(d, new object[] { text });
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

        /// <summary>
        /// Lane 2 message line, written by every lane 2 result and rejection.
        /// </summary>
        private void SetlblWarning2(string text)
        {
            if (lblWarning2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblWarning2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblWarning2.Text = text;
            }
        }

        private void checkWarmning2()
        {
            if (GetlblDigit2().Length >= 4)
                SetlblWarning2("MỜI QUÉT THẺ");
        }

        /// <summary>
        /// Resets lane 2 after a rejected card or the Enter key and clears xeOld2, so the next
        /// swipe is treated as new.
        /// </summary>
        private void SetBlank2()
        {
            SetlblDigit2("");
            Setlbid2("");
            SetlblHieuXe2("");
            SetlblTenKH2("");
            HINH2.Image = null;
            HINH4.Image = null;
            SetVisibleTicketImages2(false);
            HideDigitD2();
            HideDigitV2();
            xeOld2 = null;
        }

        /// <summary>
        /// Lane 2 reader with the same caption rule as GetlblDigit1.
        /// </summary>
        private string GetlblDigit2()
        {
            if (lblDigit2.InvokeRequired)
            {
                getTextCallback d = new getTextCallback(GetlblDigit2);
                return this.Invoke(d).ToString();
            }
            else
            {
                if (lblDigit2.Text == "BIỂN SỐ")
                    return "";
                else
                    return lblDigit2.Text.ToUpper().Trim();
            }
        }

        /// <summary>
        /// Lane 2 plate setter: empty text restores "BIỂN SỐ", other text is upper-cased and
        /// trimmed.
        /// </summary>
        private void SetlblDigit2(string text)
        {
            if (lblDigit2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblDigit2);
                this.Invoke(d, new object[] { text });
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
        /// Empty text shows the "Thời gian vào" caption instead of a time.
        /// </summary>
        private void SetlblTimeStart1(string text)
        {
            if (lblTimeStart1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTimeStart1);
                this.Invoke(d, new object[] { text });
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
        /// Empty text shows the "TIỀN" caption; the handlers pass the already formatted cost.
        /// </summary>
        private void SetlblTien1(string text)
        {
            if (lblTien1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTien1);
                this.Invoke(d, new object[] { text });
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
            if (lblTimeStart2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTimeStart2);
                this.Invoke(d, new object[] { text });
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
            if (lblTien2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTien2);
                this.Invoke(d, new object[] { text });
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
        #endregion

        #region Camera display
        /// <summary>
        /// Shared by the per-camera wrappers: each wrapper passes itself as self, so a call from
        /// another thread is replayed on the UI thread through the same wrapper. Errors are
        /// swallowed.
        /// </summary>
        private void SetCAMVisible(PictureBox cam, SetVisibleCallback self, bool value)
        {
            try
            {
                if (cam.InvokeRequired)
                    this.Invoke(self, new object[] { value });
                else
                    cam.Visible = value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resizes a live-view box; SwapCAMOUT1/2 use size 1×1 for the hidden member of a pair.
        /// </summary>
        private void SetCAMSize(PictureBox cam, SetSizeCallback self, int width, int height)
        {
            try
            {
                if (cam.InvokeRequired)
                    this.Invoke(self, new object[] { width, height });
                else
                    cam.Size = new Size(width, height);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves a live-view box inside its group box; the offsets are negative so that the
        /// configured area lands at the box's top-left corner.
        /// </summary>
        private void SetCAMLocation(PictureBox cam, SetLocationCallBack self, int X, int Y)
        {
            try
            {
                if (cam.InvokeRequired)
                    this.Invoke(self, new object[] { X, Y });
                else
                    cam.Location = new Point(X, Y);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each wrapper binds one live-view box to the shared helper and names itself as the
        /// callback.
        /// </summary>
        private void SetCAM1Visible(bool value) { SetCAMVisible(cam1, SetCAM1Visible, value); }
        private void SetCAM1Size(int width, int height) { SetCAMSize(cam1, SetCAM1Size, width, height); }
        private void SetCAM1Location(int X, int Y) { SetCAMLocation(cam1, SetCAM1Location, X, Y); }

        private void SetCAM2Visible(bool value) { SetCAMVisible(cam2, SetCAM2Visible, value); }
        private void SetCAM2Size(int width, int height) { SetCAMSize(cam2, SetCAM2Size, width, height); }
        private void SetCAM2Location(int X, int Y) { SetCAMLocation(cam2, SetCAM2Location, X, Y); }

        private void SetCAM3Visible(bool value) { SetCAMVisible(cam3, SetCAM3Visible, value); }
        private void SetCAM3Size(int width, int height) { SetCAMSize(cam3, SetCAM3Size, width, height); }
        private void SetCAM3Location(int X, int Y) { SetCAMLocation(cam3, SetCAM3Location, X, Y); }

        private void SetCAM4Visible(bool value) { SetCAMVisible(cam4, SetCAM4Visible, value); }
        private void SetCAM4Size(int width, int height) { SetCAMSize(cam4, SetCAM4Size, width, height); }
        private void SetCAM4Location(int X, int Y) { SetCAMLocation(cam4, SetCAM4Location, X, Y); }

        private void SetCAM5Visible(bool value) { SetCAMVisible(cam5, SetCAM5Visible, value); }
        private void SetCAM5Size(int width, int height) { SetCAMSize(cam5, SetCAM5Size, width, height); }
        private void SetCAM5Location(int X, int Y) { SetCAMLocation(cam5, SetCAM5Location, X, Y); }

        private void SetCAM6Visible(bool value) { SetCAMVisible(cam6, SetCAM6Visible, value); }
        private void SetCAM6Size(int width, int height) { SetCAMSize(cam6, SetCAM6Size, width, height); }
        private void SetCAM6Location(int X, int Y) { SetCAMLocation(cam6, SetCAM6Location, X, Y); }

        private void SetCAM7Visible(bool value) { SetCAMVisible(cam7, SetCAM7Visible, value); }
        private void SetCAM7Size(int width, int height) { SetCAMSize(cam7, SetCAM7Size, width, height); }
        private void SetCAM7Location(int X, int Y) { SetCAMLocation(cam7, SetCAM7Location, X, Y); }

        private void SetCAM8Visible(bool value) { SetCAMVisible(cam8, SetCAM8Visible, value); }
        private void SetCAM8Size(int width, int height) { SetCAMSize(cam8, SetCAM8Size, width, height); }
        private void SetCAM8Location(int X, int Y) { SetCAMLocation(cam8, SetCAM8Location, X, Y); }
        #endregion

        #region Methods

        /// <summary>
        /// Crops the configured area of a camera frame and scales it to an 800×600 24-bit bitmap.
        /// Area coordinates lie in an 800×600 reference space and are mapped to the camera's pixel
        /// resolution ResX×ResY; Width and Height are right and bottom edges, not sizes. With
        /// resolution 1920×1080 and area X 100, Y 60, Width 500, Height 360, the source rectangle
        /// starts at (240, 108) and measures 960×540.
        /// </summary>
        public Bitmap GetImage(Bitmap input, int cam)
        {
            // Starts from area 1, but ResX and ResY stay 0 for a camera number outside 1 to 8,
            // which makes the source rectangle zero-sized.
            int PTX = LorveLio.M.Repository.CamConfig.Area1X;
            int PTY = LorveLio.M.Repository.CamConfig.Area1Y;
            int PWx = LorveLio.M.Repository.CamConfig.Area1Width;
            int PHx = LorveLio.M.Repository.CamConfig.Area1Height;

            int ResX = 0;
            int ResY = 0;

            if (cam == 1)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area1X;
                PTY = LorveLio.M.Repository.CamConfig.Area1Y;
                PWx = LorveLio.M.Repository.CamConfig.Area1Width;
                PHx = LorveLio.M.Repository.CamConfig.Area1Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution1X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution1Y;
            }
            else if (cam == 2)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area2X;
                PTY = LorveLio.M.Repository.CamConfig.Area2Y;
                PWx = LorveLio.M.Repository.CamConfig.Area2Width;
                PHx = LorveLio.M.Repository.CamConfig.Area2Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution2X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution2Y;
            }
            else if (cam == 3)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area3X;
                PTY = LorveLio.M.Repository.CamConfig.Area3Y;
                PWx = LorveLio.M.Repository.CamConfig.Area3Width;
                PHx = LorveLio.M.Repository.CamConfig.Area3Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution3X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution3Y;
            }
            else if (cam == 4)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area4X;
                PTY = LorveLio.M.Repository.CamConfig.Area4Y;
                PWx = LorveLio.M.Repository.CamConfig.Area4Width;
                PHx = LorveLio.M.Repository.CamConfig.Area4Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution4X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution4Y;
            }
            else if (cam == 5)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area5X;
                PTY = LorveLio.M.Repository.CamConfig.Area5Y;
                PWx = LorveLio.M.Repository.CamConfig.Area5Width;
                PHx = LorveLio.M.Repository.CamConfig.Area5Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution5X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution5Y;
            }
            else if (cam == 6)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area6X;
                PTY = LorveLio.M.Repository.CamConfig.Area6Y;
                PWx = LorveLio.M.Repository.CamConfig.Area6Width;
                PHx = LorveLio.M.Repository.CamConfig.Area6Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution6X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution6Y;
            }
            else if (cam == 7)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area7X;
                PTY = LorveLio.M.Repository.CamConfig.Area7Y;
                PWx = LorveLio.M.Repository.CamConfig.Area7Width;
                PHx = LorveLio.M.Repository.CamConfig.Area7Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution7X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution7Y;
            }
            else if (cam == 8)
            {
                PTX = LorveLio.M.Repository.CamConfig.Area8X;
                PTY = LorveLio.M.Repository.CamConfig.Area8Y;
                PWx = LorveLio.M.Repository.CamConfig.Area8Width;
                PHx = LorveLio.M.Repository.CamConfig.Area8Height;
                ResX = LorveLio.M.Repository.CamConfig.Resolution8X;
                ResY = LorveLio.M.Repository.CamConfig.Resolution8Y;
            }
            Bitmap picture = new Bitmap(800, 600, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(picture);
            g.Clear(Color.Black);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Multiplying before dividing keeps the integer mapping exact until the final
            // truncation.
            g.DrawImage(input, new Rectangle(0, 0, 800, 600), new Rectangle(PTX * ResX / 800, PTY * ResY / 600, (PWx - PTX) * ResX / 800, (PHx - PTY) * ResY / 600), GraphicsUnit.Pixel);
            g.Dispose();
            // The input is neither disposed nor kept; the handlers pass a clone.
            return picture;


        }
        /// <summary>
        /// Shows the pair that isOtoOUT1 selects in lane 1's two group boxes: the shown boxes get
        /// the area geometry with the 475-wide view scale and the hidden ones shrink to 1×1.
        /// txtInfoUpdateEntry calls it only when the flag changes.
        /// </summary>
        public void SwapCAMOUT1()
        {
            if (isOtoOUT1)
            {
                int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area1X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area1Width - (double)LorveLio.M.Repository.CamConfig.Area1X)));
                int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area1Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area1Height - (double)LorveLio.M.Repository.CamConfig.Area1Y)));
                int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area1Width - LorveLio.M.Repository.CamConfig.Area1X);
                int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area1Height - LorveLio.M.Repository.CamConfig.Area1Y);
                SetCAM1Visible(false);
                SetCAM1Location(ptx, pty);
                SetCAM1Size(1, 1);

                int ptx1 = (int)((int)LorveLio.M.Repository.CamConfig.Area3X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area3Width - (double)LorveLio.M.Repository.CamConfig.Area3X)));
                int pty1 = (int)((int)LorveLio.M.Repository.CamConfig.Area3Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area3Height - (double)LorveLio.M.Repository.CamConfig.Area3Y)));
                int ww2 = 380000 / (LorveLio.M.Repository.CamConfig.Area3Width - LorveLio.M.Repository.CamConfig.Area3X);
                int hh2 = 219000 / (LorveLio.M.Repository.CamConfig.Area3Height - LorveLio.M.Repository.CamConfig.Area3Y);
                SetCAM3Visible(false);
                SetCAM3Location(ptx1, pty1);
                SetCAM3Size(1, 1);

                int X = (int)((int)LorveLio.M.Repository.CamConfig.Area5X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area5Width - (double)LorveLio.M.Repository.CamConfig.Area5X)));
                int Y = (int)((int)LorveLio.M.Repository.CamConfig.Area5Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area5Height - (double)LorveLio.M.Repository.CamConfig.Area5Y)));
                int width = 380000 / (LorveLio.M.Repository.CamConfig.Area5Width - LorveLio.M.Repository.CamConfig.Area5X);
                int height = 219000 / (LorveLio.M.Repository.CamConfig.Area5Height - LorveLio.M.Repository.CamConfig.Area5Y);
                SetCAM5Visible(true);
                SetCAM5Location(X, Y);
                SetCAM5Size(width, height);

                int X1 = (int)((int)LorveLio.M.Repository.CamConfig.Area7X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area7Width - (double)LorveLio.M.Repository.CamConfig.Area7X)));
                int Y1 = (int)((int)LorveLio.M.Repository.CamConfig.Area7Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area7Height - (double)LorveLio.M.Repository.CamConfig.Area7Y)));
                int width1 = 380000 / (LorveLio.M.Repository.CamConfig.Area7Width - LorveLio.M.Repository.CamConfig.Area7X);
                int height1 = 219000 / (LorveLio.M.Repository.CamConfig.Area7Height - LorveLio.M.Repository.CamConfig.Area7Y);
                SetCAM7Visible(true);
                SetCAM7Location(X1, Y1);
                SetCAM7Size(width1, height1);

            }
            else
            {
                int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area1X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area1Width - (double)LorveLio.M.Repository.CamConfig.Area1X)));
                int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area1Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area1Height - (double)LorveLio.M.Repository.CamConfig.Area1Y)));
                int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area1Width - LorveLio.M.Repository.CamConfig.Area1X);
                int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area1Height - LorveLio.M.Repository.CamConfig.Area1Y);
                SetCAM1Visible(true);
                SetCAM1Location(ptx, pty);
                SetCAM1Size(ww1, hh1);

                int ptx1 = (int)((int)LorveLio.M.Repository.CamConfig.Area3X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area3Width - (double)LorveLio.M.Repository.CamConfig.Area3X)));
                int pty1 = (int)((int)LorveLio.M.Repository.CamConfig.Area3Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area3Height - (double)LorveLio.M.Repository.CamConfig.Area3Y)));
                int ww2 = 380000 / (LorveLio.M.Repository.CamConfig.Area3Width - LorveLio.M.Repository.CamConfig.Area3X);
                int hh2 = 219000 / (LorveLio.M.Repository.CamConfig.Area3Height - LorveLio.M.Repository.CamConfig.Area3Y);
                SetCAM3Visible(true);
                SetCAM3Location(ptx1, pty1);
                SetCAM3Size(ww2, hh2);

                int X = (int)((int)LorveLio.M.Repository.CamConfig.Area5X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area5Width - (double)LorveLio.M.Repository.CamConfig.Area5X)));
                int Y = (int)((int)LorveLio.M.Repository.CamConfig.Area5Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area5Height - (double)LorveLio.M.Repository.CamConfig.Area5Y)));
                int width = 380000 / (LorveLio.M.Repository.CamConfig.Area5Width - LorveLio.M.Repository.CamConfig.Area5X);
                int height = 219000 / (LorveLio.M.Repository.CamConfig.Area5Height - LorveLio.M.Repository.CamConfig.Area5Y);
                SetCAM5Visible(false);
                SetCAM5Location(X, Y);
                SetCAM5Size(1, 1);

                int X1 = (int)((int)LorveLio.M.Repository.CamConfig.Area7X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area7Width - (double)LorveLio.M.Repository.CamConfig.Area7X)));
                int Y1 = (int)((int)LorveLio.M.Repository.CamConfig.Area7Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area7Height - (double)LorveLio.M.Repository.CamConfig.Area7Y)));
                int width1 = 380000 / (LorveLio.M.Repository.CamConfig.Area7Width - LorveLio.M.Repository.CamConfig.Area7X);
                int height1 = 219000 / (LorveLio.M.Repository.CamConfig.Area7Height - LorveLio.M.Repository.CamConfig.Area7Y);
                SetCAM7Visible(false);
                SetCAM7Location(X1, Y1);
                SetCAM7Size(1, 1);
            }
        }
        /// <summary>
        /// Lane 2 version: isOtoOUT2 shows cam6/cam8 and hides cam2/cam4 at 1×1, or the reverse.
        /// </summary>
        public void SwapCAMOUT2()
        {
            if (isOtoOUT2)
            {
                int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area2X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area2Width - (double)LorveLio.M.Repository.CamConfig.Area2X)));
                int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area2Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area2Height - (double)LorveLio.M.Repository.CamConfig.Area2Y)));
                int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area2Width - LorveLio.M.Repository.CamConfig.Area2X);
                int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area2Height - LorveLio.M.Repository.CamConfig.Area2Y);
                SetCAM2Visible(false);
                SetCAM2Location(ptx, pty);
                SetCAM2Size(1, 1);

                int ptx1 = (int)((int)LorveLio.M.Repository.CamConfig.Area4X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area4Width - (double)LorveLio.M.Repository.CamConfig.Area4X)));
                int pty1 = (int)((int)LorveLio.M.Repository.CamConfig.Area4Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area4Height - (double)LorveLio.M.Repository.CamConfig.Area4Y)));
                int ww2 = 380000 / (LorveLio.M.Repository.CamConfig.Area4Width - LorveLio.M.Repository.CamConfig.Area4X);
                int hh2 = 219000 / (LorveLio.M.Repository.CamConfig.Area4Height - LorveLio.M.Repository.CamConfig.Area4Y);
                SetCAM4Visible(false);
                SetCAM4Location(ptx1, pty1);
                SetCAM4Size(1, 1);

                int X = (int)((int)LorveLio.M.Repository.CamConfig.Area6X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area6Width - (double)LorveLio.M.Repository.CamConfig.Area6X)));
                int Y = (int)((int)LorveLio.M.Repository.CamConfig.Area6Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area6Height - (double)LorveLio.M.Repository.CamConfig.Area6Y)));
                int width = 380000 / (LorveLio.M.Repository.CamConfig.Area6Width - LorveLio.M.Repository.CamConfig.Area6X);
                int height = 219000 / (LorveLio.M.Repository.CamConfig.Area6Height - LorveLio.M.Repository.CamConfig.Area6Y);
                SetCAM6Visible(true);
                SetCAM6Location(X, Y);
                SetCAM6Size(width, height);

                int X1 = (int)((int)LorveLio.M.Repository.CamConfig.Area8X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area8Width - (double)LorveLio.M.Repository.CamConfig.Area8X)));
                int Y1 = (int)((int)LorveLio.M.Repository.CamConfig.Area8Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area8Height - (double)LorveLio.M.Repository.CamConfig.Area8Y)));
                int width1 = 380000 / (LorveLio.M.Repository.CamConfig.Area8Width - LorveLio.M.Repository.CamConfig.Area8X);
                int height1 = 219000 / (LorveLio.M.Repository.CamConfig.Area8Height - LorveLio.M.Repository.CamConfig.Area8Y);
                SetCAM8Visible(true);
                SetCAM8Location(X1, Y1);
                SetCAM8Size(width1, height1);

            }
            else
            {
                int ptx = (int)((int)LorveLio.M.Repository.CamConfig.Area2X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area2Width - (double)LorveLio.M.Repository.CamConfig.Area2X)));
                int pty = (int)((int)LorveLio.M.Repository.CamConfig.Area2Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area2Height - (double)LorveLio.M.Repository.CamConfig.Area2Y)));
                int ww1 = 380000 / (LorveLio.M.Repository.CamConfig.Area2Width - LorveLio.M.Repository.CamConfig.Area2X);
                int hh1 = 219000 / (LorveLio.M.Repository.CamConfig.Area2Height - LorveLio.M.Repository.CamConfig.Area2Y);
                SetCAM2Visible(true);
                SetCAM2Location(ptx, pty);
                SetCAM2Size(ww1, hh1);

                int ptx1 = (int)((int)LorveLio.M.Repository.CamConfig.Area4X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area4Width - (double)LorveLio.M.Repository.CamConfig.Area4X)));
                int pty1 = (int)((int)LorveLio.M.Repository.CamConfig.Area4Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area4Height - (double)LorveLio.M.Repository.CamConfig.Area4Y)));
                int ww2 = 380000 / (LorveLio.M.Repository.CamConfig.Area4Width - LorveLio.M.Repository.CamConfig.Area4X);
                int hh2 = 219000 / (LorveLio.M.Repository.CamConfig.Area4Height - LorveLio.M.Repository.CamConfig.Area4Y);
                SetCAM4Visible(true);
                SetCAM4Location(ptx1, pty1);
                SetCAM4Size(ww2, hh2);

                int X = (int)((int)LorveLio.M.Repository.CamConfig.Area6X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area6Width - (double)LorveLio.M.Repository.CamConfig.Area6X)));
                int Y = (int)((int)LorveLio.M.Repository.CamConfig.Area6Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area6Height - (double)LorveLio.M.Repository.CamConfig.Area6Y)));
                int width = 380000 / (LorveLio.M.Repository.CamConfig.Area6Width - LorveLio.M.Repository.CamConfig.Area6X);
                int height = 219000 / (LorveLio.M.Repository.CamConfig.Area6Height - LorveLio.M.Repository.CamConfig.Area6Y);
                SetCAM6Visible(false);
                SetCAM6Location(X, Y);
                SetCAM6Size(1, 1);

                int X1 = (int)((int)LorveLio.M.Repository.CamConfig.Area8X * (-475.0 / ((double)LorveLio.M.Repository.CamConfig.Area8Width - (double)LorveLio.M.Repository.CamConfig.Area8X)));
                int Y1 = (int)((int)LorveLio.M.Repository.CamConfig.Area8Y * (-365.0 / ((double)LorveLio.M.Repository.CamConfig.Area8Height - (double)LorveLio.M.Repository.CamConfig.Area8Y)));
                int width1 = 380000 / (LorveLio.M.Repository.CamConfig.Area8Width - LorveLio.M.Repository.CamConfig.Area8X);
                int height1 = 219000 / (LorveLio.M.Repository.CamConfig.Area8Height - LorveLio.M.Repository.CamConfig.Area8Y);
                SetCAM8Visible(false);
                SetCAM8Location(X1, Y1);
                SetCAM8Size(1, 1);
            }
        }
        #endregion

        #region Controller LAN
        /// <summary>
        /// Stops swipe delivery but keeps the watcher: the controller list is detached and the
        /// polling timer stopped, and RunLAN attaches both again.
        /// </summary>
        private void exitIPLAN()
        {
            if (watching != null)
            {
                watching.WatchingController = null;
                timerUpdateDoorInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Watcher event handler: it only queues the raw text under the queue lock, and parsing
        /// happens later on the timer.
        /// </summary>
        private void evtNewInfoCallBack(string text)
        {
            receivedPktCount++;
            lock (QueRecText.SyncRoot)
            {
                QueRecText.Enqueue(text);
            }
        }

        /// <summary>
        /// Builds the one-row controller table from the reader settings and binds it to the hidden
        /// grid; status and clock start empty and updateControllerStatus fills them.
        /// </summary>
        private void setup()
        {
            DataTable controllers = new DataTable();
            controllers.Columns.Add("f_ControllerSN");
            controllers.Columns.Add("f_IP");
            controllers.Columns.Add("f_Port");
            controllers.Columns.Add("f_Status");
            controllers.Columns.Add("f_Clock");

            DataRow row = controllers.NewRow();
            row["f_ControllerSN"] = ReaderIP.readerobj.ControllerSN;
            row["f_IP"] = ReaderIP.readerobj.IP;
            row["f_Port"] = ReaderIP.readerobj.Port;
            row["f_Status"] = "";
            row["f_Clock"] = "";
            controllers.Rows.Add(row);

            dataGridView1.DataSource = controllers;
        }

        /// <summary>
        /// Starts or restarts watching. It clears pending swipes, turns each grid row with a
        /// numeric serial into a controller keyed by serial, hands the set to the watcher and
        /// starts 200 ms polling. With no valid row the watcher is detached and polling stays off.
        /// </summary>
        private void RunLAN()
        {
            QueRecText.Clear();
            dataGridView1.RefreshEdit();
            if (dataGridView1.Rows.Count <= 0)
                return;

            // The handler is subscribed only when the watcher is first created, so calling RunLAN
            // again after F3, F4 or F7 does not add a second subscription.
            if (watching == null)
            {
                watching = new wgWatchingService();
                watching.EventHandler += new OnEventHandler(evtNewInfoCallBack);
            }
            timerUpdateDoorInfo.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            Dictionary<int, wgMjController> controllers = new Dictionary<int, wgMjController>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Rows without a numeric serial are skipped.
                if (row.Cells["f_ControllerSN"].Value == null)
                    continue;

                int sn;
                if (!int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out sn))
                    continue;

                wgMjControllerWatching = new wgMjController();
                wgMjControllerWatching.ControllerSN = sn;
                if (row.Cells["f_IP"].Value != null)
                {
                    wgMjControllerWatching.IP = row.Cells["f_IP"].Value.ToString();
                }
                if (row.Cells["f_Port"].Value != null)
                {
                    int port;
                    // An unparsable port leaves the controller's default port.
                    if (int.TryParse(row.Cells["f_Port"].Value.ToString(), out port))
                    {
                        wgMjControllerWatching.PORT = port;
                    }
                }
                // Dictionary.Add throws on a repeated serial; setup adds a single row.
                controllers.Add(wgMjControllerWatching.ControllerSN, wgMjControllerWatching);
            }

            if (controllers.Count > 0)
            {
                watching.WatchingController = controllers;
                timerUpdateDoorInfo.Interval = 200;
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
        /// Drains the swipe queue on the UI thread, passing one record at a time to
        /// txtInfoUpdateEntry.
        /// </summary>
        private void txtInfoHaveNewInfoEntry()
        {
            // Returns at once if a drain is already running or the watcher has been detached.
            if (dealingTxt > 0)
                return;
            if (watching.WatchingController == null)
                return;

            System.Threading.Interlocked.Exchange(ref dealingTxt, 1);

            // 20,000,000 ticks of 100 ns make 2 seconds. Every 2 s of draining, the loop checks
            // whether the watcher was detached and stops if so, leaving the rest in the queue.
            long checkInterval = 20000000L;
            long nextCheck = DateTime.Now.Ticks + checkInterval;
            while (QueRecText.Count > 0)
            {
                object info;
                lock (QueRecText.SyncRoot)
                {
                    info = QueRecText.Dequeue();
                }
                txtInfoUpdateEntry(info);
                infoRowsCount++;

                if (DateTime.Now.Ticks > nextCheck)
                {
                    nextCheck = DateTime.Now.Ticks + checkInterval;
                    if (watching.WatchingController == null)
                        break;
                }
            }
            Application.DoEvents();
            System.Threading.Interlocked.Exchange(ref dealingTxt, 0);
        }

        /// <summary>
        /// Parses one raw record, checks that it came from a watched controller, converts the card
        /// number into the id format CarProcess uses, and routes the swipe by door to lane 1 or
        /// lane 2. In a lane, CarProcess.GetIdPart picks the camera pair (20 and above alternate,
        /// below 20 default) and the handler: part 99 on the alternate pair or 9 on the default
        /// pair goes to the management handler, and any other part to the ordinary one. Exceptions
        /// are swallowed.
        /// </summary>
        private void txtInfoUpdateEntry(object info)
        {
            wgMjControllerSwipeRecord record = new wgMjControllerSwipeRecord(info as string);
            // A zero serial means the text did not parse as a swipe.
            if (record.ControllerSN == 0u)
                return;

            try
            {
                if (!watching.WatchingController.ContainsKey((int)record.ControllerSN))
                    return;

                lblDoorNo.Text = record.DoorNo.ToString();
                // CardID is written in upper-case hex; ids of 6 or 7 digits are left-padded to 8,
                // so "ABCDEF" becomes "00ABCDEF", while shorter or longer ones stay as they are.
                lblIDCard.Text = record.CardID.ToString("X");
                while (lblIDCard.Text.Length < 8 && lblIDCard.Text.Length > 5)
                {
                    lblIDCard.Text = "0" + lblIDCard.Text;
                }
                // ReverseID turns the padded hex into the card id used for lookups; an empty
                // result is ignored below.
                string cardId = CarProcess.ReverseID(lblIDCard.Text);
                int door = int.Parse(lblDoorNo.Text);

                // Reader1 and Reader3 both feed lane 1, and Reader2 and Reader4 lane 2.
                if (door == ReaderIP.readerobj.Reader1 || door == ReaderIP.readerobj.Reader3)
                {
                    if (cardId == "") return;
                    // Claims handling for lane 1; if lane 2 holds it, this swipe is dropped.
                    if (isAccess == 0) isAccess = 1;
                    if (isAccess != 1) return;

                    int part = CarProcess.GetIdPart(cardId);
                    if (CarProcess.GetIdPart(cardId) >= 20)
                    {
                        // The views are swapped only when the flag changes, so consecutive cards
                        // of the same group do not redraw them.
                        if (!isOtoOUT1)
                        {
                            isOtoOUT1 = true;
                            SwapCAMOUT1();
                        }
                        if (part == 99)
                            OndataChangedMaster1(cardId);
                        else
                            OndataChanged1(cardId);
                        // Released after the handler returns.
                        isAccess = 0;
                    }
                    else
                    {
                        if (isOtoOUT1)
                        {
                            isOtoOUT1 = false;
                            SwapCAMOUT1();
                        }
                        if (part == 9)
                            OndataChangedMaster1(cardId);
                        else
                            OndataChanged1(cardId);
                        isAccess = 0;
                    }
                }
                else if (door == ReaderIP.readerobj.Reader2 || door == ReaderIP.readerobj.Reader4)
                {
                    if (cardId == "") return;
                    // Claims handling for lane 2; a swipe is dropped while lane 1 holds it.
                    if (isAccess == 0) isAccess = 2;
                    if (isAccess != 2) return;

                    int part = CarProcess.GetIdPart(cardId);
                    if (part >= 20)
                    {
                        if (!isOtoOUT2)
                        {
                            isOtoOUT2 = true;
                            SwapCAMOUT2();
                        }
                        if (part == 99)
                            OndataChangedMaster2(cardId);
                        else
                            OndataChanged2(cardId);
                        isAccess = 0;
                    }
                    else
                    {
                        if (isOtoOUT2)
                        {
                            isOtoOUT2 = false;
                            SwapCAMOUT2();
                        }
                        if (part == 9)
                            OndataChangedMaster2(cardId);
                        else
                            OndataChanged2(cardId);
                        isAccess = 0;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls each watched controller and writes the result into its grid row: -1 shows "failed"
        /// with no clock, 1 shows "OK" with the controller clock, and other values leave the row
        /// unchanged.
        /// </summary>
        private void updateControllerStatus()
        {
            if (watching == null)
                return;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["f_ControllerSN"].Value == null)
                    continue;

                int sn;
                if (!int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out sn))
                    continue;

                wgMjControllerRunInformation runInfo = null;
                int status = watching.CheckControllerCommStatus(sn, ref runInfo);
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
        #endregion

        #region MasterCard
        /// <summary>
        /// Opens a barrier by pushing a door configuration, DoorDelaySet(door, 1) and
        /// DoorControlSet(door, 3), to the controller with the given serial and IP, then sending a
        /// remote open for that door. The serial must be numeric; otherwise Convert.ToInt32 throws
        /// and the calling handler catches it.
        /// </summary>
        private void OpenParieIP(int Door, string SN, string ip)
        {
            wgMjControllerConfigure ctlrConfigObj = new wgMjControllerConfigure();

            ctlrConfigObj.DoorDelaySet(Door, 1);
            ctlrConfigObj.DoorControlSet(Door, 3);

            wgMjController1.ControllerSN = System.Convert.ToInt32(SN);
            wgMjController1.IP = ip;
            wgMjController1.UpdateConfigureIP(ctlrConfigObj);

            wgMjController1.RemoteOpenDoorIP(Door);
        }

        private void timermaster_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region CountDown

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        #endregion

        #region Other

        private void label7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts ticks from 1 to 10 on lbltimer. The tick after 10 resets the count, clears the
        /// UHF ids and their label and stops the timer, which at the 1000 ms interval is about 11
        /// seconds after start.
        /// </summary>
        private void CountDown_Tick(object sender, EventArgs e)
        {
            if (count != 10)
            {
                count = count + 1;
                lbltimer.Text = count.ToString();
            }
            else
            { count = 0;
                olduhf1 = null;
                olduhf2 = null;
                lbliduhf.Text = "";
                this.CountDown.Enabled = false;
            }
        }


        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the components container, which holds the timers, and then the base form.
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
        /// Builds the 1920×1080 borderless layout: lane 1's plate, cost and entry-time labels with
        /// HINH1/HINH3 on the left, lane 2's with HINH2/HINH4 on the right, the four camera group
        /// boxes in the middle, the red and yellow bars around the image columns, and the hidden
        /// controller grid. It creates the timers in components: timer1 for the clock and
        /// timerUpdateDoorInfo enabled from the start, timer2 at 5000 ms, and CountDown and
        /// timermaster at 1000 ms and disabled. It also wires KeyDown and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSmartCardOutOut));
            this.HINH2 = new System.Windows.Forms.PictureBox();
            this.camera1Combo = new System.Windows.Forms.ComboBox();
            this.HINH1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblNhanVien = new System.Windows.Forms.Label();
            this.lblLed3 = new System.Windows.Forms.Label();
            this.lblLed1 = new System.Windows.Forms.Label();
            this.lblLed2 = new System.Windows.Forms.Label();
            this.lblLed4 = new System.Windows.Forms.Label();
            this.lblLed7 = new System.Windows.Forms.Label();
            this.lblLed5 = new System.Windows.Forms.Label();
            this.lblLed6 = new System.Windows.Forms.Label();
            this.lblLed8 = new System.Windows.Forms.Label();
            this.PicTicketImgaes1 = new System.Windows.Forms.PictureBox();
            this.PicTicketImgaes2 = new System.Windows.Forms.PictureBox();
            this.lblCty2 = new System.Windows.Forms.Label();
            this.lblTen2 = new System.Windows.Forms.Label();
            this.lblHieu2 = new System.Windows.Forms.Label();
            this.lblTen1 = new System.Windows.Forms.Label();
            this.lblHieu1 = new System.Windows.Forms.Label();
            this.lblWarning2 = new System.Windows.Forms.Label();
            this.lblWarning1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDigit1 = new System.Windows.Forms.Label();
            this.lblDigit2 = new System.Windows.Forms.Label();
            this.lblTien1 = new System.Windows.Forms.Label();
            this.lblTien2 = new System.Windows.Forms.Label();
            this.lblTimeStart2 = new System.Windows.Forms.Label();
            this.lblTimeStart1 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbDu = new System.Windows.Forms.Label();
            this.lbTon = new System.Windows.Forms.Label();
            this.logo = new System.Windows.Forms.PictureBox();
            this.lbNgay = new System.Windows.Forms.Label();
            this.lblBlack3 = new System.Windows.Forms.Label();
            this.lblBlack1 = new System.Windows.Forms.Label();
            this.lblBlack2 = new System.Windows.Forms.Label();
            this.lblBlack4 = new System.Windows.Forms.Label();
            this.lblBlack7 = new System.Windows.Forms.Label();
            this.lblBlack5 = new System.Windows.Forms.Label();
            this.lblBlack6 = new System.Windows.Forms.Label();
            this.lblBlack8 = new System.Windows.Forms.Label();
            this.lblCty1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cam1 = new System.Windows.Forms.PictureBox();
            this.cam2 = new System.Windows.Forms.PictureBox();
            this.cam3 = new System.Windows.Forms.PictureBox();
            this.cam4 = new System.Windows.Forms.PictureBox();
            this.HINH3 = new System.Windows.Forms.PictureBox();
            this.HINH4 = new System.Windows.Forms.PictureBox();
            this.lbid1 = new System.Windows.Forms.Label();
            this.lbid2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cam5 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cam6 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cam7 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cam8 = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.timerUpdateDoorInfo = new System.Windows.Forms.Timer(this.components);
            this.timermaster = new System.Windows.Forms.Timer(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.lbliduhf = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.CountDown = new System.Windows.Forms.Timer(this.components);
            this.lbltimer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.HINH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam5)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam6)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam7)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // HINH2
            // 
            this.HINH2.BackColor = System.Drawing.Color.Transparent;
            this.HINH2.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH2.Enabled = false;
            this.HINH2.Image = ((System.Drawing.Image)(resources.GetObject("HINH2.Image")));
            this.HINH2.Location = new System.Drawing.Point(1447, 202);
            this.HINH2.Name = "HINH2";
            this.HINH2.Size = new System.Drawing.Size(470, 365);
            this.HINH2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH2.TabIndex = 11;
            this.HINH2.TabStop = false;
            // 
            // camera1Combo
            // 
            this.camera1Combo.Enabled = false;
            this.camera1Combo.FormattingEnabled = true;
            this.camera1Combo.Location = new System.Drawing.Point(12, 7);
            this.camera1Combo.Name = "camera1Combo";
            this.camera1Combo.Size = new System.Drawing.Size(29, 21);
            this.camera1Combo.TabIndex = 43;
            this.camera1Combo.Visible = false;
            // 
            // HINH1
            // 
            this.HINH1.BackColor = System.Drawing.Color.Transparent;
            this.HINH1.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH1.Enabled = false;
            this.HINH1.Image = ((System.Drawing.Image)(resources.GetObject("HINH1.Image")));
            this.HINH1.Location = new System.Drawing.Point(3, 198);
            this.HINH1.Name = "HINH1";
            this.HINH1.Size = new System.Drawing.Size(470, 365);
            this.HINH1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH1.TabIndex = 55;
            this.HINH1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblNhanVien
            // 
            this.lblNhanVien.AutoSize = true;
            this.lblNhanVien.BackColor = System.Drawing.Color.Transparent;
            this.lblNhanVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNhanVien.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblNhanVien.Location = new System.Drawing.Point(1778, 11);
            this.lblNhanVien.Name = "lblNhanVien";
            this.lblNhanVien.Size = new System.Drawing.Size(118, 13);
            this.lblNhanVien.TabIndex = 72;
            this.lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
            // 
            // lblLed3
            // 
            this.lblLed3.BackColor = System.Drawing.Color.Red;
            this.lblLed3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed3.ForeColor = System.Drawing.Color.White;
            this.lblLed3.Location = new System.Drawing.Point(3, 924);
            this.lblLed3.Name = "lblLed3";
            this.lblLed3.Size = new System.Drawing.Size(470, 5);
            this.lblLed3.TabIndex = 101;
            this.lblLed3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed3.Visible = false;
            // 
            // lblLed1
            // 
            this.lblLed1.BackColor = System.Drawing.Color.Red;
            this.lblLed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed1.ForeColor = System.Drawing.Color.White;
            this.lblLed1.Location = new System.Drawing.Point(2, 200);
            this.lblLed1.Name = "lblLed1";
            this.lblLed1.Size = new System.Drawing.Size(470, 5);
            this.lblLed1.TabIndex = 100;
            this.lblLed1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed1.Visible = false;
            // 
            // lblLed2
            // 
            this.lblLed2.BackColor = System.Drawing.Color.Red;
            this.lblLed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed2.ForeColor = System.Drawing.Color.White;
            this.lblLed2.Location = new System.Drawing.Point(469, 199);
            this.lblLed2.Name = "lblLed2";
            this.lblLed2.Size = new System.Drawing.Size(5, 730);
            this.lblLed2.TabIndex = 99;
            this.lblLed2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed2.Visible = false;
            // 
            // lblLed4
            // 
            this.lblLed4.BackColor = System.Drawing.Color.Red;
            this.lblLed4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed4.ForeColor = System.Drawing.Color.White;
            this.lblLed4.Location = new System.Drawing.Point(4, 200);
            this.lblLed4.Name = "lblLed4";
            this.lblLed4.Size = new System.Drawing.Size(5, 730);
            this.lblLed4.TabIndex = 98;
            this.lblLed4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed4.Visible = false;
            // 
            // lblLed7
            // 
            this.lblLed7.BackColor = System.Drawing.Color.Red;
            this.lblLed7.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed7.ForeColor = System.Drawing.Color.White;
            this.lblLed7.Location = new System.Drawing.Point(1445, 927);
            this.lblLed7.Name = "lblLed7";
            this.lblLed7.Size = new System.Drawing.Size(470, 5);
            this.lblLed7.TabIndex = 105;
            this.lblLed7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed7.Visible = false;
            // 
            // lblLed5
            // 
            this.lblLed5.BackColor = System.Drawing.Color.Red;
            this.lblLed5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed5.ForeColor = System.Drawing.Color.White;
            this.lblLed5.Location = new System.Drawing.Point(1446, 202);
            this.lblLed5.Name = "lblLed5";
            this.lblLed5.Size = new System.Drawing.Size(470, 5);
            this.lblLed5.TabIndex = 104;
            this.lblLed5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed5.Visible = false;
            // 
            // lblLed6
            // 
            this.lblLed6.BackColor = System.Drawing.Color.Red;
            this.lblLed6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed6.ForeColor = System.Drawing.Color.White;
            this.lblLed6.Location = new System.Drawing.Point(1912, 203);
            this.lblLed6.Name = "lblLed6";
            this.lblLed6.Size = new System.Drawing.Size(5, 730);
            this.lblLed6.TabIndex = 103;
            this.lblLed6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed6.Visible = false;
            // 
            // lblLed8
            // 
            this.lblLed8.BackColor = System.Drawing.Color.Red;
            this.lblLed8.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed8.ForeColor = System.Drawing.Color.White;
            this.lblLed8.Location = new System.Drawing.Point(1447, 201);
            this.lblLed8.Name = "lblLed8";
            this.lblLed8.Size = new System.Drawing.Size(5, 730);
            this.lblLed8.TabIndex = 102;
            this.lblLed8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed8.Visible = false;
            // 
            // PicTicketImgaes1
            // 
            this.PicTicketImgaes1.BackColor = System.Drawing.Color.Transparent;
            this.PicTicketImgaes1.Location = new System.Drawing.Point(19, 1052);
            this.PicTicketImgaes1.Name = "PicTicketImgaes1";
            this.PicTicketImgaes1.Size = new System.Drawing.Size(23, 16);
            this.PicTicketImgaes1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicTicketImgaes1.TabIndex = 165;
            this.PicTicketImgaes1.TabStop = false;
            this.PicTicketImgaes1.Visible = false;
            // 
            // PicTicketImgaes2
            // 
            this.PicTicketImgaes2.BackColor = System.Drawing.Color.Transparent;
            this.PicTicketImgaes2.Location = new System.Drawing.Point(1723, 941);
            this.PicTicketImgaes2.Name = "PicTicketImgaes2";
            this.PicTicketImgaes2.Size = new System.Drawing.Size(107, 101);
            this.PicTicketImgaes2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicTicketImgaes2.TabIndex = 164;
            this.PicTicketImgaes2.TabStop = false;
            this.PicTicketImgaes2.Visible = false;
            // 
            // lblCty2
            // 
            this.lblCty2.BackColor = System.Drawing.Color.Transparent;
            this.lblCty2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCty2.ForeColor = System.Drawing.Color.Teal;
            this.lblCty2.Location = new System.Drawing.Point(1287, 1005);
            this.lblCty2.Name = "lblCty2";
            this.lblCty2.Size = new System.Drawing.Size(296, 23);
            this.lblCty2.TabIndex = 163;
            this.lblCty2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTen2
            // 
            this.lblTen2.BackColor = System.Drawing.Color.Transparent;
            this.lblTen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen2.ForeColor = System.Drawing.Color.Teal;
            this.lblTen2.Location = new System.Drawing.Point(1287, 980);
            this.lblTen2.Name = "lblTen2";
            this.lblTen2.Size = new System.Drawing.Size(296, 23);
            this.lblTen2.TabIndex = 162;
            this.lblTen2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHieu2
            // 
            this.lblHieu2.BackColor = System.Drawing.Color.Transparent;
            this.lblHieu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHieu2.ForeColor = System.Drawing.Color.Teal;
            this.lblHieu2.Location = new System.Drawing.Point(1287, 1030);
            this.lblHieu2.Name = "lblHieu2";
            this.lblHieu2.Size = new System.Drawing.Size(296, 23);
            this.lblHieu2.TabIndex = 160;
            this.lblHieu2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTen1
            // 
            this.lblTen1.BackColor = System.Drawing.Color.Transparent;
            this.lblTen1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen1.ForeColor = System.Drawing.Color.Teal;
            this.lblTen1.Location = new System.Drawing.Point(272, 980);
            this.lblTen1.Name = "lblTen1";
            this.lblTen1.Size = new System.Drawing.Size(296, 23);
            this.lblTen1.TabIndex = 158;
            this.lblTen1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHieu1
            // 
            this.lblHieu1.BackColor = System.Drawing.Color.Transparent;
            this.lblHieu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHieu1.ForeColor = System.Drawing.Color.Teal;
            this.lblHieu1.Location = new System.Drawing.Point(272, 1030);
            this.lblHieu1.Name = "lblHieu1";
            this.lblHieu1.Size = new System.Drawing.Size(296, 23);
            this.lblHieu1.TabIndex = 156;
            this.lblHieu1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarning2
            // 
            this.lblWarning2.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblWarning2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblWarning2.Location = new System.Drawing.Point(1403, 940);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(296, 23);
            this.lblWarning2.TabIndex = 75;
            this.lblWarning2.Text = "Thông báo";
            this.lblWarning2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarning1
            // 
            this.lblWarning1.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblWarning1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblWarning1.Location = new System.Drawing.Point(220, 939);
            this.lblWarning1.Name = "lblWarning1";
            this.lblWarning1.Size = new System.Drawing.Size(296, 23);
            this.lblWarning1.TabIndex = 53;
            this.lblWarning1.Text = "Thông báo ";
            this.lblWarning1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(450, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 15);
            this.label7.TabIndex = 207;
            this.label7.Text = "XE RA";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(1423, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 15);
            this.label4.TabIndex = 208;
            this.label4.Text = "XE RA";
            // 
            // lblDigit1
            // 
            this.lblDigit1.BackColor = System.Drawing.Color.Transparent;
            this.lblDigit1.Font = new System.Drawing.Font("Times New Roman", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblDigit1.ForeColor = System.Drawing.Color.Red;
            this.lblDigit1.Location = new System.Drawing.Point(26, 57);
            this.lblDigit1.Name = "lblDigit1";
            this.lblDigit1.Size = new System.Drawing.Size(304, 32);
            this.lblDigit1.TabIndex = 210;
            this.lblDigit1.Text = "BIỂN SỐ";
            this.lblDigit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDigit2
            // 
            this.lblDigit2.BackColor = System.Drawing.Color.Transparent;
            this.lblDigit2.Font = new System.Drawing.Font("Times New Roman", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblDigit2.ForeColor = System.Drawing.Color.Red;
            this.lblDigit2.Location = new System.Drawing.Point(1574, 59);
            this.lblDigit2.Name = "lblDigit2";
            this.lblDigit2.Size = new System.Drawing.Size(308, 32);
            this.lblDigit2.TabIndex = 211;
            this.lblDigit2.Text = "BIỂN SỐ";
            this.lblDigit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTien1
            // 
            this.lblTien1.BackColor = System.Drawing.Color.Transparent;
            this.lblTien1.Font = new System.Drawing.Font("Times New Roman", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblTien1.ForeColor = System.Drawing.Color.Green;
            this.lblTien1.Location = new System.Drawing.Point(26, 95);
            this.lblTien1.Name = "lblTien1";
            this.lblTien1.Size = new System.Drawing.Size(304, 30);
            this.lblTien1.TabIndex = 212;
            this.lblTien1.Text = "TIỀN";
            this.lblTien1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTien2
            // 
            this.lblTien2.BackColor = System.Drawing.Color.Transparent;
            this.lblTien2.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold);
            this.lblTien2.ForeColor = System.Drawing.Color.Green;
            this.lblTien2.Location = new System.Drawing.Point(1574, 95);
            this.lblTien2.Name = "lblTien2";
            this.lblTien2.Size = new System.Drawing.Size(308, 30);
            this.lblTien2.TabIndex = 213;
            this.lblTien2.Text = "TIỀN";
            this.lblTien2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeStart2
            // 
            this.lblTimeStart2.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeStart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeStart2.ForeColor = System.Drawing.Color.White;
            this.lblTimeStart2.Location = new System.Drawing.Point(1662, 164);
            this.lblTimeStart2.Name = "lblTimeStart2";
            this.lblTimeStart2.Size = new System.Drawing.Size(206, 30);
            this.lblTimeStart2.TabIndex = 214;
            this.lblTimeStart2.Text = "Thời gian vào";
            this.lblTimeStart2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeStart1
            // 
            this.lblTimeStart1.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeStart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeStart1.ForeColor = System.Drawing.Color.White;
            this.lblTimeStart1.Location = new System.Drawing.Point(8, 164);
            this.lblTimeStart1.Name = "lblTimeStart1";
            this.lblTimeStart1.Size = new System.Drawing.Size(165, 30);
            this.lblTimeStart1.TabIndex = 215;
            this.lblTimeStart1.Text = "Thời gian vào";
            this.lblTimeStart1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(474, -1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 23);
            this.label20.TabIndex = 224;
            this.label20.Text = " ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Visible = false;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(806, 85);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(97, 27);
            this.label21.TabIndex = 223;
            this.label21.Text = "XE TỒN";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDu
            // 
            this.lbDu.BackColor = System.Drawing.Color.Transparent;
            this.lbDu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDu.ForeColor = System.Drawing.Color.White;
            this.lbDu.Location = new System.Drawing.Point(540, -1);
            this.lbDu.Name = "lbDu";
            this.lbDu.Size = new System.Drawing.Size(57, 23);
            this.lbDu.TabIndex = 220;
            this.lbDu.Text = " ";
            this.lbDu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDu.Visible = false;
            // 
            // lbTon
            // 
            this.lbTon.BackColor = System.Drawing.Color.Transparent;
            this.lbTon.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTon.ForeColor = System.Drawing.Color.White;
            this.lbTon.Location = new System.Drawing.Point(909, 85);
            this.lbTon.Name = "lbTon";
            this.lbTon.Size = new System.Drawing.Size(112, 27);
            this.lbTon.TabIndex = 219;
            this.lbTon.Text = "0";
            this.lbTon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.Transparent;
            this.logo.Location = new System.Drawing.Point(702, 60);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(104, 76);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logo.TabIndex = 216;
            this.logo.TabStop = false;
            // 
            // lbNgay
            // 
            this.lbNgay.BackColor = System.Drawing.Color.Transparent;
            this.lbNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNgay.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbNgay.Location = new System.Drawing.Point(61, 4);
            this.lbNgay.Name = "lbNgay";
            this.lbNgay.Size = new System.Drawing.Size(126, 24);
            this.lbNgay.TabIndex = 225;
            this.lbNgay.Text = "23/09/13 18:12:22";
            this.lbNgay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBlack3
            // 
            this.lblBlack3.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack3.ForeColor = System.Drawing.Color.White;
            this.lblBlack3.Location = new System.Drawing.Point(4, 924);
            this.lblBlack3.Name = "lblBlack3";
            this.lblBlack3.Size = new System.Drawing.Size(470, 5);
            this.lblBlack3.TabIndex = 241;
            this.lblBlack3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack1
            // 
            this.lblBlack1.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack1.ForeColor = System.Drawing.Color.White;
            this.lblBlack1.Location = new System.Drawing.Point(2, 200);
            this.lblBlack1.Name = "lblBlack1";
            this.lblBlack1.Size = new System.Drawing.Size(470, 5);
            this.lblBlack1.TabIndex = 240;
            this.lblBlack1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack2
            // 
            this.lblBlack2.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack2.ForeColor = System.Drawing.Color.White;
            this.lblBlack2.Location = new System.Drawing.Point(469, 199);
            this.lblBlack2.Name = "lblBlack2";
            this.lblBlack2.Size = new System.Drawing.Size(5, 730);
            this.lblBlack2.TabIndex = 239;
            this.lblBlack2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack4
            // 
            this.lblBlack4.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack4.ForeColor = System.Drawing.Color.White;
            this.lblBlack4.Location = new System.Drawing.Point(4, 198);
            this.lblBlack4.Name = "lblBlack4";
            this.lblBlack4.Size = new System.Drawing.Size(5, 730);
            this.lblBlack4.TabIndex = 238;
            this.lblBlack4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack7
            // 
            this.lblBlack7.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack7.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack7.ForeColor = System.Drawing.Color.White;
            this.lblBlack7.Location = new System.Drawing.Point(1445, 927);
            this.lblBlack7.Name = "lblBlack7";
            this.lblBlack7.Size = new System.Drawing.Size(470, 5);
            this.lblBlack7.TabIndex = 245;
            this.lblBlack7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack5
            // 
            this.lblBlack5.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack5.ForeColor = System.Drawing.Color.White;
            this.lblBlack5.Location = new System.Drawing.Point(1445, 202);
            this.lblBlack5.Name = "lblBlack5";
            this.lblBlack5.Size = new System.Drawing.Size(470, 5);
            this.lblBlack5.TabIndex = 244;
            this.lblBlack5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack6
            // 
            this.lblBlack6.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack6.ForeColor = System.Drawing.Color.White;
            this.lblBlack6.Location = new System.Drawing.Point(1912, 203);
            this.lblBlack6.Name = "lblBlack6";
            this.lblBlack6.Size = new System.Drawing.Size(5, 730);
            this.lblBlack6.TabIndex = 243;
            this.lblBlack6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack8
            // 
            this.lblBlack8.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack8.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack8.ForeColor = System.Drawing.Color.White;
            this.lblBlack8.Location = new System.Drawing.Point(1445, 201);
            this.lblBlack8.Name = "lblBlack8";
            this.lblBlack8.Size = new System.Drawing.Size(5, 730);
            this.lblBlack8.TabIndex = 242;
            this.lblBlack8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCty1
            // 
            this.lblCty1.BackColor = System.Drawing.Color.Transparent;
            this.lblCty1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCty1.ForeColor = System.Drawing.Color.Teal;
            this.lblCty1.Location = new System.Drawing.Point(272, 1005);
            this.lblCty1.Name = "lblCty1";
            this.lblCty1.Size = new System.Drawing.Size(296, 23);
            this.lblCty1.TabIndex = 250;
            this.lblCty1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(1693, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 251;
            this.label1.Text = "NHÂN VIÊN :";
            // 
            // cam1
            // 
            this.cam1.BackColor = System.Drawing.Color.Transparent;
            this.cam1.Image = global::LorveLio.Properties.Resources.cam1;
            this.cam1.Location = new System.Drawing.Point(-22, 19);
            this.cam1.Name = "cam1";
            this.cam1.Size = new System.Drawing.Size(255, 260);
            this.cam1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam1.TabIndex = 252;
            this.cam1.TabStop = false;
            // 
            // cam2
            // 
            this.cam2.BackColor = System.Drawing.Color.Transparent;
            this.cam2.Image = global::LorveLio.Properties.Resources.cam2;
            this.cam2.Location = new System.Drawing.Point(25, 19);
            this.cam2.Name = "cam2";
            this.cam2.Size = new System.Drawing.Size(255, 260);
            this.cam2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam2.TabIndex = 253;
            this.cam2.TabStop = false;
            // 
            // cam3
            // 
            this.cam3.BackColor = System.Drawing.Color.Transparent;
            this.cam3.Image = global::LorveLio.Properties.Resources.cam3;
            this.cam3.Location = new System.Drawing.Point(-22, 26);
            this.cam3.Name = "cam3";
            this.cam3.Size = new System.Drawing.Size(255, 260);
            this.cam3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam3.TabIndex = 254;
            this.cam3.TabStop = false;
            // 
            // cam4
            // 
            this.cam4.BackColor = System.Drawing.Color.Transparent;
            this.cam4.Image = global::LorveLio.Properties.Resources.cam4;
            this.cam4.Location = new System.Drawing.Point(25, 26);
            this.cam4.Name = "cam4";
            this.cam4.Size = new System.Drawing.Size(255, 260);
            this.cam4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam4.TabIndex = 255;
            this.cam4.TabStop = false;
            // 
            // HINH3
            // 
            this.HINH3.BackColor = System.Drawing.Color.Transparent;
            this.HINH3.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH3.Enabled = false;
            this.HINH3.Image = ((System.Drawing.Image)(resources.GetObject("HINH3.Image")));
            this.HINH3.Location = new System.Drawing.Point(3, 564);
            this.HINH3.Name = "HINH3";
            this.HINH3.Size = new System.Drawing.Size(470, 365);
            this.HINH3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH3.TabIndex = 256;
            this.HINH3.TabStop = false;
            // 
            // HINH4
            // 
            this.HINH4.BackColor = System.Drawing.Color.Transparent;
            this.HINH4.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH4.Enabled = false;
            this.HINH4.Image = ((System.Drawing.Image)(resources.GetObject("HINH4.Image")));
            this.HINH4.Location = new System.Drawing.Point(1447, 567);
            this.HINH4.Name = "HINH4";
            this.HINH4.Size = new System.Drawing.Size(470, 365);
            this.HINH4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH4.TabIndex = 257;
            this.HINH4.TabStop = false;
            // 
            // lbid1
            // 
            this.lbid1.AutoSize = true;
            this.lbid1.Location = new System.Drawing.Point(448, 1022);
            this.lbid1.Name = "lbid1";
            this.lbid1.Size = new System.Drawing.Size(0, 13);
            this.lbid1.TabIndex = 258;
            this.lbid1.Visible = false;
            // 
            // lbid2
            // 
            this.lbid2.AutoSize = true;
            this.lbid2.Location = new System.Drawing.Point(1423, 1003);
            this.lbid2.Name = "lbid2";
            this.lbid2.Size = new System.Drawing.Size(0, 13);
            this.lbid2.TabIndex = 259;
            this.lbid2.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cam5);
            this.groupBox2.Controls.Add(this.cam1);
            this.groupBox2.Location = new System.Drawing.Point(487, 199);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(470, 365);
            this.groupBox2.TabIndex = 261;
            this.groupBox2.TabStop = false;
            // 
            // cam5
            // 
            this.cam5.BackColor = System.Drawing.Color.Transparent;
            this.cam5.Image = global::LorveLio.Properties.Resources.cam5;
            this.cam5.Location = new System.Drawing.Point(142, 164);
            this.cam5.Name = "cam5";
            this.cam5.Size = new System.Drawing.Size(84, 94);
            this.cam5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam5.TabIndex = 253;
            this.cam5.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cam6);
            this.groupBox3.Controls.Add(this.cam2);
            this.groupBox3.Location = new System.Drawing.Point(963, 199);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(470, 365);
            this.groupBox3.TabIndex = 262;
            this.groupBox3.TabStop = false;
            // 
            // cam6
            // 
            this.cam6.BackColor = System.Drawing.Color.Transparent;
            this.cam6.Image = global::LorveLio.Properties.Resources.cam6;
            this.cam6.Location = new System.Drawing.Point(162, 165);
            this.cam6.Name = "cam6";
            this.cam6.Size = new System.Drawing.Size(87, 95);
            this.cam6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam6.TabIndex = 254;
            this.cam6.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cam7);
            this.groupBox4.Controls.Add(this.cam3);
            this.groupBox4.Location = new System.Drawing.Point(487, 564);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(470, 365);
            this.groupBox4.TabIndex = 263;
            this.groupBox4.TabStop = false;
            // 
            // cam7
            // 
            this.cam7.BackColor = System.Drawing.Color.Transparent;
            this.cam7.Image = global::LorveLio.Properties.Resources.cam7;
            this.cam7.Location = new System.Drawing.Point(142, 154);
            this.cam7.Name = "cam7";
            this.cam7.Size = new System.Drawing.Size(84, 100);
            this.cam7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam7.TabIndex = 255;
            this.cam7.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cam8);
            this.groupBox5.Controls.Add(this.cam4);
            this.groupBox5.Location = new System.Drawing.Point(963, 564);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(470, 365);
            this.groupBox5.TabIndex = 264;
            this.groupBox5.TabStop = false;
            // 
            // cam8
            // 
            this.cam8.BackColor = System.Drawing.Color.Transparent;
            this.cam8.Image = global::LorveLio.Properties.Resources.cam8;
            this.cam8.Location = new System.Drawing.Point(177, 170);
            this.cam8.Name = "cam8";
            this.cam8.Size = new System.Drawing.Size(72, 90);
            this.cam8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam8.TabIndex = 256;
            this.cam8.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(30, 12);
            this.dataGridView1.TabIndex = 265;
            this.dataGridView1.Visible = false;
            // 
            // timerUpdateDoorInfo
            // 
            this.timerUpdateDoorInfo.Enabled = true;
            this.timerUpdateDoorInfo.Tick += new System.EventHandler(this.timerUpdateDoorInfo_Tick);
            // 
            // timermaster
            // 
            this.timermaster.Interval = 1000;
            this.timermaster.Tick += new System.EventHandler(this.timermaster_Tick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(746, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 371;
            this.label5.Text = "ID UHF:";
            // 
            // lbliduhf
            // 
            this.lbliduhf.AutoSize = true;
            this.lbliduhf.BackColor = System.Drawing.Color.Transparent;
            this.lbliduhf.Location = new System.Drawing.Point(806, 176);
            this.lbliduhf.Name = "lbliduhf";
            this.lbliduhf.Size = new System.Drawing.Size(0, 13);
            this.lbliduhf.TabIndex = 370;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // CountDown
            // 
            this.CountDown.Interval = 1000;
            this.CountDown.Tick += new System.EventHandler(this.CountDown_Tick);
            // 
            // lbltimer
            // 
            this.lbltimer.AutoSize = true;
            this.lbltimer.BackColor = System.Drawing.Color.Transparent;
            this.lbltimer.Location = new System.Drawing.Point(1066, 174);
            this.lbltimer.Name = "lbltimer";
            this.lbltimer.Size = new System.Drawing.Size(35, 13);
            this.lbltimer.TabIndex = 379;
            this.lbltimer.Text = "label4";
            // 
            // CameraSmartCardOutOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::LorveLio.Properties.Resources.M;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.lbltimer);
            this.Controls.Add(this.lblBlack7);
            this.Controls.Add(this.lblBlack5);
            this.Controls.Add(this.lblLed7);
            this.Controls.Add(this.lblLed5);
            this.Controls.Add(this.lblBlack6);
            this.Controls.Add(this.lblBlack8);
            this.Controls.Add(this.lblLed6);
            this.Controls.Add(this.lblLed8);
            this.Controls.Add(this.lblBlack1);
            this.Controls.Add(this.lblBlack2);
            this.Controls.Add(this.lblBlack4);
            this.Controls.Add(this.lblLed2);
            this.Controls.Add(this.lblLed4);
            this.Controls.Add(this.lblBlack3);
            this.Controls.Add(this.lblLed3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbliduhf);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbid2);
            this.Controls.Add(this.lbid1);
            this.Controls.Add(this.HINH3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCty1);
            this.Controls.Add(this.lblHieu2);
            this.Controls.Add(this.lblCty2);
            this.Controls.Add(this.PicTicketImgaes2);
            this.Controls.Add(this.lblTen2);
            this.Controls.Add(this.PicTicketImgaes1);
            this.Controls.Add(this.lblHieu1);
            this.Controls.Add(this.lblTen1);
            this.Controls.Add(this.lblWarning2);
            this.Controls.Add(this.lbNgay);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lblWarning1);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lbDu);
            this.Controls.Add(this.lbTon);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.lblTimeStart1);
            this.Controls.Add(this.lblTimeStart2);
            this.Controls.Add(this.lblTien2);
            this.Controls.Add(this.lblTien1);
            this.Controls.Add(this.lblDigit2);
            this.Controls.Add(this.lblDigit1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblLed1);
            this.Controls.Add(this.lblNhanVien);
            this.Controls.Add(this.HINH1);
            this.Controls.Add(this.camera1Combo);
            this.Controls.Add(this.HINH4);
            this.Controls.Add(this.HINH2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CameraSmartCardOutOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera SmartCard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraSmartCard2_Out_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CameraSmartCard2_Out_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.HINH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam5)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam6)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam7)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
