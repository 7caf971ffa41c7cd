namespace AutoShutDown2012
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.notifybar = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.立即关机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.立即重启ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.退出软件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_30alert = new System.Windows.Forms.Timer(this.components);
            this.panel_mid = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_unlock = new System.Windows.Forms.Button();
            this.btn_setpass = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txb_unlockpass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txb_setpass = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_abort = new System.Windows.Forms.Button();
            this.btn_start = new System.Windows.Forms.Button();
            this.label_countdown = new System.Windows.Forms.Label();
            this.groupBox_syscontrol = new System.Windows.Forms.GroupBox();
            this.ckb_30alert = new System.Windows.Forms.CheckBox();
            this.ckb_killreg = new System.Windows.Forms.CheckBox();
            this.ckb_killtask = new System.Windows.Forms.CheckBox();
            this.groupBox_settime = new System.Windows.Forms.GroupBox();
            this.cbb_operate = new System.Windows.Forms.ComboBox();
            this.cbb_min = new System.Windows.Forms.ComboBox();
            this.cbb_sec = new System.Windows.Forms.ComboBox();
            this.cbb_hour = new System.Windows.Forms.ComboBox();
            this.label_date = new System.Windows.Forms.Label();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.label_sec = new System.Windows.Forms.Label();
            this.label_min = new System.Windows.Forms.Label();
            this.label_hour = new System.Windows.Forms.Label();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.lbl_statetext = new System.Windows.Forms.Label();
            this.label_state = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel_close = new System.Windows.Forms.Panel();
            this.panel_min = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1.SuspendLayout();
            this.panel_mid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_syscontrol.SuspendLayout();
            this.groupBox_settime.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifybar
            // 
            this.notifybar.ContextMenuStrip = this.contextMenuStrip1;
            this.notifybar.Icon = ((System.Drawing.Icon)(resources.GetObject("notifybar.Icon")));
            this.notifybar.Text = "定时关机软件2012";
            this.notifybar.Visible = true;
            this.notifybar.DoubleClick += new System.EventHandler(this.notifybar_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主窗口ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.立即关机ToolStripMenuItem,
            this.立即重启ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.退出软件ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 126);
            // 
            // 显示主窗口ToolStripMenuItem
            // 
            this.显示主窗口ToolStripMenuItem.Name = "显示主窗口ToolStripMenuItem";
            this.显示主窗口ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.显示主窗口ToolStripMenuItem.Text = "显示主窗口";
            this.显示主窗口ToolStripMenuItem.Click += new System.EventHandler(this.显示主窗口ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // 立即关机ToolStripMenuItem
            // 
            this.立即关机ToolStripMenuItem.Name = "立即关机ToolStripMenuItem";
            this.立即关机ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.立即关机ToolStripMenuItem.Text = "立即关机";
            this.立即关机ToolStripMenuItem.Click += new System.EventHandler(this.立即关机ToolStripMenuItem_Click);
            // 
            // 立即重启ToolStripMenuItem
            // 
            this.立即重启ToolStripMenuItem.Name = "立即重启ToolStripMenuItem";
            this.立即重启ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.立即重启ToolStripMenuItem.Text = "立即重启";
            this.立即重启ToolStripMenuItem.Click += new System.EventHandler(this.立即重启ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // 退出软件ToolStripMenuItem
            // 
            this.退出软件ToolStripMenuItem.Name = "退出软件ToolStripMenuItem";
            this.退出软件ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出软件ToolStripMenuItem.Text = "退出软件";
            this.退出软件ToolStripMenuItem.Click += new System.EventHandler(this.退出软件ToolStripMenuItem_Click);
            // 
            // timer_30alert
            // 
            this.timer_30alert.Interval = 1000;
            this.timer_30alert.Tick += new System.EventHandler(this.timer_30alert_Tick);
            // 
            // panel_mid
            // 
            this.panel_mid.BackgroundImage = global::AutoShutDown2012.Properties.Resources.midbg;
            this.panel_mid.Controls.Add(this.groupBox1);
            this.panel_mid.Controls.Add(this.btn_abort);
            this.panel_mid.Controls.Add(this.btn_start);
            this.panel_mid.Controls.Add(this.label_countdown);
            this.panel_mid.Controls.Add(this.groupBox_syscontrol);
            this.panel_mid.Controls.Add(this.groupBox_settime);
            this.panel_mid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_mid.Location = new System.Drawing.Point(0, 47);
            this.panel_mid.Name = "panel_mid";
            this.panel_mid.Size = new System.Drawing.Size(500, 244);
            this.panel_mid.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btn_unlock);
            this.groupBox1.Controls.Add(this.btn_setpass);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txb_unlockpass);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txb_setpass);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox1.Location = new System.Drawing.Point(257, 132);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 106);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 密码控制 ";
            // 
            // btn_unlock
            // 
            this.btn_unlock.BackColor = System.Drawing.Color.BlueViolet;
            this.btn_unlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_unlock.ForeColor = System.Drawing.Color.White;
            this.btn_unlock.Location = new System.Drawing.Point(183, 52);
            this.btn_unlock.Name = "btn_unlock";
            this.btn_unlock.Size = new System.Drawing.Size(42, 23);
            this.btn_unlock.TabIndex = 7;
            this.btn_unlock.Text = "解锁";
            this.btn_unlock.UseVisualStyleBackColor = false;
            this.btn_unlock.Click += new System.EventHandler(this.btn_unlock_Click);
            // 
            // btn_setpass
            // 
            this.btn_setpass.BackColor = System.Drawing.Color.BlueViolet;
            this.btn_setpass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setpass.ForeColor = System.Drawing.Color.White;
            this.btn_setpass.Location = new System.Drawing.Point(183, 16);
            this.btn_setpass.Name = "btn_setpass";
            this.btn_setpass.Size = new System.Drawing.Size(42, 23);
            this.btn_setpass.TabIndex = 6;
            this.btn_setpass.Text = "设置";
            this.btn_setpass.UseVisualStyleBackColor = false;
            this.btn_setpass.Click += new System.EventHandler(this.btn_setpass_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "注：密码设置仅本次有效";
            // 
            // txb_unlockpass
            // 
            this.txb_unlockpass.Location = new System.Drawing.Point(69, 53);
            this.txb_unlockpass.Name = "txb_unlockpass";
            this.txb_unlockpass.Size = new System.Drawing.Size(110, 21);
            this.txb_unlockpass.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "解锁密码：";
            // 
            // txb_setpass
            // 
            this.txb_setpass.Location = new System.Drawing.Point(69, 17);
            this.txb_setpass.Name = "txb_setpass";
            this.txb_setpass.PasswordChar = '*';
            this.txb_setpass.Size = new System.Drawing.Size(110, 21);
            this.txb_setpass.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "设置密码：";
            // 
            // btn_abort
            // 
            this.btn_abort.BackColor = System.Drawing.Color.BlueViolet;
            this.btn_abort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_abort.ForeColor = System.Drawing.Color.White;
            this.btn_abort.Location = new System.Drawing.Point(13, 99);
            this.btn_abort.Name = "btn_abort";
            this.btn_abort.Size = new System.Drawing.Size(75, 23);
            this.btn_abort.TabIndex = 4;
            this.btn_abort.Text = "取消任务";
            this.btn_abort.UseVisualStyleBackColor = false;
            this.btn_abort.Click += new System.EventHandler(this.btn_abort_Click);
            // 
            // btn_start
            // 
            this.btn_start.BackColor = System.Drawing.Color.BlueViolet;
            this.btn_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_start.ForeColor = System.Drawing.Color.White;
            this.btn_start.Location = new System.Drawing.Point(13, 70);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(75, 23);
            this.btn_start.TabIndex = 3;
            this.btn_start.Text = "开始执行";
            this.btn_start.UseVisualStyleBackColor = false;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // label_countdown
            // 
            this.label_countdown.AutoSize = true;
            this.label_countdown.BackColor = System.Drawing.Color.Transparent;
            this.label_countdown.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_countdown.ForeColor = System.Drawing.Color.Red;
            this.label_countdown.Location = new System.Drawing.Point(100, 83);
            this.label_countdown.Name = "label_countdown";
            this.label_countdown.Size = new System.Drawing.Size(143, 29);
            this.label_countdown.TabIndex = 2;
            this.label_countdown.Text = "No Mission";
            // 
            // groupBox_syscontrol
            // 
            this.groupBox_syscontrol.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_syscontrol.Controls.Add(this.ckb_30alert);
            this.groupBox_syscontrol.Controls.Add(this.ckb_killreg);
            this.groupBox_syscontrol.Controls.Add(this.ckb_killtask);
            this.groupBox_syscontrol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox_syscontrol.Location = new System.Drawing.Point(12, 132);
            this.groupBox_syscontrol.Name = "groupBox_syscontrol";
            this.groupBox_syscontrol.Size = new System.Drawing.Size(231, 106);
            this.groupBox_syscontrol.TabIndex = 1;
            this.groupBox_syscontrol.TabStop = false;
            this.groupBox_syscontrol.Text = " 系统控制 ";
            // 
            // ckb_30alert
            // 
            this.ckb_30alert.AutoSize = true;
            this.ckb_30alert.Location = new System.Drawing.Point(17, 21);
            this.ckb_30alert.Name = "ckb_30alert";
            this.ckb_30alert.Size = new System.Drawing.Size(144, 16);
            this.ckb_30alert.TabIndex = 2;
            this.ckb_30alert.Text = "倒计时30秒内警报提示";
            this.ckb_30alert.UseVisualStyleBackColor = true;
            // 
            // ckb_killreg
            // 
            this.ckb_killreg.AutoSize = true;
            this.ckb_killreg.Location = new System.Drawing.Point(17, 79);
            this.ckb_killreg.Name = "ckb_killreg";
            this.ckb_killreg.Size = new System.Drawing.Size(192, 16);
            this.ckb_killreg.TabIndex = 1;
            this.ckb_killreg.Text = "禁用系统注册表  保护系统安全";
            this.ckb_killreg.UseVisualStyleBackColor = true;
            this.ckb_killreg.CheckedChanged += new System.EventHandler(this.ckb_killreg_CheckedChanged);
            // 
            // ckb_killtask
            // 
            this.ckb_killtask.AutoSize = true;
            this.ckb_killtask.Location = new System.Drawing.Point(17, 53);
            this.ckb_killtask.Name = "ckb_killtask";
            this.ckb_killtask.Size = new System.Drawing.Size(192, 16);
            this.ckb_killtask.TabIndex = 0;
            this.ckb_killtask.Text = "禁用任务管理器  防止非法终止";
            this.ckb_killtask.UseVisualStyleBackColor = true;
            this.ckb_killtask.CheckedChanged += new System.EventHandler(this.ckb_killtask_CheckedChanged);
            // 
            // groupBox_settime
            // 
            this.groupBox_settime.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_settime.Controls.Add(this.cbb_operate);
            this.groupBox_settime.Controls.Add(this.cbb_min);
            this.groupBox_settime.Controls.Add(this.cbb_sec);
            this.groupBox_settime.Controls.Add(this.cbb_hour);
            this.groupBox_settime.Controls.Add(this.label_date);
            this.groupBox_settime.Controls.Add(this.dtp_date);
            this.groupBox_settime.Controls.Add(this.label_sec);
            this.groupBox_settime.Controls.Add(this.label_min);
            this.groupBox_settime.Controls.Add(this.label_hour);
            this.groupBox_settime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox_settime.Location = new System.Drawing.Point(12, 6);
            this.groupBox_settime.Name = "groupBox_settime";
            this.groupBox_settime.Size = new System.Drawing.Size(476, 56);
            this.groupBox_settime.TabIndex = 0;
            this.groupBox_settime.TabStop = false;
            this.groupBox_settime.Text = " 设置关机时间 ";
            // 
            // cbb_operate
            // 
            this.cbb_operate.FormattingEnabled = true;
            this.cbb_operate.Items.AddRange(new object[] {
            "关机",
            "重启",
            "注销",
            "休眠",
            "待机"});
            this.cbb_operate.Location = new System.Drawing.Point(410, 23);
            this.cbb_operate.Name = "cbb_operate";
            this.cbb_operate.Size = new System.Drawing.Size(57, 20);
            this.cbb_operate.TabIndex = 8;
            // 
            // cbb_min
            // 
            this.cbb_min.FormattingEnabled = true;
            this.cbb_min.Location = new System.Drawing.Point(241, 23);
            this.cbb_min.Name = "cbb_min";
            this.cbb_min.Size = new System.Drawing.Size(57, 20);
            this.cbb_min.TabIndex = 8;
            // 
            // cbb_sec
            // 
            this.cbb_sec.FormattingEnabled = true;
            this.cbb_sec.Location = new System.Drawing.Point(329, 23);
            this.cbb_sec.Name = "cbb_sec";
            this.cbb_sec.Size = new System.Drawing.Size(57, 20);
            this.cbb_sec.TabIndex = 7;
            // 
            // cbb_hour
            // 
            this.cbb_hour.FormattingEnabled = true;
            this.cbb_hour.Location = new System.Drawing.Point(154, 23);
            this.cbb_hour.Name = "cbb_hour";
            this.cbb_hour.Size = new System.Drawing.Size(57, 20);
            this.cbb_hour.TabIndex = 6;
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Location = new System.Drawing.Point(8, 27);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(29, 12);
            this.label_date.TabIndex = 5;
            this.label_date.Text = "日期";
            // 
            // dtp_date
            // 
            this.dtp_date.Location = new System.Drawing.Point(38, 22);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(114, 21);
            this.dtp_date.TabIndex = 4;
            // 
            // label_sec
            // 
            this.label_sec.AutoSize = true;
            this.label_sec.Location = new System.Drawing.Point(392, 27);
            this.label_sec.Name = "label_sec";
            this.label_sec.Size = new System.Drawing.Size(17, 12);
            this.label_sec.TabIndex = 3;
            this.label_sec.Text = "秒";
            // 
            // label_min
            // 
            this.label_min.AutoSize = true;
            this.label_min.Location = new System.Drawing.Point(306, 27);
            this.label_min.Name = "label_min";
            this.label_min.Size = new System.Drawing.Size(17, 12);
            this.label_min.TabIndex = 2;
            this.label_min.Text = "分";
            // 
            // label_hour
            // 
            this.label_hour.AutoSize = true;
            this.label_hour.Location = new System.Drawing.Point(217, 27);
            this.label_hour.Name = "label_hour";
            this.label_hour.Size = new System.Drawing.Size(17, 12);
            this.label_hour.TabIndex = 1;
            this.label_hour.Text = "时";
            // 
            // panel_bottom
            // 
            this.panel_bottom.BackgroundImage = global::AutoShutDown2012.Properties.Resources.bottom;
            this.panel_bottom.Controls.Add(this.linkLabel1);
            this.panel_bottom.Controls.Add(this.lbl_statetext);
            this.panel_bottom.Controls.Add(this.label_state);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 291);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(500, 25);
            this.panel_bottom.TabIndex = 1;
            // 
            // lbl_statetext
            // 
            this.lbl_statetext.AutoSize = true;
            this.lbl_statetext.BackColor = System.Drawing.Color.Transparent;
            this.lbl_statetext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_statetext.ForeColor = System.Drawing.Color.Red;
            this.lbl_statetext.Location = new System.Drawing.Point(425, 5);
            this.lbl_statetext.Name = "lbl_statetext";
            this.lbl_statetext.Size = new System.Drawing.Size(0, 15);
            this.lbl_statetext.TabIndex = 1;
            // 
            // label_state
            // 
            this.label_state.AutoSize = true;
            this.label_state.BackColor = System.Drawing.Color.Transparent;
            this.label_state.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_state.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_state.Location = new System.Drawing.Point(9, 5);
            this.label_state.Name = "label_state";
            this.label_state.Size = new System.Drawing.Size(130, 15);
            this.label_state.TabIndex = 0;
            this.label_state.Text = "作者：某某       网址：  ";
            // 
            // panel_top
            // 
            this.panel_top.BackgroundImage = global::AutoShutDown2012.Properties.Resources.top;
            this.panel_top.Controls.Add(this.panel_close);
            this.panel_top.Controls.Add(this.panel_min);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(500, 47);
            this.panel_top.TabIndex = 0;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
            // 
            // panel_close
            // 
            this.panel_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_close.BackgroundImage")));
            this.panel_close.Location = new System.Drawing.Point(454, 1);
            this.panel_close.Name = "panel_close";
            this.panel_close.Size = new System.Drawing.Size(31, 16);
            this.panel_close.TabIndex = 1;
            this.panel_close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_close_MouseClick);
            this.panel_close.MouseLeave += new System.EventHandler(this.panel_close_MouseLeave);
            this.panel_close.MouseHover += new System.EventHandler(this.panel_close_MouseHover);
            // 
            // panel_min
            // 
            this.panel_min.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_min.BackgroundImage")));
            this.panel_min.Location = new System.Drawing.Point(422, 1);
            this.panel_min.Name = "panel_min";
            this.panel_min.Size = new System.Drawing.Size(32, 16);
            this.panel_min.TabIndex = 0;
            this.panel_min.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_min_MouseClick);
            this.panel_min.MouseLeave += new System.EventHandler(this.panel_min_MouseLeave);
            this.panel_min.MouseHover += new System.EventHandler(this.panel_min_MouseHover);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabel1.Location = new System.Drawing.Point(128, 7);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(143, 12);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.example-soft.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 316);
            this.Controls.Add(this.panel_mid);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定时关机";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_mid.ResumeLayout(false);
            this.panel_mid.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_syscontrol.ResumeLayout(false);
            this.groupBox_syscontrol.PerformLayout();
            this.groupBox_settime.ResumeLayout(false);
            this.groupBox_settime.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Panel panel_mid;
        private System.Windows.Forms.Panel panel_close;
        private System.Windows.Forms.Panel panel_min;
        private System.Windows.Forms.GroupBox groupBox_settime;
        private System.Windows.Forms.Label label_state;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.Label label_min;
        private System.Windows.Forms.Label label_hour;
        private System.Windows.Forms.ComboBox cbb_min;
        private System.Windows.Forms.ComboBox cbb_sec;
        private System.Windows.Forms.ComboBox cbb_hour;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private System.Windows.Forms.GroupBox groupBox_syscontrol;
        private System.Windows.Forms.CheckBox ckb_30alert;
        private System.Windows.Forms.CheckBox ckb_killreg;
        private System.Windows.Forms.CheckBox ckb_killtask;
        private System.Windows.Forms.Label label_countdown;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.Button btn_abort;
        private System.Windows.Forms.ComboBox cbb_operate;
        private System.Windows.Forms.NotifyIcon notifybar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 显示主窗口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 立即关机ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 立即重启ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 退出软件ToolStripMenuItem;
        private System.Windows.Forms.Timer timer_30alert;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_setpass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txb_unlockpass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txb_setpass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_unlock;
        private System.Windows.Forms.Label lbl_statetext;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
