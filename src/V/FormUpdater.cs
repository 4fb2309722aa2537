/*
 * Decides at startup whether to run an update or to open the camera form. The constructor starts
 * CheckForUpdateAsync, which asks UpdateService for the latest release for this app code and
 * compares it with the running version through VersionHelper. If the release is newer and forced,
 * or the user accepts it, Updater.exe is launched with the download address, the install folder
 * and the executable name, and the program exits. Every other outcome, errors included, hides this
 * loading form, shows the camera form for the configured resolution modally, and exits when that
 * form closes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorveLio.C.Other;

namespace LorveLio.V
{
    public partial class FormUpdater : Form
    {
        /// <summary>
        /// Base address passed, together with the app code, to the update service.
        /// </summary>
        private const string ApiBaseUrl = "http://updates.example";
        private const string appExe = "LorveLio.exe";
        /// <summary>
        /// Read from the server configuration when the form is created, before the constructor body
        /// runs, and sent as this application's code in the update query.
        /// </summary>
        private string AppCode = MyServerConfig.serverConfigObj.Local;

        public FormUpdater()
        {
            InitializeComponent();
            // Not awaited, so the constructor returns while the check is still pending; exceptions
            // thrown inside the check are caught and shown by the check itself.
            CheckForUpdateAsync();

        }
        private async Task CheckForUpdateAsync()
        {
            try
            {
                UpdateService service = new UpdateService();

                UpdateInfo latest = await service.CheckLatestVersionAsync(ApiBaseUrl, AppCode);


                // A null result takes the same path as a release that is not newer: straight to
                // the camera form.
                if (latest == null)
                {
                    // Only the exact text "1920x1080" selects the full-HD form; any other
                    // resolution value gets the 1366x768 layout.
                    if (MyServerConfig.serverConfigObj.Resolution.ToString() == "1920x1080")
                    {
                        this.Hide();
                        using (CameraSmartCardInIn frm = new CameraSmartCardInIn())
                        {
                            // ShowDialog blocks until the camera form is closed, and only then
                            // does Application.Exit end the program.
                            frm.ShowDialog();
                        }
                        Application.Exit();
                    }
                    else
                    {
                        this.Hide();
                        using (CameraSmartCardInIn1366x768 frm = new CameraSmartCardInIn1366x768())
                        {
                            frm.ShowDialog();
                        }
                        Application.Exit();
                    }
                }
                else
                {
                    string currentVersion = VersionHelper.GetCurrentVersion();
                    if (VersionHelper.IsNewerVersion(latest.version, currentVersion))
                    {
                        // Vietnamese prompt listing the new version, the current version and the
                        // release note, then asking whether to update; it is shown only for
                        // optional updates.
                        string message =
                            "Đã có phiên bản mới: " + latest.version + "\n" +
                            "Phiên bản hiện tại: " + currentVersion + "\n\n" +
                            "Ghi chú: " + latest.note + "\n\n" +
                            "Bạn có muốn cập nhật không?";
                        // A forced update skips the prompt entirely.
                        if (latest.force)
                        {
                            // cập nhật bắt buộc
                            StartUpdater(latest.version, latest.url);
                            // Exit runs whether or not StartUpdater actually launched anything.
                            Application.Exit();
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show(
                                message,
                                "Có bản cập nhật mới",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question
                            );

                            if (result == DialogResult.Yes)
                            {
                                // BẮT ĐẦU UPDATE
                                StartUpdater(latest.version, latest.url);
                                Application.Exit();
                            }
                            else
                            {
                                // Declining the update continues into the normal camera form.
                                OpenMainForm();
                            }
                        }
                    }
                    else
                    {
                        if (MyServerConfig.serverConfigObj.Resolution.ToString() == "1920x1080")
                        {
                            this.Hide();
                            using (CameraSmartCardInIn frm = new CameraSmartCardInIn())
                            {
                                frm.ShowDialog();
                            }
                            Application.Exit();
                        }
                        else
                        {
                            this.Hide();
                            using (CameraSmartCardInIn1366x768 frm = new CameraSmartCardInIn1366x768())
                            {
                                frm.ShowDialog();
                            }
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block ends up here, including one thrown while a camera
                // form is showing; the error text is shown and the camera form is opened again.
                MessageBox.Show("Lỗi kiểm tra update: " + ex.Message);
                OpenMainForm();
            }
        }
        /// <summary>
        /// Hides the loading form, shows the camera form chosen by the same resolution rule, and
        /// exits once it closes.
        /// </summary>
        private void OpenMainForm()
        {
            this.Hide();
            if (MyServerConfig.serverConfigObj.Resolution.ToString() == "1920x1080")
            {
                using (CameraSmartCardInIn frm = new CameraSmartCardInIn())
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                using (CameraSmartCardInIn1366x768 frm = new CameraSmartCardInIn1366x768())
                {
                    frm.ShowDialog();
                }
            }
            Application.Exit();
        }
        /// <summary>
        /// Launches Updater.exe from the application folder and returns without waiting for it to
        /// finish.
        /// </summary>
        private void StartUpdater(string newVersion, string downloadUrl)
        {
            string appPath = Application.StartupPath;
            string updaterPath = Path.Combine(appPath, "Updater.exe");

            // If the updater is absent, a message is shown and nothing is started.
            if (!File.Exists(updaterPath))
            {
                MessageBox.Show("Không tìm thấy Updater.exe");
                return;
            }

            // tham số truyền cho updater
            string args = QuoteArgument(downloadUrl) + " " +
                          QuoteArgument(appPath) + " " +
                          QuoteArgument(appExe);

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = updaterPath;
            psi.Arguments = args;
            psi.UseShellExecute = true;

            Process.Start(psi);
        }

        /// <summary>
        /// Wraps a value in double quotes so the updater receives it as one argument under the
        /// usual Windows command-line parsing; null becomes an empty quoted argument "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            // Each run of backslashes before a quote is doubled and the quote is escaped, so a\"b
            // becomes a\\\"b, which parses back to a\"b.
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled because the closing quote follows them: C:\App\
            // becomes "C:\App\\", which parses back to C:\App\.
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

    }
}
