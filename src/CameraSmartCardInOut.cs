/*
 * Runs a two-lane vehicle gate screen: card swipes from access controllers drive vehicle entry on
 * lane 1 and exit on lane 2, with camera previews, captured images, optional plate reading and
 * barrier control. RunLAN builds the watched controller set from rows that setup puts in a hidden
 * grid. The service callback queues raw records, and a 200 ms timer drains them on the UI thread
 * through txtInfoUpdateEntry, which routes each card by controller serial and door to
 * OndataChanged1 or OndataChanged2. Those handlers and the key handler share the last car per
 * lane, the camera-mode flags and isAccess.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;

using LorveLio.C.Controller;
using LorveLio.W.Views;
using LorveLio.C.Other.Printer;
using WG3000_COMM.Core;
namespace LorveLio
{
    /// <summary>
    /// Borderless 1920x1080 form, per the designer settings below. The form's KeyDown and
    /// FormClosing handlers, plus two timers, are its only entry points besides the constructor.
    /// </summary>
    public class CameraSmartCardInOut : System.Windows.Forms.Form
    {
        /// <summary>
        /// While true, entry capture uses c5 and c7 instead of c1 and c3, and Barrier3 may open
        /// after an entry. txtInfoUpdateEntry changes it just before calling SwapCAMIN1, so the
        /// previews always follow the flag.
        /// </summary>
        private bool isOtoIN1 = false; // Trạng thái đảo cam cổng vào 1
        /// <summary>
        /// Read only by SwapCAMIN2: true shows cam6 and cam8, false shows cam2 and cam4.
        /// </summary>
        private bool isOtoIN2 = false; // Trạng thái đảo cam cổng vào 2
        /// <summary>
        /// Read only by SwapCAMOUT1, which toggles the same cam1/cam3 versus cam5/cam7 previews as
        /// SwapCAMIN1.
        /// </summary>
        private bool isOtoOUT1 = false; // Trạng thái đảo cam cổng ra 1
        /// <summary>
        /// While true, exit capture uses c6 and c8 instead of c2 and c4. It is set from the exit
        /// card's presence in WriteRFID, and SwapCAMOUT2 runs only when the value changes.
        /// </summary>
        private bool isOtoOUT2 = false; // Trạng thái đảo cam cổng ra 2
        /// <summary>
        /// Lane that owns the swipe being handled: 0 idle, 1 entry, 2 exit. A swipe claims it only
        /// when it is 0, a swipe for the other lane returns while it is held, and the branches put
        /// it back to 0 after handling.
        /// </summary>
        int isAccess = 0;
        #region
        /// <summary>
        /// Set when an entry swipe starts and cleared by a rejection or the next typed key. While
        /// it is set, the next character key replaces the plate label instead of appending, so the
        /// operator starts a fresh plate after each card.
        /// </summary>
        bool IsTickKey = false;
        /// <summary>
        /// Built in the constructor from camlist entries 0 to 7. The number in each name matches
        /// the cam picture box it streams into and the Area/Resolution settings GetImage crops
        /// with.
        /// </summary>
        CameraProcess c1, c2, c3, c4, c5, c6, c7, c8;
        /// <summary>
        /// Serial display opened on the LED2 setting. OndataChanged2 writes each exit cost to it,
        /// F9 closes and reopens it, and ForceClose closes it.
        /// </summary>
        SerialPortManager led2;
        /// <summary>
        /// CarProcess for the latest exit card that passed the repeat-swipe check. A repeat swipe
        /// calls checkExist on this object before it is replaced.
        /// </summary>
        CarProcess xeProcess2;
        /// <summary>
        /// Last exit car, rejected or not. A repeat swipe of the same card replays its rejection,
        /// and Enter opens the exit barrier for it. Enter, F9 and SetBlank2 clear it.
        /// </summary>
        Car xeOld2;
        /// <summary>
        /// CarProcess for the entry lane. The Space key reuses its Car's id to rebuild the process
        /// with a corrected plate.
        /// </summary>
        CarProcess xeProcess1;
        /// <summary>
        /// Last entry car, including rejected ones, so a repeat swipe or the Space key can act on
        /// it without another lookup. SetBlank1, SetBlank111, F9 and Space rejections clear it.
        /// </summary>
        Car xeOld1;

        /// <summary>
        /// Labels never added to the form, used as scratch storage while decoding a swipe record:
        /// the hex card id here and the door number below.
        /// </summary>
        Label lblIDCard = new Label();
        Label lblDoorNo = new Label();

        /// <summary>
        /// Raw swipe texts from the watching service. evtNewInfoCallBack fills it under SyncRoot
        /// and the UI-thread drain empties it. RunLAN and ForceClose discard whatever is waiting.
        /// </summary>
        System.Collections.Queue QueRecText = new System.Collections.Queue();
         #endregion
        /// <summary>
        /// Ticks counted by timerlanein since the last entry swipe restarted it. Each new entry
        /// swipe sets it back to 0.
        /// </summary>
        int countdownlanein = 0;
        int countdownlaneout = 0;
        /// <summary>
        /// Typing is accepted while the cleaned plate has at most 15 characters. The check runs
        /// before the append, so the longest plate reachable by keys is 16.
        /// </summary>
        const int soktnhapsoxe = 15;

        #region
        /// <summary>
        /// Every setter and getter in this form follows one pattern: called off the UI thread, it
        /// re-enters itself through Invoke with the same arguments; on the UI thread, it sets the
        /// control directly. Only the camera setters add an empty catch, so a failing Invoke, for
        /// example on a disposed form, is dropped silently.
        /// </summary>
        private void SetCAM5Visible(bool value)
        {
            try
            {
                if (cam5.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM5Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam5.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// The SwapCAM methods pass 1 by 1 here to shrink a preview they hide, and pass the
        /// computed size to show it again.
        /// </summary>
        private void SetCAM5Size(int width, int height)
        {
            try
            {
                if (cam5.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM5Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam5.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// X and Y are usually negative offsets from the layout math, so the configured crop area
        /// of the live picture lines up with the group box corner.
        /// </summary>
        private void SetCAM5Location(int X, int Y)
        {
            try
            {
                if (cam5.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM5Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam5.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// cam6 is the alternate first exit preview. The constructor lays it out like the others
        /// and then hides it.
        /// </summary>
        private void SetCAM6Visible(bool value)
        {
            try
            {
                if (cam6.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM6Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam6.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam6. It gets the full computed size only while SwapCAMOUT2 or SwapCAMIN2
        /// selects the alternate exit cameras.
        /// </summary>
        private void SetCAM6Size(int width, int height)
        {
            try
            {
                if (cam6.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM6Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam6.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam6, recomputed on each swap even when the preview is hidden.
        /// </summary>
        private void SetCAM6Location(int X, int Y)
        {
            try
            {
                if (cam6.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM6Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam6.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// cam7 is the alternate second entry preview, paired with cam5. Its crop feeds entry plate
        /// reading in alternate mode.
        /// </summary>
        private void SetCAM7Visible(bool value)
        {
            try
            {
                if (cam7.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM7Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam7.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam7, set to 1 by 1 whenever default entry cameras are active.
        /// </summary>
        private void SetCAM7Size(int width, int height)
        {
            try
            {
                if (cam7.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM7Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam7.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam7, in the same group box as cam3.
        /// </summary>
        private void SetCAM7Location(int X, int Y)
        {
            try
            {
                if (cam7.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM7Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam7.Location = new Point(X, Y);
                }
            }
            catch { }
        }
        
        /// <summary>
        /// cam8 is the alternate second exit preview, paired with cam6.
        /// </summary>
        private void SetCAM8Visible(bool value)
        {
            try
            {
                if (cam8.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM8Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam8.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam8, set to 1 by 1 when the default exit cameras are active.
        /// </summary>
        private void SetCAM8Size(int width, int height)
        {
            try
            {
                if (cam8.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM8Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam8.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam8, which shares a group box with cam4.
        /// </summary>
        private void SetCAM8Location(int X, int Y)
        {
            try
            {
                if (cam8.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM8Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam8.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// cam1 is the default first entry preview. SwapCAMIN1 and SwapCAMOUT1 hide it while their
        /// flag is true.
        /// </summary>
        private void SetCAM1Visible(bool value)
        {
            try
            {
                if (cam1.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM1Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam1.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam1. In the constructor it is applied only when c1 started a live stream.
        /// </summary>
        private void SetCAM1Size(int width, int height)
        {
            try
            {
                if (cam1.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM1Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam1.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam1, in the same group box as cam5.
        /// </summary>
        private void SetCAM1Location(int X, int Y)
        {
            try
            {
                if (cam1.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM1Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam1.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// cam2 is the default first exit preview, captured by OndataChanged2 unless isOtoOUT2 is
        /// set.
        /// </summary>
        private void SetCAM2Visible(bool value)
        {
            try
            {
                if (cam2.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM2Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam2.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam2, toggled against cam6 by the exit swap methods.
        /// </summary>
        private void SetCAM2Size(int width, int height)
        {
            try
            {
                if (cam2.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM2Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam2.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam2, sharing a group box with cam6.
        /// </summary>
        private void SetCAM2Location(int X, int Y)
        {
            try
            {
                if (cam2.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM2Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam2.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// cam3 is the default second entry preview. Its crop is the image passed to plate reading
        /// on entry.
        /// </summary>
        private void SetCAM3Visible(bool value)
        {
            try
            {
                if (cam3.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM3Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam3.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam3, toggled against cam7.
        /// </summary>
        private void SetCAM3Size(int width, int height)
        {
            try
            {
                if (cam3.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM3Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam3.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam3, in the same group box as cam7.
        /// </summary>
        private void SetCAM3Location(int X, int Y)
        {
            try
            {
                if (cam3.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM3Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam3.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// cam4 is the default second exit preview. Its crop is the one exit plate checks read.
        /// </summary>
        private void SetCAM4Visible(bool value)
        {
            try
            {
                if (cam4.InvokeRequired)
                {
                    SetVisibleCallback d = new SetVisibleCallback(SetCAM4Visible);
                    this.Invoke(d, new object[] { value });
                }
                else
                {
                    cam4.Visible = value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Sizing for cam4, toggled against cam8.
        /// </summary>
        private void SetCAM4Size(int width, int height)
        {
            try
            {
                if (cam4.InvokeRequired)
                {
                    SetSizeCallback d = new SetSizeCallback(SetCAM4Size);
                    this.Invoke(d, new object[] { width, height });
                }
                else
                {
                    cam4.Size = new System.Drawing.Size(width, height);
                }
            }
            catch { }
        }
        /// <summary>
        /// Location for cam4, sharing a group box with cam8.
        /// </summary>
        private void SetCAM4Location(int X, int Y)
        {
            try
            {
                if (cam4.InvokeRequired)
                {
                    SetLocationCallBack d = new SetLocationCallBack(SetCAM4Location);
                    this.Invoke(d, new object[] { X, Y });
                }
                else
                {
                    cam4.Location = new Point(X, Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a new DisplayProcess on each call and copies its Ton and conLai values into lbTon
        /// and lbDu. It runs after each recorded entry or exit and on Space, so the counters reload
        /// from DisplayProcess each time. lbDu is hidden in the designer, so only lbTon is seen.
        /// </summary>
        private void DisplayInfo()
        {
            LorveLio.C.Controller.DisplayProcess dp = new LorveLio.C.Controller.DisplayProcess();
            SetlbTon(dp.Ton);
            SetlbDu(dp.conLai);
        }
        /// <summary>
        /// Writes the count shown beside the header caption in the designer.
        /// </summary>
        private void SetlbTon(string text)
        {
            if (this.lbTon.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlbTon);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lbTon.Text = text;
            }
        }
        /// <summary>
        /// lbDu starts hidden in the designer, so this value is kept but not displayed unless it is
        /// made visible elsewhere.
        /// </summary>
        private void SetlbDu(string text)
        {
            if (this.lbDu.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlbDu);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lbDu.Text = text;
            }
        }
        #endregion
        /// <summary>
        /// Exit-lane customer name for monthly tickets. SetBlank2 passes an empty string, which
        /// leaves the label blank because, unlike the plate label, it has no placeholder.
        /// </summary>
        private void SetlblTenKH2(string text)
        {
            if (this.lblTen2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTenKH2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblTen2.Text = text;
            }
        }
        /// <summary>
        /// Exit-lane company line, filled only for monthly tickets.
        /// </summary>
        private void SetlblCty2(string text)
        {
            if (this.lblCty2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblCty2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblCty2.Text = text;
            }
        }
        /// <summary>
        /// Exit-lane car kind and expiry line, built as kind, then " /HH : ", then the end date in
        /// dd-MM-yy.
        /// </summary>
        private void SetlblHieuXe2(string text)
        {
            if (this.lblHieu2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblHieuXe2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblHieu2.Text = text;
            }
        }
        /// <summary>
        /// Shows or hides the exit monthly-ticket picture. SetBlank2 and the start of the full exit
        /// check hide it, and it is shown only when a ticket image loads.
        /// </summary>
        private void SetVisibleTicketImages2(bool value)
        {
            if (this.PicTicketImgaes2.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisibleTicketImages2);
                this.Invoke(d, new object[] { value });
            }
            else
                this.PicTicketImgaes2.Visible = value;
        }
        /// <summary>
        /// Entry-lane customer name for monthly tickets, cleared by each entry reset.
        /// </summary>
        private void SetlblTenKH1(string text)
        {
            if (this.lblTen1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTenKH1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblTen1.Text = text;
            }
        }

        /// <summary>
        /// lbid1 is a hidden label in the designer. This setter marshals like the others.
        /// </summary>
        private void Setlbid1(string text)
        {
            if (this.lbid1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbid1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lbid1.Text = text;
            }
        }
          /// <summary>
          /// Same for lbid2, the exit counterpart, also hidden in the designer.
          /// </summary>
          private void Setlbid2(string text)
        {
            if (this.lbid2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Setlbid2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lbid2.Text = text;
            }
        }

        /// <summary>
        /// Entry-lane company line for monthly tickets.
        /// </summary>
        private void SetlblCty1(string text)
        {
            if (this.lblCty1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblCty1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblCty1.Text = text;
            }
        }
        /// <summary>
        /// Entry-lane car kind and expiry line, in the same format as the exit side.
        /// </summary>
        private void SetlblHieuXe1(string text)
        {
            if (this.lblHieu1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblHieuXe1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblHieu1.Text = text;
            }
        }

        /// <summary>
        /// Entry monthly-ticket picture. The entry resets hide it, and OndataChanged1 shows it only
        /// when the stored ticket image loads.
        /// </summary>
        private void SetVisibleTicketImages1(bool value)
        {
            if (this.PicTicketImgaes1.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisibleTicketImages1);
                this.Invoke(d, new object[] { value });
            }
            else
                this.PicTicketImgaes1.Visible = value;
        }

         #region
        /// <summary>
        /// The lblBlack and lblLed labels are 5-pixel yellow and red strips framing an image
        /// column. V toggles the yellow set and D the red set; 1 is the entry column and 2 the exit
        /// column.
        /// </summary>
        private void HideDigitV2()
        {
            this.SetVisiblelblLV5(false);
            this.SetVisiblelblLV6(false);
            this.SetVisiblelblLV7(false);
            this.SetVisiblelblLV8(false);
        }
        /// <summary>
        /// Shown by OndataChanged2 when a car's stay reaches the NightLitmit number of days.
        /// </summary>
        private void ShowDigitV2()
        {
            this.SetVisiblelblLV5(true);
            this.SetVisiblelblLV6(true);
            this.SetVisiblelblLV7(true);
            this.SetVisiblelblLV8(true);
        }
        /// <summary>
        /// Hides the red frame around the exit column. OndataChanged2 calls it at the start of each
        /// exit swipe.
        /// </summary>
        private void HideDigitD2()
        {
            this.SetVisiblelblLD5(false);
            this.SetVisiblelblLD6(false);
            this.SetVisiblelblLD7(false);
            this.SetVisiblelblLD8(false);
        }
        /// <summary>
        /// Shows the red frame around the exit column.
        /// </summary>
        private void ShowDigitD2()
        {
            this.SetVisiblelblLD5(true);
            this.SetVisiblelblLD6(true);
            this.SetVisiblelblLD7(true);
            this.SetVisiblelblLD8(true);
        }
        /// <summary>
        /// Hides the yellow frame around the entry column. Each entry swipe and each entry reset
        /// call it.
        /// </summary>
        private void HideDigitV1()
        {
            this.SetVisiblelblLV1(false);
            this.SetVisiblelblLV2(false);
            this.SetVisiblelblLV3(false);
            this.SetVisiblelblLV4(false);
        }
        /// <summary>
        /// Shown by OndataChanged1 when BlackDigit.checkBlackDigit returns true for the recorded
        /// plate. It stays until the next swipe or reset.
        /// </summary>
        private void ShowDigitV1()
        {
            this.SetVisiblelblLV1(true);
            this.SetVisiblelblLV2(true);
            this.SetVisiblelblLV3(true);
            this.SetVisiblelblLV4(true);
        }
        /// <summary>
        /// Hides the red frame around the entry column.
        /// </summary>
        private void HideDigitD1()
        {
            this.SetVisiblelblLD1(false);
            this.SetVisiblelblLD2(false);
            this.SetVisiblelblLD3(false);
            this.SetVisiblelblLD4(false);
        }
        /// <summary>
        /// Shows the red frame around the entry column.
        /// </summary>
        private void ShowDigitD1()
        {
            this.SetVisiblelblLD1(true);
            this.SetVisiblelblLD2(true);
            this.SetVisiblelblLD3(true);
            this.SetVisiblelblLD4(true);
        }


        /// <summary>
        /// Per-strip visibility setter. LV names map to lblBlack labels and LD names to lblLed
        /// labels; the group helpers above call four at a time.
        /// </summary>
        private void SetVisiblelblLV1(bool value)
        {
            if (this.lblBlack1.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV1);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack1.Visible = value;
        }
        /// <summary>
        /// Right-hand yellow strip of the entry frame.
        /// </summary>
        private void SetVisiblelblLV2(bool value)
        {
            if (this.lblBlack2.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV2);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack2.Visible = value;
        }
        /// <summary>
        /// Bottom yellow strip of the entry frame.
        /// </summary>
        private void SetVisiblelblLV3(bool value)
        {
            if (this.lblBlack3.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV3);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack3.Visible = value;
        }
        /// <summary>
        /// Left-hand yellow strip of the entry frame.
        /// </summary>
        private void SetVisiblelblLV4(bool value)
        {
            if (this.lblBlack4.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV4);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack4.Visible = value;
        }
        /// <summary>
        /// Top yellow strip of the exit frame.
        /// </summary>
        private void SetVisiblelblLV5(bool value)
        {
            if (this.lblBlack5.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV5);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack5.Visible = value;
        }
        /// <summary>
        /// Right-hand yellow strip of the exit frame.
        /// </summary>
        private void SetVisiblelblLV6(bool value)
        {
            if (this.lblBlack6.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV6);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack6.Visible = value;
        }
        /// <summary>
        /// Bottom yellow strip of the exit frame.
        /// </summary>
        private void SetVisiblelblLV7(bool value)
        {
            if (this.lblBlack7.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV7);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack7.Visible = value;
        }
        /// <summary>
        /// Fourth yellow exit strip, completing the group ShowDigitV2 toggles.
        /// </summary>
        private void SetVisiblelblLV8(bool value)
        {
            if (this.lblBlack4.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLV8);
                this.Invoke(d, new object[] { value });
            }
            else lblBlack8.Visible = value;
        }
        /// <summary>
        /// Red strip setters. They start hidden in the designer and are shown only through
        /// ShowDigitD1 or ShowDigitD2.
        /// </summary>
        private void SetVisiblelblLD1(bool value)
        {
            if (this.lblLed1.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD1);
                this.Invoke(d, new object[] { value });
            }
            else lblLed1.Visible = value;
        }
        /// <summary>
        /// Red entry strip two of four.
        /// </summary>
        private void SetVisiblelblLD2(bool value)
        {
            if (this.lblLed2.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD2);
                this.Invoke(d, new object[] { value });
            }
            else lblLed2.Visible = value;
        }
        /// <summary>
        /// Red entry strip three of four.
        /// </summary>
        private void SetVisiblelblLD3(bool value)
        {
            if (this.lblLed3.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD3);
                this.Invoke(d, new object[] { value });
            }
            else lblLed3.Visible = value;
        }
        /// <summary>
        /// Red entry strip four of four.
        /// </summary>
        private void SetVisiblelblLD4(bool value)
        {
            if (this.lblLed4.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD4);
                this.Invoke(d, new object[] { value });
            }
            else lblLed4.Visible = value;
        }
        /// <summary>
        /// Red exit strip, first of the group HideDigitD2 hides at each exit swipe.
        /// </summary>
        private void SetVisiblelblLD5(bool value)
        {
            if (this.lblLed5.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD5);
                this.Invoke(d, new object[] { value });
            }
            else lblLed5.Visible = value;
        }
        /// <summary>
        /// Red exit strip, second of four.
        /// </summary>
        private void SetVisiblelblLD6(bool value)
        {
            if (this.lblLed6.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD6);
                this.Invoke(d, new object[] { value });
            }
            else lblLed6.Visible = value;
        }

        /// <summary>
        /// Red exit strip toggled by the LD7 name.
        /// </summary>
        private void SetVisiblelblLD7(bool value)
        {
            if (this.lblLed8.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD7);
                this.Invoke(d, new object[] { value });
            }
            else lblLed8.Visible = value;
        }
        /// <summary>
        /// Red exit strip toggled by the LD8 name.
        /// </summary>
        private void SetVisiblelblLD8(bool value)
        {
            if (this.lblLed7.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisiblelblLD8);
                this.Invoke(d, new object[] { value });
            }
            else lblLed7.Visible = value;
        }

        /// <summary>
        /// Entry-lane status line. Each outcome of an entry swipe, typed plate or Space
        /// confirmation writes its message here.
        /// </summary>
        private void SetlblWarning1(string text)
        {
            if (this.lblWarning1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblWarning1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblWarning1.Text = text;
            }
        }
        /// <summary>
        /// Called after each typed plate character. Once the cleaned plate reaches 4 characters the
        /// entry status asks for a card; shorter plates leave the status as it was.
        /// </summary>
        private void checkWarmning1()
        {
            if (this.GetlblDigit1().Length < 4) return;
            SetlblWarning1("MỜI QUÉT THẺ");
        }
        /// <summary>
        /// Full entry reset, including xeOld1, so the next swipe of the same card is treated as
        /// new. Space uses it after admitting a car.
        /// </summary>
        private void SetBlank1()
        {
            SetlblDigit1("");
            SetlblCty1("");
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
        /// Full exit reset, including xeOld2. The money and entry-time labels are outside it, so
        /// callers clear them separately.
        /// </summary>
        private void SetBlank2()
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
            xeOld2 = null;
        }
        /// <summary>
        /// Entry reset used before each full lookup and by timerlanein. When the ANPR setting is
        /// "0" the plate label is kept, so a plate typed before the swipe reaches CarProcess.
        /// </summary>
        private void SetBlank111()
        {
            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")SetlblDigit1("");
            SetlblCty1("");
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
        /// Same reset as SetBlank1 except that xeOld1 is kept.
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
            HideDigitD1();
            HideDigitV1();
        }
        /// <summary>
        /// Returns the plate as used for lookups. The placeholder maps to an empty string; anything
        /// else is uppercased and trimmed, with the characters \ / * &lt; &gt; removed. Example:
        /// label "ab-12/3 " gives "AB-123".
        /// </summary>
        private string GetlblDigit1()
        {
            if (this.lblDigit1.InvokeRequired)
            {
                getTextCallback d = new getTextCallback(GetlblDigit1);
                // Invoke returns the delegate's result as object, so it is cast back to string.
                return (string)this.Invoke(d);
            }
            else
            {
                if (lblDigit1.Text == "BIỂN SỐ") return "";
                else return lblDigit1.Text.ToUpper().Trim().Replace("\\", "").Replace("/", "").Replace("*", "").Replace("<", "").Replace(">", "");
            }
        }
        /// <summary>
        /// An empty string shows the placeholder. Any other text is stored uppercased and trimmed,
        /// so GetlblDigit1 never sees outer spaces.
        /// </summary>
        private void SetlblDigit1(string text)
        {
            if (this.lblDigit1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblDigit1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblDigit1.Text = "BIỂN SỐ";
                if (text == "") lblDigit1.Text = "BIỂN SỐ";
                else lblDigit1.Text = text.ToUpper().Trim();
            }
        }

        /// <summary>
        /// Exit-lane status line, set by OndataChanged2, F9 and the exit catch.
        /// </summary>
        private void SetlblWarning2(string text)
        {
            if (this.lblWarning2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblWarning2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblWarning2.Text = text;
            }
        }
        /// <summary>
        /// Exit counterpart of checkWarmning1, using the same 4-character rule on the exit plate
        /// label.
        /// </summary>
        private void checkWarmning2()
        {
            if (this.GetlblDigit2().Length < 4) return;
            SetlblWarning2("MỜI QUÉT THẺ");
        }
        /// <summary>
        /// Same cleaning rules as GetlblDigit1, applied to the exit plate label.
        /// </summary>
        private string GetlblDigit2()
        {
            if (this.lblDigit2.InvokeRequired)
            {
                getTextCallback d = new getTextCallback(GetlblDigit2);
                return (string)this.Invoke(d);
            }
            else
            {
                if (lblDigit2.Text == "BIỂN SỐ") return "";
                else return lblDigit2.Text.ToUpper().Trim().Replace("\\", "").Replace("/", "").Replace("*", "").Replace("<", "").Replace(">", "");
            }
        }
        /// <summary>
        /// Exit plate label. OndataChanged2 fills it from the stored car, not from typing.
        /// </summary>
        private void SetlblDigit2(string text)
        {
            if (this.lblDigit2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblDigit2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblDigit2.Text = "BIỂN SỐ";
                if (text == "") lblDigit2.Text = "BIỂN SỐ";
                else lblDigit2.Text = text.ToUpper().Trim();
            }
        }

        /// <summary>
        /// An empty string restores the placeholder. OndataChanged2 passes the entry time formatted
        /// dd/MM/yy HH:mm.
        /// </summary>
        private void SetlblTimeStart2(string text)
        {
            if (this.lblTimeStart2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTimeStart2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblTimeStart2.Text = "Thời gian vào";
                if (text == "") lblTimeStart2.Text = "Thời gian vào";
                else lblTimeStart2.Text = text;
            }
        }
        /// <summary>
        /// An empty string restores the placeholder; otherwise the formatted exit cost is shown.
        /// </summary>
        private void SetlblTien2(string text)
        {
            if (this.lblTien2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblTien2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblTien2.Text = "TIỀN";
                if (text == "") lblTien2.Text = "TIỀN";
                else lblTien2.Text = text;
            }
        }
        #endregion
        /// <summary>
        /// Pauses swipe handling without disposing the watching service. With WatchingController
        /// null, the drain returns at once and the timer stays off. RunLAN resumes both, and the
        /// sign-in, sign-out and search keys call this pair around their dialogs.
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
        /// Registered on the watching service in RunLAN. It only enqueues under the queue's
        /// SyncRoot, leaving parsing to the UI thread. receivedPktCount is incremented outside the
        /// lock.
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
        /// Builds the two-row controller table that RunLAN reads: row one from ControllerSN, IP and
        /// Port, row two from the matching second-controller settings. Status and clock start empty
        /// and are filled by updateControllerStatus.
        /// </summary>
        private void setup()
        {
            DataTable datatable = new DataTable();
            datatable.Columns.Add("f_ControllerSN");
            datatable.Columns.Add("f_IP");
            datatable.Columns.Add("f_Port");
            datatable.Columns.Add("f_Status");
            datatable.Columns.Add("f_Clock");

            DataRow newRow = datatable.NewRow();
            newRow["f_ControllerSN"] = ReaderIP.readerobj.ControllerSN;
            newRow["f_IP"] = ReaderIP.readerobj.IP;
            newRow["f_Port"] = ReaderIP.readerobj.Port;
            newRow["f_Status"] = "";
            newRow["f_Clock"] = "";
            datatable.Rows.Add(newRow);

            // Second controller row. Its serial selects the branch of txtInfoUpdateEntry that
            // serves both the entry and the exit lane.
            newRow = datatable.NewRow();
           newRow["f_ControllerSN"] = ReaderIP.readerobj.ControllerSN2;
             newRow["f_IP"] =ReaderIP.readerobj. IP2;
            newRow["f_Port"] =ReaderIP.readerobj. Port2;
            newRow["f_Status"] = "";
            newRow["f_Clock"] = "";
            datatable.Rows.Add(newRow);

          

            // The grid is hidden in the designer; binding the table here is what gives RunLAN and
            // updateControllerStatus their rows.
            dataGridView1.DataSource = datatable;
        }

     

     

        /// <summary>
        /// The handler wired to timerUpdateDoorInfo in the designer. It turns the timer off while
        /// working so a slow pass cannot overlap the next tick, and turns it back on only while
        /// watching exists. Before the first RunLAN the timer therefore stays off after one tick.
        /// </summary>
        private void timerUpdateDoorInfo_Tick_1(object sender, EventArgs e)
        {
            timerUpdateDoorInfo.Enabled = false;

            if (watching != null)
            {
                // Polls the controllers first, so the status cells are refreshed even on ticks
                // with no swipes.
                this.updateControllerStatus();
                if (QueRecText.Count > 0)
                {
                    // Timer ticks already run on the UI thread, so this Invoke runs the drain
                    // synchronously on the same thread.
                    this.Invoke(new txtInfoHaveNewInfo(this.txtInfoHaveNewInfoEntry));
                }

                // Lets pending paint and input messages run before the next tick is scheduled.
                Application.DoEvents();

                timerUpdateDoorInfo.Enabled = true;
            }
        }


        #region  private void RunLAN()
        /// <summary>
        /// Rebuilds the watched controller set from the grid. The queue is cleared first, so swipes
        /// collected while watching was paused are dropped rather than replayed. The service is
        /// created and hooked only once; later calls reuse it.
        /// </summary>
        private void RunLAN()
        {
            QueRecText.Clear();
            dataGridView1.RefreshEdit();

            // An empty grid, which happens when setup never ran, leaves watching untouched and
            // returns.
            if (dataGridView1.Rows.Count <= 0)
            {
                return;
            }
            if (watching == null)
            {
                // The callback is attached only here, at creation, so repeated RunLAN calls do not
                // add duplicate handlers.
                watching = new wgWatchingService();
                watching.EventHandler += evtNewInfoCallBack;
            }

            timerUpdateDoorInfo.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            // Keyed by controller serial. Dictionary.Add throws ArgumentException if both rows
            // carry the same serial, and with no catch in this method the exception reaches the
            // caller's handler.
            Dictionary<int, wgMjController> list = new Dictionary<int, wgMjController>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Skips rows with no serial, such as the grid's trailing blank row for new
                // entries.
                if (row.Cells["f_ControllerSN"].Value == null)
                {
                    continue;
                }

                int sn = 0;
                // Rows whose serial is not an integer are skipped. A missing or non-numeric port
                // leaves PORT at the controller object's own value.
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
                        int port = 0;
                        if (int.TryParse(row.Cells["f_Port"].Value.ToString(), out port))
                        {
                            wgMjControllerWatching.PORT = port;
                        }
                    }

                    list.Add(wgMjControllerWatching.ControllerSN, wgMjControllerWatching);
                }
            }

            // With at least one controller, polling runs every 200 ms. With none, watching is
            // detached and the timer stays off.
            if (list.Count > 0)
            {
                watching.WatchingController = list;
                timerUpdateDoorInfo.Interval = 200;
                timerUpdateDoorInfo.Enabled = true;
            }
            else
            {
                watching.WatchingController = null;
                timerUpdateDoorInfo.Enabled = false;
            }
            // The wait cursor set above is restored only on this path; the early return above
            // happens before it is set.
            Cursor.Current = Cursors.Default;
                   
    }

        #endregion RunLAN()

        #region  private void txtInfoHaveNewInfoEntry()
        /// <summary>
        /// Static re-entry guard. Application.DoEvents inside the drain can run another timer tick,
        /// which would otherwise start a second drain of the same queue.
        /// </summary>
        static int dealingTxt = 0;
        /// <summary>
        /// Drains QueRecText one record at a time into txtInfoUpdateEntry. Each record is dequeued
        /// under the lock and processed outside it, so the callback can keep enqueuing. It returns
        /// at once when a drain is already running or watching is paused.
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

            // Interlocked sets the guard, and the matching exchange below clears it after the
            // loop.
            System.Threading.Interlocked.Exchange(ref dealingTxt, 1);

            int count = 0;
            object info;
            long newtime = DateTime.Now.Ticks;
            // Ticks are 100 ns, so 2000 * 10000 ticks is 2 seconds. At most every 2 s the loop
            // checks whether watching was paused and stops if so; otherwise it runs until the
            // queue is empty.
            long timestep = 2000 * 10000;
            long timetime = newtime + timestep;
            while (QueRecText.Count > 0)
            {
                lock (QueRecText.SyncRoot)
                {
                    info = QueRecText.Dequeue();
                }

                // A record that throws inside txtInfoUpdateEntry is swallowed there, so the loop
                // continues with the next one.
                txtInfoUpdateEntry(info);
                infoRowsCount++;
                count++;

                if (DateTime.Now.Ticks > timetime)
                {
                    timetime = DateTime.Now.Ticks + timestep;
                    if (watching.WatchingController == null)
                    {
                        break;
                    }
                }
            }

            // Pumps messages once after the batch, while the guard is still set, so a tick fired
            // now does not re-enter.
            Application.DoEvents();
            System.Threading.Interlocked.Exchange(ref dealingTxt, 0);
        }
        /// <summary>
        /// Same body as timerUpdateDoorInfo_Tick_1. The designer code here wires the _1 handler to
        /// the timer.
        /// </summary>
        private void timerUpdateDoorInfo_Tick(object sender, EventArgs e)
        {
            timerUpdateDoorInfo.Enabled = false;

            if (watching != null)
            {
                updateControllerStatus();

                if (QueRecText.Count > 0)
                {
                    this.Invoke(new txtInfoHaveNewInfo(this.txtInfoHaveNewInfoEntry));
                }

                Application.DoEvents();

                timerUpdateDoorInfo.Enabled = true;
            }
        }

        /// <summary>
        /// Turns one raw record into a lane action. The record is parsed by
        /// wgMjControllerSwipeRecord, and serial 0 or a serial outside the watched set is ignored.
        /// The card number is formatted as hex, padded to 8 digits, passed through
        /// CarProcess.ReverseID and routed by controller serial and door number. Exceptions are
        /// swallowed, so a bad record changes nothing after the point where it failed.
        /// </summary>
        private void txtInfoUpdateEntry(object info)
        {
            string cardId="";

            wgMjControllerSwipeRecord record = new wgMjControllerSwipeRecord(info as string);

            if (record.ControllerSN == 0)
            {
                return;
            }

            try
            {
                // Only controllers loaded by RunLAN are handled. A record from any other serial is
                // dropped before the display is touched.
                if (!watching.WatchingController.ContainsKey((int)record.ControllerSN))
                {
                    return;
                }

                lblDoorNo.Text= record.DoorNo.ToString();
                // Hex formatting drops leading zeros: card 0x00ABCDEF formats as "ABCDEF", which
                // the padding below turns into "00ABCDEF".
                lblIDCard.Text = record.CardID.ToString("X");
               
                // The serial is compared as text with the configured serials below, so the
                // configured value must match this decimal form exactly.
                string sn= record.ControllerSN.ToString();
               
                int door = int.Parse(lblDoorNo.Text);
              
             
                // Only 6- and 7-digit forms are padded to 8. Five digits or fewer stay short.
                if (lblIDCard.Text.Length == 7) { lblIDCard.Text = "0" + lblIDCard.Text; }
                else if (lblIDCard.Text.Length == 6) { lblIDCard.Text = "00" + lblIDCard.Text; }
                // Lengths of 8 or more go through CarProcess.ReverseID. Shorter ones leave cardId
                // empty, and both lane branches return on an empty id.
                if (lblIDCard.Text.Length >= 8) { cardId = CarProcess.ReverseID(lblIDCard.Text); }

                // Card sequence number for the header. A result of "0" shows the unregistered-card
                // text instead.
                string sothe = CarProcess.GetSoThe(cardId).ToString();

                if (sothe == "0")
                {
                    lblsothe.Text = "Thẻ chưa đăng ký";
                }
                else
                {
                    lblsothe.Text = sothe;
                }

                #region
                // Controller 1 accepts only cards listed in WriteRFID, and only on its four
                // readers. Accepted cards always go to the entry lane with the alternate cameras;
                // other doors on this controller are ignored.
                if (sn== ReaderIP.readerobj.ControllerSN) //LAN 1
                {
                    if (door == ReaderIP.readerobj.Reader1 || door == ReaderIP.readerobj.Reader2 || door == ReaderIP.readerobj.Reader3 || door == ReaderIP.readerobj.Reader4)
                    {
                        // The empty-id check comes before claiming isAccess, so an undecodable
                        // card never locks the lane.
                        if (cardId == "") return;
                        // Claim the entry lane unless an exit swipe still holds isAccess.
                        if (isAccess == 0) isAccess = 1;
                        if (isAccess != 1) return;
                        // WriteRFID is a comma-separated list compared with CarProcess.GetIdPart
                        // of the card. Entries must match exactly, so spaces after commas prevent
                        // a match.
                        string[] offlineCardsIN1 = MyServerConfig.serverConfigObj.WriteRFID.ToString().Split(',');
                        bool isOffline = offlineCardsIN1.Contains(CarProcess.GetIdPart(cardId).ToString());
                        if (isOffline)
                        {
                            if (!isOtoIN1)
                            {
                                isOtoIN1 = true;
                                // Swaps only on the first listed card. This branch never clears
                                // the flag; only controller 2's entry branch switches back.
                                SwapCAMIN1();
                            }
                            OndataChanged1(cardId);
                            isAccess = 0;
                            // Restarts timerlanein from zero. Disabling then enabling restarts its
                            // interval, so the entry panel blanks about six seconds after the
                            // latest swipe.
                            countdownlanein = 0;
                            timerlanein.Enabled = false;
                            timerlanein.Enabled = true;
                        }
                        else
                        {
                            // Unlisted cards on controller 1 are refused with a sound and warning,
                            // and the lane is released.
                            isAccess = 0;
                            SystemManager.playSound(sound.kiemTra);
                            SetlblWarning1("Thẻ sữ dụng sai làn!");
                        }
                    }

                }

                else if (sn == ReaderIP.readerobj.ControllerSN2)
                {
                    // Controller 2 readers 22 and 24 feed the entry lane. The card's presence in
                    // WriteRFID selects alternate or default cameras, and the previews are swapped
                    // only when the mode actually changes.
                    if (door == ReaderIP.readerobj.Reader22 || door == ReaderIP.readerobj.Reader24)
                    {
                        if (cardId == "") return;
                        if (isAccess == 0) isAccess = 1;
                        if (isAccess != 1) return;
                        string[] offlineCardsIN1 = MyServerConfig.serverConfigObj.WriteRFID.ToString().Split(',');
                        bool isOffline = offlineCardsIN1.Contains(CarProcess.GetIdPart(cardId).ToString());
                        if (isOffline)
                        {
                            if (!isOtoIN1)
                            {
                                isOtoIN1 = true;
                                SwapCAMIN1();
                            }
                        }
                        else
                        {
                            if (isOtoIN1)
                            {
                                isOtoIN1 = false;
                                SwapCAMIN1();
                            }
                        }
                        // Runs for both card classes on this controller. Only the camera choice
                        // differs between them.
                        OndataChanged1(cardId);
                      
                        isAccess = 0;
                        countdownlanein = 0;
                        timerlanein.Enabled = false;
                        timerlanein.Enabled = true;
                    }
                    else if (door == ReaderIP.readerobj.Reader21 || door == ReaderIP.readerobj.Reader23)
                    {
                        // Readers 21 and 23 feed the exit lane, with the same list test selecting
                        // isOtoOUT2. Exit does not touch timerlanein, so the exit panel stays
                        // until Enter, F9 or the next exit swipe.
                        if (cardId == "") return;
                        if (isAccess == 0) isAccess = 2;
                        if (isAccess != 2) return;
                        string[] offlineCardsOUT2= MyServerConfig.serverConfigObj.WriteRFID.ToString().Split(',');
                        bool isOffline = offlineCardsOUT2.Contains(CarProcess.GetIdPart(cardId).ToString());
                        if (isOffline)
                        {
                            if (!isOtoOUT2)
                            {
                                isOtoOUT2 = true;
                                SwapCAMOUT2();
                            }
                        }
                        else
                        {
                            if (isOtoOUT2)
                            {
                                isOtoOUT2 = false;
                                SwapCAMOUT2();
                            }
                        }

                        // isAccess is released only after the exit handler returns, so an entry
                        // record arriving during it is dropped.
                        OndataChanged2(cardId);                       
                        isAccess = 0;
                    }
                }

                #endregion
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Polls each grid row's controller through CheckControllerCommStatus. A result of -1
        /// writes failed with an empty clock, and 1 writes OK with the controller's reported time;
        /// any other result leaves the cells as they were.
        /// </summary>
        private void updateControllerStatus()
        {
            if (watching != null)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Cells["f_ControllerSN"].Value == null)
                    {
                        continue;
                    }

                    int sn = 0;
                    if (int.TryParse(row.Cells["f_ControllerSN"].Value.ToString(), out sn))
                    {
                        wgMjControllerRunInformation runInformation = null;
                        // runInformation is filled by the call and read only when ret is 1.
                        int ret = watching.CheckControllerCommStatus(sn, ref runInformation);
                        if (ret == -1)
                        {
                            row.Cells["f_Status"].Value = "failed";
                            row.Cells["f_Clock"].Value = "";
                        }
                        else if (ret == 1)
                        {
                            row.Cells["f_Status"].Value = "OK";
                            row.Cells["f_Clock"].Value = runInformation.dtNow.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }
                // The grid is hidden, so this refresh only keeps its cell values current for later
                // reads.
                dataGridView1.Refresh();
            }
        }
        #endregion 
        /// <summary>
        /// Order matters here. Cameras are created and logged in before Live, layout runs only for
        /// cameras whose m_RealHandle is non-negative, cameras 5 to 8 are then hidden, and setup
        /// must fill the grid before RunLAN reads it. Any exception lands in the catch, which shows
        /// the lost-connection state and the start menu without starting watching.
        /// </summary>
        public CameraSmartCardInOut()
        {
            try
            {
                InitializeComponent();
                // Static initialisation runs before any CameraProcess is built.
                CameraProcess.Init();
                // Needs at least eight entries in camlist; a shorter list throws here and falls
                // into the catch.
                camobject camobject1 = CamConfig.camObj.camlist[0];
                camobject camobject2 = CamConfig.camObj.camlist[1];
                camobject camobject3 = CamConfig.camObj.camlist[2];
                camobject camobject4 = CamConfig.camObj.camlist[3];
                camobject camobject5 = CamConfig.camObj.camlist[4];
                camobject camobject6 = CamConfig.camObj.camlist[5];
                camobject camobject7 = CamConfig.camObj.camlist[6];
                camobject camobject8 = CamConfig.camObj.camlist[7];
                c1 = new CameraProcess(camobject1);
                c2 = new CameraProcess(camobject2);
                c3 = new CameraProcess(camobject3);
                c4 = new CameraProcess(camobject4);
                c5 = new CameraProcess(camobject5);
                c6 = new CameraProcess(camobject6);
                c7 = new CameraProcess(camobject7);
                c8 = new CameraProcess(camobject8);

            #region Camera
            // Each camera logs in before Live, which takes the m_UserID the login sets.
            c1.Login();
                c2.Login();
                c3.Login();
                c4.Login();
                c5.Login();
                c6.Login();
                c7.Login();
                c8.Login();


                // Streams each camera into the matching picture box. A camera that fails keeps its
                // designer placeholder image and skips the layout below.
                c1.Live(c1.m_UserID, cam1);
                c2.Live(c2.m_UserID, cam2);
                c3.Live(c3.m_UserID, cam3);
                c4.Live(c4.m_UserID, cam4);
                c5.Live(c5.m_UserID, cam5);
                c6.Live(c6.m_UserID, cam6);
                c7.Live(c7.m_UserID, cam7);
                c8.Live(c8.m_UserID, cam8);

                if (c1.m_RealHandle >= 0)
                {
                    // Scales the preview so the configured area, given in an 800x600 space, fills
                    // a 476x365 box; 380800 is 476*800 and 219000 is 365*600. Example: Area1X 100
                    // and Area1Width 500 give an area width of 400, a box width of 952 and an X
                    // offset of 100*(-476/400) = -119, which moves the area's left edge to the box
                    // edge.
                    int VirtualX = (int)(CamConfig.Area1X * (-476 / (double)(CamConfig.Area1Width - CamConfig.Area1X)));
                    int VirtualY = (int)(CamConfig.Area1Y * (-365 / (double)(CamConfig.Area1Height - CamConfig.Area1Y)));
                    // An area with zero width or height throws DivideByZeroException in these
                    // integer divisions, which the constructor's catch handles.
                    int width = 380800 / (CamConfig.Area1Width - CamConfig.Area1X);
                    int height = 219000 / (CamConfig.Area1Height - CamConfig.Area1Y);
                    SetCAM1Visible(true);
                    SetCAM1Location(VirtualX, VirtualY);
                    SetCAM1Size(width, height);
                }
                if (c2.m_RealHandle >= 0)
                {
                    int VirtualX = (int)(CamConfig.Area2X * (-476 / (double)(CamConfig.Area2Width - CamConfig.Area2X)));
                    int VirtualY = (int)(CamConfig.Area2Y * (-365 / (double)(CamConfig.Area2Height - CamConfig.Area2Y)));
                    int width = 380800 / (CamConfig.Area2Width - CamConfig.Area2X);
                    int height = 219000 / (CamConfig.Area2Height - CamConfig.Area2Y);
                    SetCAM2Visible(true);
                    SetCAM2Location(VirtualX, VirtualY);
                    SetCAM2Size(width, height);
                }
                if (c3.m_RealHandle >= 0)
                {
                    int VirtualX = (int)(CamConfig.Area3X * (-476 / (double)(CamConfig.Area3Width - CamConfig.Area3X)));
                    int VirtualY = (int)(CamConfig.Area3Y * (-365 / (double)(CamConfig.Area3Height - CamConfig.Area3Y)));
                    int width = 380800 / (CamConfig.Area3Width - CamConfig.Area3X);
                    int height = 219000 / (CamConfig.Area3Height - CamConfig.Area3Y);
                    SetCAM3Visible(true);
                    SetCAM3Location(VirtualX, VirtualY);
                    SetCAM3Size(width, height);
                }
                if (c4.m_RealHandle >= 0)
                {
                    int VirtualX = (int)(CamConfig.Area4X * (-476 / (double)(CamConfig.Area4Width - CamConfig.Area4X)));
                    int VirtualY = (int)(CamConfig.Area4Y * (-365 / (double)(CamConfig.Area4Height - CamConfig.Area4Y)));
                    int width = 380800 / (CamConfig.Area4Width - CamConfig.Area4X);
                    int height = 219000 / (CamConfig.Area4Height - CamConfig.Area4Y);
                    SetCAM4Visible(true);
                    SetCAM4Location(VirtualX, VirtualY);
                    SetCAM4Size(width, height);
                }
                if (c5.m_RealHandle >= 0)
                {
                    // Cameras 5 to 8 use 475 and 380000 (475*800) for the width; the height math
                    // is unchanged.
                    int VirtualX = (int)(CamConfig.Area5X * (-475 / (double)(CamConfig.Area5Width - CamConfig.Area5X)));
                    int VirtualY = (int)(CamConfig.Area5Y * (-365 / (double)(CamConfig.Area5Height - CamConfig.Area5Y)));
                    int width = 380000 / (CamConfig.Area5Width - CamConfig.Area5X);
                    int height = 219000 / (CamConfig.Area5Height - CamConfig.Area5Y);
                    SetCAM5Visible(true);
                    SetCAM5Location(VirtualX, VirtualY);
                    SetCAM5Size(width, height);
                }
                if (c6.m_RealHandle >= 0)
                {
                    int VirtualX = (int)(CamConfig.Area6X * (-475 / (double)(CamConfig.Area6Width - CamConfig.Area6X)));
                    int VirtualY = (int)(CamConfig.Area6Y * (-365 / (double)(CamConfig.Area6Height - CamConfig.Area6Y)));
                    int width = 380000 / (CamConfig.Area6Width - CamConfig.Area6X);
                    int height = 219000 / (CamConfig.Area6Height - CamConfig.Area6Y);
                    SetCAM6Visible(true);
                    SetCAM6Location(VirtualX, VirtualY);
                    SetCAM6Size(width, height);
                }
                if (c7.m_RealHandle >= 0)
                {
                    int VirtualX = (int)(CamConfig.Area7X * (-475 / (double)(CamConfig.Area7Width - CamConfig.Area7X)));
                    int VirtualY = (int)(CamConfig.Area7Y * (-365 / (double)(CamConfig.Area7Height - CamConfig.Area7Y)));
                    int width = 380000 / (CamConfig.Area7Width - CamConfig.Area7X);
                    int height = 219000 / (CamConfig.Area7Height - CamConfig.Area7Y);
                    SetCAM7Visible(true);
                    SetCAM7Location(VirtualX, VirtualY);
                    SetCAM7Size(width, height);
                }
                if (c8.m_RealHandle >= 0)
                {
                    int VirtualX = (int)(CamConfig.Area8X * (-475 / (double)(CamConfig.Area8Width - CamConfig.Area8X)));
                    int VirtualY = (int)(CamConfig.Area8Y * (-365 / (double)(CamConfig.Area8Height - CamConfig.Area8Y)));
                    int width = 380000 / (CamConfig.Area8Width - CamConfig.Area8X);
                    int height = 219000 / (CamConfig.Area8Height - CamConfig.Area8Y);
                    SetCAM8Visible(true);
                    SetCAM8Location(VirtualX, VirtualY);
                    SetCAM8Size(width, height);
                }
                #endregion
               
                // The alternate cameras start hidden, matching the isOto flags' initial false
                // values.
                SetCAM5Visible(false);
                SetCAM6Visible(false);
                SetCAM7Visible(false);
                SetCAM8Visible(false);
                led2 = new SerialPortManager(MyServerConfig.serverConfigObj.LED2);

                // The plate engine is created before any swipe can reach AnprManager.reconize.
                AnprManager.CreateEngine();
                // All four frame sets start hidden, whatever the designer shows.
                HideDigitD1(); HideDigitD2(); HideDigitV1(); HideDigitV2();
                #region
                // Without card settings the form stops here with a message box. setup and RunLAN
                // never run, so no swipes are handled.
                if (SetCardProcess.getSetCard() == null)
                {
                    SystemManager.playSound(sound.matKetNoi);
                    MessageBox.Show("MẤT KẾT NỐI");
                    return;
                }
                // Nhanvien may stay null here. The lane handlers then ignore swipes until F3 or F4
                // signs someone in.
                Nhanvien = WorkAssignProcess.GetWorkAssign();
                // A missing title gives the same lost-connection state, but through the warning
                // label and the start menu instead of a message box.
                if (SetCardProcess.setCard.Title == null)
                {
                    SystemManager.playSound(sound.matKetNoi);
                    lblWarning1.Text = "MẤT KẾT NỐI";
                   SystemManager.ShowStartMenu();
                    return;
                }
                // Logo loading failures are ignored, so a missing image does not block startup.
                if (SetCardProcess.setCard.Logo != null || SetCardProcess.setCard.Logo != "")
                {
                    try
                    {
                        logo.Image = SaveDb.ShowTictketImages("HinhLogo", SetCardProcess.setCard.Logo);
                    }
                    catch
                    {
                    }
                }               
                if (Nhanvien != null) lblNhanVien.Text = Nhanvien.UserName;
                else lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                // Counters are loaded before watching starts.
                DisplayInfo();

                // setup must run before RunLAN, which returns at once on an empty grid.
                setup();
                RunLAN();

            }
            catch (Exception e1)
            {
                // Lost-connection state for any startup failure. Cameras that already started keep
                // streaming.
                SystemManager.playSound(sound.matKetNoi);
                lblWarning1.Text = "MẤT KẾT NỐI";
              SystemManager.ShowStartMenu();
            }
            #endregion
        }


        /// <summary>
        /// Handles an entry card. It needs an 8-character id and a signed-in staff member,
        /// otherwise it returns silently. It captures two cropped frames, then either re-handles a
        /// repeat swipe of xeOld1 or runs the full check: reset, optional plate reading, CarProcess
        /// lookup, rejection checks, monthly-ticket plate match, Insert and the result message.
        /// Each rejection stores the car in xeOld1.
        /// </summary>
        private void OndataChanged1(string idcard)
        {
            try
            {
                if (idcard.Length != 8) return;
                if (Nhanvien == null) return;
                HideDigitD1();
                HideDigitV1();
                // The next typed character replaces the plate label instead of appending to it.
                IsTickKey = true;
                string text="";
                System.Drawing.Bitmap cap1 = null;
                System.Drawing.Bitmap cap2 = null;
                // Alternate mode captures c5 and c7 and crops with areas 5 and 7; default mode
                // uses c1 and c3. If Cap throws, pm1 or pm3 keeps its previous frame, which is
                // then cropped. The blank bitmap is used only when the field is null or cropping
                // fails.
                if (isOtoIN1)
                {
                    try { pm1 = c5.Cap(); } catch { }
                    try { pm3 = c7.Cap(); } catch { }
                    try { cap1 = this.GetImage((Bitmap)pm1.Clone(), 5); } catch { cap1 = new System.Drawing.Bitmap(360, 480); }
                    try { cap2 = this.GetImage((Bitmap)pm3.Clone(), 7); } catch { cap2 = new System.Drawing.Bitmap(360, 480); }
                }
                else
                {
                    try { pm1 = c1.Cap(); } catch { }
                    try { pm3 = c3.Cap(); } catch { }
                    
                    try { cap1 = this.GetImage((Bitmap)pm1.Clone(), 1); } catch { cap1 = new System.Drawing.Bitmap(360, 480); }
                    try { cap2 = this.GetImage((Bitmap)pm3.Clone(), 3); } catch { cap2 = new System.Drawing.Bitmap(360, 480); }
                }
                    // Repeat swipe of the card handled last. Its inner path runs only when
                    // checkExist reports the card as used; otherwise control falls through to the
                    // full check below.
                    if (xeOld1 != null && idcard == xeOld1.Id)
                    {
                        // xeProcess1 here is still the process from the previous swipe of this
                        // same card.
                        if (xeProcess1.checkExist() == CarStatus.DaSuDung)
                        {
                            // Replays the stored rejection with no sound and leaves the panel as
                            // it was.
                            if (xeOld1.smartCard.isExist == SmartCardStatus.no)
                            {
                                IsTickKey = false;
                                this.SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                                return;
                            }
                            if (!xeOld1.smartCard.Using)
                            {
                                IsTickKey = false;
                                this.SetlblWarning1("THẺ ĐÃ HỦY");
                                return;
                            }
                            if (xeOld1.carStatus == CarStatus.DaSuDung)
                            {
                                IsTickKey = false;
                                this.SetlblWarning1("THẺ ĐÃ DÙNG");
                                return;
                            }
                            if (xeOld1.carStatus == CarStatus.Limit)
                            {
                                IsTickKey = false;
                                this.SetlblWarning1("THẺ ĐÃ KHÓA, LIÊN HỆ QUẢN LÝ");
                                return;
                            }

                            // The fresh captures replace the stored ones before plate reading.
                            xeProcess1.Car.Img1 = (Bitmap)cap1.Clone();
                            xeProcess1.Car.Img2 = (Bitmap)cap2.Clone();
                            // With reading on, the reading is appended to the sign prefix that
                            // getSignDigit takes from the current label.
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                text = AnprManager.reconize((Bitmap)cap2.Clone(), MyServerConfig.serverConfigObj.ANPR);
                                SetlblDigit1(PartProcess.getSignDigit(GetlblDigit1()) + text);
                            }
                            // Only a stored Ok car is re-processed. A new CarProcess is built from
                            // the label plate, and a ticketMonth status of -1 ends handling with
                            // no message.
                            if (xeOld1.carStatus == CarStatus.Ok)
                            {
                                xeProcess1 = new CarProcess(GetlblDigit1(), idcard, Nhanvien);
                                if (xeProcess1.Car.ticketMonth.Status == -1) return;
                                xeProcess1.Car.Img1 = (Bitmap)cap1.Clone();
                                xeProcess1.Car.Img2 = (Bitmap)cap2.Clone();
                                HINH1.Image = (Bitmap)cap1.Clone();
                                HINH3.Image = (Bitmap)cap2.Clone();

                                xeProcess1.Car.carStatus = CarStatus.Ok;
                                xeOld1 = xeProcess1.Car;
                                // The stored plate replaces the label when reading is off or the
                                // card carries a monthly ticket.
                                if (MyServerConfig.serverConfigObj.ANPR.ToString() == "0" || xeProcess1.Car.ticketMonth.isTicketmoth)
                                    SetlblDigit1(xeProcess1.Car.Digit);
                                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                                {
                                    // A monthly ticket whose plate does not match the reading is
                                    // not updated, and the operator is asked to check. Otherwise
                                    // the images are updated and Barrier1 opens when it is
                                    // configured as non-zero.
                                    if (xeOld1.ticketMonth != null && xeOld1.ticketMonth.isTicketmoth && !AnprManager.CheckDigit(xeOld1.ticketMonth.Digit, text))
                                    {
                                        HideDigitD1(); HideDigitV1();
                                        SystemManager.playSound(sound.kiemTra);
                                        SetlblWarning1("MỜI KIỂM TRA");
                                    }
                                    else
                                    {
                                        xeProcess1.UpdateImg(xeOld1, (Bitmap)cap1.Clone(), (Bitmap)cap2.Clone());
                                        HideDigitD1(); HideDigitV1();
                                        SystemManager.playSound(sound.moiXeVao);
                                        SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");
                                        if (ReaderIP.readerobj.Barrier1 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                        }

                                    }

                                }
                                else
                                {
                                    xeProcess1.UpdateImg(xeOld1, (Bitmap)cap1.Clone(), (Bitmap)cap2.Clone());
                                    HideDigitD1(); HideDigitV1();
                                    SystemManager.playSound(sound.moiXeVao);
                                    SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");
                                    if (ReaderIP.readerobj.Barrier1 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier1, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                                // Counters refresh and the method ends. Barrier3 is never opened
                                // on this path.
                                DisplayInfo();
                                return;                            
                            }
                        }
                    }

                // Start of the full check: clear the panel, but keep a typed plate when reading is
                // off.
                SetBlank111();

                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                {
                    text = AnprManager.reconize((Bitmap)cap2.Clone(), MyServerConfig.serverConfigObj.ANPR);

                    // A single remaining character is kept as the sign prefix; otherwise the
                    // reading replaces the label. Example: label "A" and reading "12345" give
                    // getSignDigit's result for "A" followed by "12345".
                    if (GetlblDigit1().Length == 1)
                        SetlblDigit1(PartProcess.getSignDigit(GetlblDigit1()) + text);
                    else
                        SetlblDigit1(text);
                    
                }              
                // Lookup uses the label plate, the card id and the staff member.
                xeProcess1 = new CarProcess(GetlblDigit1(), idcard, Nhanvien);
                // Unregistered card: refuse, keep the car in xeOld1 so a repeat swipe replays this
                // without a sound, and leave the lane panel cleared.
                if (xeProcess1.Car.smartCard.isExist == SmartCardStatus.no)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.chuaDKThe);
                    SetlblWarning1("CHƯA ĐĂNG KÝ THẺ");
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                if (!xeProcess1.Car.smartCard.Using)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);

                    SetlblWarning1("THẺ ĐÃ HỦY");
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                // checkExist(true) reporting DaSuDung refuses the card. The car is kept in xeOld1,
                // so a repeat swipe goes through the repeat path above.
                if (xeProcess1.checkExist(true) == CarStatus.DaSuDung)
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaDung);
                    SetlblWarning1("THẺ ĐÃ DÙNG");
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                // Locked when TicketMonthProcess.checkLimit is true, or when
                // SmartCardProcess.checkLimit is true for a card without a monthly ticket. The car
                // is marked Limit, so a repeat swipe and Space refuse it as well.
                if ((TicketMonthProcess.checkLimit(xeProcess1.Car.Id) ||
                    (SmartCardProcess.checkLimit(xeProcess1.Car.Id) && !xeProcess1.Car.ticketMonth.isTicketmoth)))
                {
                    IsTickKey = false;
                    SystemManager.playSound(sound.theDaHuy);
                    SetlblWarning1("THẺ ĐÃ KHÓA, LIÊN HỆ BAN QUẢN LÝ");
                    xeProcess1.Car.carStatus = CarStatus.Limit;
                    xeOld1 = xeProcess1.Car;
                    return;
                }
                xeProcess1.Car.Img1 = (Bitmap)cap1.Clone();
                                xeProcess1.Car.Img2 = (Bitmap)cap2.Clone();
                                CarStatus insertStatus;
                                // Monthly ticket holders get name, company, car kind and expiry
                                // shown, plus the stored ticket picture when one is named.
                                if (xeProcess1.Car.ticketMonth.isTicketmoth)
                                {
                                    SetlblTenKH1(xeProcess1.Car.ticketMonth.TenKH);
                                    SetlblCty1(xeProcess1.Car.ticketMonth.Company);
                                    SetlblHieuXe1(xeProcess1.Car.ticketMonth.CarKind + " /HH : " + xeProcess1.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                                    if (xeProcess1.Car.ticketMonth.Images != "")
                                    {
                                        try
                                        {
                                            Image myimage = SaveDb.ShowTictketImages("HinhVeThang", xeProcess1.Car.ticketMonth.Images);
                                            if (myimage != null)
                                            {
                                                SetVisibleTicketImages1(true);
                                                PicTicketImgaes1.Image = myimage;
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
                                HideDigitV1(); HideDigitD1();
                                HINH1.Image = (Bitmap)cap1.Clone();
                                HINH3.Image = (Bitmap)cap2.Clone();
                                // With reading on, a monthly ticket's plate is chosen from Digit,
                                // Digit2 or Digit3, whichever CheckDigit matches first. With no
                                // match the read plate is shown, the operator is asked to check,
                                // and the method returns before Insert, leaving the commit to
                                // Space.
                                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                                    if (xeProcess1 != null && xeProcess1.Car != null && xeProcess1.Car.ticketMonth != null && xeProcess1.Car.ticketMonth.isTicketmoth)
                                    {
                                        if(AnprManager.CheckDigit(xeProcess1.Car.ticketMonth.Digit, text))
                                        {
                                            xeProcess1.Car.Digit = xeProcess1.Car.ticketMonth.Digit;
                                            SetlblDigit1(xeProcess1.Car.Digit);
                                        }
                                        else if (AnprManager.CheckDigit(xeProcess1.Car.ticketMonth.Digit2, text))
                                        {
                                            xeProcess1.Car.Digit = xeProcess1.Car.ticketMonth.Digit2;
                                            SetlblDigit1(xeProcess1.Car.Digit);
                                        }
                                        else if (AnprManager.CheckDigit(xeProcess1.Car.ticketMonth.Digit3, text))
                                        {
                                            xeProcess1.Car.Digit = xeProcess1.Car.ticketMonth.Digit3;
                                            SetlblDigit1(xeProcess1.Car.Digit);
                                        }
                                        else
                                        {
                                            xeProcess1.Car.Digit = text;
                                            SetlblDigit1(xeProcess1.Car.Digit);
                                            SystemManager.playSound(sound.kiemTra);
                                            SetlblWarning1("MỜI KIỂM TRA");
                                            xeOld1 = xeProcess1.Car;
                                            return;
                                        }
                                    }
                              
                                // Records the entry with both crops. The returned status only
                                // drives the image-save warning; success is read from
                                // Car.carStatus.
                                insertStatus = xeProcess1.Insert((Bitmap)cap1.Clone(), (Bitmap)cap2.Clone());
                if (xeProcess1.Car.carStatus == CarStatus.Ok)
                {
                    if (xeProcess1.Car.ticketMonth.isTicketmoth)
                    {
                        System.DateTime now = System.DateTime.Now;
                        // Expired tickets still get recorded, with a warning instead of a welcome,
                        // and no barrier opens for them.
                        if (xeProcess1.Car.ticketMonth.DateEnd < now)
                        {
                            SystemManager.playSound(sound.veThangHetHan);
                            SetlblWarning1(xeProcess1.Car.PartName + ",VT HẾT HẠN");
                        }
                        else
                        {
                            SystemManager.playSound(sound.veThangVao);
                            SetlblWarning1(xeProcess1.Car.PartName + ",VT MỜI VÀO");
                            // Barrier3 opens only in alternate-camera mode and only when it is
                            // configured as non-zero; in default mode this path opens no barrier.
                            if (isOtoIN1)
                            {
                                if (ReaderIP.readerobj.Barrier3 != 0)
                                {
                                    OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                        }
                    }
                    else
                    {
                        SystemManager.playSound(sound.moiXeVao);
                        SetlblWarning1(xeProcess1.Car.PartName + ",MỜI VÀO");
                        if (isOtoIN1)
                        {
                            if (ReaderIP.readerobj.Barrier3 != 0)
                            {
                                OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                            }
                        }
                    }
                    // The yellow frame and its sound are added on top of whichever welcome message
                    // was set.
                    if (BlackDigit.checkBlackDigit(xeProcess1.Car.Digit))
                    {
                       ShowDigitV1();
                       SystemManager.playSound(sound.biensoden);
                    }

                    // An image-save failure replaces the welcome text, but the car stays recorded
                    // and is kept in xeOld1.
                    if (insertStatus == CarStatus.KLuuHinh)
                        SetlblWarning1("LỖI LƯU HÌNH");

                    DisplayInfo();
                    // Kept so a repeat swipe or Space can act on this car.
                    xeOld1 = xeProcess1.Car;
                }
                else
                {
                    // A status other than Ok after Insert is reported as a lost connection; xeOld1
                    // keeps its previous value.
                    SystemManager.playSound(sound.matKetNoi);
                    SetlblWarning1("MẤT KẾT NỐI");
                }
             }
            catch (Exception e1)
            {
                // Any exception plays the lost-connection sound; the warning label keeps its last
                // text.
                SystemManager.playSound(sound.matKetNoi);
            }

        }

        /// <summary>
        /// Handles an exit card. A repeat swipe of xeOld2 whose card checkExist does not report as
        /// used only replays its rejection and returns. Otherwise it clears the money fields, looks
        /// the card up, rejects unregistered, cancelled or not-parked cards, captures two crops,
        /// records the exit with OutSert, shows the entry images, cost and time, and picks sound,
        /// message and barrier by ticket type and plate check.
        /// </summary>
        private void OndataChanged2(string idcard)
        {
            try
            {
                if (idcard.Length != 8) return;

                if (Nhanvien == null) return;
                    HideDigitD2();
                    HideDigitV2();
                    
                    // Like the entry side, the repeat path depends on checkExist. This branch
                    // always returns, even when no stored rejection matches.
                    if (xeOld2 != null && idcard == xeOld2.Id)
                    {
                        if (xeProcess2.checkExist() != CarStatus.DaSuDung)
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
                    SetVisibleTicketImages2(false);
                    SetlblDigit2("");
                    SetlblTien2("");
                    SetlblTimeStart2("");
                    // The exit lookup uses the card alone; the plate shown comes from the stored
                    // car.
                    xeProcess2 = new CarProcess(idcard);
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
                    // checkExist(false) returning KoTrongBai refuses the card because the lookup
                    // finds no matching entry.
                    if (xeProcess2.checkExist(false) == CarStatus.KoTrongBai)
                    {
                        SetBlank2();
                        SystemManager.playSound(sound.xeKoTrongBai);
                        SetlblWarning2("KO TRONG BÃI");
                        xeOld2 = xeProcess2.Car;
                        return;
                    }
                    System.Drawing.Bitmap cap1 = null;
                    System.Drawing.Bitmap cap2 = null;
                    // Alternate mode captures c6 and c8, default mode c2 and c4. The second crop
                    // is the one plate checks read.
                    if (isOtoOUT2)
                    {
                        try { pm2 = c6.Cap(); } catch { }
                        try { pm4 = c8.Cap(); } catch { }
                        try { cap1 = this.GetImage((Bitmap)pm2.Clone(), 6); } catch { cap1 = new System.Drawing.Bitmap(360, 480); }
                        try { cap2 = this.GetImage((Bitmap)pm4.Clone(), 8); } catch { cap2 = new System.Drawing.Bitmap(360, 480); }
                    }
                    else
                    {
                        try { pm2 = c2.Cap(); } catch { }
                        try { pm4 = c4.Cap(); } catch { }
                        try { cap1 = this.GetImage((Bitmap)pm2.Clone(), 2); } catch { cap1 = new System.Drawing.Bitmap(360, 480); }
                        try { cap2 = this.GetImage((Bitmap)pm4.Clone(), 4); } catch { cap2 = new System.Drawing.Bitmap(360, 480); }
                    }
                    SetlblDigit2(xeProcess2.Car.Digit);
                    // Records the exit with the staff member. The status drives the error branch
                    // and the image-save warning below.
                    CarStatus t = xeProcess2.OutSert((Bitmap)cap1.Clone(), (Bitmap)cap2.Clone(), Nhanvien);
                    // The side panels show the images saved at entry, loaded through SaveDb, not
                    // the fresh captures.
                    HINH2.Image = SaveDb.ShowImage("XeVao", xeProcess2.Car, xeProcess2.Car.Image);
                    HINH4.Image = SaveDb.ShowImage("XeVao", xeProcess2.Car, xeProcess2.Car.Image2);
                    try
                    {
                        // The cost is shown with thousands grouping in the current culture, for
                        // example 15000 as "15,000" where commas group digits. A cost that does
                        // not parse as int leaves the placeholder.
                        SetlblTien2((int.Parse(xeProcess2.Car.Cost.ToString())).ToString("#,##0"));
                    }
                    catch
                    {

                    }
                   
                   // The raw cost string goes to the serial display, unformatted.
                   if (led2 != null) led2.WriteDataLed(xeProcess2.Car.Cost.ToString());

                    SetlblTimeStart2(xeProcess2.Car.TimeStart.ToString("dd/MM/yy HH:mm"));

                    // On error the car is not kept in xeOld2, so Enter does not open a barrier for
                    // it.
                    if (t == CarStatus.Error)
                    {
                        SystemManager.playSound(sound.matKetNoi);
                        MessageBox.Show(this, "MẤT KẾT NỐI");
                    }
                    else
                    {
                        xeOld2 = xeProcess2.Car;
                        // The last exit car is also handed to PrintController, which the P key
                        // prints from.
                        PrintController.car = xeOld2;
                        if (BlackDigit.checkBlackDigit(xeProcess2.Car.Digit)) SystemManager.playSound(sound.biensoden);
                        if (xeProcess2.Car.ticketMonth.isTicketmoth)
                        {
                            // Expired monthly ticket: warn. With reading on, a plate mismatch
                            // plays the check sound instead. No barrier opens.
                            if (xeProcess2.Car.ticketMonth.DateEnd < System.DateTime.Now)
                            {
                                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                                {
                                    string text = AnprManager.reconize((Bitmap)cap2.Clone(), 1);
                                    if (!AnprManager.CheckDigit(xeOld2.Digit, text))
                                    {
                                        SystemManager.playSound(sound.kiemTra);
                                    }
                                    else SystemManager.playSound(sound.veThangHetHan);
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
                                // Valid monthly ticket: Barrier22 on the second controller opens
                                // when reading is off or when the read plate matches the stored
                                // one.
                                if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                                {
                                    string text = AnprManager.reconize((Bitmap)cap2.Clone(), 1);
                                    if (!AnprManager.CheckDigit(xeOld2.Digit, text))
                                    {
                                        SystemManager.playSound(sound.kiemTra);
                                    }
                                    else
                                    {
                                        SystemManager.playSound(sound.veThangRa);
                                        if (ReaderIP.readerobj.Barrier22 != 0)
                                        {
                                            OpenParieIP(ReaderIP.readerobj.Barrier22, ReaderIP.readerobj.ControllerSN2, ReaderIP.readerobj.IP2);
                                        }
                                    }
                                    
                                    SetlblWarning2("VT, " + xeProcess2.Car.PartName);
                                }
                                else
                                {
                                    SystemManager.playSound(sound.veThangRa);
                                    SetlblWarning2("VT, " + xeProcess2.Car.PartName);
                                    if (ReaderIP.readerobj.Barrier22 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier22, ReaderIP.readerobj.ControllerSN2, ReaderIP.readerobj.IP2);
                                    }
                                }
                            }
                            // Monthly-ticket details fill the exit panel whether the ticket is
                            // valid or expired.
                            SetlblDigit2(xeProcess2.Car.Digit.ToString());
                            SetlblTenKH2(xeProcess2.Car.ticketMonth.TenKH);
                            SetlblCty2(xeProcess2.Car.ticketMonth.Company);
                            SetlblHieuXe2(xeProcess2.Car.ticketMonth.CarKind + " /HH : " + xeProcess2.Car.ticketMonth.DateEnd.ToString("dd-MM-yy"));
                            if (xeProcess2.Car.ticketMonth.Images != "")
                            {
                                try
                                {
                                    Image myimage = SaveDb.ShowTictketImages("HinhVeThang", xeProcess2.Car.ticketMonth.Images);
                                    if (myimage != null)
                                    {
                                        SetVisibleTicketImages2(true);
                                        PicTicketImgaes2.Image = (Bitmap)myimage.Clone();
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
                            // Ordinary ticket: only a sound and a message here. The barrier for
                            // these cars opens from the Enter key.
                            if (MyServerConfig.serverConfigObj.ANPR.ToString() != "0")
                            {
                                string text = AnprManager.reconize((Bitmap)cap2.Clone(), 1);
                                if (!AnprManager.CheckDigit(xeOld2.Digit, text))
                                {
                                    SystemManager.playSound(sound.kiemTra);
                                }
                                else
                                {
                                    SystemManager.playSound(sound.moiXeRa);
                                }
                                SetlblWarning2("MỜI RA, " + xeProcess2.Car.PartName);
                            }
                            else
                            {
                                SystemManager.playSound(sound.moiXeRa);
                                SetlblWarning2("MỜI RA, " + xeProcess2.Car.PartName);
                            }
                            
                        }
                        // The image-save warning overrides the message chosen above.
                        if (t == CarStatus.KLuuHinh)
                        {
                            SetlblWarning2("LỖI LƯU HÌNH");
                        }
                        try
                        {
                            // Marks long stays. With NightLitmit "1", a car that entered 30 hours
                            // ago has 1.25 days, which is at least 1, so the yellow exit frame
                            // shows. "0" disables the check, and a non-numeric value is absorbed
                            // by the catch.
                            if (SetCardProcess.getSetCard().NightLitmit != "0")
                                if ((DateTime.Now - xeProcess2.Car.TimeStart).TotalDays >= double.Parse(SetCardProcess.getSetCard().NightLitmit))
                                    ShowDigitV2();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // Counters refresh on every path past the lookup checks, including the error
                    // path.
                    DisplayInfo();

            }
            catch (Exception e1)
            {
                // The exit status shows the lost-connection text for any exception in the handler.
                SystemManager.playSound(sound.matKetNoi);
                SetlblWarning2("MẤT KẾT NỐI");
            }
        }

        /// <summary>
        /// The form's only keyboard dispatcher, wired in the designer. Enter and Space confirm the
        /// exit and entry lanes, function keys open dialogs or reset state, and character keys edit
        /// the entry plate label. Exceptions are swallowed, so a failing action stops where it
        /// failed without a message.
        /// </summary>
        private void CameraSmartCard2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
                if (e.KeyData == Keys.Return)
                {
                    // Enter opens the exit barrier for the last exit car whatever its status, then
                    // clears the lane. The exit sound plays only for Ok, Trungso and KLuuHinh.
                    if (xeOld2 != null)
                    {
                        if (ReaderIP.readerobj.Barrier22 != 0)
                        {
                            OpenParieIP(ReaderIP.readerobj.Barrier22, ReaderIP.readerobj.ControllerSN2, ReaderIP.readerobj.IP2);
                        }

                        if (xeOld2.carStatus == CarStatus.Ok || xeOld2.carStatus == CarStatus.Trungso || xeOld2.carStatus == CarStatus.KLuuHinh)
                            SystemManager.playSound(sound.moiXeRa);
                    }
                    // Enter clears the lane even when no car was pending.
                    xeOld2 = null;
                    SetBlank2();
                    SetlblTien2("");
                    SetlblTimeStart2("");
                    // Forces a collection and waits for finalizers right after the panel's images
                    // were dropped.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else if (e.KeyData == Keys.P)
                {
                    // Prints from PrintController, which holds the last exit car set by
                    // OndataChanged2.
                    PrintController.Print_Info_Paking();
                }
                else if (e.KeyData == Keys.Space)
                {
                    // Space commits the pending entry car. With no pending car it only refreshes
                    // the counters. Each refused status shows a message box and forgets the car.
                    DisplayInfo();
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

                            // Already recorded with the plate now on the label: just admit and
                            // reset.
                            if (xeOld1.carStatus == CarStatus.Ok && xeOld1.Digit.Trim().ToUpper() == GetlblDigit1().Trim().ToUpper())
                            {
                                SetBlank1();
                                SystemManager.playSound(sound.moiXeVao);
                                SetlblWarning1("MỜI XE VÀO");
                                if (isOtoIN1)
                                {
                                    if (ReaderIP.readerobj.Barrier3 != 0)
                                    {
                                        OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                    }
                                }
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                return;
                            }
                            // The typed plate differs from the recorded one. The CarProcess is
                            // rebuilt with it, then the existing record is updated if the card
                            // reports used, otherwise a new one is inserted, reusing the images
                            // from the swipe.
                            xeProcess1.Car.Digit = GetlblDigit1();
                            xeProcess1 = new CarProcess(xeProcess1.Car.Digit, xeProcess1.Car.Id, Nhanvien,this);
                            if (xeProcess1.checkExist(true) == CarStatus.DaSuDung)
                            {
                                xeOld1.Digit = GetlblDigit1();
                                xeProcess1.UpdateImg(xeProcess1.Car, xeOld1.Img1, xeOld1.Img2);
                            }
                            else
                                xeProcess1.Insert(xeProcess1.Car, xeOld1.Img1, xeOld1.Img2);
                            DisplayInfo();
                            SetBlank1();

                            SystemManager.playSound(sound.moiXeVao);
                            SetlblWarning1("MỜI XE VÀO");
                            // As on the swipe path, Barrier3 opens only in alternate-camera mode.
                            if (isOtoIN1)
                            {
                                if (ReaderIP.readerobj.Barrier3 != 0)
                                {
                                    OpenParieIP(ReaderIP.readerobj.Barrier3, ReaderIP.readerobj.ControllerSN, ReaderIP.readerobj.IP);
                                }
                            }
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            return;
                        }
                }
                else if (e.KeyData == Keys.F1)
                {
                    // The password dialog opens without pausing watching.
                    new ChangePassAdmin().ShowDialog();
                }
                else if (e.KeyData == Keys.F3)
                {
                    // F3 signs in through SignInNoCard with watching paused. A returned staff
                    // member replaces Nhanvien; otherwise the current one is kept. Watching
                    // restarts afterwards.
                    exitIPLAN();
                    this.TopMost = false;
                    Cursor.Show();
                    // Static flag read by SignInNoCard.
                    SignInNoCard.IsF3 = true;
                    new SignInNoCard(true).ShowDialog();
                    if (SignInNoCard.NV == null && Nhanvien == null)
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    else
                        if (SignInNoCard.NV != null)
                        {
                            Nhanvien = SignInNoCard.NV;
                            lblNhanVien.Text = Nhanvien.UserName;
                        }
                    RunLAN();

                   

                                        
                }
                else if (e.KeyData == Keys.F4)
                {
                    // F4 does the same through SignIn. Watching is paused during the dialog and
                    // restarted after it.
                    exitIPLAN();
                    this.TopMost = false;
                    Cursor.Show();
                    new SignIn(true).ShowDialog();
                    if (SignIn.NV == null && Nhanvien == null)
                        lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                    else
                        if (SignIn.NV != null)
                        {
                            Nhanvien = SignIn.NV;
                            lblNhanVien.Text = Nhanvien.UserName;
                        }
                    RunLAN();

                  

                }
                else if (e.KeyData == Keys.F5)
                {
                    // F5 opens the lane-direction options. If a new value is chosen, it is saved,
                    // watching and all eight cameras stop, and the application restarts so the
                    // constructor rebuilds everything.
                    this.TopMost = false;
                    Cursor.Show();
                    new _Options(MyServerConfig.serverConfigObj.InOut.ToUpper()).ShowDialog();
                    if (_Options.Yes)
                    {
                        string vao = MyServerConfig.serverConfigObj.InOut.ToUpper();
                        string vao1 = _Options.sVaoRa.ToUpper();
                        // The direction is compared in uppercase, so a change of letter case alone
                        // does not restart.
                        if (vao1 != vao)
                        {
                            MyServerConfig.SaveServerInOut(vao1);
                            this.Update();

                            exitIPLAN();
                            c1.Stop();
                            c2.Stop();
                            c3.Stop();
                            c4.Stop();
                            c5.Stop();
                            c6.Stop();
                            c7.Stop();
                            c8.Stop();
                            Application.Restart();
                        
                        }
                    }
                }
                else if (e.KeyData == Keys.F7)
                {
                    // F7 searches tickets for the signed-in staff member. With nobody signed in it
                    // returns after pausing watching, before RunLAN, so watching stays paused
                    // until another key calls RunLAN.
                    exitIPLAN();
                    if (Nhanvien == null) return;
                    this.TopMost = false;
                    Cursor.Show();
                    // The search dialog opens only when a user car record is found for the staff
                    // member.
                    UserCar userCar = UserCarProcess.getUserCar(Nhanvien);
                    if (userCar != null)
                        new SearchTicket(userCar).ShowDialog();
                    RunLAN();
                }
                else
                    if (e.KeyData == Keys.F8)
                    {                       

                    }
                    else if (e.KeyData == Keys.F9)
                    {
                        // F9 clears both plates, messages and pending cars, and reopens the LED
                        // serial port.
                        SetlblDigit1("");
                        SetlblWarning1("");
                        SetlblDigit2("");
                        SetlblTien2("");
                        SetlblTimeStart2("");
                        SetlblWarning2("");
                        xeOld2 = null;
                        xeOld1 = null;
                        led2.Close();
                        led2 = new SerialPortManager(MyServerConfig.serverConfigObj.LED2);

                    }
                    else if (e.KeyData == Keys.F10)
                    {
                        // F10 opens the Init dialog without pausing watching.
                        this.TopMost = false;
                        Cursor.Show();
                        new Init().ShowDialog();
                    }
                    else if (e.KeyData == Keys.F11)
                    {
                        // F11 signs out through SignInNoCard(false). A successful dialog clears
                        // Nhanvien, so swipes are ignored until someone signs in again.
                        exitIPLAN();
                        this.TopMost = false;
                        Cursor.Show();
                        new SignInNoCard(false).ShowDialog();
                        if (SignInNoCard.NV != null)
                        {
                            Nhanvien = null;
                            lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                        }
                        RunLAN();
                    }
                    else if (e.KeyData == Keys.F12)
                    {
                        // F12 signs out through SignIn(false), with the same effect on Nhanvien
                        // and watching.
                        exitIPLAN();
                        this.TopMost = false;
                        Cursor.Show();
                        new SignIn(false).ShowDialog();
                        if (SignIn.NV != null)
                        {
                            lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
                            Nhanvien = null;
                        }
                        RunLAN();
                    }
                    else if (e.KeyData == Keys.Escape)
                    {
                        // Closing runs FormClosing, which calls ForceClose.
                        if (MessageBox.Show("Bạn có muốn thoát chương trình", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        Close();
                    }
                    else if (e.KeyData == Keys.Back)
                    {
                        // Drops the last character of the cleaned plate. Characters already
                        // stripped by GetlblDigit1, such as /, are gone before the cut.
                        if (this.GetlblDigit1().Length >= 1)
                            SetlblDigit1(GetlblDigit1().Substring(0, GetlblDigit1().Length - 1));
                    }
                    else if ((int)e.KeyData >= 96 && (int)e.KeyData <= 105)
                    {
                        // Numpad 0 to 9 have key codes 96 to 105, so KeyValue - 96 is the digit;
                        // NumPad7 (103) appends "7".
                        if (GetlblDigit1().Length <= soktnhapsoxe)
                        {
                            // Right after a swipe the digit replaces the label; otherwise it is
                            // appended.
                            if (IsTickKey) SetlblDigit1((e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                            else SetlblDigit1(GetlblDigit1() + (e.KeyValue - 96).ToString(CultureInfo.CurrentCulture));
                IsTickKey = false;
                            checkWarmning1();
                        }
                    }


                
                    else if ((int)e.KeyData >= 48 && (int)e.KeyData <= 57)
                    {
                        // Top-row digits D0 to D9 are 48 to 57, so KeyValue - 48 is the digit.
                        if (GetlblDigit1().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey) SetlblDigit1((e.KeyValue - 48).ToString(CultureInfo.CurrentCulture));
                            else SetlblDigit1(GetlblDigit1() + (e.KeyValue - 48).ToString(CultureInfo.CurrentCulture));
                            IsTickKey = false;
                            checkWarmning1();
                        }
                    }
                    else if ((int)e.KeyData >= 65 && (int)e.KeyData <= 90)
                    {
                        // Letters A to Z are 65 to 90, and a letter key's name is the letter
                        // itself.
                        if (GetlblDigit1().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey) SetlblDigit1(e.KeyData.ToString());
                            else SetlblDigit1(GetlblDigit1() + e.KeyData.ToString());
                            IsTickKey = false;
                            checkWarmning1();
                        }
                    }
                    else if (e.KeyValue == 111 || e.KeyValue == 106 || e.KeyValue == 109 || e.KeyValue == 107 || e.KeyValue == 110)
                    {
                        // Numpad / * - + . are 111, 106, 109, 107 and 110; subtracting 64 gives
                        // 47, 42, 45, 43 and 46, the characters / * - + and a full stop.
                        // GetlblDigit1 drops / and * on the next read.
                        if (GetlblDigit1().Length <= soktnhapsoxe)
                        {
                            if (IsTickKey) SetlblDigit1(Char.ConvertFromUtf32(e.KeyValue - 64));
                            else SetlblDigit1(GetlblDigit1() + Char.ConvertFromUtf32(e.KeyValue - 64));
                            IsTickKey = false;
                            checkWarmning1();
                        }
                    }
                    else if (e.KeyData == Keys.NumLock)
                    {
                        // Warns when Num Lock is off, since numpad keys then stop sending the 96
                        // to 105 codes handled above.
                        if (!System.Console.NumberLock) 
                        {
                            SetlblWarning1("NHẤM PHÍM NUMLOCK");
                        }

                    }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shutdown order: restore the start menu, close the LED port, drop queued swipes, pause
        /// and then stop watching, and stop all eight cameras. FormClosing calls it, and its catch
        /// hides any failure.
        /// </summary>
        private void ForceClose()
        {
            SystemManager.ShowStartMenu();
            if (led2 != null) led2.Close();
            QueRecText.Clear();
            this.exitIPLAN();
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
        /// <summary>
        /// Runs for every close, including the Escape confirmation.
        /// </summary>
        private void CameraSmartCard2_In_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {               
                ForceClose();               
            }
            catch
            {
            }
        }

        /// <summary>
        /// Crops camera cam's configured area from a full frame into a new 480x360 24-bit image on
        /// black. Area settings use an 800x600 space scaled by the camera resolution: Area1X 100,
        /// Area1Width 500 and Resolution1X 1920 give a source x of 100*1920/800 = 240 and a width
        /// of 400*1920/800 = 960. An unknown cam number keeps the Area1 values with resolution 0,
        /// giving a zero-size source.
        /// </summary>
        public System.Drawing.Bitmap GetImage(Bitmap input, int cam)
        {
            int m_iAreaX = CamConfig.Area1X;
            int m_iAreaY = CamConfig.Area1Y;
            int m_iAreaWidth = CamConfig.Area1Width;
            int m_iAreaHeight = CamConfig.Area1Height;
            int resolutionX = 0;
            int resolutionY = 0;
            if (cam == 1)
            {
                m_iAreaX = CamConfig.Area1X;
                m_iAreaY = CamConfig.Area1Y;
                m_iAreaWidth = CamConfig.Area1Width;
                m_iAreaHeight = CamConfig.Area1Height;
                resolutionX = CamConfig.Resolution1X;
                resolutionY = CamConfig.Resolution1Y;
            }
            else if (cam == 2)
            {
                m_iAreaX = CamConfig.Area2X;
                m_iAreaY = CamConfig.Area2Y;
                m_iAreaWidth = CamConfig.Area2Width;
                m_iAreaHeight = CamConfig.Area2Height;
                resolutionX = CamConfig.Resolution2X;
                resolutionY = CamConfig.Resolution2Y;
            }
            else if (cam == 3)
            {
                m_iAreaX = CamConfig.Area3X;
                m_iAreaY = CamConfig.Area3Y;
                m_iAreaWidth = CamConfig.Area3Width;
                m_iAreaHeight = CamConfig.Area3Height;
                resolutionX = CamConfig.Resolution3X;
                resolutionY = CamConfig.Resolution3Y;
            }
            else if (cam == 4)
            {
                m_iAreaX = CamConfig.Area4X;
                m_iAreaY = CamConfig.Area4Y;
                m_iAreaWidth = CamConfig.Area4Width;
                m_iAreaHeight = CamConfig.Area4Height;
                resolutionX = CamConfig.Resolution4X;
                resolutionY = CamConfig.Resolution4Y;
            }
            else if (cam == 5)
            {
                m_iAreaX = CamConfig.Area5X;
                m_iAreaY = CamConfig.Area5Y;
                m_iAreaWidth = CamConfig.Area5Width;
                m_iAreaHeight = CamConfig.Area5Height;
                resolutionX = CamConfig.Resolution5X;
                resolutionY = CamConfig.Resolution5Y;
            }
            else if (cam == 6)
            {
                m_iAreaX = CamConfig.Area6X;
                m_iAreaY = CamConfig.Area6Y;
                m_iAreaWidth = CamConfig.Area6Width;
                m_iAreaHeight = CamConfig.Area6Height;
                resolutionX = CamConfig.Resolution6X;
                resolutionY = CamConfig.Resolution6Y;
            }
            else if (cam == 7)
            {
                m_iAreaX = CamConfig.Area7X;
                m_iAreaY = CamConfig.Area7Y;
                m_iAreaWidth = CamConfig.Area7Width;
                m_iAreaHeight = CamConfig.Area7Height;
                resolutionX = CamConfig.Resolution7X;
                resolutionY = CamConfig.Resolution7Y;
            }
            else if (cam == 8)
            {
                m_iAreaX = CamConfig.Area8X;
                m_iAreaY = CamConfig.Area8Y;
                m_iAreaWidth = CamConfig.Area8Width;
                m_iAreaHeight = CamConfig.Area8Height;
                resolutionX = CamConfig.Resolution8X;
                resolutionY = CamConfig.Resolution8Y;
            }
            // The output size is fixed whatever the crop size, so areas with other aspect ratios
            // are stretched.
            System.Drawing.Bitmap newimage = new Bitmap(480, 360, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(newimage);
            g.Clear(Color.Black);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(input, new Rectangle(0, 0, 480, 360), new Rectangle(m_iAreaX * resolutionX / 800, m_iAreaY * resolutionY / 600, (m_iAreaWidth - m_iAreaX) * resolutionX / 800, (m_iAreaHeight - m_iAreaY) * resolutionY / 600), GraphicsUnit.Pixel);
            g.Dispose();
            return newimage;
        }

        /// <summary>
        /// Same layout toggle as SwapCAMIN1, but driven by isOtoOUT1.
        /// </summary>
        public void SwapCAMOUT1()
        {
            if (isOtoOUT1)
            {
                #region
                // The hidden preview still gets its computed location, but its size drops to 1 by
                // 1.
                int VirtualX = (int)(CamConfig.Area1X * (-476 / (double)(CamConfig.Area1Width - CamConfig.Area1X)));
                int VirtualY = (int)(CamConfig.Area1Y * (-365 / (double)(CamConfig.Area1Height - CamConfig.Area1Y)));
                int width = 380800 / (CamConfig.Area1Width - CamConfig.Area1X);
                int height = 219000 / (CamConfig.Area1Height - CamConfig.Area1Y);
                SetCAM1Visible(false);
                SetCAM1Location(VirtualX, VirtualY);
                SetCAM1Size(1, 1);

                int VirtualX1 = (int)(CamConfig.Area3X * (-476 / (double)(CamConfig.Area3Width - CamConfig.Area3X)));
                int VirtualY1 = (int)(CamConfig.Area3Y * (-365 / (double)(CamConfig.Area3Height - CamConfig.Area3Y)));
                int width1 = 380800 / (CamConfig.Area3Width - CamConfig.Area3X);
                int height1 = 219000 / (CamConfig.Area3Height - CamConfig.Area3Y);
                SetCAM3Visible(false);
                SetCAM3Location(VirtualX1, VirtualY1);
                SetCAM3Size(1, 1);

                int VirtualX2 = (int)(CamConfig.Area5X * (-476 / (double)(CamConfig.Area5Width - CamConfig.Area5X)));
                int VirtualY2 = (int)(CamConfig.Area5Y * (-365 / (double)(CamConfig.Area5Height - CamConfig.Area5Y)));
                int width2 = 380800 / (CamConfig.Area5Width - CamConfig.Area5X);
                int height2 = 219000 / (CamConfig.Area5Height - CamConfig.Area5Y);
                SetCAM5Visible(true);
                SetCAM5Location(VirtualX2, VirtualY2);
                SetCAM5Size(width2, height2);

                int VirtualX3 = (int)(CamConfig.Area7X * (-476 / (double)(CamConfig.Area7Width - CamConfig.Area7X)));
                int VirtualY3 = (int)(CamConfig.Area7Y * (-365 / (double)(CamConfig.Area7Height - CamConfig.Area7Y)));
                int width3 = 380800 / (CamConfig.Area7Width - CamConfig.Area7X);
                int height3 = 219000 / (CamConfig.Area7Height - CamConfig.Area7Y);
                SetCAM7Visible(true);
                SetCAM7Location(VirtualX3, VirtualY3);
                SetCAM7Size(width3, height3);
                #endregion
            }
            else
            {
                int VirtualX = (int)(CamConfig.Area1X * (-476 / (double)(CamConfig.Area1Width - CamConfig.Area1X)));
                int VirtualY = (int)(CamConfig.Area1Y * (-365 / (double)(CamConfig.Area1Height - CamConfig.Area1Y)));
                int width = 380800 / (CamConfig.Area1Width - CamConfig.Area1X);
                int height = 219000 / (CamConfig.Area1Height - CamConfig.Area1Y);
                SetCAM1Visible(true);
                SetCAM1Location(VirtualX, VirtualY);
                SetCAM1Size(width, height);

                int VirtualX1 = (int)(CamConfig.Area3X * (-476 / (double)(CamConfig.Area3Width - CamConfig.Area3X)));
                int VirtualY1 = (int)(CamConfig.Area3Y * (-365 / (double)(CamConfig.Area3Height - CamConfig.Area3Y)));
                int width1 = 380800 / (CamConfig.Area3Width - CamConfig.Area3X);
                int height1 = 219000 / (CamConfig.Area3Height - CamConfig.Area3Y);
                SetCAM3Visible(true);
                SetCAM3Location(VirtualX1, VirtualY1);
                SetCAM3Size(width1, height1);

                int VirtualX2 = (int)(CamConfig.Area5X * (-476 / (double)(CamConfig.Area5Width - CamConfig.Area5X)));
                int VirtualY2 = (int)(CamConfig.Area5Y * (-365 / (double)(CamConfig.Area5Height - CamConfig.Area5Y)));
                int width2 = 380800 / (CamConfig.Area5Width - CamConfig.Area5X);
                int height2 = 219000 / (CamConfig.Area5Height - CamConfig.Area5Y);
                SetCAM5Visible(false);
                SetCAM5Location(VirtualX2, VirtualY2);
                SetCAM5Size(1, 1);

                int VirtualX3 = (int)(CamConfig.Area7X * (-476 / (double)(CamConfig.Area7Width - CamConfig.Area7X)));
                int VirtualY3 = (int)(CamConfig.Area7Y * (-365 / (double)(CamConfig.Area7Height - CamConfig.Area7Y)));
                int width3 = 380800 / (CamConfig.Area7Width - CamConfig.Area7X);
                int height3 = 219000 / (CamConfig.Area7Height - CamConfig.Area7Y);
                SetCAM7Visible(false);
                SetCAM7Location(VirtualX3, VirtualY3);
                SetCAM7Size(1, 1);
            }
        }
        /// <summary>
        /// Swaps the exit previews. With isOtoOUT2 set, cam2 and cam4 hide at 1 by 1 and cam6 and
        /// cam8 take the full computed size; otherwise the reverse. txtInfoUpdateEntry calls it
        /// only when the flag changes, and calling it again without a change reapplies the same
        /// layout.
        /// </summary>
        public void SwapCAMOUT2()
        {
            if (isOtoOUT2)
            {
                #region
                int VirtualX = (int)(CamConfig.Area2X * (-476 / (double)(CamConfig.Area2Width - CamConfig.Area2X)));
                int VirtualY = (int)(CamConfig.Area2Y * (-365 / (double)(CamConfig.Area2Height - CamConfig.Area2Y)));
                int width = 380800 / (CamConfig.Area2Width - CamConfig.Area2X);
                int height = 219000 / (CamConfig.Area2Height - CamConfig.Area2Y);
                SetCAM2Visible(false);
                SetCAM2Location(VirtualX, VirtualY);
                SetCAM2Size(1, 1);

                int VirtualX1 = (int)(CamConfig.Area4X * (-476 / (double)(CamConfig.Area4Width - CamConfig.Area4X)));
                int VirtualY1 = (int)(CamConfig.Area4Y * (-365 / (double)(CamConfig.Area4Height - CamConfig.Area4Y)));
                int width1 = 380800 / (CamConfig.Area4Width - CamConfig.Area4X);
                int height1 = 219000 / (CamConfig.Area4Height - CamConfig.Area4Y);
                SetCAM4Visible(false);
                SetCAM4Location(VirtualX1, VirtualY1);
                SetCAM4Size(1, 1);

                int VirtualX2 = (int)(CamConfig.Area6X * (-476 / (double)(CamConfig.Area6Width - CamConfig.Area6X)));
                int VirtualY2 = (int)(CamConfig.Area6Y * (-365 / (double)(CamConfig.Area6Height - CamConfig.Area6Y)));
                int width2 = 380800 / (CamConfig.Area6Width - CamConfig.Area6X);
                int height2 = 219000 / (CamConfig.Area6Height - CamConfig.Area6Y);
                SetCAM6Visible(true);
                SetCAM6Location(VirtualX2, VirtualY2);
                SetCAM6Size(width2, height2);

                int VirtualX3 = (int)(CamConfig.Area8X * (-476 / (double)(CamConfig.Area8Width - CamConfig.Area8X)));
                int VirtualY3 = (int)(CamConfig.Area8Y * (-365 / (double)(CamConfig.Area8Height - CamConfig.Area8Y)));
                int width3 = 380800 / (CamConfig.Area8Width - CamConfig.Area8X);
                int height3 = 219000 / (CamConfig.Area8Height - CamConfig.Area8Y);
                SetCAM8Visible(true);
                SetCAM8Location(VirtualX3, VirtualY3);
                SetCAM8Size(width3, height3);
                #endregion
            }
            else
            {
                int VirtualX = (int)(CamConfig.Area2X * (-476 / (double)(CamConfig.Area2Width - CamConfig.Area2X)));
                int VirtualY = (int)(CamConfig.Area2Y * (-365 / (double)(CamConfig.Area2Height - CamConfig.Area2Y)));
                int width = 380800 / (CamConfig.Area2Width - CamConfig.Area2X);
                int height = 219000 / (CamConfig.Area2Height - CamConfig.Area2Y);
                SetCAM2Visible(true);
                SetCAM2Location(VirtualX, VirtualY);
                SetCAM2Size(width, height);

                int VirtualX1 = (int)(CamConfig.Area4X * (-476 / (double)(CamConfig.Area4Width - CamConfig.Area4X)));
                int VirtualY1 = (int)(CamConfig.Area4Y * (-365 / (double)(CamConfig.Area4Height - CamConfig.Area4Y)));
                int width1 = 380800 / (CamConfig.Area4Width - CamConfig.Area4X);
                int height1 = 219000 / (CamConfig.Area4Height - CamConfig.Area4Y);
                SetCAM4Visible(true);
                SetCAM4Location(VirtualX1, VirtualY1);
                SetCAM4Size(width1, height1);

                int VirtualX2 = (int)(CamConfig.Area6X * (-476 / (double)(CamConfig.Area6Width - CamConfig.Area6X)));
                int VirtualY2 = (int)(CamConfig.Area6Y * (-365 / (double)(CamConfig.Area6Height - CamConfig.Area6Y)));
                int width2 = 380800 / (CamConfig.Area6Width - CamConfig.Area6X);
                int height2 = 219000 / (CamConfig.Area6Height - CamConfig.Area6Y);
                SetCAM6Visible(false);
                SetCAM6Location(VirtualX2, VirtualY2);
                SetCAM6Size(1, 1);

                int VirtualX3 = (int)(CamConfig.Area8X * (-476 / (double)(CamConfig.Area8Width - CamConfig.Area8X)));
                int VirtualY3 = (int)(CamConfig.Area8Y * (-365 / (double)(CamConfig.Area8Height - CamConfig.Area8Y)));
                int width3 = 380800 / (CamConfig.Area8Width - CamConfig.Area8X);
                int height3 = 219000 / (CamConfig.Area8Height - CamConfig.Area8Y);
                SetCAM8Visible(false);
                SetCAM8Location(VirtualX3, VirtualY3);
                SetCAM8Size(1, 1);
            }
        }
        /// <summary>
        /// Swaps the entry previews. With isOtoIN1 set, cam1 and cam3 hide at 1 by 1 and cam5 and
        /// cam7 take the full computed size; otherwise the reverse.
        /// </summary>
        public void SwapCAMIN1()
        {
            if (isOtoIN1)
            {
                #region
                int VirtualX = (int)(CamConfig.Area1X * (-476 / (double)(CamConfig.Area1Width - CamConfig.Area1X)));
                int VirtualY = (int)(CamConfig.Area1Y * (-365 / (double)(CamConfig.Area1Height - CamConfig.Area1Y)));
                int width = 380800 / (CamConfig.Area1Width - CamConfig.Area1X);
                int height = 219000 / (CamConfig.Area1Height - CamConfig.Area1Y);
                SetCAM1Visible(false);
                SetCAM1Location(VirtualX, VirtualY);
                SetCAM1Size(1, 1);

                int VirtualX1 = (int)(CamConfig.Area3X * (-476 / (double)(CamConfig.Area3Width - CamConfig.Area3X)));
                int VirtualY1 = (int)(CamConfig.Area3Y * (-365 / (double)(CamConfig.Area3Height - CamConfig.Area3Y)));
                int width1 = 380800 / (CamConfig.Area3Width - CamConfig.Area3X);
                int height1 = 219000 / (CamConfig.Area3Height - CamConfig.Area3Y);
                SetCAM3Visible(false);
                SetCAM3Location(VirtualX1, VirtualY1);
                SetCAM3Size(1, 1);

                int VirtualX2 = (int)(CamConfig.Area5X * (-476 / (double)(CamConfig.Area5Width - CamConfig.Area5X)));
                int VirtualY2 = (int)(CamConfig.Area5Y * (-365 / (double)(CamConfig.Area5Height - CamConfig.Area5Y)));
                int width2 = 380800 / (CamConfig.Area5Width - CamConfig.Area5X);
                int height2 = 219000 / (CamConfig.Area5Height - CamConfig.Area5Y);
                SetCAM5Visible(true);
                SetCAM5Location(VirtualX2, VirtualY2);
                SetCAM5Size(width2, height2);

                int VirtualX3 = (int)(CamConfig.Area7X * (-476 / (double)(CamConfig.Area7Width - CamConfig.Area7X)));
                int VirtualY3 = (int)(CamConfig.Area7Y * (-365 / (double)(CamConfig.Area7Height - CamConfig.Area7Y)));
                int width3 = 380800 / (CamConfig.Area7Width - CamConfig.Area7X);
                int height3 = 219000 / (CamConfig.Area7Height - CamConfig.Area7Y);
                SetCAM7Visible(true);
                SetCAM7Location(VirtualX3, VirtualY3);
                SetCAM7Size(width3, height3);
                #endregion
            }
            else
            {
                int VirtualX = (int)(CamConfig.Area1X * (-476 / (double)(CamConfig.Area1Width - CamConfig.Area1X)));
                int VirtualY = (int)(CamConfig.Area1Y * (-365 / (double)(CamConfig.Area1Height - CamConfig.Area1Y)));
                int width = 380800 / (CamConfig.Area1Width - CamConfig.Area1X);
                int height = 219000 / (CamConfig.Area1Height - CamConfig.Area1Y);
                SetCAM1Visible(true);
                SetCAM1Location(VirtualX, VirtualY);
                SetCAM1Size(width, height);

                int VirtualX1 = (int)(CamConfig.Area3X * (-476 / (double)(CamConfig.Area3Width - CamConfig.Area3X)));
                int VirtualY1 = (int)(CamConfig.Area3Y * (-365 / (double)(CamConfig.Area3Height - CamConfig.Area3Y)));
                int width1 = 380800 / (CamConfig.Area3Width - CamConfig.Area3X);
                int height1 = 219000 / (CamConfig.Area3Height - CamConfig.Area3Y);
                SetCAM3Visible(true);
                SetCAM3Location(VirtualX1, VirtualY1);
                SetCAM3Size(width1, height1);

                int VirtualX2 = (int)(CamConfig.Area5X * (-476 / (double)(CamConfig.Area5Width - CamConfig.Area5X)));
                int VirtualY2 = (int)(CamConfig.Area5Y * (-365 / (double)(CamConfig.Area5Height - CamConfig.Area5Y)));
                int width2 = 380800 / (CamConfig.Area5Width - CamConfig.Area5X);
                int height2 = 219000 / (CamConfig.Area5Height - CamConfig.Area5Y);
                SetCAM5Visible(false);
                SetCAM5Location(VirtualX2, VirtualY2);
                SetCAM5Size(1, 1);

                int VirtualX3 = (int)(CamConfig.Area7X * (-476 / (double)(CamConfig.Area7Width - CamConfig.Area7X)));
                int VirtualY3 = (int)(CamConfig.Area7Y * (-365 / (double)(CamConfig.Area7Height - CamConfig.Area7Y)));
                int width3 = 380800 / (CamConfig.Area7Width - CamConfig.Area7X);
                int height3 = 219000 / (CamConfig.Area7Height - CamConfig.Area7Y);
                SetCAM7Visible(false);
                SetCAM7Location(VirtualX3, VirtualY3);
                SetCAM7Size(1, 1);
            }
        }
        /// <summary>
        /// Same exit-preview toggle as SwapCAMOUT2, but driven by isOtoIN2.
        /// </summary>
        public void SwapCAMIN2()
        {
            if (isOtoIN2)
            {
                #region
                int VirtualX = (int)(CamConfig.Area2X * (-476 / (double)(CamConfig.Area2Width - CamConfig.Area2X)));
                int VirtualY = (int)(CamConfig.Area2Y * (-365 / (double)(CamConfig.Area2Height - CamConfig.Area2Y)));
                int width = 380800 / (CamConfig.Area2Width - CamConfig.Area2X);
                int height = 219000 / (CamConfig.Area2Height - CamConfig.Area2Y);
                SetCAM2Visible(false);
                SetCAM2Location(VirtualX, VirtualY);
                SetCAM2Size(1, 1);

                int VirtualX1 = (int)(CamConfig.Area4X * (-476 / (double)(CamConfig.Area4Width - CamConfig.Area4X)));
                int VirtualY1 = (int)(CamConfig.Area4Y * (-365 / (double)(CamConfig.Area4Height - CamConfig.Area4Y)));
                int width1 = 380800 / (CamConfig.Area4Width - CamConfig.Area4X);
                int height1 = 219000 / (CamConfig.Area4Height - CamConfig.Area4Y);
                SetCAM4Visible(false);
                SetCAM4Location(VirtualX1, VirtualY1);
                SetCAM4Size(1, 1);

                int VirtualX2 = (int)(CamConfig.Area6X * (-476 / (double)(CamConfig.Area6Width - CamConfig.Area6X)));
                int VirtualY2 = (int)(CamConfig.Area6Y * (-365 / (double)(CamConfig.Area6Height - CamConfig.Area6Y)));
                int width2 = 380800 / (CamConfig.Area6Width - CamConfig.Area6X);
                int height2 = 219000 / (CamConfig.Area6Height - CamConfig.Area6Y);
                SetCAM6Visible(true);
                SetCAM6Location(VirtualX2, VirtualY2);
                SetCAM6Size(width2, height2);

                int VirtualX3 = (int)(CamConfig.Area8X * (-476 / (double)(CamConfig.Area8Width - CamConfig.Area8X)));
                int VirtualY3 = (int)(CamConfig.Area8Y * (-365 / (double)(CamConfig.Area8Height - CamConfig.Area8Y)));
                int width3 = 380800 / (CamConfig.Area8Width - CamConfig.Area8X);
                int height3 = 219000 / (CamConfig.Area8Height - CamConfig.Area8Y);
                SetCAM8Visible(true);
                SetCAM8Location(VirtualX3, VirtualY3);
                SetCAM8Size(width3, height3);
                #endregion
            }
            else
            {
                int VirtualX = (int)(CamConfig.Area2X * (-476 / (double)(CamConfig.Area2Width - CamConfig.Area2X)));
                int VirtualY = (int)(CamConfig.Area2Y * (-365 / (double)(CamConfig.Area2Height - CamConfig.Area2Y)));
                int width = 380800 / (CamConfig.Area2Width - CamConfig.Area2X);
                int height = 219000 / (CamConfig.Area2Height - CamConfig.Area2Y);
                SetCAM2Visible(true);
                SetCAM2Location(VirtualX, VirtualY);
                SetCAM2Size(width, height);

                int VirtualX1 = (int)(CamConfig.Area4X * (-476 / (double)(CamConfig.Area4Width - CamConfig.Area4X)));
                int VirtualY1 = (int)(CamConfig.Area4Y * (-365 / (double)(CamConfig.Area4Height - CamConfig.Area4Y)));
                int width1 = 380800 / (CamConfig.Area4Width - CamConfig.Area4X);
                int height1 = 219000 / (CamConfig.Area4Height - CamConfig.Area4Y);
                SetCAM4Visible(true);
                SetCAM4Location(VirtualX1, VirtualY1);
                SetCAM4Size(width1, height1);

                int VirtualX2 = (int)(CamConfig.Area6X * (-476 / (double)(CamConfig.Area6Width - CamConfig.Area6X)));
                int VirtualY2 = (int)(CamConfig.Area6Y * (-365 / (double)(CamConfig.Area6Height - CamConfig.Area6Y)));
                int width2 = 380800 / (CamConfig.Area6Width - CamConfig.Area6X);
                int height2 = 219000 / (CamConfig.Area6Height - CamConfig.Area6Y);
                SetCAM6Visible(false);
                SetCAM6Location(VirtualX2, VirtualY2);
                SetCAM6Size(1, 1);

                int VirtualX3 = (int)(CamConfig.Area8X * (-476 / (double)(CamConfig.Area8Width - CamConfig.Area8X)));
                int VirtualY3 = (int)(CamConfig.Area8Y * (-365 / (double)(CamConfig.Area8Height - CamConfig.Area8Y)));
                int width3 = 380800 / (CamConfig.Area8Width - CamConfig.Area8X);
                int height3 = 219000 / (CamConfig.Area8Height - CamConfig.Area8Y);
                SetCAM8Visible(false);
                SetCAM8Location(VirtualX3, VirtualY3);
                SetCAM8Size(1, 1);
            }
        }
        /// <summary>
        /// Header clock. timer1 runs at the default 100 ms interval because the designer sets none.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lbNgay.Text = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
        }


        /// <summary>
        /// Clicking the entry caption pushes a fixed eight-character id through OndataChanged1, the
        /// same path as a real swipe but without the isAccess and WriteRFID checks.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            OndataChanged1("99999999");
        }

        /// <summary>
        /// Clicking the exit caption does the same for OndataChanged2.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            OndataChanged2("99999999");
        }

        /// <summary>
        /// With the 1000 ms interval the count rises from 0 to 5 over five ticks, and the sixth
        /// tick blanks the entry panel with SetBlank111 and stops the timer, about six seconds
        /// after the last restart.
        /// </summary>
        private void timerlanein_Tick(object sender, EventArgs e)
        {
            if (countdownlanein != 5)
            {
                countdownlanein++; ;
            }
            else
            {
                countdownlanein = 0;

                SetBlank111();
                timerlanein.Enabled = false;
            }
        }

        /// <summary>
        /// Releases the designer components only; cameras, watching and the serial port are stopped
        /// in ForceClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSmartCardInOut));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cam7 = new System.Windows.Forms.PictureBox();
            this.cam3 = new System.Windows.Forms.PictureBox();
            this.lbliduhf = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lbid2 = new System.Windows.Forms.Label();
            this.lbid1 = new System.Windows.Forms.Label();
            this.lblBlack6 = new System.Windows.Forms.Label();
            this.cam8 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lbDu = new System.Windows.Forms.Label();
            this.cam4 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblBlack7 = new System.Windows.Forms.Label();
            this.lblBlack5 = new System.Windows.Forms.Label();
            this.lblBlack3 = new System.Windows.Forms.Label();
            this.lblBlack1 = new System.Windows.Forms.Label();
            this.lblBlack2 = new System.Windows.Forms.Label();
            this.lblBlack4 = new System.Windows.Forms.Label();
            this.lblBlack8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cam6 = new System.Windows.Forms.PictureBox();
            this.cam2 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cam5 = new System.Windows.Forms.PictureBox();
            this.cam1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCty1 = new System.Windows.Forms.Label();
            this.lblHieu2 = new System.Windows.Forms.Label();
            this.lblCty2 = new System.Windows.Forms.Label();
            this.PicTicketImgaes2 = new System.Windows.Forms.PictureBox();
            this.lblTen2 = new System.Windows.Forms.Label();
            this.PicTicketImgaes1 = new System.Windows.Forms.PictureBox();
            this.lblHieu1 = new System.Windows.Forms.Label();
            this.lblTen1 = new System.Windows.Forms.Label();
            this.lbNgay = new System.Windows.Forms.Label();
            this.lblWarning1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblWarning2 = new System.Windows.Forms.Label();
            this.lbTon = new System.Windows.Forms.Label();
            this.logo = new System.Windows.Forms.PictureBox();
            this.lblDigit2 = new System.Windows.Forms.Label();
            this.lblDigit1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLed7 = new System.Windows.Forms.Label();
            this.lblLed5 = new System.Windows.Forms.Label();
            this.lblLed6 = new System.Windows.Forms.Label();
            this.lblLed8 = new System.Windows.Forms.Label();
            this.lblLed3 = new System.Windows.Forms.Label();
            this.lblLed1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.camera1Combo = new System.Windows.Forms.ComboBox();
            this.timerUpdateDoorInfo = new System.Windows.Forms.Timer(this.components);
            this.lblLed2 = new System.Windows.Forms.Label();
            this.lblLed4 = new System.Windows.Forms.Label();
            this.HINH4 = new System.Windows.Forms.PictureBox();
            this.HINH2 = new System.Windows.Forms.PictureBox();
            this.HINH3 = new System.Windows.Forms.PictureBox();
            this.HINH1 = new System.Windows.Forms.PictureBox();
            this.timerlanein = new System.Windows.Forms.Timer(this.components);
            this.lblNhanVien = new System.Windows.Forms.Label();
            this.lblTien2 = new System.Windows.Forms.Label();
            this.lblTimeStart2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblsothe = new System.Windows.Forms.Label();
            this.timerlaneout = new System.Windows.Forms.Timer(this.components);
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam4)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cam7);
            this.groupBox4.Controls.Add(this.cam3);
            this.groupBox4.Location = new System.Drawing.Point(487, 567);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(470, 365);
            this.groupBox4.TabIndex = 431;
            this.groupBox4.TabStop = false;
            // 
            // cam7
            // 
            this.cam7.BackColor = System.Drawing.Color.Transparent;
            this.cam7.Image = global::LorveLio.Properties.Resources.cam7;
            this.cam7.Location = new System.Drawing.Point(142, 149);
            this.cam7.Name = "cam7";
            this.cam7.Size = new System.Drawing.Size(84, 100);
            this.cam7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam7.TabIndex = 255;
            this.cam7.TabStop = false;
            // 
            // cam3
            // 
            this.cam3.BackColor = System.Drawing.Color.Transparent;
            this.cam3.Image = global::LorveLio.Properties.Resources.cam3;
            this.cam3.Location = new System.Drawing.Point(-22, 21);
            this.cam3.Name = "cam3";
            this.cam3.Size = new System.Drawing.Size(255, 260);
            this.cam3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam3.TabIndex = 254;
            this.cam3.TabStop = false;
            // 
            // lbliduhf
            // 
            this.lbliduhf.AutoSize = true;
            this.lbliduhf.BackColor = System.Drawing.Color.Transparent;
            this.lbliduhf.Location = new System.Drawing.Point(934, 178);
            this.lbliduhf.Name = "lbliduhf";
            this.lbliduhf.Size = new System.Drawing.Size(0, 13);
            this.lbliduhf.TabIndex = 423;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(8, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(31, 10);
            this.dataGridView1.TabIndex = 422;
            this.dataGridView1.Visible = false;
            // 
            // lbid2
            // 
            this.lbid2.AutoSize = true;
            this.lbid2.Location = new System.Drawing.Point(1376, 1021);
            this.lbid2.Name = "lbid2";
            this.lbid2.Size = new System.Drawing.Size(0, 13);
            this.lbid2.TabIndex = 421;
            this.lbid2.Visible = false;
            // 
            // lbid1
            // 
            this.lbid1.AutoSize = true;
            this.lbid1.Location = new System.Drawing.Point(520, 1021);
            this.lbid1.Name = "lbid1";
            this.lbid1.Size = new System.Drawing.Size(0, 13);
            this.lbid1.TabIndex = 420;
            this.lbid1.Visible = false;
            // 
            // lblBlack6
            // 
            this.lblBlack6.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack6.ForeColor = System.Drawing.Color.White;
            this.lblBlack6.Location = new System.Drawing.Point(1912, 204);
            this.lblBlack6.Name = "lblBlack6";
            this.lblBlack6.Size = new System.Drawing.Size(5, 730);
            this.lblBlack6.TabIndex = 415;
            this.lblBlack6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cam8
            // 
            this.cam8.BackColor = System.Drawing.Color.Transparent;
            this.cam8.Image = global::LorveLio.Properties.Resources.cam8;
            this.cam8.Location = new System.Drawing.Point(177, 165);
            this.cam8.Name = "cam8";
            this.cam8.Size = new System.Drawing.Size(72, 90);
            this.cam8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam8.TabIndex = 256;
            this.cam8.TabStop = false;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(473, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 23);
            this.label20.TabIndex = 408;
            this.label20.Text = " ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Visible = false;
            // 
            // lbDu
            // 
            this.lbDu.BackColor = System.Drawing.Color.Transparent;
            this.lbDu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDu.ForeColor = System.Drawing.Color.White;
            this.lbDu.Location = new System.Drawing.Point(539, 1);
            this.lbDu.Name = "lbDu";
            this.lbDu.Size = new System.Drawing.Size(57, 23);
            this.lbDu.TabIndex = 406;
            this.lbDu.Text = " ";
            this.lbDu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDu.Visible = false;
            // 
            // cam4
            // 
            this.cam4.BackColor = System.Drawing.Color.Transparent;
            this.cam4.Image = global::LorveLio.Properties.Resources.cam4;
            this.cam4.Location = new System.Drawing.Point(25, 21);
            this.cam4.Name = "cam4";
            this.cam4.Size = new System.Drawing.Size(255, 260);
            this.cam4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam4.TabIndex = 255;
            this.cam4.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cam8);
            this.groupBox5.Controls.Add(this.cam4);
            this.groupBox5.Location = new System.Drawing.Point(963, 567);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(470, 365);
            this.groupBox5.TabIndex = 432;
            this.groupBox5.TabStop = false;
            // 
            // lblBlack7
            // 
            this.lblBlack7.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack7.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack7.ForeColor = System.Drawing.Color.White;
            this.lblBlack7.Location = new System.Drawing.Point(1447, 930);
            this.lblBlack7.Name = "lblBlack7";
            this.lblBlack7.Size = new System.Drawing.Size(470, 5);
            this.lblBlack7.TabIndex = 417;
            this.lblBlack7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack5
            // 
            this.lblBlack5.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack5.ForeColor = System.Drawing.Color.White;
            this.lblBlack5.Location = new System.Drawing.Point(1444, 203);
            this.lblBlack5.Name = "lblBlack5";
            this.lblBlack5.Size = new System.Drawing.Size(470, 5);
            this.lblBlack5.TabIndex = 416;
            this.lblBlack5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack3
            // 
            this.lblBlack3.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack3.ForeColor = System.Drawing.Color.White;
            this.lblBlack3.Location = new System.Drawing.Point(3, 926);
            this.lblBlack3.Name = "lblBlack3";
            this.lblBlack3.Size = new System.Drawing.Size(470, 5);
            this.lblBlack3.TabIndex = 413;
            this.lblBlack3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack1
            // 
            this.lblBlack1.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack1.ForeColor = System.Drawing.Color.White;
            this.lblBlack1.Location = new System.Drawing.Point(5, 202);
            this.lblBlack1.Name = "lblBlack1";
            this.lblBlack1.Size = new System.Drawing.Size(470, 5);
            this.lblBlack1.TabIndex = 412;
            this.lblBlack1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack2
            // 
            this.lblBlack2.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack2.ForeColor = System.Drawing.Color.White;
            this.lblBlack2.Location = new System.Drawing.Point(470, 201);
            this.lblBlack2.Name = "lblBlack2";
            this.lblBlack2.Size = new System.Drawing.Size(5, 730);
            this.lblBlack2.TabIndex = 411;
            this.lblBlack2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack4
            // 
            this.lblBlack4.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack4.ForeColor = System.Drawing.Color.White;
            this.lblBlack4.Location = new System.Drawing.Point(3, 200);
            this.lblBlack4.Name = "lblBlack4";
            this.lblBlack4.Size = new System.Drawing.Size(5, 730);
            this.lblBlack4.TabIndex = 410;
            this.lblBlack4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlack8
            // 
            this.lblBlack8.BackColor = System.Drawing.Color.Yellow;
            this.lblBlack8.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlack8.ForeColor = System.Drawing.Color.White;
            this.lblBlack8.Location = new System.Drawing.Point(1444, 205);
            this.lblBlack8.Name = "lblBlack8";
            this.lblBlack8.Size = new System.Drawing.Size(5, 730);
            this.lblBlack8.TabIndex = 414;
            this.lblBlack8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cam6);
            this.groupBox3.Controls.Add(this.cam2);
            this.groupBox3.Location = new System.Drawing.Point(963, 202);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(470, 365);
            this.groupBox3.TabIndex = 430;
            this.groupBox3.TabStop = false;
            // 
            // cam6
            // 
            this.cam6.BackColor = System.Drawing.Color.Transparent;
            this.cam6.Image = global::LorveLio.Properties.Resources.cam6;
            this.cam6.Location = new System.Drawing.Point(162, 160);
            this.cam6.Name = "cam6";
            this.cam6.Size = new System.Drawing.Size(87, 95);
            this.cam6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam6.TabIndex = 254;
            this.cam6.TabStop = false;
            // 
            // cam2
            // 
            this.cam2.BackColor = System.Drawing.Color.Transparent;
            this.cam2.Image = global::LorveLio.Properties.Resources.cam2;
            this.cam2.Location = new System.Drawing.Point(25, 14);
            this.cam2.Name = "cam2";
            this.cam2.Size = new System.Drawing.Size(111, 100);
            this.cam2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam2.TabIndex = 253;
            this.cam2.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cam5);
            this.groupBox2.Controls.Add(this.cam1);
            this.groupBox2.Location = new System.Drawing.Point(487, 202);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(470, 365);
            this.groupBox2.TabIndex = 429;
            this.groupBox2.TabStop = false;
            // 
            // cam5
            // 
            this.cam5.BackColor = System.Drawing.Color.Transparent;
            this.cam5.Image = global::LorveLio.Properties.Resources.cam5;
            this.cam5.Location = new System.Drawing.Point(331, 49);
            this.cam5.Name = "cam5";
            this.cam5.Size = new System.Drawing.Size(84, 94);
            this.cam5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam5.TabIndex = 253;
            this.cam5.TabStop = false;
            // 
            // cam1
            // 
            this.cam1.BackColor = System.Drawing.Color.Transparent;
            this.cam1.Image = global::LorveLio.Properties.Resources.cam1;
            this.cam1.Location = new System.Drawing.Point(70, 49);
            this.cam1.Name = "cam1";
            this.cam1.Size = new System.Drawing.Size(86, 94);
            this.cam1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cam1.TabIndex = 252;
            this.cam1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(1681, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 419;
            this.label1.Text = "NHÂN VIÊN :";
            // 
            // lblCty1
            // 
            this.lblCty1.BackColor = System.Drawing.Color.Transparent;
            this.lblCty1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCty1.ForeColor = System.Drawing.Color.Teal;
            this.lblCty1.Location = new System.Drawing.Point(347, 1017);
            this.lblCty1.Name = "lblCty1";
            this.lblCty1.Size = new System.Drawing.Size(296, 23);
            this.lblCty1.TabIndex = 418;
            this.lblCty1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHieu2
            // 
            this.lblHieu2.BackColor = System.Drawing.Color.Transparent;
            this.lblHieu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHieu2.ForeColor = System.Drawing.Color.Teal;
            this.lblHieu2.Location = new System.Drawing.Point(1312, 1042);
            this.lblHieu2.Name = "lblHieu2";
            this.lblHieu2.Size = new System.Drawing.Size(296, 23);
            this.lblHieu2.TabIndex = 395;
            this.lblHieu2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCty2
            // 
            this.lblCty2.BackColor = System.Drawing.Color.Transparent;
            this.lblCty2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCty2.ForeColor = System.Drawing.Color.Teal;
            this.lblCty2.Location = new System.Drawing.Point(1312, 1017);
            this.lblCty2.Name = "lblCty2";
            this.lblCty2.Size = new System.Drawing.Size(296, 23);
            this.lblCty2.TabIndex = 397;
            this.lblCty2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PicTicketImgaes2
            // 
            this.PicTicketImgaes2.BackColor = System.Drawing.Color.Transparent;
            this.PicTicketImgaes2.Location = new System.Drawing.Point(1714, 939);
            this.PicTicketImgaes2.Name = "PicTicketImgaes2";
            this.PicTicketImgaes2.Size = new System.Drawing.Size(107, 101);
            this.PicTicketImgaes2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicTicketImgaes2.TabIndex = 398;
            this.PicTicketImgaes2.TabStop = false;
            this.PicTicketImgaes2.Visible = false;
            // 
            // lblTen2
            // 
            this.lblTen2.BackColor = System.Drawing.Color.Transparent;
            this.lblTen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen2.ForeColor = System.Drawing.Color.Teal;
            this.lblTen2.Location = new System.Drawing.Point(1312, 992);
            this.lblTen2.Name = "lblTen2";
            this.lblTen2.Size = new System.Drawing.Size(296, 23);
            this.lblTen2.TabIndex = 396;
            this.lblTen2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PicTicketImgaes1
            // 
            this.PicTicketImgaes1.BackColor = System.Drawing.Color.Transparent;
            this.PicTicketImgaes1.Location = new System.Drawing.Point(12, 1053);
            this.PicTicketImgaes1.Name = "PicTicketImgaes1";
            this.PicTicketImgaes1.Size = new System.Drawing.Size(25, 17);
            this.PicTicketImgaes1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicTicketImgaes1.TabIndex = 399;
            this.PicTicketImgaes1.TabStop = false;
            this.PicTicketImgaes1.Visible = false;
            // 
            // lblHieu1
            // 
            this.lblHieu1.BackColor = System.Drawing.Color.Transparent;
            this.lblHieu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHieu1.ForeColor = System.Drawing.Color.Teal;
            this.lblHieu1.Location = new System.Drawing.Point(347, 1042);
            this.lblHieu1.Name = "lblHieu1";
            this.lblHieu1.Size = new System.Drawing.Size(296, 23);
            this.lblHieu1.TabIndex = 393;
            this.lblHieu1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTen1
            // 
            this.lblTen1.BackColor = System.Drawing.Color.Transparent;
            this.lblTen1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen1.ForeColor = System.Drawing.Color.Teal;
            this.lblTen1.Location = new System.Drawing.Point(347, 992);
            this.lblTen1.Name = "lblTen1";
            this.lblTen1.Size = new System.Drawing.Size(296, 23);
            this.lblTen1.TabIndex = 394;
            this.lblTen1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNgay
            // 
            this.lbNgay.BackColor = System.Drawing.Color.Transparent;
            this.lbNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNgay.ForeColor = System.Drawing.Color.Black;
            this.lbNgay.Location = new System.Drawing.Point(54, 6);
            this.lbNgay.Name = "lbNgay";
            this.lbNgay.Size = new System.Drawing.Size(292, 24);
            this.lbNgay.TabIndex = 409;
            this.lbNgay.Text = "23/09/13 18:12:22";
            this.lbNgay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning1
            // 
            this.lblWarning1.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblWarning1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblWarning1.Location = new System.Drawing.Point(218, 941);
            this.lblWarning1.Name = "lblWarning1";
            this.lblWarning1.Size = new System.Drawing.Size(296, 23);
            this.lblWarning1.TabIndex = 382;
            this.lblWarning1.Text = "Thông báo ";
            this.lblWarning1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(856, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(97, 27);
            this.label21.TabIndex = 407;
            this.label21.Text = "XE TỒN";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning2
            // 
            this.lblWarning2.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblWarning2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblWarning2.Location = new System.Drawing.Point(1413, 940);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(296, 23);
            this.lblWarning2.TabIndex = 384;
            this.lblWarning2.Text = "Thông báo";
            this.lblWarning2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTon
            // 
            this.lbTon.BackColor = System.Drawing.Color.Transparent;
            this.lbTon.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTon.ForeColor = System.Drawing.Color.White;
            this.lbTon.Location = new System.Drawing.Point(959, 70);
            this.lbTon.Name = "lbTon";
            this.lbTon.Size = new System.Drawing.Size(112, 27);
            this.lbTon.TabIndex = 405;
            this.lbTon.Text = "0";
            this.lbTon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.Transparent;
            this.logo.Location = new System.Drawing.Point(765, 52);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(62, 50);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logo.TabIndex = 404;
            this.logo.TabStop = false;
            // 
            // lblDigit2
            // 
            this.lblDigit2.BackColor = System.Drawing.Color.Transparent;
            this.lblDigit2.Font = new System.Drawing.Font("Times New Roman", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblDigit2.ForeColor = System.Drawing.Color.Red;
            this.lblDigit2.Location = new System.Drawing.Point(1498, 51);
            this.lblDigit2.Name = "lblDigit2";
            this.lblDigit2.Size = new System.Drawing.Size(410, 32);
            this.lblDigit2.TabIndex = 403;
            this.lblDigit2.Text = "BIỂN SỐ";
            this.lblDigit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDigit1
            // 
            this.lblDigit1.BackColor = System.Drawing.Color.Transparent;
            this.lblDigit1.Font = new System.Drawing.Font("Times New Roman", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblDigit1.ForeColor = System.Drawing.Color.Red;
            this.lblDigit1.Location = new System.Drawing.Point(7, 51);
            this.lblDigit1.Name = "lblDigit1";
            this.lblDigit1.Size = new System.Drawing.Size(466, 32);
            this.lblDigit1.TabIndex = 402;
            this.lblDigit1.Text = "BIỂN SỐ";
            this.lblDigit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(443, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 400;
            this.label2.Text = "XE VÀO";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(1416, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 15);
            this.label3.TabIndex = 401;
            this.label3.Text = "XE RA";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblLed7
            // 
            this.lblLed7.BackColor = System.Drawing.Color.Red;
            this.lblLed7.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed7.ForeColor = System.Drawing.Color.White;
            this.lblLed7.Location = new System.Drawing.Point(1445, 930);
            this.lblLed7.Name = "lblLed7";
            this.lblLed7.Size = new System.Drawing.Size(470, 5);
            this.lblLed7.TabIndex = 392;
            this.lblLed7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed7.Visible = false;
            // 
            // lblLed5
            // 
            this.lblLed5.BackColor = System.Drawing.Color.Red;
            this.lblLed5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed5.ForeColor = System.Drawing.Color.White;
            this.lblLed5.Location = new System.Drawing.Point(1447, 204);
            this.lblLed5.Name = "lblLed5";
            this.lblLed5.Size = new System.Drawing.Size(470, 5);
            this.lblLed5.TabIndex = 391;
            this.lblLed5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed5.Visible = false;
            // 
            // lblLed6
            // 
            this.lblLed6.BackColor = System.Drawing.Color.Red;
            this.lblLed6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed6.ForeColor = System.Drawing.Color.White;
            this.lblLed6.Location = new System.Drawing.Point(1912, 204);
            this.lblLed6.Name = "lblLed6";
            this.lblLed6.Size = new System.Drawing.Size(5, 730);
            this.lblLed6.TabIndex = 390;
            this.lblLed6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed6.Visible = false;
            // 
            // lblLed8
            // 
            this.lblLed8.BackColor = System.Drawing.Color.Red;
            this.lblLed8.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed8.ForeColor = System.Drawing.Color.White;
            this.lblLed8.Location = new System.Drawing.Point(1444, 204);
            this.lblLed8.Name = "lblLed8";
            this.lblLed8.Size = new System.Drawing.Size(5, 730);
            this.lblLed8.TabIndex = 389;
            this.lblLed8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed8.Visible = false;
            // 
            // lblLed3
            // 
            this.lblLed3.BackColor = System.Drawing.Color.Red;
            this.lblLed3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed3.ForeColor = System.Drawing.Color.White;
            this.lblLed3.Location = new System.Drawing.Point(4, 926);
            this.lblLed3.Name = "lblLed3";
            this.lblLed3.Size = new System.Drawing.Size(470, 5);
            this.lblLed3.TabIndex = 388;
            this.lblLed3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed3.Visible = false;
            // 
            // lblLed1
            // 
            this.lblLed1.BackColor = System.Drawing.Color.Red;
            this.lblLed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed1.ForeColor = System.Drawing.Color.White;
            this.lblLed1.Location = new System.Drawing.Point(5, 202);
            this.lblLed1.Name = "lblLed1";
            this.lblLed1.Size = new System.Drawing.Size(470, 5);
            this.lblLed1.TabIndex = 387;
            this.lblLed1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // camera1Combo
            // 
            this.camera1Combo.Enabled = false;
            this.camera1Combo.FormattingEnabled = true;
            this.camera1Combo.Location = new System.Drawing.Point(8, 13);
            this.camera1Combo.Name = "camera1Combo";
            this.camera1Combo.Size = new System.Drawing.Size(29, 21);
            this.camera1Combo.TabIndex = 381;
            this.camera1Combo.Visible = false;
            // 
            // timerUpdateDoorInfo
            // 
            this.timerUpdateDoorInfo.Enabled = true;
            this.timerUpdateDoorInfo.Tick += new System.EventHandler(this.timerUpdateDoorInfo_Tick_1);
            // 
            // lblLed2
            // 
            this.lblLed2.BackColor = System.Drawing.Color.Red;
            this.lblLed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed2.ForeColor = System.Drawing.Color.White;
            this.lblLed2.Location = new System.Drawing.Point(470, 202);
            this.lblLed2.Name = "lblLed2";
            this.lblLed2.Size = new System.Drawing.Size(5, 730);
            this.lblLed2.TabIndex = 386;
            this.lblLed2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed2.Visible = false;
            // 
            // lblLed4
            // 
            this.lblLed4.BackColor = System.Drawing.Color.Red;
            this.lblLed4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLed4.ForeColor = System.Drawing.Color.White;
            this.lblLed4.Location = new System.Drawing.Point(3, 201);
            this.lblLed4.Name = "lblLed4";
            this.lblLed4.Size = new System.Drawing.Size(5, 730);
            this.lblLed4.TabIndex = 385;
            this.lblLed4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLed4.Visible = false;
            // 
            // HINH4
            // 
            this.HINH4.BackColor = System.Drawing.Color.Transparent;
            this.HINH4.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH4.Enabled = false;
            this.HINH4.Image = ((System.Drawing.Image)(resources.GetObject("HINH4.Image")));
            this.HINH4.Location = new System.Drawing.Point(1447, 570);
            this.HINH4.Name = "HINH4";
            this.HINH4.Size = new System.Drawing.Size(470, 365);
            this.HINH4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH4.TabIndex = 428;
            this.HINH4.TabStop = false;
            // 
            // HINH2
            // 
            this.HINH2.BackColor = System.Drawing.Color.Transparent;
            this.HINH2.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH2.Enabled = false;
            this.HINH2.Image = ((System.Drawing.Image)(resources.GetObject("HINH2.Image")));
            this.HINH2.Location = new System.Drawing.Point(1447, 205);
            this.HINH2.Name = "HINH2";
            this.HINH2.Size = new System.Drawing.Size(470, 365);
            this.HINH2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH2.TabIndex = 425;
            this.HINH2.TabStop = false;
            // 
            // HINH3
            // 
            this.HINH3.BackColor = System.Drawing.Color.Transparent;
            this.HINH3.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH3.Enabled = false;
            this.HINH3.Image = ((System.Drawing.Image)(resources.GetObject("HINH3.Image")));
            this.HINH3.Location = new System.Drawing.Point(3, 567);
            this.HINH3.Name = "HINH3";
            this.HINH3.Size = new System.Drawing.Size(470, 365);
            this.HINH3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH3.TabIndex = 427;
            this.HINH3.TabStop = false;
            // 
            // HINH1
            // 
            this.HINH1.BackColor = System.Drawing.Color.Transparent;
            this.HINH1.BackgroundImage = global::LorveLio.Properties.Resources.Untitled_2;
            this.HINH1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HINH1.Enabled = false;
            this.HINH1.Image = ((System.Drawing.Image)(resources.GetObject("HINH1.Image")));
            this.HINH1.Location = new System.Drawing.Point(3, 201);
            this.HINH1.Name = "HINH1";
            this.HINH1.Size = new System.Drawing.Size(470, 365);
            this.HINH1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HINH1.TabIndex = 426;
            this.HINH1.TabStop = false;
            // 
            // timerlanein
            // 
            this.timerlanein.Interval = 1000;
            this.timerlanein.Tick += new System.EventHandler(this.timerlanein_Tick);
            // 
            // lblNhanVien
            // 
            this.lblNhanVien.AutoSize = true;
            this.lblNhanVien.BackColor = System.Drawing.Color.Transparent;
            this.lblNhanVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNhanVien.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblNhanVien.Location = new System.Drawing.Point(1766, 13);
            this.lblNhanVien.Name = "lblNhanVien";
            this.lblNhanVien.Size = new System.Drawing.Size(118, 13);
            this.lblNhanVien.TabIndex = 383;
            this.lblNhanVien.Text = "CHƯA ĐĂNG NHẬP";
            // 
            // lblTien2
            // 
            this.lblTien2.BackColor = System.Drawing.Color.Transparent;
            this.lblTien2.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold);
            this.lblTien2.ForeColor = System.Drawing.Color.Green;
            this.lblTien2.Location = new System.Drawing.Point(1553, 106);
            this.lblTien2.Name = "lblTien2";
            this.lblTien2.Size = new System.Drawing.Size(308, 30);
            this.lblTien2.TabIndex = 436;
            this.lblTien2.Text = "TIỀN";
            this.lblTien2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeStart2
            // 
            this.lblTimeStart2.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeStart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeStart2.ForeColor = System.Drawing.Color.White;
            this.lblTimeStart2.Location = new System.Drawing.Point(1515, 161);
            this.lblTimeStart2.Name = "lblTimeStart2";
            this.lblTimeStart2.Size = new System.Drawing.Size(393, 30);
            this.lblTimeStart2.TabIndex = 437;
            this.lblTimeStart2.Text = "Thời gian vào";
            this.lblTimeStart2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(805, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 30);
            this.label4.TabIndex = 438;
            this.label4.Text = "STT Thẻ:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblsothe
            // 
            this.lblsothe.BackColor = System.Drawing.Color.Transparent;
            this.lblsothe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsothe.ForeColor = System.Drawing.Color.White;
            this.lblsothe.Location = new System.Drawing.Point(970, 161);
            this.lblsothe.Name = "lblsothe";
            this.lblsothe.Size = new System.Drawing.Size(129, 30);
            this.lblsothe.TabIndex = 439;
            this.lblsothe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerlaneout
            // 
            this.timerlaneout.Interval = 1000;
            // 
            // CameraSmartCardInOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::LorveLio.Properties.Resources.M;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.lblsothe);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblTimeStart2);
            this.Controls.Add(this.lblTien2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lbliduhf);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lbid2);
            this.Controls.Add(this.lbid1);
            this.Controls.Add(this.lblBlack6);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lbDu);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.lblBlack7);
            this.Controls.Add(this.lblBlack5);
            this.Controls.Add(this.lblBlack3);
            this.Controls.Add(this.lblBlack1);
            this.Controls.Add(this.lblBlack2);
            this.Controls.Add(this.lblBlack4);
            this.Controls.Add(this.lblBlack8);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCty1);
            this.Controls.Add(this.lblHieu2);
            this.Controls.Add(this.lblCty2);
            this.Controls.Add(this.PicTicketImgaes2);
            this.Controls.Add(this.lblTen2);
            this.Controls.Add(this.PicTicketImgaes1);
            this.Controls.Add(this.lblHieu1);
            this.Controls.Add(this.lblTen1);
            this.Controls.Add(this.lbNgay);
            this.Controls.Add(this.lblWarning1);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lblWarning2);
            this.Controls.Add(this.lbTon);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.lblDigit2);
            this.Controls.Add(this.lblDigit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblLed7);
            this.Controls.Add(this.lblLed5);
            this.Controls.Add(this.lblLed6);
            this.Controls.Add(this.lblLed8);
            this.Controls.Add(this.lblLed3);
            this.Controls.Add(this.lblLed1);
            this.Controls.Add(this.camera1Combo);
            this.Controls.Add(this.lblLed2);
            this.Controls.Add(this.lblLed4);
            this.Controls.Add(this.HINH4);
            this.Controls.Add(this.HINH2);
            this.Controls.Add(this.HINH3);
            this.Controls.Add(this.HINH1);
            this.Controls.Add(this.lblNhanVien);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CameraSmartCardInOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera SmartCard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraSmartCard2_In_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CameraSmartCard2_KeyDown);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam4)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cam1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTicketImgaes1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HINH1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Delegate shapes used by the Invoke-based setters and getters above.
        /// </summary>
        private delegate void SetLocationCallBack(int X, int Y);
        private delegate void SetSizeCallback(int width, int height);
        private delegate void SetTextCallback(string text);
        private delegate void SetVisibleCallback(bool text);
        private delegate string getTextCallback();
        /// <summary>
        /// Container that Dispose releases, holding the three timers.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         /// <summary>
         /// Used by the timer handlers to run the queue drain through Invoke.
         /// </summary>
         private delegate void txtInfoHaveNewInfo();

        /// <summary>
        /// Last raw frames: pm1 and pm3 for entry, pm2 and pm4 for exit. They keep the previous
        /// frame when a capture throws.
        /// </summary>
        Bitmap pm1, pm2, pm3, pm4;
        GroupBox groupBox4;
        GroupBox groupBox5;
        GroupBox groupBox3;
        GroupBox groupBox2;
        private Label label20;
        private Label lbDu;
        private PictureBox cam6;
        private PictureBox cam7;
        private PictureBox cam8;
        private PictureBox cam5;
        private PictureBox cam3;
        private PictureBox cam2;
        private PictureBox cam4;
        private PictureBox cam1;
        private Label label1;
        private Label lblCty1;
        private Label lblHieu2;
        private Label lblCty2;
        private PictureBox PicTicketImgaes2;
        private Label lblTen2;
        private PictureBox PicTicketImgaes1;
        private Label lblHieu1;
        private Label lblTen1;
        private Label lbNgay;
        private Label lblWarning1;
        private Label label21;
        private Label lblWarning2;
        private Label lbTon;
        private PictureBox logo;
        private Label lblDigit2;
        private Label lblDigit1;
        private Label label2;
        private Label label3;
        private Label lblBlack6;
        private Label lblBlack7;
        private Label lblBlack8;
        private Label lblBlack3;
        private Label lblBlack5;
        private Label lblLed7;
        private Label lblLed5;
        private Label lblLed6;
        private Label lblLed8;
        private Label lblLed3;
        private Label lblBlack1;
        private Label lblBlack2;
        private Label lblBlack4;
        private Label lblLed1;
        private Timer timer1;
        private ComboBox camera1Combo;
        private Timer timerUpdateDoorInfo;
        private Label lblLed2;
        private Label lblLed4;
        private PictureBox HINH4;
        private PictureBox HINH2;
        private PictureBox HINH3;
        private PictureBox HINH1;
        private Timer timerlanein;
        private Label lblNhanVien;
        private Label lblTien2;
        private Label lblTimeStart2;
        private Label label4;
        private Label lblsothe;
        private Timer timerlaneout;

        /// <summary>
        /// Signed-in staff assignment. Both lane handlers return early while it is null, and F7
        /// needs it to search.
        /// </summary>
        WorkAssign Nhanvien;
        /// <summary>
        /// Counts callback events; incremented by evtNewInfoCallBack.
        /// </summary>
        static int receivedPktCount;
        Label lbliduhf;
        DataGridView dataGridView1;
        private Label lbid2;
        private Label lbid1;
        
        #region SetColor
        

        /// <summary>
        /// Created on the first RunLAN. Its WatchingController is null while watching is paused.
        /// </summary>
        WG3000_COMM.Core.wgWatchingService watching;
       
        /// <summary>
        /// Counts records processed by the drain loop.
        /// </summary>
        static int infoRowsCount;  
        #endregion

            
        /// <summary>
        /// Opens a door output on the controller with serial SN at ip. The configure object sets
        /// door delay 1 and control mode 3 for that door, is pushed with UpdateConfigureIP, and
        /// then RemoteOpenDoorIP is sent for the door. The shared wgMjController1 is repointed on
        /// each call, and a non-numeric SN makes Convert.ToInt32 throw into the caller's catch.
        /// </summary>
        private void OpenParieIP(int Door, string SN, string ip ) //mở barrier
        {
            wgMjControllerConfigure wgMjControllerConfigure1 = new wgMjControllerConfigure();
            wgMjControllerConfigure1.DoorDelaySet(Door, 1);
            wgMjControllerConfigure1.DoorControlSet(Door, 3);
            wgMjController1.ControllerSN = Convert.ToInt32(SN);
            wgMjController1.IP = ip;                
            wgMjController1.UpdateConfigureIP(wgMjControllerConfigure1);
            wgMjController1.RemoteOpenDoorIP(Door);
        }
        /// <summary>
        /// RunLAN assigns a new controller object here for each grid row, so the field ends up
        /// holding the last one built.
        /// </summary>
        WG3000_COMM.Core.wgMjController wgMjControllerWatching = null;
        /// <summary>
        /// Single controller object shared by all OpenParieIP calls; each call overwrites its
        /// serial and IP.
        /// </summary>
        WG3000_COMM.Core.wgMjController wgMjController1 = new WG3000_COMM.Core.wgMjController();
    }
}
