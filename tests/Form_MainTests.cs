/*
 * NUnit tests that drive Form_Main on an STA thread, reaching its private controls, fields and
 * handlers by name through reflection. Each test shows a fresh form with an empty call log and
 * acts through clicks or direct handler calls. It then checks control state, message-box or
 * balloon text, registry policy values or the logged Windows calls. Dialog and Pump keep the
 * message loop running while they wait, and Close aborts any countdown thread before disposing the
 * form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace AutoShutDown2012.Tests
{
    [TestFixture, RequiresSTA]
    public class Form_MainTests
    {
        /// <summary>
        /// Text expected from every action tried while the password lock is on.
        /// </summary>
        const string Locked = "系统已被锁定，操作中止！";
        /// <summary>
        /// HKEY_CURRENT_USER subkey that the switch tests read; these tests change the real user's
        /// registry.
        /// </summary>
        const string Policies = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
        Form_Main form;
        /// <summary>
        /// Path of this test's call log; each line is one call, such as ExitWindowsEx 5 0.
        /// </summary>
        string log;

        [SetUp]
        public void Open()
        {
            // The stand-in for Windows (stubs/) appends each call it receives to this file.
            log = Path.GetTempFileName();
            // A new temp file starts empty, so Calls() sees only this test's calls.
            Environment.SetEnvironmentVariable("WINDOWS_STUB_LOG", log);
            form = new Form_Main();
            form.Show();
            Application.DoEvents();
        }

        [TearDown]
        public void Close()
        {
            // A test that clicked Start leaves the countdown thread in the private field thread;
            // it is stopped here so it cannot outlive the disposed form.
            Thread countdown = Get<Thread>("thread");
            if (countdown != null)
            {
                // The join is polled in 20 ms steps with DoEvents between them, so the UI thread
                // keeps processing messages until the thread ends.
                countdown.Abort();
                while (!countdown.Join(20)) Application.DoEvents();
            }
            form.Dispose();
            File.Delete(log);
        }

        T Get<T>(string field)
        {
            // A misspelled name makes GetField return null, and this line then throws
            // NullReferenceException.
            return (T)typeof(Form_Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Set(string field, object value)
        {
            typeof(Form_Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        void Call(string handler, EventArgs e)
        {
            // Passes the form as sender, as WinForms would, so handlers run without real mouse or
            // close events.
            typeof(Form_Main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
        }

        string[] Calls()
        {
            return File.ReadAllLines(log);
        }

        // Runs the action and closes the message box it shows; returns that box's text, or null.
        static string Dialog(Action action)
        {
            string text = null;
            // A WinForms timer still ticks while the message box runs its modal loop inside
            // action, so it can close the box and let action return.
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += delegate
            {
                // Relies on the framework's internal message-box type name and its private
                // msgbox_text field; with several boxes, the last one closed wins, and null means
                // none appeared.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            closer.Start();
            action();
            closer.Stop();
            return text;
        }

        static bool Pump(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Checks about every 20 ms, pumping messages so timer ticks and calls marshalled to
            // the form can run; the final done() still counts a condition met at the deadline.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        void Target(DateTime at)
        {
            Get<DateTimePicker>("dtp_date").Value = at.Date;
            // Fields take two-digit text, e.g. 9:05:07 gives 09, 05 and 07; milliseconds are
            // dropped, so now plus 2 s lands 1 to 2 s away.
            Get<ComboBox>("cbb_hour").Text = at.Hour.ToString("00");
            Get<ComboBox>("cbb_min").Text = at.Minute.ToString("00");
            Get<ComboBox>("cbb_sec").Text = at.Second.ToString("00");
        }

        [Test]
        public void Start_FillsTheListsWithTheCurrentTime()
        {
            ComboBox hour = Get<ComboBox>("cbb_hour"), minute = Get<ComboBox>("cbb_min"), second = Get<ComboBox>("cbb_sec");
            // Expected: hours 00-23, minutes and seconds 00-59, preset to the current hour and
            // minute with seconds at 00, and the shutdown action chosen.
            Assert.AreEqual(24, hour.Items.Count);
            Assert.AreEqual("23", hour.Items[23]);
            Assert.AreEqual(60, minute.Items.Count);
            Assert.AreEqual("59", second.Items[59]);
            Assert.AreEqual(DateTime.Now.Hour.ToString("00"), hour.Text);
            Assert.AreEqual(DateTime.Now.Minute.ToString("00"), minute.Text, "may fail only across a minute boundary");
            Assert.AreEqual("00", second.Text);
            Assert.AreEqual("关机", Get<ComboBox>("cbb_operate").Text);
        }

        [Test]
        public void Countdown_RunsTheChosenActionAtZero()
        {
            Target(DateTime.Now.AddSeconds(2));
            Get<Button>("btn_start").PerformClick();
            Assert.IsFalse(Get<ComboBox>("cbb_hour").Enabled);
            Assert.IsTrue(Pump(() => Get<Label>("label_countdown").Text.StartsWith("倒计时："), 1000));
            // 5 is the shutdown flag 1 plus force 4.
            Assert.IsTrue(Pump(() => Calls().Contains("ExitWindowsEx 5 0"), 5000));
        }

        [Test]
        public void Countdown_FoldsWholeDaysIntoHours()
        {
            // Tomorrow plus 2 h 5 min leaves just under 26 h 5 min, so whole days must show as 24
            // hours each, giving 26 hours.
            Target(DateTime.Now.AddDays(1).AddHours(2).AddMinutes(5));
            Get<Button>("btn_start").PerformClick();
            Assert.IsTrue(Pump(() => Get<Label>("label_countdown").Text.StartsWith("倒计时：26小时 "), 1000), Get<Label>("label_countdown").Text);
        }

        [Test]
        public void Start_RefusesATimeAlreadyPast()
        {
            Target(DateTime.Now.AddMinutes(-1));
            Assert.AreEqual("Sorry！软件不支持穿越功能！关机时间应大于当前时间！", Dialog(() => Get<Button>("btn_start").PerformClick()));
            Assert.IsNull(Get<Thread>("thread"));
            Assert.AreEqual("No Mission", Get<Label>("label_countdown").Text);

            Get<ComboBox>("cbb_hour").Text = "ab";
            Assert.AreEqual("时间设置有误！请重新设置！", Dialog(() => Get<Button>("btn_start").PerformClick()));
            Assert.IsNull(Get<Thread>("thread"));
        }

        [Test]
        public void Abort_StopsTheCountdownBeforeTheAction()
        {
            Target(DateTime.Now.AddSeconds(2));
            Get<Button>("btn_start").PerformClick();
            Get<Button>("btn_abort").PerformClick();
            // Pump returning false after 3.5 s, past the 2 s target, shows the log stayed empty.
            Assert.IsFalse(Pump(() => Calls().Any(), 3500));
            Assert.IsTrue(Get<ComboBox>("cbb_hour").Enabled && Get<Button>("btn_start").Enabled);
            Assert.IsTrue(Get<CheckBox>("ckb_killtask").Enabled && Get<CheckBox>("ckb_killreg").Enabled);
        }

        [Test]
        public void ExecuteTask_SendsEachActionToWindows()
        {
            // ExitWindowsEx values are the base flag plus force 4 (1+4=5, 2+4=6, 0+4=4);
            // SetSuspendState gets hibernate 1 or 0, force 1 and wake-event 0.
            var expected = new[] { "关机", "ExitWindowsEx 5 0", "重启", "ExitWindowsEx 6 0", "注销", "ExitWindowsEx 4 0",
                "休眠", "SetSuspendState 1 1 0", "待机", "SetSuspendState 0 1 0" };
            for (int i = 0; i < expected.Length; i += 2)
            {
                Get<ComboBox>("cbb_operate").Text = expected[i];
                form.ExecuteTask();
                Assert.AreEqual(expected[i + 1], Calls().Last(), expected[i]);
            }
        }

        [Test]
        public void TrayItems_ShutDownAndRebootAtOnce()
        {
            Get<ToolStripMenuItem>("立即关机ToolStripMenuItem").PerformClick();
            Assert.AreEqual("ExitWindowsEx 5 0", Calls().Last());
            Get<ToolStripMenuItem>("立即重启ToolStripMenuItem").PerformClick();
            Assert.AreEqual("ExitWindowsEx 6 0", Calls().Last());
        }

        [Test]
        public void ThirtySecondWarning_ShowsOnlyWhenChecked()
        {
            var timer = Get<System.Windows.Forms.Timer>("timer_30alert");
            // Remaining time is 0:00:30; unchecked, the tick should show nothing and keep the
            // timer running, while checked it shows the warning once and stops the timer.
            Set("hour", 0); Set("minute", 0); Set("second", 30);
            timer.Start();
            Call("timer_30alert_Tick", EventArgs.Empty);
            Assert.AreEqual("", Get<NotifyIcon>("notifybar").BalloonTipText);
            Assert.IsTrue(timer.Enabled);
            Get<CheckBox>("ckb_30alert").Checked = true;
            Call("timer_30alert_Tick", EventArgs.Empty);
            Assert.AreEqual("离关机还有30秒", Get<NotifyIcon>("notifybar").BalloonTipText);
            Assert.IsFalse(timer.Enabled);
        }

        object Policy(string name)
        {
            // OpenSubKey returns null for an absent key, so this runs only after a switch has
            // written the key.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Policies))
                return key.GetValue(name);
        }

        [Test]
        public void Switches_BlockAndRestoreEvenWithoutThePolicyKey()
        {
            // The false argument stops the delete from throwing when the key is absent; each
            // switch must then create the key, and its values read back as boxed int 1 or 0.
            Registry.CurrentUser.DeleteSubKeyTree(Policies, false);
            Get<CheckBox>("ckb_killtask").Checked = true;
            Assert.AreEqual(1, Policy("DisableTaskmgr"));
            Get<CheckBox>("ckb_killtask").Checked = false;
            Assert.AreEqual(0, Policy("DisableTaskmgr"));
            Registry.CurrentUser.DeleteSubKeyTree(Policies, false);
            Get<CheckBox>("ckb_killreg").Checked = true;
            Assert.AreEqual(1, Policy("DisableRegistryTools"));
            Get<CheckBox>("ckb_killreg").Checked = false;
            Assert.AreEqual(0, Policy("DisableRegistryTools"));
        }

        [Test]
        public void Switches_RefuseWhileLocked()
        {
            // Toggling before locking leaves DisableTaskmgr at 0, so the final check shows that
            // the locked attempt wrote nothing.
            Get<CheckBox>("ckb_killtask").Checked = true;
            Get<CheckBox>("ckb_killtask").Checked = false;
            Get<TextBox>("txb_setpass").Text = "pw";
            Get<Button>("btn_setpass").PerformClick();
            Assert.AreEqual(Locked, Dialog(() => Get<CheckBox>("ckb_killtask").Checked = true));
            Assert.AreEqual(0, Policy("DisableTaskmgr"));
        }

        [Test]
        public void PasswordLock_RefusesEmptyAndWrongPasswordsAndLockedActions()
        {
            Assert.AreEqual("密码不能为空！", Dialog(() => Get<Button>("btn_setpass").PerformClick()));
            Get<TextBox>("txb_setpass").Text = "pw";
            Get<Button>("btn_setpass").PerformClick();
            Assert.AreEqual("系统已锁！！", Get<Label>("lbl_statetext").Text);
            Assert.IsFalse(Get<TextBox>("txb_setpass").Enabled || Get<Button>("btn_setpass").Enabled);

            Target(DateTime.Now.AddMinutes(5));
            Assert.AreEqual(Locked, Dialog(() => Get<Button>("btn_start").PerformClick()));
            Assert.IsNull(Get<Thread>("thread"));
            Assert.AreEqual(Locked, Dialog(() => Get<Button>("btn_abort").PerformClick()));
            // Exiting from the tray is refused too, and the form stays undisposed.
            Assert.AreEqual(Locked, Dialog(() => Get<ToolStripMenuItem>("退出软件ToolStripMenuItem").PerformClick()));
            Assert.IsFalse(form.IsDisposed);

            // The test expects a case-sensitive comparison, so PW fails against pw.
            Get<TextBox>("txb_unlockpass").Text = "PW";
            Assert.AreEqual("解锁密码错误！请重试！", Dialog(() => Get<Button>("btn_unlock").PerformClick()));
            Assert.AreEqual("系统已锁！！", Get<Label>("lbl_statetext").Text);
            Get<TextBox>("txb_unlockpass").Text = "pw";
            Assert.AreEqual("系统已解锁", Dialog(() => Get<Button>("btn_unlock").PerformClick()));
            Assert.IsTrue(Get<Button>("btn_setpass").Enabled);
            Assert.AreEqual("", Get<Label>("lbl_statetext").Text);
        }

        [Test]
        public void Close_HidesTheWindowUntilTheTrayShowsIt()
        {
            // Closing by the title panel or by a user close request should hide the form rather
            // than close it, and the tray shows it again.
            Call("panel_close_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.IsFalse(form.Visible);
            Assert.AreEqual("主窗体已经隐藏，程序后台继续执行！", Get<NotifyIcon>("notifybar").BalloonTipText);
            Get<ToolStripMenuItem>("显示主窗口ToolStripMenuItem").PerformClick();
            Assert.IsTrue(form.Visible);

            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Call("Form_Main_FormClosing", closing);
            Assert.IsTrue(closing.Cancel);
            Assert.IsFalse(form.Visible);
            Call("notifybar_DoubleClick", EventArgs.Empty);
            Assert.IsTrue(form.Visible);
        }

        [Test]
        public void TitleBar_MinimisesSwapsImagesAndMovesThroughWindows()
        {
            var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Panel min = Get<Panel>("panel_min"), close = Get<Panel>("panel_close");
            Call("panel_min_MouseHover", EventArgs.Empty);
            Call("panel_close_MouseHover", EventArgs.Empty);
            // Leave must swap in a different image object; the close panel's hover image is 31 by
            // 16.
            var hovered = new[] { min.BackgroundImage, close.BackgroundImage };
            Assert.AreEqual(new System.Drawing.Size(31, 16), hovered[1].Size);
            Call("panel_min_MouseLeave", EventArgs.Empty);
            Call("panel_close_MouseLeave", EventArgs.Empty);
            Assert.AreNotSame(hovered[0], min.BackgroundImage);
            Assert.AreNotSame(hovered[1], close.BackgroundImage);

            Call("panel_top_MouseDown", click);
            // Calls() compares the whole log, so mouse-down must record exactly these two calls in
            // this order; the handle is logged as Int32.
            Assert.AreEqual(new[] { "ReleaseCapture", "SendMessage " + form.Handle.ToInt32() + " 274 61458 0" }, Calls());

            Call("panel_min_MouseClick", click);
            // No window manager runs under Xvfb to iconify the window, so the state asked of Mono's form is read.
            Assert.AreEqual(FormWindowState.Minimized, typeof(Form).GetField("window_state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
        }
    }
}
