using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace AutoShutDown2012.Tests
{
    [TestFixture, RequiresSTA]
    public class Form_MainTests
    {
        const string Locked = "系统已被锁定，操作中止！";
        Form_Main form;
        string log;

        [SetUp]
        public void Open()
        {
            // The stand-in for Windows (stubs/) appends each call it receives to this file.
            log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WINDOWS_STUB_LOG", log);
            form = new Form_Main();
            form.Show();
            Application.DoEvents();
        }

        [TearDown]
        public void Close()
        {
            Thread countdown = Get<Thread>("thread");
            if (countdown != null)
            {
                countdown.Abort();
                while (!countdown.Join(20)) Application.DoEvents();
            }
            form.Dispose();
            File.Delete(log);
        }

        T Get<T>(string field)
        {
            return (T)typeof(Form_Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Set(string field, object value)
        {
            typeof(Form_Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        void Call(string handler, EventArgs e)
        {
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
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += delegate
            {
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
            Get<ComboBox>("cbb_hour").Text = at.Hour.ToString("00");
            Get<ComboBox>("cbb_min").Text = at.Minute.ToString("00");
            Get<ComboBox>("cbb_sec").Text = at.Second.ToString("00");
        }

        [Test]
        public void Start_FillsTheListsWithTheCurrentTime()
        {
            ComboBox hour = Get<ComboBox>("cbb_hour"), minute = Get<ComboBox>("cbb_min"), second = Get<ComboBox>("cbb_sec");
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
            Assert.IsTrue(Pump(() => Calls().Contains("ExitWindowsEx 5 0"), 5000));
        }

        [Test]
        public void Countdown_FoldsWholeDaysIntoHours()
        {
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
        }

        [Test]
        public void Abort_StopsTheCountdownBeforeTheAction()
        {
            Target(DateTime.Now.AddSeconds(2));
            Get<Button>("btn_start").PerformClick();
            Get<Button>("btn_abort").PerformClick();
            Assert.IsFalse(Pump(() => Calls().Any(), 3500));
            Assert.IsTrue(Get<ComboBox>("cbb_hour").Enabled && Get<Button>("btn_start").Enabled);
            Assert.IsTrue(Get<CheckBox>("ckb_killtask").Enabled && Get<CheckBox>("ckb_killreg").Enabled);
        }

        [Test]
        public void ExecuteTask_SendsEachActionToWindows()
        {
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
    }
}
