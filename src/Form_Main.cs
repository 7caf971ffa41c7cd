/*
 * Schedules a shutdown, restart, log-off, hibernate or standby for a chosen date and time, and
 * drives a borderless window with a tray icon. btn_start_Click turns the chosen moment into
 * remaining hour, minute and second fields. A worker thread counts them down once a second,
 * marshalling each display update onto the UI thread, and at zero it runs ExecuteTask. The
 * 30-second balloon timer reads the same fields. A session-only password sets issetpass, which
 * blocks starting, aborting, exiting and the registry checkboxes until it is unlocked. Closing by
 * the user only hides the window, so the countdown keeps running.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32;

namespace AutoShutDown2012
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Used with ReleaseCapture in panel_top_MouseDown so that dragging the top panel moves the
        /// borderless form.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int ReleaseCapture();
        /// <summary>
        /// Window and class style bits that CreateParams combines for this borderless form.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x02000000;

        // Windows Constants
        private const int WS_MINIMIZEBOX = 0x00020000; // Winuser.h
        private const int WS_MAXIMIZEBOX = 0x00010000; // Winuser.h
        private const int WS_SYSMENU = 0x00080000;    // Winuser.h
        private const int CS_DBLCLKS = 0x8;
        /// <summary>
        /// System-command message and its argument sent on mouse-down to start the window's own
        /// move loop.
        /// </summary>
        public const int WM_SysCommand = 0x0112;
        public const int SC_MOVE = 0xF012;

        #region 声明函数
        /// <summary>
        /// Remaining time of the running countdown, shared by the worker thread, its Invoke
        /// callback and timer_30alert. hour counts whole days too, so it can exceed 23.
        /// </summary>
        private int hour;                        //小时
        private int minute;                      //分钟
        private int second;                      //秒

        /// <summary>
        /// Countdown worker from the latest start; btn_abort_Click aborts it.
        /// </summary>
        Thread thread;                           //实例化线程
        /// <summary>
        /// Password held only in memory, so a lock lasts no longer than this process.
        /// </summary>
        private string oppass;                   //初始化操作密码
        /// <summary>
        /// Lock flag; while true, start, abort, exit and both registry checkboxes refuse to act.
        /// </summary>
        bool issetpass;                          //是否设置密码
        #endregion

        //构造函数
        public Form_Main()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces the base style outright rather than adding to it, so the window gets only these
        /// bits. The minimize box and system menu let the taskbar minimize and restore a form that
        /// has no border.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = WS_MINIMIZEBOX| WS_SYSMENU |WS_CLIPCHILDREN ; //必须是有系统菜单的，或者最小化盒子的
                // The class style is also replaced, keeping only double-click messages enabled.
                cp.ClassStyle = CS_DBLCLKS;//双击活动，该句可要允许双击激活程序，默认为关闭状态，
                return cp;
            }
        }

        //窗体事件
        #region 窗体事件

        #region 窗体加载
        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Each list's index equals its value, so index 5 holds "05".
            FillComboBox(cbb_hour, 24);
            FillComboBox(cbb_min, 60);
            FillComboBox(cbb_sec, 60);

            // Because index equals value, selecting the current hour as an index selects that
            // hour's text. For example, 14 selects "14".
            cbb_hour.SelectedIndex = GetCurrHour();
            cbb_min.SelectedIndex = GetCurrMin();
            cbb_sec.SelectedIndex = 0;
            // Index 0 is the first operation item, so the default action is shutdown.
            cbb_operate.SelectedIndex = 0;
        }
        #endregion

        #region 标题栏的按钮
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            // The panel captured the mouse on mouse-down; releasing it lets the system move loop
            // take over the drag.
            ReleaseCapture();
            SendMessage(this.Handle.ToInt32(), WM_SysCommand, SC_MOVE, 0);
        }
        private void panel_min_MouseHover(object sender, EventArgs e)
        {
            // The old bitmap is disposed before it is replaced, so repeated hover swaps do not
            // keep undisposed images.
            panel_min.BackgroundImage.Dispose();
            panel_min.BackgroundImage = GetResImg("AutoShutDown2012.Resources.min_h.png");
        }

        private void panel_min_MouseLeave(object sender, EventArgs e)
        {
            panel_min.BackgroundImage.Dispose();
            panel_min.BackgroundImage = GetResImg("AutoShutDown2012.Resources.min.png");
        }

        private void panel_close_MouseHover(object sender, EventArgs e)
        {
            panel_close.BackgroundImage.Dispose();
            panel_close.BackgroundImage = GetResImg("AutoShutDown2012.Resources.close_h.png");
        }

        private void panel_close_MouseLeave(object sender, EventArgs e)
        {
            panel_close.BackgroundImage.Dispose();
            panel_close.BackgroundImage = GetResImg("AutoShutDown2012.Resources.close.png");
        }
        #endregion


        #endregion

        #region 自定义方法
        /// <summary>
        /// 找到图片获得Assembly位图对象
        /// </summary>
        /// <param name="resourceName">图片名例："AutoShutDown2012.Resources.min.png"</param>
        /// <returns></returns>
        private Bitmap GetResImg(string resourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The name must match an embedded resource's manifest name exactly, namespace
            // included, as in the example above.
            return new Bitmap(assembly.GetManifestResourceStream(resourceName));
        }

        /// <summary>
        /// 填充下拉列表
        /// </summary>
        /// <param name="cbb">下拉列表对象</param>
        /// <param name="num">填充次数</param>
        private void FillComboBox(ComboBox cbb, int num)
        {
            // Pads single digits to two characters. For example, num 24 yields "00" through "23",
            // and num 60 yields "00" through "59".
            for (int i = 0; i < num; i++)
            {
                if (i < 10)
                {
                    cbb.Items.Add("0" + i.ToString());
                }
                else
                {
                    cbb.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 获取实时小时
        /// </summary>
        /// <returns></returns>
        private int GetCurrHour()
        {
            return DateTime.Now.Hour;
        }

        /// <summary>
        /// 获取实时分钟
        /// </summary>
        /// <returns></returns>
        private int GetCurrMin()
        {
            return DateTime.Now.Minute;
        }

        /// <summary>
        /// 获取实时秒数
        /// </summary>
        /// <returns></returns>
        private int GetCurrSec()
        {
            return DateTime.Now.Second;
        }

        /// <summary>
        /// 获取设置小时
        /// </summary>
        /// <returns></returns>
        private int GetSetHour()
        {
            // The combo boxes are editable, so the text may be typed. Convert.ToInt32 throws on
            // text that is not a number, and btn_start_Click refuses it.
            return Convert.ToInt32(cbb_hour.Text);
        }

        /// <summary>
        /// 获取设置分钟
        /// </summary>
        /// <returns></returns>
        private int GetSetMin()
        {
            return Convert.ToInt32(cbb_min.Text);
        }

        /// <summary>
        /// 获取设置秒
        /// </summary>
        /// <returns></returns>
        private int GetSetSec()
        {
            return Convert.ToInt32(cbb_sec.Text);
        }

        /// <summary>
        /// 禁用时间设置
        /// </summary>
        private void DisableTimeSet()
        {
            //禁用
            dtp_date.Enabled = false;
            cbb_hour.Enabled = false;
            cbb_min.Enabled = false;
            cbb_sec.Enabled = false;
            cbb_operate.Enabled = false;
            // The start button is disabled as well, so only one countdown thread can run until
            // EnableTimeSet re-enables it.
            btn_start.Enabled = false;
        }

        /// <summary>
        /// 启用时间设置
        /// </summary>
        private void EnableTimeSet()
        {
            dtp_date.Enabled = true;
            cbb_hour.Enabled = true;
            cbb_min.Enabled = true;
            cbb_sec.Enabled = true;
            cbb_operate.Enabled = true;
            btn_start.Enabled = true;
        }
        
        /// <summary>
        /// 计算两时间跨度
        /// </summary>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <returns></returns>
        private string DateDiff(DateTime dt1, DateTime dt2)
        {
            TimeSpan ts1 = new TimeSpan(dt1.Ticks);
            TimeSpan ts2 = new TimeSpan(dt2.Ticks);
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            return ts.Days.ToString();
        }

        /// <summary>
        /// 倒计时功能函数
        /// </summary>
        private void FunCountDown()
        {
            // Runs on the worker thread started by btn_start_Click. Each pass normalizes the
            // counters and updates the label on the UI thread, sleeps one second, then decrements
            // the seconds.
            try
            {
                // The loop normally ends through the break below once the counters reach 0:0:0.
                while (hour >= 0)//时间>0执行开始倒计时
                {
                    // Borrowing happens inside Invoke on the UI thread. For example, 1h 0m -1s
                    // becomes 1h -1m 59s and then 0h 59m 59s before it is shown.
                    this.Invoke(new EventHandler(delegate
                    {
                        #region 倒计时程序
                        //关闭秒
                        if (second < 0)
                        {
                            second = 59;
                            minute--;
                        }
                        //关闭分
                        if (minute < 0)
                        {
                            minute = 59;
                            hour--;
                        }
                        //关闭时
                        label_countdown.Text = "倒计时：" + hour + "小时 " + minute + "分钟 " + second + "秒";
                        #endregion
                    }));
                    // The decrement comes after the sleep. With 0h 0m 2s left, the label shows 2,
                    // 1 and 0 about a second apart, and the loop then breaks.
                    Thread.Sleep(1000);
                    // Breaking at exactly zero keeps the seconds from going negative, so the
                    // display never borrows past 0:0:0.
                    if (second == 0 && minute == 0 && hour == 0)
                    {
                        break;
                    }
                    else
                    {
                        second = second - 1;
                    }
                }
            }
            catch { }
            // Exceptions in the loop are swallowed, for example when Invoke fails because the form
            // is gone. A ThreadAbortException from btn_abort_Click is raised again at the end of
            // that catch, so an aborted countdown never reaches this point.
            if (this.InvokeRequired == true)
            {
                // This runs on the worker thread, so InvokeRequired is true and ExecuteTask runs
                // on the UI thread, where it can read cbb_operate.Text.
                this.Invoke(new DoTask(ExecuteTask));
            }
        }
        #region 公用关机方法


        public delegate void DoTask();
        /// <summary>
        /// Chooses the power action by matching the operation combo's text against its five items.
        /// The texts differ, so at most one call is made, and text that matches none does nothing.
        /// </summary>
        public void ExecuteTask()
        {
            if (cbb_operate.Text == "关机")
                WindowsController.ExitWindows(RestartOptions.ShutDown, true);
            if (cbb_operate.Text == "重启")
                WindowsController.ExitWindows(RestartOptions.Reboot, true);
            if (cbb_operate.Text == "注销")
                WindowsController.ExitWindows(RestartOptions.LogOff, true);
            if (cbb_operate.Text == "休眠")
                WindowsController.ExitWindows(RestartOptions.Hibernate, true);
            if (cbb_operate.Text == "待机")
                WindowsController.ExitWindows(RestartOptions.Suspend, true);
        }

        #endregion

        private void CreateAboutReg()
        {
            object value1 = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Policies\System", "DisableTaskmgr", null);
            if (value1 == null)
            {
                RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
                RegistryKey registryKey = currentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
                registryKey.SetValue("DisableTaskmgr", "00000000", RegistryValueKind.DWord);
                registryKey.Close();
            }

            object value2 = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Policies\System", "DisableRegistryTools", null);
            if (value2 == null)
            {
                RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
                RegistryKey registryKey = currentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
                registryKey.SetValue("DisableRegistryTools", "00000000", RegistryValueKind.DWord);
                registryKey.Close();
            }
        }

        /// <summary>
        /// 禁用任务管理器
        /// </summary>
        private void DisableTask()
        {
            // CreateSubKey opens the policy key, or creates it if absent. Writing 1 to
            // DisableTaskmgr turns the block on.
            RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
            RegistryKey registryKey = currentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
            registryKey.SetValue("DisableTaskmgr", "00000001", RegistryValueKind.DWord);
            registryKey.Close();
        }

        /// <summary>
        /// 还原任务管理器
        /// </summary>
        private void EnableTask()
        {
            // Writing 0 to the same value turns the Task Manager block off again.
            RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
            RegistryKey registryKey = currentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
            registryKey.SetValue("DisableTaskmgr", "00000000", RegistryValueKind.DWord);
            registryKey.Close();
        }

        /// <summary>
        /// 禁用注册表
        /// </summary>
        private void DisableReg()
        {
            // Same pattern for DisableRegistryTools, with 1 to block and 0 to restore in EnableReg
            // below.
            RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
            RegistryKey registryKey = currentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
            registryKey.SetValue("DisableRegistryTools", "00000001", RegistryValueKind.DWord);
            registryKey.Close();
        }

        /// <summary>
        /// 还原注册表
        /// </summary>
        private void EnableReg()
        {
            RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;
            RegistryKey registryKey = currentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
            registryKey.SetValue("DisableRegistryTools", "00000000", RegistryValueKind.DWord);
            registryKey.Close();
        }

        #endregion

        #region 控件事件

        #region 大窗口

        /// <summary>
        /// 最小化窗口
        /// </summary>
        private void panel_min_MouseClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 关闭化窗口
        /// </summary>
        private void panel_close_MouseClick(object sender, MouseEventArgs e)
        {
            // Does the same as a user close in Form_Main_FormClosing: it hides the window and
            // shows a balloon while the countdown continues.
            try
            {
                this.Hide();
                notifybar.BalloonTipTitle = "定时关机软件2012";
                notifybar.BalloonTipText = "主窗体已经隐藏，程序后台继续执行！";
                notifybar.ShowBalloonTip(1000);
            }
            catch { }
        }
        #endregion

        #region 系统操作事件
        #region 开始执行
        private void btn_start_Click(object sender, EventArgs e)
        {
            if (issetpass == true)
            {
                MessageBox.Show("系统已被锁定，操作中止！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int set_year;                            //获取设置过的年
            int set_month;                           //获取设置过的月
            int set_day;                             //获取设置过的天

            int set_hour;                            //获取设置过的小时
            int set_min;                             //获取设置过的分钟
            int set_sec;                             //获取设置过的看秒

            DateTime closetime;                      //关机时间
            DateTime thetime;                        //当前时间
            TimeSpan span;                           //时间跨度
            //获取选择的时间
            set_year = dtp_date.Value.Year;
            set_month = dtp_date.Value.Month;
            set_day = dtp_date.Value.Day;

            // Any parse or range failure in the three combo texts lands in the catch below, and
            // nothing is started.
            try
            {
                set_hour = GetSetHour();
                set_min = GetSetMin();
                set_sec = GetSetSec();

                // The target time is the date from the picker combined with the chosen time of day.
                // Typed text that is no number, or out of range such as hour 24, is refused here.
                closetime = new DateTime(set_year, set_month, set_day, set_hour, set_min, set_sec);
            }
            catch
            {
                MessageBox.Show("时间设置有误！请重新设置！", "系统提示");
                return;
            }
            thetime = DateTime.Now;
            // Time left from now to the target. A target that is not in the future is rejected
            // below.
            span = closetime - thetime;

            if (span.TotalSeconds > 0)
            {
                // Days fold into hours. For example, a span of 1 day 2:30:15 gives hour 26, minute
                // 30 and second 15. Milliseconds are dropped.
                hour = span.Days * 24 + span.Hours;
                minute = span.Minutes;
                second = span.Seconds;

                //禁用相关控件
                DisableTimeSet();
                // The alert timer starts with the countdown. The registry checkboxes are frozen
                // until btn_abort_Click re-enables them.
                timer_30alert.Start();
                ckb_killreg.Enabled = false;
                ckb_killtask.Enabled = false;

                // A fresh thread is created for each start; the thread field keeps only the latest
                // one.
                thread = new Thread(FunCountDown);      //实例化线程
                thread.Start();
            }
            else
            {
                MessageBox.Show("Sorry！软件不支持穿越功能！关机时间应大于当前时间！", "系统提示");
            }
        }
        #endregion

        #region 取消功能
        private void btn_abort_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock check comes first, so nothing changes while the lock is set.
                if (issetpass == true)
                {
                    MessageBox.Show("系统已被锁定，操作中止！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ckb_killreg.Enabled = true;
                ckb_killtask.Enabled = true;

                // If no countdown was ever started, thread is null and the exception is swallowed
                // after the checkboxes were re-enabled, leaving the time controls untouched.
                thread.Abort();
                EnableTimeSet();
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region 托盘菜单
        private void 显示主窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores a window hidden by the close button or by FormClosing.
            this.Show();
        }
        private void 退出软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (issetpass == true)
                {
                    MessageBox.Show("系统已被锁定，操作中止！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // This exit is not reported as UserClosing, so Form_Main_FormClosing lets it
                // proceed instead of hiding the window.
                Application.Exit();
            }
            catch
            { }
        }
        #endregion

        #region 系统控制功能
        private void ckb_killtask_CheckedChanged(object sender, EventArgs e)
        {
            if (issetpass == true)
            {
                MessageBox.Show("系统已被锁定，操作中止！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Checked has already flipped when this runs. Under the lock the message shows and the
            // registry is left as it was.
            if (ckb_killtask.Checked)
                DisableTask();
            else
                EnableTask();
        }

        private void ckb_killreg_CheckedChanged(object sender, EventArgs e)
        {
            if (issetpass == true)
            {
                MessageBox.Show("系统已被锁定，操作中止！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ckb_killreg.Checked)
                DisableReg();
            else
                EnableReg();
        }
        #endregion

        #region 30秒警告
        private void timer_30alert_Tick(object sender, EventArgs e)
        {
            // Ticks every second on the UI thread. It warns only when the shared counters read
            // exactly 0:0:30 and then stops itself, so it warns at most once per start.
            if (ckb_30alert.Checked && hour == 0 && minute == 0 && second == 30)//倒计时30秒内警告的功能
            {
                notifybar.BalloonTipTitle = "定时关机软件2012";
                notifybar.BalloonTipText = "离" + cbb_operate.Text + "还有30秒";
                notifybar.ShowBalloonTip(1000);
                timer_30alert.Stop();
            }
        }
        #endregion

        #region 密码控制
        private void btn_setpass_Click(object sender, EventArgs e)
        {
            // An empty password is refused, so a lock always has a non-empty password.
            if (txb_setpass.Text == "")
            {
                MessageBox.Show("密码不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Locking disables the set controls, so the password cannot be replaced until
            // btn_unlock_Click succeeds.
            oppass = txb_setpass.Text;
            txb_setpass.Enabled = false;
            btn_setpass.Enabled = false;
            issetpass = true;
            lbl_statetext.Text = "系统已锁！！";
        }

        private void btn_unlock_Click(object sender, EventArgs e)
        {
            // Before any password is set, oppass is null and no text-box text equals it, so this
            // path reports a wrong password.
            if (txb_unlockpass.Text == oppass)
            {
                issetpass = false;
                txb_setpass.Enabled = true;
                btn_setpass.Enabled = true;
                lbl_statetext.Text = "";
                MessageBox.Show("系统已解锁", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("解锁密码错误！请重试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 窗体关闭
        //隐藏窗口而不关闭
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide. Other reasons, such as Application.Exit or
            // the system shutting down, close the form normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                notifybar.BalloonTipTitle = "定时关机软件2012";
                notifybar.BalloonTipText = "主窗体已经隐藏，程序后台继续执行！";
                notifybar.ShowBalloonTip(1000);
            }
        }
        #endregion
        private void notifybar_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
        }
        private void 立即关机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts at once, with no check of the lock or any running countdown. The restart item
            // below works the same way.
            WindowsController.ExitWindows(RestartOptions.ShutDown, true);
        }

        private void 立即重启ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowsController.ExitWindows(RestartOptions.Reboot, true);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the product page through the shell, which hands the address to the default
            // browser.
            Process.Start("http://www.example-soft.example?f=autoshutdown2012");
        } 
        #endregion
    }
}
