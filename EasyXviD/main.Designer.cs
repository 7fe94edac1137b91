using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyXviD
{
	public partial class main : Form
	{
		private TabPage Advanced;
		private Panel Panel_Advanced;
		private ComboBox txt_fourcc;
		private TextBox txt_threads;
		private Label label40;
		private Label label39;
		private GroupBox GroupBox_CurveComp;
		private TextBox txt_lbsi;
		private TextBox txt_hbsd;
		private Label label37;
		private Label label38;
		private GroupBox GroupBox_OverTreat;
		private TextBox txt_overflowmaxd;
		private TextBox txt_overflowmaxi;
		private TextBox txt_overflowstrength;
		private Label label34;
		private Label label35;
		private Label label36;
		private GroupBox GroupBox_ITune;
		private TextBox txt_ireducedby;
		private TextBox txt_icloser;
		private TextBox txt_iboost;
		private Label label31;
		private Label label33;
		private Label label32;
		private GroupBox GroupBox_CQSettings;
		private TextBox txt_cq_smoother;
		private TextBox txt_cq_avgp;
		private TextBox txt_cq_rdfactor;
		private Label label28;
		private Label label29;
		private Label label30;
		private OpenFileDialog prof_load;
		private SaveFileDialog diag_stats;
		private SaveFileDialog prof_save;
		private OpenFileDialog diag_in;
		private SaveFileDialog diag_out;
		private Button bt_undo;
		private Button bt_discard;
		private TabPage Script_Editor;
		private Panel Panel_ScriptEditor;
		private RichTextBox vscript;
		private RadioButton rad_saudio;
		private RadioButton rad_svideo;
		private RichTextBox ascript;
		private TabPage Input_Info;
		private RichTextBox inputinfo;
		private CheckBox chk_autocrop;
		private Label label15;
		private CheckBox chk_suggestres;
		private Label lbl_x;
		private NumericUpDown txt_height;
		private NumericUpDown txt_width;
		private Label label13;
		private NumericUpDown txt_cropr;
		private NumericUpDown txt_cropu;
		private NumericUpDown txt_cropd;
		private Label label11;
		private Label label9;
		private NumericUpDown txt_cropl;
		private Panel croppanel;
		private Button bt_jobcenter;
		private Button bt_exit;
		private Button bt_encode;
		private Button bt_reset;
		private Button bt_addjob;
		private GroupBox box_options;
		private TabControl Options;
		private TabPage General;
		private Panel Panel_General;
		private GroupBox groupBox12;
		private RadioButton rad_mp4;
		private RadioButton rad_avi;
		private Label label14;
		private Label txt_vbitrate;
		private GroupBox GroupBox_Profile;
		private Button bt_prof_load;
		private Button bt_prof_save;
		private ComboBox txt_profile;
		private Label label4;
		private CheckedListBox audiotracks;
		private GroupBox GroupBox_Audio;
		private RadioButton rad_noaudio;
		private GroupBox mp3mode;
		private RadioButton rad_vbr;
		private RadioButton rad_cbr;
		private RadioButton rad_abr;
		private RadioButton rad_mp3;
		private ComboBox txt_abitrate;
		private RadioButton rad_ac3;
		private Label audiolabel;
		private Button bt_stats;
		private TextBox txt_stats;
		private Label label6;
		private CheckBox chk_turbo;
		private ComboBox txt_mode;
		private Label label3;
		private TabPage Codec_Settings;
		private Panel Panel_Codecs_Settings;
		private GroupBox groupBox6;
		private CheckBox chk_trellisq;
		private Label label27;
		private Label label26;
		private Label label12;
		private Label label10;
		private Label label8;
		private Label label7;
		private TextBox txt_maxbq;
		private TextBox txt_minbq;
		private TextBox txt_maxpq;
		private TextBox txt_minpq;
		private TextBox txt_maxiq;
		private TextBox txt_miniq;
		private GroupBox groupBox4;
		private ComboBox txt_vhqmode;
		private TextBox txt_maxifinterval;
		private TextBox txt_framedropratio;
		private ComboBox txt_ms;
		private CheckBox chk_chromame;
		private CheckBox chk_vhqbf;
		private Label label25;
		private Label label24;
		private Label label23;
		private Label label22;
		private CheckBox chk_closedgop;
		private CheckBox chk_packed;
		private TextBox txt_qoffset;
		private TextBox txt_qratio;
		private TextBox txt_maxbvop;
		private Label label21;
		private Label label20;
		private Label label19;
		private GroupBox groupBox3;
		private Button bt_selectmatrix;
		private TextBox txt_aspecty;
		private TextBox txt_aspectx;
		private Label label18;
		private Label label17;
		private ComboBox txt_aspectratio;
		private Label label16;
		private ComboBox txt_matrix;
		private Label label5;
		private CheckBox chk_topfield;
		private CheckBox chk_gmc;
		private CheckBox chk_qpixel;
		private CheckBox chk_interlaced;
		private CheckBox chk_adaptiveq;
		private TabPage Zones;
		private Panel Panel_Zones;
		private Label label41;
		private TextBox txt_q;
		private ComboBox txt_filesize;
		private GroupBox box_files;
		private Label txt_output;
		private Label txt_input;
		private Button bt_output;
		private Button bt_input;
		private Label label2;
		private Label label1;
		private Label label_enc;
		private ProgressBar progressbar;
		private PictureBox ximg;
		private GroupBox box_outputsetings;
		private CheckBox chk_automode;
		private RadioButton rad_q;
		private RadioButton rad_bitrate;
		private RadioButton rad_size;
		private TextBox txt_bitrate;
		private Label label_log;
		private RichTextBox log;
		private Label progressinfo;
		private CheckBox chk_lowpriority;
		private OpenFileDialog diag_custommatrix;
		private NotifyIcon trayico;
		private ContextMenuStrip trayico_menu;
		private ToolStripMenuItem encodeNowToolStripMenuItem;
		private ToolStripMenuItem addJobToolStripMenuItem;
		private ToolStripMenuItem jobCenterToolStripMenuItem;
		private ToolStripMenuItem trayico_exit;
		private ToolStripMenuItem minimizeToTrayToolStripMenuItem;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
			this.Advanced = new System.Windows.Forms.TabPage();
			this.Panel_Advanced = new System.Windows.Forms.Panel();
			this.txt_fourcc = new System.Windows.Forms.ComboBox();
			this.txt_threads = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.GroupBox_CurveComp = new System.Windows.Forms.GroupBox();
			this.txt_lbsi = new System.Windows.Forms.TextBox();
			this.txt_hbsd = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.GroupBox_OverTreat = new System.Windows.Forms.GroupBox();
			this.txt_overflowmaxd = new System.Windows.Forms.TextBox();
			this.txt_overflowmaxi = new System.Windows.Forms.TextBox();
			this.txt_overflowstrength = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.GroupBox_ITune = new System.Windows.Forms.GroupBox();
			this.txt_ireducedby = new System.Windows.Forms.TextBox();
			this.txt_icloser = new System.Windows.Forms.TextBox();
			this.txt_iboost = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.GroupBox_CQSettings = new System.Windows.Forms.GroupBox();
			this.txt_cq_smoother = new System.Windows.Forms.TextBox();
			this.txt_cq_avgp = new System.Windows.Forms.TextBox();
			this.txt_cq_rdfactor = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.audiotracks = new System.Windows.Forms.CheckedListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.prof_load = new System.Windows.Forms.OpenFileDialog();
			this.diag_stats = new System.Windows.Forms.SaveFileDialog();
			this.prof_save = new System.Windows.Forms.SaveFileDialog();
			this.diag_in = new System.Windows.Forms.OpenFileDialog();
			this.diag_out = new System.Windows.Forms.SaveFileDialog();
			this.bt_undo = new System.Windows.Forms.Button();
			this.bt_discard = new System.Windows.Forms.Button();
			this.Script_Editor = new System.Windows.Forms.TabPage();
			this.Panel_ScriptEditor = new System.Windows.Forms.Panel();
			this.vscript = new System.Windows.Forms.RichTextBox();
			this.rad_saudio = new System.Windows.Forms.RadioButton();
			this.rad_svideo = new System.Windows.Forms.RadioButton();
			this.ascript = new System.Windows.Forms.RichTextBox();
			this.Input_Info = new System.Windows.Forms.TabPage();
			this.inputinfo = new System.Windows.Forms.RichTextBox();
			this.chk_autocrop = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.chk_suggestres = new System.Windows.Forms.CheckBox();
			this.lbl_x = new System.Windows.Forms.Label();
			this.txt_height = new System.Windows.Forms.NumericUpDown();
			this.txt_width = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_cropr = new System.Windows.Forms.NumericUpDown();
			this.txt_cropu = new System.Windows.Forms.NumericUpDown();
			this.txt_cropd = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_cropl = new System.Windows.Forms.NumericUpDown();
			this.croppanel = new System.Windows.Forms.Panel();
			this.bt_jobcenter = new System.Windows.Forms.Button();
			this.bt_exit = new System.Windows.Forms.Button();
			this.bt_encode = new System.Windows.Forms.Button();
			this.bt_reset = new System.Windows.Forms.Button();
			this.bt_addjob = new System.Windows.Forms.Button();
			this.box_options = new System.Windows.Forms.GroupBox();
			this.Options = new System.Windows.Forms.TabControl();
			this.General = new System.Windows.Forms.TabPage();
			this.Panel_General = new System.Windows.Forms.Panel();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.rad_mp4 = new System.Windows.Forms.RadioButton();
			this.rad_avi = new System.Windows.Forms.RadioButton();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_vbitrate = new System.Windows.Forms.Label();
			this.GroupBox_Profile = new System.Windows.Forms.GroupBox();
			this.bt_prof_load = new System.Windows.Forms.Button();
			this.bt_prof_save = new System.Windows.Forms.Button();
			this.txt_profile = new System.Windows.Forms.ComboBox();
			this.GroupBox_Audio = new System.Windows.Forms.GroupBox();
			this.rad_noaudio = new System.Windows.Forms.RadioButton();
			this.mp3mode = new System.Windows.Forms.GroupBox();
			this.rad_vbr = new System.Windows.Forms.RadioButton();
			this.rad_cbr = new System.Windows.Forms.RadioButton();
			this.rad_abr = new System.Windows.Forms.RadioButton();
			this.rad_mp3 = new System.Windows.Forms.RadioButton();
			this.txt_abitrate = new System.Windows.Forms.ComboBox();
			this.rad_ac3 = new System.Windows.Forms.RadioButton();
			this.audiolabel = new System.Windows.Forms.Label();
			this.bt_stats = new System.Windows.Forms.Button();
			this.txt_stats = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.chk_turbo = new System.Windows.Forms.CheckBox();
			this.txt_mode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Codec_Settings = new System.Windows.Forms.TabPage();
			this.Panel_Codecs_Settings = new System.Windows.Forms.Panel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.chk_trellisq = new System.Windows.Forms.CheckBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_maxbq = new System.Windows.Forms.TextBox();
			this.txt_minbq = new System.Windows.Forms.TextBox();
			this.txt_maxpq = new System.Windows.Forms.TextBox();
			this.txt_minpq = new System.Windows.Forms.TextBox();
			this.txt_maxiq = new System.Windows.Forms.TextBox();
			this.txt_miniq = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txt_vhqmode = new System.Windows.Forms.ComboBox();
			this.txt_maxifinterval = new System.Windows.Forms.TextBox();
			this.txt_framedropratio = new System.Windows.Forms.TextBox();
			this.txt_ms = new System.Windows.Forms.ComboBox();
			this.chk_chromame = new System.Windows.Forms.CheckBox();
			this.chk_vhqbf = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.chk_closedgop = new System.Windows.Forms.CheckBox();
			this.chk_packed = new System.Windows.Forms.CheckBox();
			this.txt_qoffset = new System.Windows.Forms.TextBox();
			this.txt_qratio = new System.Windows.Forms.TextBox();
			this.txt_maxbvop = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.bt_selectmatrix = new System.Windows.Forms.Button();
			this.txt_aspecty = new System.Windows.Forms.TextBox();
			this.txt_aspectx = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_aspectratio = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txt_matrix = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.chk_topfield = new System.Windows.Forms.CheckBox();
			this.chk_gmc = new System.Windows.Forms.CheckBox();
			this.chk_qpixel = new System.Windows.Forms.CheckBox();
			this.chk_interlaced = new System.Windows.Forms.CheckBox();
			this.chk_adaptiveq = new System.Windows.Forms.CheckBox();
			this.Zones = new System.Windows.Forms.TabPage();
			this.Panel_Zones = new System.Windows.Forms.Panel();
			this.label41 = new System.Windows.Forms.Label();
			this.txt_q = new System.Windows.Forms.TextBox();
			this.txt_filesize = new System.Windows.Forms.ComboBox();
			this.box_files = new System.Windows.Forms.GroupBox();
			this.txt_output = new System.Windows.Forms.Label();
			this.txt_input = new System.Windows.Forms.Label();
			this.bt_output = new System.Windows.Forms.Button();
			this.bt_input = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_enc = new System.Windows.Forms.Label();
			this.progressbar = new System.Windows.Forms.ProgressBar();
			this.ximg = new System.Windows.Forms.PictureBox();
			this.box_outputsetings = new System.Windows.Forms.GroupBox();
			this.chk_automode = new System.Windows.Forms.CheckBox();
			this.rad_q = new System.Windows.Forms.RadioButton();
			this.rad_bitrate = new System.Windows.Forms.RadioButton();
			this.rad_size = new System.Windows.Forms.RadioButton();
			this.txt_bitrate = new System.Windows.Forms.TextBox();
			this.label_log = new System.Windows.Forms.Label();
			this.log = new System.Windows.Forms.RichTextBox();
			this.progressinfo = new System.Windows.Forms.Label();
			this.chk_lowpriority = new System.Windows.Forms.CheckBox();
			this.diag_custommatrix = new System.Windows.Forms.OpenFileDialog();
			this.trayico = new System.Windows.Forms.NotifyIcon(this.components);
			this.trayico_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.encodeNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addJobToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.jobCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.minimizeToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trayico_exit = new System.Windows.Forms.ToolStripMenuItem();
			this.Advanced.SuspendLayout();
			this.Panel_Advanced.SuspendLayout();
			this.GroupBox_CurveComp.SuspendLayout();
			this.GroupBox_OverTreat.SuspendLayout();
			this.GroupBox_ITune.SuspendLayout();
			this.GroupBox_CQSettings.SuspendLayout();
			this.Script_Editor.SuspendLayout();
			this.Panel_ScriptEditor.SuspendLayout();
			this.Input_Info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_height)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropl)).BeginInit();
			this.croppanel.SuspendLayout();
			this.box_options.SuspendLayout();
			this.Options.SuspendLayout();
			this.General.SuspendLayout();
			this.Panel_General.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.GroupBox_Profile.SuspendLayout();
			this.GroupBox_Audio.SuspendLayout();
			this.mp3mode.SuspendLayout();
			this.Codec_Settings.SuspendLayout();
			this.Panel_Codecs_Settings.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.Zones.SuspendLayout();
			this.Panel_Zones.SuspendLayout();
			this.box_files.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ximg)).BeginInit();
			this.box_outputsetings.SuspendLayout();
			this.trayico_menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// Advanced
			// 
			this.Advanced.Controls.Add(this.Panel_Advanced);
			this.Advanced.Location = new System.Drawing.Point(4, 22);
			this.Advanced.Name = "Advanced";
			this.Advanced.Size = new System.Drawing.Size(673, 266);
			this.Advanced.TabIndex = 2;
			this.Advanced.Text = "Advanced";
			this.Advanced.UseVisualStyleBackColor = true;
			// 
			// Panel_Advanced
			// 
			this.Panel_Advanced.Controls.Add(this.txt_fourcc);
			this.Panel_Advanced.Controls.Add(this.txt_threads);
			this.Panel_Advanced.Controls.Add(this.label40);
			this.Panel_Advanced.Controls.Add(this.label39);
			this.Panel_Advanced.Controls.Add(this.GroupBox_CurveComp);
			this.Panel_Advanced.Controls.Add(this.GroupBox_OverTreat);
			this.Panel_Advanced.Controls.Add(this.GroupBox_ITune);
			this.Panel_Advanced.Controls.Add(this.GroupBox_CQSettings);
			this.Panel_Advanced.Location = new System.Drawing.Point(0, 0);
			this.Panel_Advanced.Name = "Panel_Advanced";
			this.Panel_Advanced.Size = new System.Drawing.Size(669, 263);
			this.Panel_Advanced.TabIndex = 17;
			// 
			// txt_fourcc
			// 
			this.txt_fourcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txt_fourcc.FormattingEnabled = true;
			this.txt_fourcc.Items.AddRange(new object[] {
            "XviD",
            "DivX",
            "DX50"});
			this.txt_fourcc.Location = new System.Drawing.Point(567, 103);
			this.txt_fourcc.Name = "txt_fourcc";
			this.txt_fourcc.Size = new System.Drawing.Size(75, 21);
			this.txt_fourcc.TabIndex = 16;
			// 
			// txt_threads
			// 
			this.txt_threads.Location = new System.Drawing.Point(412, 104);
			this.txt_threads.Name = "txt_threads";
			this.txt_threads.Size = new System.Drawing.Size(44, 20);
			this.txt_threads.TabIndex = 7;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(473, 107);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(76, 13);
			this.label40.TabIndex = 15;
			this.label40.Text = "FourCC Codec";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(347, 106);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(46, 13);
			this.label39.TabIndex = 14;
			this.label39.Text = "Threads";
			// 
			// GroupBox_CurveComp
			// 
			this.GroupBox_CurveComp.Controls.Add(this.txt_lbsi);
			this.GroupBox_CurveComp.Controls.Add(this.txt_hbsd);
			this.GroupBox_CurveComp.Controls.Add(this.label37);
			this.GroupBox_CurveComp.Controls.Add(this.label38);
			this.GroupBox_CurveComp.Location = new System.Drawing.Point(335, 13);
			this.GroupBox_CurveComp.Name = "GroupBox_CurveComp";
			this.GroupBox_CurveComp.Size = new System.Drawing.Size(325, 78);
			this.GroupBox_CurveComp.TabIndex = 13;
			this.GroupBox_CurveComp.TabStop = false;
			this.GroupBox_CurveComp.Text = "Curve Compression";
			// 
			// txt_lbsi
			// 
			this.txt_lbsi.Location = new System.Drawing.Point(232, 44);
			this.txt_lbsi.Name = "txt_lbsi";
			this.txt_lbsi.Size = new System.Drawing.Size(75, 20);
			this.txt_lbsi.TabIndex = 13;
			// 
			// txt_hbsd
			// 
			this.txt_hbsd.Location = new System.Drawing.Point(232, 21);
			this.txt_hbsd.Name = "txt_hbsd";
			this.txt_hbsd.Size = new System.Drawing.Size(75, 20);
			this.txt_hbsd.TabIndex = 12;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(8, 24);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(179, 13);
			this.label37.TabIndex = 9;
			this.label37.Text = "High Bitrate Scenes Degradation (%)";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(8, 47);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(180, 13);
			this.label38.TabIndex = 10;
			this.label38.Text = "Low Bitrate Scenes Improvement (%)";
			// 
			// GroupBox_OverTreat
			// 
			this.GroupBox_OverTreat.Controls.Add(this.txt_overflowmaxd);
			this.GroupBox_OverTreat.Controls.Add(this.txt_overflowmaxi);
			this.GroupBox_OverTreat.Controls.Add(this.txt_overflowstrength);
			this.GroupBox_OverTreat.Controls.Add(this.label34);
			this.GroupBox_OverTreat.Controls.Add(this.label35);
			this.GroupBox_OverTreat.Controls.Add(this.label36);
			this.GroupBox_OverTreat.Location = new System.Drawing.Point(7, 134);
			this.GroupBox_OverTreat.Name = "GroupBox_OverTreat";
			this.GroupBox_OverTreat.Size = new System.Drawing.Size(317, 112);
			this.GroupBox_OverTreat.TabIndex = 13;
			this.GroupBox_OverTreat.TabStop = false;
			this.GroupBox_OverTreat.Text = "Overflow Treatment";
			// 
			// txt_overflowmaxd
			// 
			this.txt_overflowmaxd.Location = new System.Drawing.Point(223, 80);
			this.txt_overflowmaxd.Name = "txt_overflowmaxd";
			this.txt_overflowmaxd.Size = new System.Drawing.Size(75, 20);
			this.txt_overflowmaxd.TabIndex = 11;
			// 
			// txt_overflowmaxi
			// 
			this.txt_overflowmaxi.Location = new System.Drawing.Point(223, 54);
			this.txt_overflowmaxi.Name = "txt_overflowmaxi";
			this.txt_overflowmaxi.Size = new System.Drawing.Size(75, 20);
			this.txt_overflowmaxi.TabIndex = 10;
			// 
			// txt_overflowstrength
			// 
			this.txt_overflowstrength.Location = new System.Drawing.Point(223, 25);
			this.txt_overflowstrength.Name = "txt_overflowstrength";
			this.txt_overflowstrength.Size = new System.Drawing.Size(75, 20);
			this.txt_overflowstrength.TabIndex = 9;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(15, 28);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(145, 13);
			this.label34.TabIndex = 6;
			this.label34.Text = "Overflow Control Strength (%)";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(15, 57);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(153, 13);
			this.label35.TabIndex = 7;
			this.label35.Text = "Max Overflow Improvement (%)";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(15, 83);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(150, 13);
			this.label36.TabIndex = 8;
			this.label36.Text = "Max Overflow Degradation (%)";
			// 
			// GroupBox_ITune
			// 
			this.GroupBox_ITune.Controls.Add(this.txt_ireducedby);
			this.GroupBox_ITune.Controls.Add(this.txt_icloser);
			this.GroupBox_ITune.Controls.Add(this.txt_iboost);
			this.GroupBox_ITune.Controls.Add(this.label31);
			this.GroupBox_ITune.Controls.Add(this.label33);
			this.GroupBox_ITune.Controls.Add(this.label32);
			this.GroupBox_ITune.Location = new System.Drawing.Point(7, 13);
			this.GroupBox_ITune.Name = "GroupBox_ITune";
			this.GroupBox_ITune.Size = new System.Drawing.Size(317, 109);
			this.GroupBox_ITune.TabIndex = 13;
			this.GroupBox_ITune.TabStop = false;
			this.GroupBox_ITune.Text = "I-Frame Tuning";
			// 
			// txt_ireducedby
			// 
			this.txt_ireducedby.Location = new System.Drawing.Point(223, 81);
			this.txt_ireducedby.Name = "txt_ireducedby";
			this.txt_ireducedby.Size = new System.Drawing.Size(75, 20);
			this.txt_ireducedby.TabIndex = 8;
			// 
			// txt_icloser
			// 
			this.txt_icloser.Location = new System.Drawing.Point(223, 49);
			this.txt_icloser.Name = "txt_icloser";
			this.txt_icloser.Size = new System.Drawing.Size(75, 20);
			this.txt_icloser.TabIndex = 7;
			// 
			// txt_iboost
			// 
			this.txt_iboost.Location = new System.Drawing.Point(223, 21);
			this.txt_iboost.Name = "txt_iboost";
			this.txt_iboost.Size = new System.Drawing.Size(75, 20);
			this.txt_iboost.TabIndex = 6;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(15, 24);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(89, 13);
			this.label31.TabIndex = 3;
			this.label31.Text = "I-Frame Boost (%)";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(15, 84);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(111, 13);
			this.label33.TabIndex = 5;
			this.label33.Text = "...Are Reduced By (%)";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(15, 52);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(156, 13);
			this.label32.TabIndex = 4;
			this.label32.Text = "I-Frames Closer Than ..(Frames)";
			// 
			// GroupBox_CQSettings
			// 
			this.GroupBox_CQSettings.Controls.Add(this.txt_cq_smoother);
			this.GroupBox_CQSettings.Controls.Add(this.txt_cq_avgp);
			this.GroupBox_CQSettings.Controls.Add(this.txt_cq_rdfactor);
			this.GroupBox_CQSettings.Controls.Add(this.label28);
			this.GroupBox_CQSettings.Controls.Add(this.label29);
			this.GroupBox_CQSettings.Controls.Add(this.label30);
			this.GroupBox_CQSettings.Location = new System.Drawing.Point(335, 134);
			this.GroupBox_CQSettings.Name = "GroupBox_CQSettings";
			this.GroupBox_CQSettings.Size = new System.Drawing.Size(325, 112);
			this.GroupBox_CQSettings.TabIndex = 12;
			this.GroupBox_CQSettings.TabStop = false;
			this.GroupBox_CQSettings.Text = "Constant Quality Settings";
			// 
			// txt_cq_smoother
			// 
			this.txt_cq_smoother.Location = new System.Drawing.Point(232, 76);
			this.txt_cq_smoother.Name = "txt_cq_smoother";
			this.txt_cq_smoother.Size = new System.Drawing.Size(75, 20);
			this.txt_cq_smoother.TabIndex = 9;
			// 
			// txt_cq_avgp
			// 
			this.txt_cq_avgp.Location = new System.Drawing.Point(232, 49);
			this.txt_cq_avgp.Name = "txt_cq_avgp";
			this.txt_cq_avgp.Size = new System.Drawing.Size(75, 20);
			this.txt_cq_avgp.TabIndex = 8;
			// 
			// txt_cq_rdfactor
			// 
			this.txt_cq_rdfactor.Location = new System.Drawing.Point(232, 23);
			this.txt_cq_rdfactor.Name = "txt_cq_rdfactor";
			this.txt_cq_rdfactor.Size = new System.Drawing.Size(75, 20);
			this.txt_cq_rdfactor.TabIndex = 7;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(8, 26);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(113, 13);
			this.label28.TabIndex = 0;
			this.label28.Text = "Reaction Delay Factor";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(8, 52);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(88, 13);
			this.label29.TabIndex = 1;
			this.label29.Text = "Averaging Period";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(8, 79);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(52, 13);
			this.label30.TabIndex = 2;
			this.label30.Text = "Smoother";
			// 
			// audiotracks
			// 
			this.audiotracks.FormattingEnabled = true;
			this.audiotracks.Location = new System.Drawing.Point(453, 156);
			this.audiotracks.Name = "audiotracks";
			this.audiotracks.Size = new System.Drawing.Size(202, 79);
			this.audiotracks.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(450, 138);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(79, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Select Tracks :";
			// 
			// prof_load
			// 
			this.prof_load.Filter = "Easy-XviD Profiles|*.easyx";
			// 
			// diag_stats
			// 
			this.diag_stats.DefaultExt = "stats";
			this.diag_stats.FileName = "XviD.stats";
			this.diag_stats.Filter = "XviD Stats Files|*.stats";
			// 
			// prof_save
			// 
			this.prof_save.DefaultExt = "easyx";
			this.prof_save.FileName = "My Profile";
			this.prof_save.Filter = "Easy-XviD Profiles|*.easyx";
			// 
			// diag_in
			// 
			this.diag_in.Filter = "All Files|*.*";
			// 
			// diag_out
			// 
			this.diag_out.Filter = "AVI Files (*.avi)|*.avi";
			// 
			// bt_undo
			// 
			this.bt_undo.Location = new System.Drawing.Point(202, 237);
			this.bt_undo.Name = "bt_undo";
			this.bt_undo.Size = new System.Drawing.Size(127, 23);
			this.bt_undo.TabIndex = 5;
			this.bt_undo.Text = "Undo Changes";
			this.bt_undo.UseVisualStyleBackColor = true;
			this.bt_undo.Click += new System.EventHandler(this.bt_undo_Click);
			// 
			// bt_discard
			// 
			this.bt_discard.Location = new System.Drawing.Point(343, 237);
			this.bt_discard.Name = "bt_discard";
			this.bt_discard.Size = new System.Drawing.Size(127, 23);
			this.bt_discard.TabIndex = 4;
			this.bt_discard.Text = "Discard All Changes";
			this.bt_discard.UseVisualStyleBackColor = true;
			this.bt_discard.Click += new System.EventHandler(this.bt_discard_Click);
			// 
			// Script_Editor
			// 
			this.Script_Editor.Controls.Add(this.Panel_ScriptEditor);
			this.Script_Editor.Location = new System.Drawing.Point(4, 22);
			this.Script_Editor.Name = "Script_Editor";
			this.Script_Editor.Size = new System.Drawing.Size(673, 266);
			this.Script_Editor.TabIndex = 3;
			this.Script_Editor.Text = "Script Editor";
			this.Script_Editor.UseVisualStyleBackColor = true;
			// 
			// Panel_ScriptEditor
			// 
			this.Panel_ScriptEditor.Controls.Add(this.bt_undo);
			this.Panel_ScriptEditor.Controls.Add(this.bt_discard);
			this.Panel_ScriptEditor.Controls.Add(this.vscript);
			this.Panel_ScriptEditor.Controls.Add(this.rad_saudio);
			this.Panel_ScriptEditor.Controls.Add(this.rad_svideo);
			this.Panel_ScriptEditor.Controls.Add(this.ascript);
			this.Panel_ScriptEditor.Location = new System.Drawing.Point(0, 0);
			this.Panel_ScriptEditor.Name = "Panel_ScriptEditor";
			this.Panel_ScriptEditor.Size = new System.Drawing.Size(670, 263);
			this.Panel_ScriptEditor.TabIndex = 6;
			// 
			// vscript
			// 
			this.vscript.Location = new System.Drawing.Point(11, 30);
			this.vscript.Name = "vscript";
			this.vscript.Size = new System.Drawing.Size(652, 201);
			this.vscript.TabIndex = 2;
			this.vscript.Text = "";
			// 
			// rad_saudio
			// 
			this.rad_saudio.AutoSize = true;
			this.rad_saudio.Location = new System.Drawing.Point(326, 7);
			this.rad_saudio.Name = "rad_saudio";
			this.rad_saudio.Size = new System.Drawing.Size(82, 17);
			this.rad_saudio.TabIndex = 1;
			this.rad_saudio.TabStop = true;
			this.rad_saudio.Text = "Audio Script";
			this.rad_saudio.UseVisualStyleBackColor = true;
			this.rad_saudio.CheckedChanged += new System.EventHandler(this.rad_saudio_CheckedChanged);
			// 
			// rad_svideo
			// 
			this.rad_svideo.AutoSize = true;
			this.rad_svideo.Location = new System.Drawing.Point(233, 7);
			this.rad_svideo.Name = "rad_svideo";
			this.rad_svideo.Size = new System.Drawing.Size(82, 17);
			this.rad_svideo.TabIndex = 0;
			this.rad_svideo.TabStop = true;
			this.rad_svideo.Text = "Video Script";
			this.rad_svideo.UseVisualStyleBackColor = true;
			this.rad_svideo.CheckedChanged += new System.EventHandler(this.rad_svideo_CheckedChanged);
			// 
			// ascript
			// 
			this.ascript.Location = new System.Drawing.Point(11, 30);
			this.ascript.Name = "ascript";
			this.ascript.Size = new System.Drawing.Size(652, 201);
			this.ascript.TabIndex = 3;
			this.ascript.Text = "";
			// 
			// Input_Info
			// 
			this.Input_Info.Controls.Add(this.inputinfo);
			this.Input_Info.Location = new System.Drawing.Point(4, 22);
			this.Input_Info.Name = "Input_Info";
			this.Input_Info.Padding = new System.Windows.Forms.Padding(3);
			this.Input_Info.Size = new System.Drawing.Size(673, 266);
			this.Input_Info.TabIndex = 4;
			this.Input_Info.Text = "Input Info";
			this.Input_Info.UseVisualStyleBackColor = true;
			// 
			// inputinfo
			// 
			this.inputinfo.BackColor = System.Drawing.SystemColors.Window;
			this.inputinfo.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.inputinfo.Location = new System.Drawing.Point(5, 5);
			this.inputinfo.Name = "inputinfo";
			this.inputinfo.ReadOnly = true;
			this.inputinfo.Size = new System.Drawing.Size(662, 255);
			this.inputinfo.TabIndex = 0;
			this.inputinfo.Text = "";
			// 
			// chk_autocrop
			// 
			this.chk_autocrop.AutoSize = true;
			this.chk_autocrop.Location = new System.Drawing.Point(264, 132);
			this.chk_autocrop.Name = "chk_autocrop";
			this.chk_autocrop.Size = new System.Drawing.Size(73, 17);
			this.chk_autocrop.TabIndex = 29;
			this.chk_autocrop.Text = "Auto Crop";
			this.chk_autocrop.UseVisualStyleBackColor = true;
			this.chk_autocrop.CheckedChanged += new System.EventHandler(this.chk_autocrop_CheckedChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(13, 136);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(52, 13);
			this.label15.TabIndex = 24;
			this.label15.Text = "Cropping ";
			// 
			// chk_suggestres
			// 
			this.chk_suggestres.AutoSize = true;
			this.chk_suggestres.Location = new System.Drawing.Point(264, 99);
			this.chk_suggestres.Name = "chk_suggestres";
			this.chk_suggestres.Size = new System.Drawing.Size(135, 17);
			this.chk_suggestres.TabIndex = 23;
			this.chk_suggestres.Text = "Auto Resolution Height";
			this.chk_suggestres.UseVisualStyleBackColor = true;
			this.chk_suggestres.CheckedChanged += new System.EventHandler(this.chk_suggestres_CheckedChanged);
			// 
			// lbl_x
			// 
			this.lbl_x.AutoSize = true;
			this.lbl_x.Location = new System.Drawing.Point(165, 100);
			this.lbl_x.Name = "lbl_x";
			this.lbl_x.Size = new System.Drawing.Size(12, 13);
			this.lbl_x.TabIndex = 22;
			this.lbl_x.Text = "x";
			// 
			// txt_height
			// 
			this.txt_height.Increment = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.txt_height.Location = new System.Drawing.Point(182, 98);
			this.txt_height.Maximum = new decimal(new int[] {
            1600,
            0,
            0,
            0});
			this.txt_height.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.txt_height.Name = "txt_height";
			this.txt_height.Size = new System.Drawing.Size(70, 20);
			this.txt_height.TabIndex = 21;
			this.txt_height.Value = new decimal(new int[] {
            480,
            0,
            0,
            0});
			this.txt_height.ValueChanged += new System.EventHandler(this.txt_height_ValueChanged);
			// 
			// txt_width
			// 
			this.txt_width.Increment = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.txt_width.Location = new System.Drawing.Point(89, 98);
			this.txt_width.Maximum = new decimal(new int[] {
            1600,
            0,
            0,
            0});
			this.txt_width.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.txt_width.Name = "txt_width";
			this.txt_width.Size = new System.Drawing.Size(70, 20);
			this.txt_width.TabIndex = 20;
			this.txt_width.Value = new decimal(new int[] {
            720,
            0,
            0,
            0});
			this.txt_width.ValueChanged += new System.EventHandler(this.txt_width_ValueChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(13, 105);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 13);
			this.label13.TabIndex = 19;
			this.label13.Text = "Resolution ";
			// 
			// txt_cropr
			// 
			this.txt_cropr.Location = new System.Drawing.Point(105, 8);
			this.txt_cropr.Name = "txt_cropr";
			this.txt_cropr.Size = new System.Drawing.Size(42, 20);
			this.txt_cropr.TabIndex = 28;
			this.txt_cropr.ValueChanged += new System.EventHandler(this.txt_height_ValueChanged);
			// 
			// txt_cropu
			// 
			this.txt_cropu.Location = new System.Drawing.Point(57, 0);
			this.txt_cropu.Name = "txt_cropu";
			this.txt_cropu.Size = new System.Drawing.Size(42, 20);
			this.txt_cropu.TabIndex = 26;
			this.txt_cropu.ValueChanged += new System.EventHandler(this.txt_height_ValueChanged);
			// 
			// txt_cropd
			// 
			this.txt_cropd.Location = new System.Drawing.Point(57, 23);
			this.txt_cropd.Name = "txt_cropd";
			this.txt_cropd.Size = new System.Drawing.Size(42, 20);
			this.txt_cropd.TabIndex = 27;
			this.txt_cropd.ValueChanged += new System.EventHandler(this.txt_height_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(165, 74);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(31, 13);
			this.label11.TabIndex = 17;
			this.label11.Text = "Kbps";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(13, 74);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 13);
			this.label9.TabIndex = 9;
			this.label9.Text = "Video Bitrate";
			// 
			// txt_cropl
			// 
			this.txt_cropl.Location = new System.Drawing.Point(9, 8);
			this.txt_cropl.Name = "txt_cropl";
			this.txt_cropl.Size = new System.Drawing.Size(42, 20);
			this.txt_cropl.TabIndex = 25;
			this.txt_cropl.ValueChanged += new System.EventHandler(this.txt_height_ValueChanged);
			// 
			// croppanel
			// 
			this.croppanel.Controls.Add(this.txt_cropr);
			this.croppanel.Controls.Add(this.txt_cropd);
			this.croppanel.Controls.Add(this.txt_cropu);
			this.croppanel.Controls.Add(this.txt_cropl);
			this.croppanel.Location = new System.Drawing.Point(79, 125);
			this.croppanel.Name = "croppanel";
			this.croppanel.Size = new System.Drawing.Size(176, 44);
			this.croppanel.TabIndex = 30;
			// 
			// bt_jobcenter
			// 
			this.bt_jobcenter.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bt_jobcenter.Location = new System.Drawing.Point(220, 457);
			this.bt_jobcenter.Name = "bt_jobcenter";
			this.bt_jobcenter.Size = new System.Drawing.Size(75, 23);
			this.bt_jobcenter.TabIndex = 18;
			this.bt_jobcenter.Text = "Job Center";
			this.bt_jobcenter.UseVisualStyleBackColor = true;
			// 
			// bt_exit
			// 
			this.bt_exit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bt_exit.Location = new System.Drawing.Point(617, 457);
			this.bt_exit.Name = "bt_exit";
			this.bt_exit.Size = new System.Drawing.Size(75, 23);
			this.bt_exit.TabIndex = 17;
			this.bt_exit.Text = "Exit";
			this.bt_exit.UseVisualStyleBackColor = true;
			this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
			// 
			// bt_encode
			// 
			this.bt_encode.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bt_encode.Location = new System.Drawing.Point(9, 457);
			this.bt_encode.Name = "bt_encode";
			this.bt_encode.Size = new System.Drawing.Size(101, 23);
			this.bt_encode.TabIndex = 16;
			this.bt_encode.Text = "Encode Now";
			this.bt_encode.UseVisualStyleBackColor = true;
			this.bt_encode.Click += new System.EventHandler(this.bt_encode_Click);
			// 
			// bt_reset
			// 
			this.bt_reset.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bt_reset.Location = new System.Drawing.Point(520, 457);
			this.bt_reset.Name = "bt_reset";
			this.bt_reset.Size = new System.Drawing.Size(75, 23);
			this.bt_reset.TabIndex = 15;
			this.bt_reset.Text = "Reset";
			this.bt_reset.UseVisualStyleBackColor = true;
			this.bt_reset.Click += new System.EventHandler(this.bt_reset_Click);
			// 
			// bt_addjob
			// 
			this.bt_addjob.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bt_addjob.Location = new System.Drawing.Point(129, 457);
			this.bt_addjob.Name = "bt_addjob";
			this.bt_addjob.Size = new System.Drawing.Size(75, 23);
			this.bt_addjob.TabIndex = 14;
			this.bt_addjob.Text = "Add Job";
			this.bt_addjob.UseVisualStyleBackColor = true;
			this.bt_addjob.Click += new System.EventHandler(this.bt_addjob_Click);
			// 
			// box_options
			// 
			this.box_options.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.box_options.Controls.Add(this.Options);
			this.box_options.Location = new System.Drawing.Point(8, 128);
			this.box_options.Name = "box_options";
			this.box_options.Size = new System.Drawing.Size(693, 317);
			this.box_options.TabIndex = 12;
			this.box_options.TabStop = false;
			this.box_options.Text = "Options";
			// 
			// Options
			// 
			this.Options.Controls.Add(this.General);
			this.Options.Controls.Add(this.Codec_Settings);
			this.Options.Controls.Add(this.Advanced);
			this.Options.Controls.Add(this.Zones);
			this.Options.Controls.Add(this.Script_Editor);
			this.Options.Controls.Add(this.Input_Info);
			this.Options.Location = new System.Drawing.Point(6, 19);
			this.Options.Name = "Options";
			this.Options.SelectedIndex = 0;
			this.Options.Size = new System.Drawing.Size(681, 292);
			this.Options.TabIndex = 0;
			// 
			// General
			// 
			this.General.Controls.Add(this.Panel_General);
			this.General.Location = new System.Drawing.Point(4, 22);
			this.General.Name = "General";
			this.General.Padding = new System.Windows.Forms.Padding(3);
			this.General.Size = new System.Drawing.Size(673, 266);
			this.General.TabIndex = 0;
			this.General.Text = "General";
			this.General.UseVisualStyleBackColor = true;
			// 
			// Panel_General
			// 
			this.Panel_General.Controls.Add(this.groupBox12);
			this.Panel_General.Location = new System.Drawing.Point(0, 3);
			this.Panel_General.Name = "Panel_General";
			this.Panel_General.Size = new System.Drawing.Size(669, 261);
			this.Panel_General.TabIndex = 31;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.rad_mp4);
			this.groupBox12.Controls.Add(this.rad_avi);
			this.groupBox12.Controls.Add(this.label14);
			this.groupBox12.Controls.Add(this.txt_vbitrate);
			this.groupBox12.Controls.Add(this.GroupBox_Profile);
			this.groupBox12.Controls.Add(this.label4);
			this.groupBox12.Controls.Add(this.audiotracks);
			this.groupBox12.Controls.Add(this.GroupBox_Audio);
			this.groupBox12.Controls.Add(this.bt_stats);
			this.groupBox12.Controls.Add(this.txt_stats);
			this.groupBox12.Controls.Add(this.label9);
			this.groupBox12.Controls.Add(this.label11);
			this.groupBox12.Controls.Add(this.label6);
			this.groupBox12.Controls.Add(this.chk_turbo);
			this.groupBox12.Controls.Add(this.txt_mode);
			this.groupBox12.Controls.Add(this.label3);
			this.groupBox12.Controls.Add(this.croppanel);
			this.groupBox12.Controls.Add(this.chk_autocrop);
			this.groupBox12.Controls.Add(this.label15);
			this.groupBox12.Controls.Add(this.chk_suggestres);
			this.groupBox12.Controls.Add(this.lbl_x);
			this.groupBox12.Controls.Add(this.txt_height);
			this.groupBox12.Controls.Add(this.txt_width);
			this.groupBox12.Controls.Add(this.label13);
			this.groupBox12.Location = new System.Drawing.Point(6, 0);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(661, 257);
			this.groupBox12.TabIndex = 30;
			this.groupBox12.TabStop = false;
			// 
			// rad_mp4
			// 
			this.rad_mp4.AutoSize = true;
			this.rad_mp4.Location = new System.Drawing.Point(203, 230);
			this.rad_mp4.Name = "rad_mp4";
			this.rad_mp4.Size = new System.Drawing.Size(47, 17);
			this.rad_mp4.TabIndex = 49;
			this.rad_mp4.TabStop = true;
			this.rad_mp4.Text = "MP4";
			this.rad_mp4.UseVisualStyleBackColor = true;
			this.rad_mp4.CheckedChanged += new System.EventHandler(this.rad_mp4_CheckedChanged);
			// 
			// rad_avi
			// 
			this.rad_avi.AutoSize = true;
			this.rad_avi.Location = new System.Drawing.Point(135, 230);
			this.rad_avi.Name = "rad_avi";
			this.rad_avi.Size = new System.Drawing.Size(42, 17);
			this.rad_avi.TabIndex = 48;
			this.rad_avi.TabStop = true;
			this.rad_avi.Text = "AVI";
			this.rad_avi.UseVisualStyleBackColor = true;
			this.rad_avi.CheckedChanged += new System.EventHandler(this.rad_avi_CheckedChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(13, 232);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(93, 13);
			this.label14.TabIndex = 47;
			this.label14.Text = "Container Format :";
			// 
			// txt_vbitrate
			// 
			this.txt_vbitrate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt_vbitrate.Location = new System.Drawing.Point(88, 70);
			this.txt_vbitrate.Name = "txt_vbitrate";
			this.txt_vbitrate.Size = new System.Drawing.Size(71, 20);
			this.txt_vbitrate.TabIndex = 46;
			this.txt_vbitrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GroupBox_Profile
			// 
			this.GroupBox_Profile.Controls.Add(this.bt_prof_load);
			this.GroupBox_Profile.Controls.Add(this.bt_prof_save);
			this.GroupBox_Profile.Controls.Add(this.txt_profile);
			this.GroupBox_Profile.Location = new System.Drawing.Point(16, 12);
			this.GroupBox_Profile.Name = "GroupBox_Profile";
			this.GroupBox_Profile.Size = new System.Drawing.Size(428, 51);
			this.GroupBox_Profile.TabIndex = 45;
			this.GroupBox_Profile.TabStop = false;
			this.GroupBox_Profile.Text = "Profile Settings";
			// 
			// bt_prof_load
			// 
			this.bt_prof_load.Location = new System.Drawing.Point(336, 16);
			this.bt_prof_load.Name = "bt_prof_load";
			this.bt_prof_load.Size = new System.Drawing.Size(75, 23);
			this.bt_prof_load.TabIndex = 2;
			this.bt_prof_load.Text = "Load";
			this.bt_prof_load.UseVisualStyleBackColor = true;
			this.bt_prof_load.Click += new System.EventHandler(this.bt_prof_load_Click);
			// 
			// bt_prof_save
			// 
			this.bt_prof_save.Location = new System.Drawing.Point(248, 17);
			this.bt_prof_save.Name = "bt_prof_save";
			this.bt_prof_save.Size = new System.Drawing.Size(75, 23);
			this.bt_prof_save.TabIndex = 1;
			this.bt_prof_save.Text = "Save";
			this.bt_prof_save.UseVisualStyleBackColor = true;
			this.bt_prof_save.Click += new System.EventHandler(this.bt_prof_save_Click);
			// 
			// txt_profile
			// 
			this.txt_profile.FormattingEnabled = true;
			this.txt_profile.Location = new System.Drawing.Point(17, 19);
			this.txt_profile.Name = "txt_profile";
			this.txt_profile.Size = new System.Drawing.Size(217, 21);
			this.txt_profile.TabIndex = 0;
			// 
			// GroupBox_Audio
			// 
			this.GroupBox_Audio.Controls.Add(this.rad_noaudio);
			this.GroupBox_Audio.Controls.Add(this.mp3mode);
			this.GroupBox_Audio.Controls.Add(this.rad_mp3);
			this.GroupBox_Audio.Controls.Add(this.txt_abitrate);
			this.GroupBox_Audio.Controls.Add(this.rad_ac3);
			this.GroupBox_Audio.Controls.Add(this.audiolabel);
			this.GroupBox_Audio.Location = new System.Drawing.Point(452, 12);
			this.GroupBox_Audio.Name = "GroupBox_Audio";
			this.GroupBox_Audio.Size = new System.Drawing.Size(203, 118);
			this.GroupBox_Audio.TabIndex = 43;
			this.GroupBox_Audio.TabStop = false;
			this.GroupBox_Audio.Text = "Audio";
			// 
			// rad_noaudio
			// 
			this.rad_noaudio.AutoSize = true;
			this.rad_noaudio.Location = new System.Drawing.Point(118, 46);
			this.rad_noaudio.Name = "rad_noaudio";
			this.rad_noaudio.Size = new System.Drawing.Size(69, 17);
			this.rad_noaudio.TabIndex = 3;
			this.rad_noaudio.TabStop = true;
			this.rad_noaudio.Text = "No Audio";
			this.rad_noaudio.UseVisualStyleBackColor = true;
			this.rad_noaudio.CheckedChanged += new System.EventHandler(this.rad_noaudio_CheckedChanged);
			// 
			// mp3mode
			// 
			this.mp3mode.Controls.Add(this.rad_vbr);
			this.mp3mode.Controls.Add(this.rad_cbr);
			this.mp3mode.Controls.Add(this.rad_abr);
			this.mp3mode.Location = new System.Drawing.Point(14, 82);
			this.mp3mode.Name = "mp3mode";
			this.mp3mode.Size = new System.Drawing.Size(173, 29);
			this.mp3mode.TabIndex = 2;
			this.mp3mode.TabStop = false;
			// 
			// rad_vbr
			// 
			this.rad_vbr.AutoSize = true;
			this.rad_vbr.Location = new System.Drawing.Point(122, 9);
			this.rad_vbr.Name = "rad_vbr";
			this.rad_vbr.Size = new System.Drawing.Size(47, 17);
			this.rad_vbr.TabIndex = 3;
			this.rad_vbr.TabStop = true;
			this.rad_vbr.Text = "VBR";
			this.rad_vbr.UseVisualStyleBackColor = true;
			// 
			// rad_cbr
			// 
			this.rad_cbr.AutoSize = true;
			this.rad_cbr.Location = new System.Drawing.Point(67, 9);
			this.rad_cbr.Name = "rad_cbr";
			this.rad_cbr.Size = new System.Drawing.Size(47, 17);
			this.rad_cbr.TabIndex = 2;
			this.rad_cbr.TabStop = true;
			this.rad_cbr.Text = "CBR";
			this.rad_cbr.UseVisualStyleBackColor = true;
			// 
			// rad_abr
			// 
			this.rad_abr.AutoSize = true;
			this.rad_abr.Location = new System.Drawing.Point(10, 9);
			this.rad_abr.Name = "rad_abr";
			this.rad_abr.Size = new System.Drawing.Size(47, 17);
			this.rad_abr.TabIndex = 1;
			this.rad_abr.TabStop = true;
			this.rad_abr.Text = "ABR";
			this.rad_abr.UseVisualStyleBackColor = true;
			// 
			// rad_mp3
			// 
			this.rad_mp3.AutoSize = true;
			this.rad_mp3.Location = new System.Drawing.Point(14, 65);
			this.rad_mp3.Name = "rad_mp3";
			this.rad_mp3.Size = new System.Drawing.Size(47, 17);
			this.rad_mp3.TabIndex = 1;
			this.rad_mp3.TabStop = true;
			this.rad_mp3.Text = "MP3";
			this.rad_mp3.UseVisualStyleBackColor = true;
			this.rad_mp3.CheckedChanged += new System.EventHandler(this.rad_mp3_CheckedChanged);
			// 
			// txt_abitrate
			// 
			this.txt_abitrate.FormattingEnabled = true;
			this.txt_abitrate.Items.AddRange(new object[] {
            "32",
            "40",
            "48",
            "56",
            "64",
            "80",
            "96",
            "112",
            "128",
            "160"});
			this.txt_abitrate.Location = new System.Drawing.Point(108, 19);
			this.txt_abitrate.Name = "txt_abitrate";
			this.txt_abitrate.Size = new System.Drawing.Size(79, 21);
			this.txt_abitrate.TabIndex = 44;
			this.txt_abitrate.TextChanged += new System.EventHandler(this.txt_abitrate_SelectedIndexChanged);
			// 
			// rad_ac3
			// 
			this.rad_ac3.AutoSize = true;
			this.rad_ac3.Location = new System.Drawing.Point(14, 46);
			this.rad_ac3.Name = "rad_ac3";
			this.rad_ac3.Size = new System.Drawing.Size(45, 17);
			this.rad_ac3.TabIndex = 0;
			this.rad_ac3.TabStop = true;
			this.rad_ac3.Text = "AC3";
			this.rad_ac3.UseVisualStyleBackColor = true;
			this.rad_ac3.CheckedChanged += new System.EventHandler(this.rad_ac3_CheckedChanged);
			// 
			// audiolabel
			// 
			this.audiolabel.AutoSize = true;
			this.audiolabel.Location = new System.Drawing.Point(11, 22);
			this.audiolabel.Name = "audiolabel";
			this.audiolabel.Size = new System.Drawing.Size(66, 13);
			this.audiolabel.TabIndex = 42;
			this.audiolabel.Text = "Max Bitrate :";
			// 
			// bt_stats
			// 
			this.bt_stats.Location = new System.Drawing.Point(360, 202);
			this.bt_stats.Name = "bt_stats";
			this.bt_stats.Size = new System.Drawing.Size(67, 21);
			this.bt_stats.TabIndex = 40;
			this.bt_stats.Text = "Browse";
			this.bt_stats.UseVisualStyleBackColor = true;
			this.bt_stats.Click += new System.EventHandler(this.bt_stats_Click);
			// 
			// txt_stats
			// 
			this.txt_stats.Location = new System.Drawing.Point(88, 203);
			this.txt_stats.Name = "txt_stats";
			this.txt_stats.Size = new System.Drawing.Size(251, 20);
			this.txt_stats.TabIndex = 39;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(13, 206);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 13);
			this.label6.TabIndex = 38;
			this.label6.Text = "Stats File";
			// 
			// chk_turbo
			// 
			this.chk_turbo.AutoSize = true;
			this.chk_turbo.Location = new System.Drawing.Point(360, 174);
			this.chk_turbo.Name = "chk_turbo";
			this.chk_turbo.Size = new System.Drawing.Size(54, 17);
			this.chk_turbo.TabIndex = 37;
			this.chk_turbo.Text = "Turbo";
			this.chk_turbo.UseVisualStyleBackColor = true;
			// 
			// txt_mode
			// 
			this.txt_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txt_mode.FormattingEnabled = true;
			this.txt_mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txt_mode.Items.AddRange(new object[] {
            "Single Pass",
            "Two Pass Mode - 1st Pass",
            "Two Pass Mode - 2nd Pass",
            "Automatic Two Pass"});
			this.txt_mode.Location = new System.Drawing.Point(88, 175);
			this.txt_mode.Name = "txt_mode";
			this.txt_mode.Size = new System.Drawing.Size(251, 21);
			this.txt_mode.TabIndex = 36;
			this.txt_mode.SelectedIndexChanged += new System.EventHandler(this.txt_mode_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 178);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 35;
			this.label3.Text = "Mode";
			// 
			// Codec_Settings
			// 
			this.Codec_Settings.Controls.Add(this.Panel_Codecs_Settings);
			this.Codec_Settings.Location = new System.Drawing.Point(4, 22);
			this.Codec_Settings.Name = "Codec_Settings";
			this.Codec_Settings.Padding = new System.Windows.Forms.Padding(3);
			this.Codec_Settings.Size = new System.Drawing.Size(673, 266);
			this.Codec_Settings.TabIndex = 1;
			this.Codec_Settings.Text = "Codec Settings";
			this.Codec_Settings.UseVisualStyleBackColor = true;
			// 
			// Panel_Codecs_Settings
			// 
			this.Panel_Codecs_Settings.Controls.Add(this.groupBox6);
			this.Panel_Codecs_Settings.Controls.Add(this.groupBox4);
			this.Panel_Codecs_Settings.Controls.Add(this.groupBox3);
			this.Panel_Codecs_Settings.Location = new System.Drawing.Point(0, 3);
			this.Panel_Codecs_Settings.Name = "Panel_Codecs_Settings";
			this.Panel_Codecs_Settings.Size = new System.Drawing.Size(671, 260);
			this.Panel_Codecs_Settings.TabIndex = 29;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.chk_trellisq);
			this.groupBox6.Controls.Add(this.label27);
			this.groupBox6.Controls.Add(this.label26);
			this.groupBox6.Controls.Add(this.label12);
			this.groupBox6.Controls.Add(this.label10);
			this.groupBox6.Controls.Add(this.label8);
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.txt_maxbq);
			this.groupBox6.Controls.Add(this.txt_minbq);
			this.groupBox6.Controls.Add(this.txt_maxpq);
			this.groupBox6.Controls.Add(this.txt_minpq);
			this.groupBox6.Controls.Add(this.txt_maxiq);
			this.groupBox6.Controls.Add(this.txt_miniq);
			this.groupBox6.Location = new System.Drawing.Point(478, 0);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(191, 256);
			this.groupBox6.TabIndex = 28;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Quantization";
			// 
			// chk_trellisq
			// 
			this.chk_trellisq.AutoSize = true;
			this.chk_trellisq.Location = new System.Drawing.Point(9, 226);
			this.chk_trellisq.Name = "chk_trellisq";
			this.chk_trellisq.Size = new System.Drawing.Size(115, 17);
			this.chk_trellisq.TabIndex = 14;
			this.chk_trellisq.Text = "Trellis Quantization";
			this.chk_trellisq.UseVisualStyleBackColor = true;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(6, 193);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(101, 13);
			this.label27.TabIndex = 33;
			this.label27.Text = "Max B-Frame Quant";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(6, 160);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(98, 13);
			this.label26.TabIndex = 32;
			this.label26.Text = "Min B-Frame Quant";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 127);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(101, 13);
			this.label12.TabIndex = 31;
			this.label12.Text = "Max P-Frame Quant";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 61);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(97, 13);
			this.label10.TabIndex = 30;
			this.label10.Text = "Max I-Frame Quant";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 94);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 13);
			this.label8.TabIndex = 29;
			this.label8.Text = "Min P-Frame Quant";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 29);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(94, 13);
			this.label7.TabIndex = 28;
			this.label7.Text = "Min I-Frame Quant";
			// 
			// txt_maxbq
			// 
			this.txt_maxbq.Location = new System.Drawing.Point(121, 190);
			this.txt_maxbq.Name = "txt_maxbq";
			this.txt_maxbq.Size = new System.Drawing.Size(60, 20);
			this.txt_maxbq.TabIndex = 27;
			// 
			// txt_minbq
			// 
			this.txt_minbq.Location = new System.Drawing.Point(121, 157);
			this.txt_minbq.Name = "txt_minbq";
			this.txt_minbq.Size = new System.Drawing.Size(60, 20);
			this.txt_minbq.TabIndex = 26;
			// 
			// txt_maxpq
			// 
			this.txt_maxpq.Location = new System.Drawing.Point(121, 124);
			this.txt_maxpq.Name = "txt_maxpq";
			this.txt_maxpq.Size = new System.Drawing.Size(60, 20);
			this.txt_maxpq.TabIndex = 25;
			// 
			// txt_minpq
			// 
			this.txt_minpq.Location = new System.Drawing.Point(121, 91);
			this.txt_minpq.Name = "txt_minpq";
			this.txt_minpq.Size = new System.Drawing.Size(60, 20);
			this.txt_minpq.TabIndex = 24;
			// 
			// txt_maxiq
			// 
			this.txt_maxiq.Location = new System.Drawing.Point(121, 58);
			this.txt_maxiq.Name = "txt_maxiq";
			this.txt_maxiq.Size = new System.Drawing.Size(60, 20);
			this.txt_maxiq.TabIndex = 23;
			// 
			// txt_miniq
			// 
			this.txt_miniq.Location = new System.Drawing.Point(121, 25);
			this.txt_miniq.Name = "txt_miniq";
			this.txt_miniq.Size = new System.Drawing.Size(60, 20);
			this.txt_miniq.TabIndex = 22;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txt_vhqmode);
			this.groupBox4.Controls.Add(this.txt_maxifinterval);
			this.groupBox4.Controls.Add(this.txt_framedropratio);
			this.groupBox4.Controls.Add(this.txt_ms);
			this.groupBox4.Controls.Add(this.chk_chromame);
			this.groupBox4.Controls.Add(this.chk_vhqbf);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.label23);
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.chk_closedgop);
			this.groupBox4.Controls.Add(this.chk_packed);
			this.groupBox4.Controls.Add(this.txt_qoffset);
			this.groupBox4.Controls.Add(this.txt_qratio);
			this.groupBox4.Controls.Add(this.txt_maxbvop);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Location = new System.Drawing.Point(6, 123);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(466, 134);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			// 
			// txt_vhqmode
			// 
			this.txt_vhqmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txt_vhqmode.FormattingEnabled = true;
			this.txt_vhqmode.Items.AddRange(new object[] {
            "0 - Off",
            "1 - Mode Decision",
            "2 - Limited Search",
            "3 - Medium Search",
            "4 - Wide Search"});
			this.txt_vhqmode.Location = new System.Drawing.Point(347, 103);
			this.txt_vhqmode.Name = "txt_vhqmode";
			this.txt_vhqmode.Size = new System.Drawing.Size(113, 21);
			this.txt_vhqmode.TabIndex = 18;
			// 
			// txt_maxifinterval
			// 
			this.txt_maxifinterval.Location = new System.Drawing.Point(392, 45);
			this.txt_maxifinterval.Name = "txt_maxifinterval";
			this.txt_maxifinterval.Size = new System.Drawing.Size(60, 20);
			this.txt_maxifinterval.TabIndex = 17;
			// 
			// txt_framedropratio
			// 
			this.txt_framedropratio.Location = new System.Drawing.Point(392, 16);
			this.txt_framedropratio.Name = "txt_framedropratio";
			this.txt_framedropratio.Size = new System.Drawing.Size(60, 20);
			this.txt_framedropratio.TabIndex = 16;
			// 
			// txt_ms
			// 
			this.txt_ms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txt_ms.FormattingEnabled = true;
			this.txt_ms.Items.AddRange(new object[] {
            "0 - None",
            "1 - Very Low",
            "2 - Low",
            "3 - Medium",
            "4 - High",
            "5 - Very High",
            "6 - Ultra High"});
			this.txt_ms.Location = new System.Drawing.Point(347, 74);
			this.txt_ms.Name = "txt_ms";
			this.txt_ms.Size = new System.Drawing.Size(113, 21);
			this.txt_ms.TabIndex = 14;
			// 
			// chk_chromame
			// 
			this.chk_chromame.AutoSize = true;
			this.chk_chromame.Location = new System.Drawing.Point(154, 109);
			this.chk_chromame.Name = "chk_chromame";
			this.chk_chromame.Size = new System.Drawing.Size(97, 17);
			this.chk_chromame.TabIndex = 13;
			this.chk_chromame.Text = "Chroma Motion";
			this.chk_chromame.UseVisualStyleBackColor = true;
			// 
			// chk_vhqbf
			// 
			this.chk_vhqbf.AutoSize = true;
			this.chk_vhqbf.Location = new System.Drawing.Point(16, 109);
			this.chk_vhqbf.Name = "chk_vhqbf";
			this.chk_vhqbf.Size = new System.Drawing.Size(111, 17);
			this.chk_vhqbf.TabIndex = 12;
			this.chk_vhqbf.Text = "VHQ for B-Frames";
			this.chk_vhqbf.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(265, 106);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(60, 13);
			this.label25.TabIndex = 11;
			this.label25.Text = "VHQ Mode";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(265, 77);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(76, 13);
			this.label24.TabIndex = 10;
			this.label24.Text = "Motion Search";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(265, 48);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(103, 13);
			this.label23.TabIndex = 9;
			this.label23.Text = "Max I-Frame Interval";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(265, 19);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(90, 13);
			this.label22.TabIndex = 8;
			this.label22.Text = "Frame Drop Ratio";
			// 
			// chk_closedgop
			// 
			this.chk_closedgop.AutoSize = true;
			this.chk_closedgop.Location = new System.Drawing.Point(154, 87);
			this.chk_closedgop.Name = "chk_closedgop";
			this.chk_closedgop.Size = new System.Drawing.Size(84, 17);
			this.chk_closedgop.TabIndex = 7;
			this.chk_closedgop.Text = "Closed GOP";
			this.chk_closedgop.UseVisualStyleBackColor = true;
			// 
			// chk_packed
			// 
			this.chk_packed.AutoSize = true;
			this.chk_packed.Location = new System.Drawing.Point(16, 87);
			this.chk_packed.Name = "chk_packed";
			this.chk_packed.Size = new System.Drawing.Size(109, 17);
			this.chk_packed.TabIndex = 6;
			this.chk_packed.Text = "Packed Bitstream";
			this.chk_packed.UseVisualStyleBackColor = true;
			// 
			// txt_qoffset
			// 
			this.txt_qoffset.Location = new System.Drawing.Point(154, 62);
			this.txt_qoffset.Name = "txt_qoffset";
			this.txt_qoffset.Size = new System.Drawing.Size(100, 20);
			this.txt_qoffset.TabIndex = 5;
			// 
			// txt_qratio
			// 
			this.txt_qratio.Location = new System.Drawing.Point(154, 39);
			this.txt_qratio.Name = "txt_qratio";
			this.txt_qratio.Size = new System.Drawing.Size(100, 20);
			this.txt_qratio.TabIndex = 4;
			// 
			// txt_maxbvop
			// 
			this.txt_maxbvop.Location = new System.Drawing.Point(154, 16);
			this.txt_maxbvop.Name = "txt_maxbvop";
			this.txt_maxbvop.Size = new System.Drawing.Size(100, 20);
			this.txt_maxbvop.TabIndex = 3;
			this.txt_maxbvop.TextChanged += new System.EventHandler(this.txt_maxbvop_TextChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(13, 65);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(89, 13);
			this.label21.TabIndex = 2;
			this.label21.Text = "Quantizer Offset :";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(13, 42);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(89, 13);
			this.label20.TabIndex = 1;
			this.label20.Text = "Quantizer Ratio  :";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(13, 19);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(135, 13);
			this.label19.TabIndex = 0;
			this.label19.Text = "Max Consecutive B-VOPs :";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.bt_selectmatrix);
			this.groupBox3.Controls.Add(this.txt_aspecty);
			this.groupBox3.Controls.Add(this.txt_aspectx);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.txt_aspectratio);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.txt_matrix);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.chk_topfield);
			this.groupBox3.Controls.Add(this.chk_gmc);
			this.groupBox3.Controls.Add(this.chk_qpixel);
			this.groupBox3.Controls.Add(this.chk_interlaced);
			this.groupBox3.Controls.Add(this.chk_adaptiveq);
			this.groupBox3.Location = new System.Drawing.Point(6, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(466, 124);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			// 
			// bt_selectmatrix
			// 
			this.bt_selectmatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_selectmatrix.Location = new System.Drawing.Point(334, 42);
			this.bt_selectmatrix.Name = "bt_selectmatrix";
			this.bt_selectmatrix.Size = new System.Drawing.Size(81, 19);
			this.bt_selectmatrix.TabIndex = 13;
			this.bt_selectmatrix.Text = "Select Matrix";
			this.bt_selectmatrix.UseVisualStyleBackColor = true;
			this.bt_selectmatrix.Click += new System.EventHandler(this.bt_selectmatrix_Click);
			// 
			// txt_aspecty
			// 
			this.txt_aspecty.Location = new System.Drawing.Point(383, 95);
			this.txt_aspecty.Name = "txt_aspecty";
			this.txt_aspecty.Size = new System.Drawing.Size(38, 20);
			this.txt_aspecty.TabIndex = 12;
			// 
			// txt_aspectx
			// 
			this.txt_aspectx.Location = new System.Drawing.Point(317, 95);
			this.txt_aspectx.Name = "txt_aspectx";
			this.txt_aspectx.Size = new System.Drawing.Size(38, 20);
			this.txt_aspectx.TabIndex = 11;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(362, 98);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(20, 13);
			this.label18.TabIndex = 10;
			this.label18.Text = "Y :";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(296, 98);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(20, 13);
			this.label17.TabIndex = 9;
			this.label17.Text = "X :";
			// 
			// txt_aspectratio
			// 
			this.txt_aspectratio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txt_aspectratio.FormattingEnabled = true;
			this.txt_aspectratio.Items.AddRange(new object[] {
            "Square [Default]",
            "4:3 PAL",
            "4:3 NTSC",
            "16:9 PAL",
            "16:9 NTSC",
            "Custom"});
			this.txt_aspectratio.Location = new System.Drawing.Point(317, 67);
			this.txt_aspectratio.Name = "txt_aspectratio";
			this.txt_aspectratio.Size = new System.Drawing.Size(121, 21);
			this.txt_aspectratio.TabIndex = 8;
			this.txt_aspectratio.SelectedIndexChanged += new System.EventHandler(this.txt_aspectratio_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(230, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(74, 13);
			this.label16.TabIndex = 7;
			this.label16.Text = "Aspect Ratio :";
			// 
			// txt_matrix
			// 
			this.txt_matrix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txt_matrix.FormattingEnabled = true;
			this.txt_matrix.Items.AddRange(new object[] {
            "H.263",
            "MPEG",
            "MPEG - Custom"});
			this.txt_matrix.Location = new System.Drawing.Point(317, 16);
			this.txt_matrix.Name = "txt_matrix";
			this.txt_matrix.Size = new System.Drawing.Size(121, 21);
			this.txt_matrix.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(230, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Matrix :";
			// 
			// chk_topfield
			// 
			this.chk_topfield.AutoSize = true;
			this.chk_topfield.Enabled = false;
			this.chk_topfield.Location = new System.Drawing.Point(105, 41);
			this.chk_topfield.Name = "chk_topfield";
			this.chk_topfield.Size = new System.Drawing.Size(92, 17);
			this.chk_topfield.TabIndex = 4;
			this.chk_topfield.Text = "Top Field First";
			this.chk_topfield.UseVisualStyleBackColor = true;
			// 
			// chk_gmc
			// 
			this.chk_gmc.AutoSize = true;
			this.chk_gmc.Location = new System.Drawing.Point(16, 90);
			this.chk_gmc.Name = "chk_gmc";
			this.chk_gmc.Size = new System.Drawing.Size(161, 17);
			this.chk_gmc.TabIndex = 3;
			this.chk_gmc.Text = "Global Motion Compensation";
			this.chk_gmc.UseVisualStyleBackColor = true;
			// 
			// chk_qpixel
			// 
			this.chk_qpixel.AutoSize = true;
			this.chk_qpixel.Location = new System.Drawing.Point(16, 65);
			this.chk_qpixel.Name = "chk_qpixel";
			this.chk_qpixel.Size = new System.Drawing.Size(105, 17);
			this.chk_qpixel.TabIndex = 2;
			this.chk_qpixel.Text = "Quarter Pixel ME";
			this.chk_qpixel.UseVisualStyleBackColor = true;
			// 
			// chk_interlaced
			// 
			this.chk_interlaced.AutoSize = true;
			this.chk_interlaced.Location = new System.Drawing.Point(16, 40);
			this.chk_interlaced.Name = "chk_interlaced";
			this.chk_interlaced.Size = new System.Drawing.Size(91, 17);
			this.chk_interlaced.TabIndex = 1;
			this.chk_interlaced.Text = "Interlaced   -- ";
			this.chk_interlaced.UseVisualStyleBackColor = true;
			this.chk_interlaced.CheckedChanged += new System.EventHandler(this.chk_interlaced_CheckedChanged);
			// 
			// chk_adaptiveq
			// 
			this.chk_adaptiveq.AutoSize = true;
			this.chk_adaptiveq.Location = new System.Drawing.Point(16, 17);
			this.chk_adaptiveq.Name = "chk_adaptiveq";
			this.chk_adaptiveq.Size = new System.Drawing.Size(130, 17);
			this.chk_adaptiveq.TabIndex = 0;
			this.chk_adaptiveq.Text = "Adaptive Quantization";
			this.chk_adaptiveq.UseVisualStyleBackColor = true;
			// 
			// Zones
			// 
			this.Zones.Controls.Add(this.Panel_Zones);
			this.Zones.Location = new System.Drawing.Point(4, 22);
			this.Zones.Name = "Zones";
			this.Zones.Size = new System.Drawing.Size(673, 266);
			this.Zones.TabIndex = 5;
			this.Zones.Text = "Zones";
			this.Zones.UseVisualStyleBackColor = true;
			// 
			// Panel_Zones
			// 
			this.Panel_Zones.Controls.Add(this.label41);
			this.Panel_Zones.Location = new System.Drawing.Point(0, 0);
			this.Panel_Zones.Name = "Panel_Zones";
			this.Panel_Zones.Size = new System.Drawing.Size(668, 263);
			this.Panel_Zones.TabIndex = 1;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(173, 107);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(298, 26);
			this.label41.TabIndex = 0;
			this.label41.Text = "Feature Design Not Yet Completed.  Zones under construction.. This feature will be added soon.";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt_q
			// 
			this.txt_q.Location = new System.Drawing.Point(454, 21);
			this.txt_q.Name = "txt_q";
			this.txt_q.Size = new System.Drawing.Size(88, 20);
			this.txt_q.TabIndex = 34;
			// 
			// txt_filesize
			// 
			this.txt_filesize.FormattingEnabled = true;
			this.txt_filesize.Items.AddRange(new object[] {
            "700",
            "1400",
            "1493",
            "2200",
            "4400"});
			this.txt_filesize.Location = new System.Drawing.Point(108, 21);
			this.txt_filesize.Name = "txt_filesize";
			this.txt_filesize.Size = new System.Drawing.Size(88, 21);
			this.txt_filesize.TabIndex = 31;
			this.txt_filesize.TextChanged += new System.EventHandler(this.txt_filesize_ValueChanged);
			// 
			// box_files
			// 
			this.box_files.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.box_files.Controls.Add(this.txt_output);
			this.box_files.Controls.Add(this.txt_input);
			this.box_files.Controls.Add(this.bt_output);
			this.box_files.Controls.Add(this.bt_input);
			this.box_files.Controls.Add(this.label2);
			this.box_files.Controls.Add(this.label1);
			this.box_files.Location = new System.Drawing.Point(129, 6);
			this.box_files.Name = "box_files";
			this.box_files.Size = new System.Drawing.Size(572, 62);
			this.box_files.TabIndex = 11;
			this.box_files.TabStop = false;
			// 
			// txt_output
			// 
			this.txt_output.BackColor = System.Drawing.SystemColors.Window;
			this.txt_output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_output.Location = new System.Drawing.Point(51, 36);
			this.txt_output.Name = "txt_output";
			this.txt_output.Size = new System.Drawing.Size(451, 19);
			this.txt_output.TabIndex = 7;
			// 
			// txt_input
			// 
			this.txt_input.BackColor = System.Drawing.SystemColors.Window;
			this.txt_input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_input.Location = new System.Drawing.Point(51, 13);
			this.txt_input.Name = "txt_input";
			this.txt_input.Size = new System.Drawing.Size(451, 19);
			this.txt_input.TabIndex = 6;
			// 
			// bt_output
			// 
			this.bt_output.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_output.Location = new System.Drawing.Point(511, 36);
			this.bt_output.Name = "bt_output";
			this.bt_output.Size = new System.Drawing.Size(50, 19);
			this.bt_output.TabIndex = 5;
			this.bt_output.Text = "Select";
			this.bt_output.UseVisualStyleBackColor = true;
			this.bt_output.Click += new System.EventHandler(this.bt_output_Click);
			// 
			// bt_input
			// 
			this.bt_input.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_input.Location = new System.Drawing.Point(511, 13);
			this.bt_input.Name = "bt_input";
			this.bt_input.Size = new System.Drawing.Size(50, 19);
			this.bt_input.TabIndex = 4;
			this.bt_input.Text = "Select";
			this.bt_input.UseVisualStyleBackColor = true;
			this.bt_input.Click += new System.EventHandler(this.bt_input_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Output";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Input";
			// 
			// label_enc
			// 
			this.label_enc.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label_enc.AutoSize = true;
			this.label_enc.Location = new System.Drawing.Point(133, 20);
			this.label_enc.Name = "label_enc";
			this.label_enc.Size = new System.Drawing.Size(58, 13);
			this.label_enc.TabIndex = 42;
			this.label_enc.Text = "Starting ... ";
			// 
			// progressbar
			// 
			this.progressbar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.progressbar.Location = new System.Drawing.Point(133, 45);
			this.progressbar.Name = "progressbar";
			this.progressbar.Size = new System.Drawing.Size(563, 20);
			this.progressbar.TabIndex = 41;
			// 
			// ximg
			// 
			this.ximg.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ximg.Image = ((System.Drawing.Image)(resources.GetObject("ximg.Image")));
			this.ximg.Location = new System.Drawing.Point(9, 18);
			this.ximg.Name = "ximg";
			this.ximg.Size = new System.Drawing.Size(111, 40);
			this.ximg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ximg.TabIndex = 10;
			this.ximg.TabStop = false;
			// 
			// box_outputsetings
			// 
			this.box_outputsetings.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.box_outputsetings.Controls.Add(this.chk_automode);
			this.box_outputsetings.Controls.Add(this.rad_q);
			this.box_outputsetings.Controls.Add(this.rad_bitrate);
			this.box_outputsetings.Controls.Add(this.rad_size);
			this.box_outputsetings.Controls.Add(this.txt_bitrate);
			this.box_outputsetings.Controls.Add(this.txt_filesize);
			this.box_outputsetings.Controls.Add(this.txt_q);
			this.box_outputsetings.Location = new System.Drawing.Point(8, 70);
			this.box_outputsetings.Name = "box_outputsetings";
			this.box_outputsetings.Size = new System.Drawing.Size(693, 54);
			this.box_outputsetings.TabIndex = 20;
			this.box_outputsetings.TabStop = false;
			this.box_outputsetings.Text = "Output Settings";
			// 
			// chk_automode
			// 
			this.chk_automode.AutoSize = true;
			this.chk_automode.Location = new System.Drawing.Point(577, 22);
			this.chk_automode.Name = "chk_automode";
			this.chk_automode.Size = new System.Drawing.Size(103, 17);
			this.chk_automode.TabIndex = 40;
			this.chk_automode.Text = "Automatic Mode";
			this.chk_automode.UseVisualStyleBackColor = true;
			this.chk_automode.CheckedChanged += new System.EventHandler(this.chk_automode_CheckedChanged);
			// 
			// rad_q
			// 
			this.rad_q.AutoSize = true;
			this.rad_q.Location = new System.Drawing.Point(372, 22);
			this.rad_q.Name = "rad_q";
			this.rad_q.Size = new System.Drawing.Size(76, 17);
			this.rad_q.TabIndex = 39;
			this.rad_q.TabStop = true;
			this.rad_q.Text = "Quantizer :";
			this.rad_q.UseVisualStyleBackColor = true;
			this.rad_q.CheckedChanged += new System.EventHandler(this.rad_q_CheckedChanged);
			// 
			// rad_bitrate
			// 
			this.rad_bitrate.AutoSize = true;
			this.rad_bitrate.Location = new System.Drawing.Point(205, 22);
			this.rad_bitrate.Name = "rad_bitrate";
			this.rad_bitrate.Size = new System.Drawing.Size(61, 17);
			this.rad_bitrate.TabIndex = 38;
			this.rad_bitrate.TabStop = true;
			this.rad_bitrate.Text = "Bitrate :";
			this.rad_bitrate.UseVisualStyleBackColor = true;
			this.rad_bitrate.CheckedChanged += new System.EventHandler(this.rad_bitrate_CheckedChanged);
			// 
			// rad_size
			// 
			this.rad_size.AutoSize = true;
			this.rad_size.Location = new System.Drawing.Point(17, 24);
			this.rad_size.Name = "rad_size";
			this.rad_size.Size = new System.Drawing.Size(85, 17);
			this.rad_size.TabIndex = 37;
			this.rad_size.TabStop = true;
			this.rad_size.Text = "Target Size :";
			this.rad_size.UseVisualStyleBackColor = true;
			this.rad_size.CheckedChanged += new System.EventHandler(this.rad_size_CheckedChanged);
			// 
			// txt_bitrate
			// 
			this.txt_bitrate.Location = new System.Drawing.Point(272, 21);
			this.txt_bitrate.Name = "txt_bitrate";
			this.txt_bitrate.Size = new System.Drawing.Size(88, 20);
			this.txt_bitrate.TabIndex = 36;
			this.txt_bitrate.TextChanged += new System.EventHandler(this.txt_bitrate_ValueChanged);
			// 
			// label_log
			// 
			this.label_log.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label_log.AutoSize = true;
			this.label_log.Location = new System.Drawing.Point(12, 74);
			this.label_log.Name = "label_log";
			this.label_log.Size = new System.Drawing.Size(31, 13);
			this.label_log.TabIndex = 42;
			this.label_log.Text = "Log :";
			// 
			// log
			// 
			this.log.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.log.BackColor = System.Drawing.SystemColors.Window;
			this.log.Cursor = System.Windows.Forms.Cursors.Default;
			this.log.Location = new System.Drawing.Point(8, 97);
			this.log.Name = "log";
			this.log.ReadOnly = true;
			this.log.Size = new System.Drawing.Size(693, 348);
			this.log.TabIndex = 43;
			this.log.Text = "";
			// 
			// progressinfo
			// 
			this.progressinfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.progressinfo.AutoSize = true;
			this.progressinfo.Location = new System.Drawing.Point(133, 69);
			this.progressinfo.Name = "progressinfo";
			this.progressinfo.Size = new System.Drawing.Size(0, 13);
			this.progressinfo.TabIndex = 41;
			// 
			// chk_lowpriority
			// 
			this.chk_lowpriority.AutoSize = true;
			this.chk_lowpriority.Location = new System.Drawing.Point(584, 73);
			this.chk_lowpriority.Name = "chk_lowpriority";
			this.chk_lowpriority.Size = new System.Drawing.Size(110, 17);
			this.chk_lowpriority.TabIndex = 44;
			this.chk_lowpriority.Text = "Low Priority Mode";
			this.chk_lowpriority.UseVisualStyleBackColor = true;
			this.chk_lowpriority.CheckedChanged += new System.EventHandler(this.chk_lowpriority_CheckedChanged);
			// 
			// diag_custommatrix
			// 
			this.diag_custommatrix.Filter = "Custom Matrix Files|*.*";
			// 
			// trayico
			// 
			this.trayico.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.trayico.ContextMenuStrip = this.trayico_menu;
			this.trayico.Icon = ((System.Drawing.Icon)(resources.GetObject("trayico.Icon")));
			this.trayico.Text = "EasyXviD";
			this.trayico.Visible = true;
			this.trayico.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trayico_MouseMove);
			// 
			// trayico_menu
			// 
			this.trayico_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encodeNowToolStripMenuItem,
            this.addJobToolStripMenuItem,
            this.jobCenterToolStripMenuItem,
            this.minimizeToTrayToolStripMenuItem,
            this.trayico_exit});
			this.trayico_menu.Name = "trayico_menu";
			this.trayico_menu.Size = new System.Drawing.Size(165, 114);
			// 
			// encodeNowToolStripMenuItem
			// 
			this.encodeNowToolStripMenuItem.Name = "encodeNowToolStripMenuItem";
			this.encodeNowToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.encodeNowToolStripMenuItem.Text = "Encode Now";
			this.encodeNowToolStripMenuItem.Click += new System.EventHandler(this.encodeNowToolStripMenuItem_Click);
			// 
			// addJobToolStripMenuItem
			// 
			this.addJobToolStripMenuItem.Name = "addJobToolStripMenuItem";
			this.addJobToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.addJobToolStripMenuItem.Text = "Add Job";
			// 
			// jobCenterToolStripMenuItem
			// 
			this.jobCenterToolStripMenuItem.Name = "jobCenterToolStripMenuItem";
			this.jobCenterToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.jobCenterToolStripMenuItem.Text = "Job Center";
			// 
			// minimizeToTrayToolStripMenuItem
			// 
			this.minimizeToTrayToolStripMenuItem.Name = "minimizeToTrayToolStripMenuItem";
			this.minimizeToTrayToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.minimizeToTrayToolStripMenuItem.Text = "Minimize To Tray";
			this.minimizeToTrayToolStripMenuItem.Click += new System.EventHandler(this.minimizeToTrayToolStripMenuItem_Click);
			// 
			// trayico_exit
			// 
			this.trayico_exit.Name = "trayico_exit";
			this.trayico_exit.Size = new System.Drawing.Size(164, 22);
			this.trayico_exit.Text = "Exit";
			this.trayico_exit.Click += new System.EventHandler(this.trayico_exit_Click);
			// 
			// main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new System.Drawing.Size(708, 493);
			this.Controls.Add(this.box_options);
			this.Controls.Add(this.box_outputsetings);
			this.Controls.Add(this.log);
			this.Controls.Add(this.bt_jobcenter);
			this.Controls.Add(this.bt_exit);
			this.Controls.Add(this.bt_encode);
			this.Controls.Add(this.bt_reset);
			this.Controls.Add(this.bt_addjob);
			this.Controls.Add(this.box_files);
			this.Controls.Add(this.ximg);
			this.Controls.Add(this.label_enc);
			this.Controls.Add(this.progressbar);
			this.Controls.Add(this.label_log);
			this.Controls.Add(this.progressinfo);
			this.Controls.Add(this.chk_lowpriority);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "main";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EasyXviD";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.main_FormClosed);
			this.Advanced.ResumeLayout(false);
			this.Panel_Advanced.ResumeLayout(false);
			this.Panel_Advanced.PerformLayout();
			this.GroupBox_CurveComp.ResumeLayout(false);
			this.GroupBox_CurveComp.PerformLayout();
			this.GroupBox_OverTreat.ResumeLayout(false);
			this.GroupBox_OverTreat.PerformLayout();
			this.GroupBox_ITune.ResumeLayout(false);
			this.GroupBox_ITune.PerformLayout();
			this.GroupBox_CQSettings.ResumeLayout(false);
			this.GroupBox_CQSettings.PerformLayout();
			this.Script_Editor.ResumeLayout(false);
			this.Panel_ScriptEditor.ResumeLayout(false);
			this.Panel_ScriptEditor.PerformLayout();
			this.Input_Info.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_height)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cropl)).EndInit();
			this.croppanel.ResumeLayout(false);
			this.box_options.ResumeLayout(false);
			this.Options.ResumeLayout(false);
			this.General.ResumeLayout(false);
			this.Panel_General.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.GroupBox_Profile.ResumeLayout(false);
			this.GroupBox_Audio.ResumeLayout(false);
			this.GroupBox_Audio.PerformLayout();
			this.mp3mode.ResumeLayout(false);
			this.mp3mode.PerformLayout();
			this.Codec_Settings.ResumeLayout(false);
			this.Panel_Codecs_Settings.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.Zones.ResumeLayout(false);
			this.Panel_Zones.ResumeLayout(false);
			this.box_files.ResumeLayout(false);
			this.box_files.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ximg)).EndInit();
			this.box_outputsetings.ResumeLayout(false);
			this.box_outputsetings.PerformLayout();
			this.trayico_menu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
