using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The start as a person meets it: LorveLio.exe opens the gate screen, and the admin card at the sign-in
    /// dialog opens the back office, whose sections and tabs all show.
    /// </summary>
    public class StartTests
    {
        /// <summary>xdotool's output lines (window ids or a name) for args, on the tests' display.</summary>
        internal static string[] X(string args)
        {
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The visible named top-level windows (the window manager's frames hold the program's).</summary>
        static string[] TopWindows() { return X("search --onlyvisible --maxdepth 2 --name '.'"); }

        /// <summary>Whether a visible window shows text (Mono names each form and control after its text).</summary>
        static bool Shows(string text) { return X("search --onlyvisible --name . getwindowname %@").Contains(text); }

        /// <summary>
        /// LorveLio.exe as a user starts it: Program.Main and FormUpdater show the gate modally; F4 and the admin card
        /// open the back office, closed with Yes back to the gate, which still takes its keys; F4 and the operator's
        /// card open a shift, F12 and the card close it, and each sign-in dialog closes by itself over the modal gate
        /// (under Mono only a window manager makes it the active form, and only the active form closes).
        /// </summary>
        [Fact]
        public void ProgramOpensTheGateScreenWhereTheOperatorCardSignsInAndOut()
        {
            Fixture.Configs();
            WorkAssignProcess.GetLogOff("B0000001");
            string[] before = TopWindows();
            var start = new ProcessStartInfo("mono", "LorveLio.exe") { UseShellExecute = false, WorkingDirectory = Fixture.Dir };
            start.EnvironmentVariables.Remove("http_proxy");
            using (var program = Process.Start(start))
            {
                try
                {
                    // Program.Main -> FormUpdater -> (no update) CameraSmartCardInIn; any dialog on the way is a window of its own.
                    string[] names = new string[0];
                    DateTime end = DateTime.Now.AddSeconds(60);
                    while (!names.Contains("Camera SmartCard") && DateTime.Now < end && !program.HasExited)
                    {
                        Thread.Sleep(500);
                        names = TopWindows().Except(before).Select(w => X("getwindowname " + w).FirstOrDefault() ?? "").ToArray();
                    }
                    Thread.Sleep(2000);
                    string[] windows = TopWindows().Except(before).ToArray();
                    names = windows.Select(w => X("getwindowname " + w).FirstOrDefault() ?? "").ToArray();
                    Assert.False(program.HasExited);
                    Assert.Equal(new[] { "Camera SmartCard" }, names);

                    string gate = windows[0]; // the program's gate, not a window of these tests with the same name
                    foreach (var step in new[] { Tuple.Create("F4", "A0000001", "CHƯA ĐĂNG NHẬP"), Tuple.Create("F4", "B0000001", "nv01"), Tuple.Create("F12", "B0000001", "CHƯA ĐĂNG NHẬP") })
                    {
                        // A key pressed before the gate takes input is lost, and the user presses it again.
                        Assert.True(Enumerable.Range(0, 3).Any(_ => X("windowfocus --sync " + gate + " key " + step.Item1) != null
                            && Fixture.Pump(() => Shows("Đăng nhập bằng thẻ"), 5000)), step.Item1 + " " + step.Item2 + ": no sign-in dialog");
                        Thread.Sleep(1000);
                        Fixture.Swipe(step.Item2);
                        if (step.Item2 == "A0000001")
                        {
                            // The admin card opens the back office; its close box asks "Ở lại màn hình giữ xe ?", and Yes goes back to the gate.
                            Assert.True(Fixture.Pump(() => Shows("Quản lý bãi giữ xe"), 20000), "the admin card opens no back office");
                            Thread.Sleep(2000);
                            foreach (var close in new[] { Tuple.Create("Quản lý bãi giữ xe", "alt+F4"), Tuple.Create("Thông báo", "Return") })
                            {
                                Assert.True(Fixture.Pump(() => Shows(close.Item1), 5000), close.Item1 + " does not show");
                                X("windowactivate --sync " + TopWindows().First(w => X("getwindowname " + w).FirstOrDefault() == close.Item1) + " key " + close.Item2);
                            }
                        }
                        Assert.True(Fixture.Pump(() => !Shows("Đăng nhập bằng thẻ"), 10000), step.Item1 + " " + step.Item2 + ": the sign-in dialog stays open");
                        Assert.True(Fixture.Pump(() => Shows(step.Item3), 5000), step.Item1 + " " + step.Item2 + ": the gate does not show " + step.Item3 + " but " + string.Join("|", X("search --onlyvisible --name . getwindowname %@")));
                        Assert.Equal(step.Item3 == "nv01", WorkAssignProcess.GetWorkAssign() != null);
                    }
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        /// <summary>Clicks each tab of every DotNetBar tab control under c (the ribbon's sections first), then the tabs its panel holds.</summary>
        static void ShowTabs(Control c, List<string> shown, List<string> problems)
        {
            foreach (Control child in c.Controls)
            {
                var tabs = child as DevComponents.DotNetBar.TabControl;
                if (tabs == null)
                {
                    ShowTabs(child, shown, problems);
                    continue;
                }
                foreach (TabItem tab in tabs.Tabs.Cast<TabItem>().ToList())
                {
                    try
                    {
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { EventArgs.Empty });
                    }
                    catch (TargetInvocationException e)
                    {
                        problems.Add(tab.Name + ": " + e.InnerException);
                    }
                    Fixture.Pump(() => false, 200);
                    if (!tab.Visible || !tab.IsSelected || !tab.AttachedControl.Visible)
                        problems.Add(tab.Name + " \"" + tab.Text + "\" does not show");
                    shown.Add(tab.Name);
                    ShowTabs(tab.AttachedControl, shown, problems);
                }
            }
        }

        [Fact]
        public void AdminCardAtSignInOpensTheBackOfficeWithEverySection()
        {
            Fixture.Configs();
            var problems = new List<string>();
            var shown = new List<string>();
            ThreadExceptionEventHandler thrown = (s, e) => { lock (problems) problems.Add(e.Exception.ToString()); };
            lock (Fixture.Messages) Fixture.Messages.Clear();
            string user = null;
            string[] messages = null;
            Application.ThreadException += thrown;
            try
            {
                Fixture.Sta(() =>
                {
                    var closer = new System.Windows.Forms.Timer { Interval = 100 };
                    closer.Tick += (s, e) => Fixture.CloseMessageBoxes();
                    closer.Start();
                    using (var signIn = new SignIn(true))
                    {
                        DateTime end = DateTime.Now.AddSeconds(60);
                        var watch = new System.Windows.Forms.Timer { Interval = 100 };
                        watch.Tick += (s, e) =>
                        {
                            MainForm1 office = Application.OpenForms.OfType<MainForm1>().FirstOrDefault(f => f.Visible);
                            if (office != null && user == null)
                            {
                                watch.Stop();
                                Fixture.Pump(() => false, 500);
                                user = Fixture.Field<UserCar>(office, "nhanvien").NameUser;
                                ShowTabs(office, shown, problems);
                                lock (Fixture.Messages) messages = Fixture.Messages.ToArray();
                                Fixture.Close(office); // it asks "Ở lại màn hình giữ xe ?"; the answer OK stays at the gate
                                watch.Start();
                            }
                            else if (DateTime.Now > end)
                            {
                                watch.Stop();
                                problems.Add("the sign-in dialog did not close");
                                Fixture.Close(signIn);
                            }
                        };
                        signIn.Shown += (s, e) =>
                        {
                            Fixture.Pump(() => false, 1000); // its controller grid repaints every 300 ms
                            Fixture.Swipe("A0000001");
                            watch.Start();
                        };
                        signIn.ShowDialog();
                        watch.Stop();
                    }
                    closer.Stop();
                });
            }
            finally
            {
                Application.ThreadException -= thrown;
            }
            Assert.Equal("admin", user);
            // Every ribbon section and tab the back office declares was clicked.
            Assert.Equal(typeof(MainForm1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => typeof(TabItem).IsAssignableFrom(f.FieldType)).Select(f => f.Name).OrderBy(n => n), shown.OrderBy(n => n));
            Assert.Empty(problems);
            Assert.Empty(messages);
        }
    }
}
