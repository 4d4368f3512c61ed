/*
 * Shows a power settings screen whose controls mirror registry values under HKEY_LOCAL_MACHINE.
 * The constructor builds the layout, loads images from the Images folder, then reads each setting
 * in its own try block and sets the matching control. The string fields keep the text read at
 * load. Each on/off switch is a pair of picture boxes; after construction exactly one of each pair
 * is visible, and clicking it writes the opposite DWORD and swaps them. The two timeout combo
 * boxes turn their item text back into a number of seconds and write it to the Timeouts key
 * whenever the selection changes.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Topaz_Setting_Tool
{
	/// <summary>
	/// Settings form for USB charging, the two resume-suspend timeouts and a six-key power tweak;
	/// every value is read from and written straight to HKEY_LOCAL_MACHINE with no separate save
	/// step.
	/// </summary>
	public class Power : Form
	{
		/// <summary>
		/// Attached as the form's Menu in InitializeComponent; no menu items are added to it.
		/// </summary>
		private MainMenu mainMenu1;

		/// <summary>
		/// chiakhoang1 to chiakhoang6 are strips docked to the top that show the same dashed
		/// divider image between sections; no handlers are attached to them.
		/// </summary>
		private PictureBox chiakhoang1;

		private Label label1;

		private Panel panel1;

		private Label label6;

		private Label label7;

		/// <summary>
		/// bt1tat and bt1bat make up the USB charging switch; the designer hides both, and the
		/// constructor decides which one to show.
		/// </summary>
		private PictureBox bt1tat;

		private PictureBox bt1bat;

		private PictureBox chiakhoang2;

		private Panel panel2;

		/// <summary>
		/// AC timeout list. Its text is set from the registry in the constructor, and each change
		/// is written back by comboBox1_SelectedIndexChanged.
		/// </summary>
		private ComboBox comboBox1;

		private Label label3;

		private Label label2;

		private PictureBox chiakhoang3;

		private Panel panel3;

		private Label label4;

		private Label label5;

		private PictureBox chiakhoang4;

		private Label label8;

		private PictureBox chiakhoang5;

		private Panel panel4;

		private Label label9;

		/// <summary>
		/// bt2tat and bt2bat make up the switch for the six-key tweak, drawn smaller than the USB
		/// pair and using the on1/off1 images.
		/// </summary>
		private PictureBox bt2tat;

		private PictureBox bt2bat;

		private Label label10;

		private PictureBox chiakhoang6;

		/// <summary>
		/// Battery timeout list, with the same items as comboBox1; comboBox2_SelectedValueChanged
		/// writes its changes.
		/// </summary>
		private ComboBox comboBox2;

		/// <summary>
		/// Holds the EnableUSBCharging value as text; only the exact string "1" counts as on when
		/// the form opens.
		/// </summary>
		public string USBCharging;

		/// <summary>
		/// Timeout text as read at load, e.g. "30". It is only used to build the combo text and is
		/// not updated when the user picks a new value.
		/// </summary>
		public string ACResumingSuspendTimeout;

		/// <summary>
		/// Same as ACResumingSuspendTimeout, but for the battery timeout and comboBox2.
		/// </summary>
		public string BattResumingSuspendTimeout;

		/// <summary>
		/// AsyncMac1, L2TP1 and PPTP1 hold DisablePowerManagement as text from the Parms key of the
		/// Comm entry of the same name.
		/// </summary>
		public string AsyncMac1;

		public string L2TP1;

		public string PPTP1;

		/// <summary>
		/// The three class fields hold DisablePowerManagement as text from the matching SDCARD
		/// client driver class keys.
		/// </summary>
		public string SIM_Class;

		public string MMC_Class;

		public string NAND_Class;

		/// <summary>
		/// Folder the assembly runs from; every image path below is built on it, so the Images
		/// folder must sit beside the program.
		/// </summary>
		public string path;

		/// <summary>
		/// components is never assigned by InitializeComponent, so the null check skips it and only
		/// the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every section is docked to the top. Top-docked controls stack in reverse order of
		/// addition, so adding label10 first and label1 last puts the title at the top and the note
		/// at the bottom. Reordering the Controls.Add calls reorders the screen. The combo boxes
		/// start with empty text until the constructor fills them.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.chiakhoang1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.bt1tat = new System.Windows.Forms.PictureBox();
			this.bt1bat = new System.Windows.Forms.PictureBox();
			this.chiakhoang2 = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.chiakhoang3 = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chiakhoang4 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.chiakhoang5 = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.bt2tat = new System.Windows.Forms.PictureBox();
			this.bt2bat = new System.Windows.Forms.PictureBox();
			this.label10 = new System.Windows.Forms.Label();
			this.chiakhoang6 = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			base.SuspendLayout();
			this.chiakhoang1.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang1.Location = new System.Drawing.Point(0, 40);
			this.chiakhoang1.Name = "chiakhoang1";
			this.chiakhoang1.Size = new System.Drawing.Size(480, 8);
			this.label1.BackColor = System.Drawing.Color.DimGray;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 40);
			this.label1.Text = "Power Management Setting";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.bt1tat);
			this.panel1.Controls.Add(this.bt1bat);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 62);
			this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label6.Font = new System.Drawing.Font("Tahoma", 7f);
			this.label6.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label6.Location = new System.Drawing.Point(0, 32);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(240, 30);
			this.label6.Text = "Use usb port for charging power";
			this.label7.Dock = System.Windows.Forms.DockStyle.Top;
			this.label7.Font = new System.Drawing.Font("Tahoma", 10f);
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(240, 32);
			this.label7.Text = "USB Charging";
			this.bt1tat.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt1tat.Location = new System.Drawing.Point(240, 0);
			this.bt1tat.Name = "bt1tat";
			this.bt1tat.Size = new System.Drawing.Size(120, 62);
			this.bt1tat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.bt1tat.Visible = false;
			this.bt1tat.Click += new global::System.EventHandler(this.bt1tat_Click);
			this.bt1bat.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt1bat.Location = new System.Drawing.Point(360, 0);
			this.bt1bat.Name = "bt1bat";
			this.bt1bat.Size = new System.Drawing.Size(120, 62);
			this.bt1bat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.bt1bat.Visible = false;
			this.bt1bat.Click += new global::System.EventHandler(this.bt1bat_Click);
			this.chiakhoang2.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang2.Location = new System.Drawing.Point(0, 110);
			this.chiakhoang2.Name = "chiakhoang2";
			this.chiakhoang2.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.panel2.Controls.Add(this.comboBox1);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 126);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(480, 96);
			this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox1.ForeColor = System.Drawing.Color.DimGray;
			this.comboBox1.Items.Add((object)"1 Second ");
			this.comboBox1.Items.Add((object)"2 Seconds");
			this.comboBox1.Items.Add((object)"5 Seconds");
			this.comboBox1.Items.Add((object)"10 Seconds");
			this.comboBox1.Items.Add((object)"15 Seconds");
			this.comboBox1.Items.Add((object)"20 Seconds");
			this.comboBox1.Items.Add((object)"30 Seconds");
			this.comboBox1.Items.Add((object)"45 Seconds");
			this.comboBox1.Items.Add((object)"60 Seconds");
			this.comboBox1.Items.Add((object)"75 Seconds");
			this.comboBox1.Items.Add((object)"90 Seconds");
			this.comboBox1.Items.Add((object)"");
			this.comboBox1.Location = new System.Drawing.Point(0, 55);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(480, 41);
			this.comboBox1.TabIndex = 3;
			this.comboBox1.SelectedIndexChanged += new global::System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Font = new System.Drawing.Font("Tahoma", 7f);
			this.label3.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label3.Location = new System.Drawing.Point(0, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(480, 25);
			this.label3.Text = "From Suspend Timeout :";
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(480, 30);
			this.label2.Text = "AC Resuming";
			this.chiakhoang3.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang3.Location = new System.Drawing.Point(0, 222);
			this.chiakhoang3.Name = "chiakhoang3";
			this.chiakhoang3.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.panel3.Controls.Add(this.comboBox2);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 238);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(480, 96);
			this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox2.ForeColor = System.Drawing.Color.DimGray;
			this.comboBox2.Items.Add((object)"1 Second ");
			this.comboBox2.Items.Add((object)"2 Seconds");
			this.comboBox2.Items.Add((object)"5 Seconds");
			this.comboBox2.Items.Add((object)"10 Seconds");
			this.comboBox2.Items.Add((object)"15 Seconds");
			this.comboBox2.Items.Add((object)"20 Seconds");
			this.comboBox2.Items.Add((object)"30 Seconds");
			this.comboBox2.Items.Add((object)"45 Seconds");
			this.comboBox2.Items.Add((object)"60 Seconds");
			this.comboBox2.Items.Add((object)"75 Seconds");
			this.comboBox2.Items.Add((object)"90 Seconds");
			this.comboBox2.Items.Add((object)"");
			this.comboBox2.Location = new System.Drawing.Point(0, 55);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(480, 41);
			this.comboBox2.TabIndex = 6;
			this.comboBox2.SelectedValueChanged += new global::System.EventHandler(this.comboBox2_SelectedValueChanged);
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Font = new System.Drawing.Font("Tahoma", 7f);
			this.label4.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label4.Location = new System.Drawing.Point(0, 30);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(480, 25);
			this.label4.Text = "From Suspend Timeout :";
			this.label5.Dock = System.Windows.Forms.DockStyle.Top;
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(480, 30);
			this.label5.Text = "Battery Resuming ";
			this.chiakhoang4.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang4.Location = new System.Drawing.Point(0, 334);
			this.chiakhoang4.Name = "chiakhoang4";
			this.chiakhoang4.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.label8.BackColor = System.Drawing.Color.DimGray;
			this.label8.Dock = System.Windows.Forms.DockStyle.Top;
			this.label8.ForeColor = System.Drawing.Color.White;
			this.label8.Location = new System.Drawing.Point(0, 350);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(480, 40);
			this.label8.Text = "Rhodium Power Special Tweak";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.chiakhoang5.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang5.Location = new System.Drawing.Point(0, 390);
			this.chiakhoang5.Name = "chiakhoang5";
			this.chiakhoang5.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.panel4.Controls.Add(this.label9);
			this.panel4.Controls.Add(this.bt2tat);
			this.panel4.Controls.Add(this.bt2bat);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 406);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(480, 38);
			this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8f);
			this.label9.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(370, 38);
			this.label9.Text = "Make Power Best Life Times";
			this.bt2tat.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt2tat.Location = new System.Drawing.Point(370, 0);
			this.bt2tat.Name = "bt2tat";
			this.bt2tat.Size = new System.Drawing.Size(55, 38);
			this.bt2tat.Visible = false;
			this.bt2tat.Click += new global::System.EventHandler(this.bt2tat_Click);
			this.bt2bat.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt2bat.Location = new System.Drawing.Point(425, 0);
			this.bt2bat.Name = "bt2bat";
			this.bt2bat.Size = new System.Drawing.Size(55, 38);
			this.bt2bat.Visible = false;
			this.bt2bat.Click += new global::System.EventHandler(this.bt2bat_Click);
			this.label10.Dock = System.Windows.Forms.DockStyle.Top;
			this.label10.Font = new System.Drawing.Font("Tahoma", 6f);
			this.label10.Location = new System.Drawing.Point(0, 460);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(480, 40);
			this.label10.Text = "  *If you uncheck this box, all original setting will be automatic restore !";
			this.chiakhoang6.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang6.Location = new System.Drawing.Point(0, 444);
			this.chiakhoang6.Name = "chiakhoang6";
			this.chiakhoang6.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			base.AutoScaleDimensions = new System.Drawing.SizeF(192f, 192f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(480, 536);
			base.Controls.Add(this.label10);
			base.Controls.Add(this.chiakhoang6);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.chiakhoang5);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.chiakhoang4);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.chiakhoang3);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.chiakhoang2);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.chiakhoang1);
			base.Controls.Add(this.label1);
			base.Location = new System.Drawing.Point(0, 52);
			base.Menu = this.mainMenu1;
			base.Name = "Power";
			this.Text = "Setting";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Stays null because nothing in this class creates a container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Each read block below has its own try, so a missing key or value only affects its own
		/// control and the rest of the form still loads.
		/// </summary>
		public Power()
		{
			// Must run first, because the image and registry code below uses controls that only
			// exist after this call.
			this.InitializeComponent();
			// CodeBase is a file URI, so Uri.LocalPath turns it into a plain file path before the
			// folder part is taken.
			this.path = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
			// These Bitmap loads are outside any try, so a missing image file throws from the
			// constructor and the form never opens.
			this.chiakhoang1.Image = new Bitmap(this.path + "/Images/Dashed_divider_L.png");
			this.chiakhoang2.Image = new Bitmap(this.path + "/Images/Dashed_divider_L.png");
			this.chiakhoang3.Image = new Bitmap(this.path + "/Images/Dashed_divider_L.png");
			this.chiakhoang4.Image = new Bitmap(this.path + "/Images/Dashed_divider_L.png");
			this.chiakhoang5.Image = new Bitmap(this.path + "/Images/Dashed_divider_L.png");
			this.chiakhoang6.Image = new Bitmap(this.path + "/Images/Dashed_divider_L.png");
			// Each switch pair has its own image set: on/off for USB charging and on1/off1 for the
			// tweak.
			this.bt1bat.Image = new Bitmap(this.path + "/Images/on.png");
			this.bt2bat.Image = new Bitmap(this.path + "/Images/on1.png");
			this.bt1tat.Image = new Bitmap(this.path + "/Images/off.png");
			this.bt2tat.Image = new Bitmap(this.path + "/Images/off1.png");
			// On any failure reading the battery key, USB charging is shown as off.
			try
			{
				// Opened read-only. OpenSubKey returns null for a missing key, and the call on
				// that null reference lands in the catch below.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Drivers\\BuiltIn\\Battery");
				// GetValue returns the stored object; a DWORD comes back as an int whose ToString
				// gives e.g. "1". A missing value returns null and throws here.
				this.USBCharging = registryKey.GetValue("EnableUSBCharging").ToString();
				// Each switch is two picture boxes, and exactly one is visible at a time: the
				// "bat" image means on, the "tat" image means off.
				if (this.USBCharging == "1")
				{
					this.bt1bat.Visible = true;
					this.bt1tat.Visible = false;
				}
				else
				{
					this.bt1bat.Visible = false;
					this.bt1tat.Visible = true;
				}
			}
			catch (Exception)
			{
				this.bt1bat.Visible = false;
				this.bt1tat.Visible = true;
			}
			// The combo text is rebuilt from the stored number to match an item, e.g. 1 becomes "1
			// Second " with a trailing space and 30 becomes "30 Seconds". A value with no matching
			// item, such as 3, still shows as text but matches no handler branch.
			try
			{
				// Opened read-only for reading; the combo handlers reopen the key with write
				// access when they save.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts");
				this.ACResumingSuspendTimeout = registryKey.GetValue("ACResumingSuspendTimeout").ToString();
				if (this.ACResumingSuspendTimeout == "1")
				{
					this.comboBox1.Text = this.ACResumingSuspendTimeout + " Second ";
				}
				else
				{
					this.comboBox1.Text = this.ACResumingSuspendTimeout + " Seconds";
				}
			}
			catch (Exception)
			{
			}
			// Same read for the battery timeout into comboBox2; on failure the combo keeps its
			// empty text.
			try
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts");
				this.BattResumingSuspendTimeout = registryKey.GetValue("BattResumingSuspendTimeout").ToString();
				if (this.BattResumingSuspendTimeout == "1")
				{
					this.comboBox2.Text = this.BattResumingSuspendTimeout + " Second ";
				}
				else
				{
					this.comboBox2.Text = this.BattResumingSuspendTimeout + " Seconds";
				}
			}
			catch (Exception)
			{
			}
			// The tweak counts as on only when all six values are the string "0"; a single missing
			// key or value lands in the catch and shows it as off.
			try
			{
				// Two of these paths end with a backslash;
				// the writes in the click handlers use the same strings, so reads and writes reach
				// the same keys.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\SIM_Class");
				this.SIM_Class = registryKey.GetValue("DisablePowerManagement").ToString();
				RegistryKey registryKey2 = Registry.LocalMachine.OpenSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\MMC_Class");
				this.MMC_Class = registryKey2.GetValue("DisablePowerManagement").ToString();
				RegistryKey registryKey3 = Registry.LocalMachine.OpenSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\NAND_Class");
				this.NAND_Class = registryKey3.GetValue("DisablePowerManagement").ToString();
				RegistryKey registryKey4 = Registry.LocalMachine.OpenSubKey("Comm\\AsyncMac1\\Parms");
				this.AsyncMac1 = registryKey4.GetValue("DisablePowerManagement").ToString();
				RegistryKey registryKey5 = Registry.LocalMachine.OpenSubKey("Comm\\L2TP1\\Parms\\");
				this.L2TP1 = registryKey5.GetValue("DisablePowerManagement").ToString();
				RegistryKey registryKey6 = Registry.LocalMachine.OpenSubKey("Comm\\PPTP1\\Parms\\");
				this.PPTP1 = registryKey6.GetValue("DisablePowerManagement").ToString();
				// This is a string comparison, so a DWORD 0 reads as "0" and counts; any other
				// number, such as 1, shows the tweak as off.
				if (this.SIM_Class == "0" && this.MMC_Class == "0" && this.NAND_Class == "0" && this.AsyncMac1 == "0" && this.L2TP1 == "0" && this.PPTP1 == "0")
				{
					this.bt2bat.Visible = true;
					this.bt2tat.Visible = false;
				}
				else
				{
					this.bt2bat.Visible = false;
					this.bt2tat.Visible = true;
				}
			}
			catch (Exception)
			{
				this.bt2bat.Visible = false;
				this.bt2tat.Visible = true;
			}
		}

		/// <summary>
		/// The "on" image is what the user taps while charging is enabled, so this writes 0 and
		/// switches to the off image. A missing key is created.
		/// </summary>
		private void bt1bat_Click(object sender, EventArgs e)
		{
			// CreateSubKey returns the key opened for writing, which SetValue needs.
			RegistryKey registryKey = Registry.LocalMachine.CreateSubKey("Drivers\\BuiltIn\\Battery");
			// The constructor reads this back as text and compares it with "1", so this 0 reads as
			// off the next time the form opens.
			registryKey.SetValue("EnableUSBCharging", 0, RegistryValueKind.DWord);
			this.bt1bat.Visible = false;
			this.bt1tat.Visible = true;
		}

		/// <summary>
		/// Tapping the off image writes 1 to enable USB charging and shows the on image.
		/// </summary>
		private void bt1tat_Click(object sender, EventArgs e)
		{
			// Same key as bt1bat_Click; only the written value and the visible image differ.
			RegistryKey registryKey = Registry.LocalMachine.CreateSubKey("Drivers\\BuiltIn\\Battery");
			// The DWORD 1 becomes "1" when read back, the one value the constructor shows as on.
			registryKey.SetValue("EnableUSBCharging", 1, RegistryValueKind.DWord);
			this.bt1bat.Visible = true;
			this.bt1tat.Visible = false;
		}

		/// <summary>
		/// Maps the selected label back to a DWORD number of seconds. Labels must match the item
		/// strings exactly, including the trailing space on "1 Second ". The empty last item
		/// matches no branch and writes nothing.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting comboBox1.Text in the constructor can raise this event during construction,
			// so the stored value may be written back to the registry with no change.
			if (this.comboBox1.Text == "1 Second ")
			{
				// Each branch opens the key again with write access. The if blocks are not chained
				// with else, but the item strings are all different, so at most one branch writes
				// per event.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 1, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "2 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 2, RegistryValueKind.DWord);
			}
			// Example: choosing "5 Seconds" fails the first two tests, matches here and stores
			// DWORD 5 in ACResumingSuspendTimeout.
			if (this.comboBox1.Text == "5 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 5, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "10 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 10, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "15 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 15, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "20 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 20, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "30 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 30, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "45 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 45, RegistryValueKind.DWord);
			}
			// The 75 branch comes before the 60 branch; the order has no effect, because at most
			// one label can match.
			if (this.comboBox1.Text == "75 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 75, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "60 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 60, RegistryValueKind.DWord);
			}
			if (this.comboBox1.Text == "90 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("ACResumingSuspendTimeout", 90, RegistryValueKind.DWord);
			}
		}

		/// <summary>
		/// Does the same mapping for the battery timeout. It is wired to SelectedValueChanged, not
		/// SelectedIndexChanged as comboBox1 is, so it can fire under different conditions.
		/// </summary>
		private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
		{
			// Same mapping as comboBox1; for example, picking "45 Seconds" writes DWORD 45 to
			// BattResumingSuspendTimeout in the same Timeouts key.
			if (this.comboBox2.Text == "1 Second ")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 1, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "2 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 2, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "5 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 5, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "10 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 10, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "15 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 15, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "20 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 20, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "30 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 30, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "45 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 45, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "75 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 75, RegistryValueKind.DWord);
			}
			// Like comboBox1, this handler checks 60 after 75, which changes nothing because the
			// labels are distinct.
			if (this.comboBox2.Text == "60 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 60, RegistryValueKind.DWord);
			}
			if (this.comboBox2.Text == "90 Seconds")
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\Power\\Timeouts", true);
				registryKey.SetValue("BattResumingSuspendTimeout", 90, RegistryValueKind.DWord);
			}
		}

		/// <summary>
		/// Tapping the "on" image turns the tweak off by writing 1 to DisablePowerManagement on all
		/// six keys. A missing key is created, so all six are written and the image is swapped.
		/// </summary>
		private void bt2bat_Click(object sender, EventArgs e)
		{
			// The six writes run one after another with nothing grouping them. If one throws
			// partway, the keys written before it keep 1 and the images are not swapped.
			RegistryKey registryKey = Registry.LocalMachine.CreateSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\SIM_Class");
			registryKey.SetValue("DisablePowerManagement", 1, RegistryValueKind.DWord);
			RegistryKey registryKey2 = Registry.LocalMachine.CreateSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\MMC_Class");
			registryKey2.SetValue("DisablePowerManagement", 1, RegistryValueKind.DWord);
			RegistryKey registryKey3 = Registry.LocalMachine.CreateSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\NAND_Class");
			registryKey3.SetValue("DisablePowerManagement", 1, RegistryValueKind.DWord);
			RegistryKey registryKey4 = Registry.LocalMachine.CreateSubKey("Comm\\AsyncMac1\\Parms");
			registryKey4.SetValue("DisablePowerManagement", 1, RegistryValueKind.DWord);
			RegistryKey registryKey5 = Registry.LocalMachine.CreateSubKey("Comm\\L2TP1\\Parms\\");
			registryKey5.SetValue("DisablePowerManagement", 1, RegistryValueKind.DWord);
			RegistryKey registryKey6 = Registry.LocalMachine.CreateSubKey("Comm\\PPTP1\\Parms\\");
			registryKey6.SetValue("DisablePowerManagement", 1, RegistryValueKind.DWord);
			// The form shows the tweak as on only while all six values read "0", which is why this
			// handler shows the off image.
			this.bt2bat.Visible = false;
			this.bt2tat.Visible = true;
		}

		/// <summary>
		/// Turns the tweak on by writing 0 to all six keys, the state the constructor reads as on.
		/// </summary>
		private void bt2tat_Click(object sender, EventArgs e)
		{
			// Same six keys in the same order as bt2bat_Click. These path strings must stay
			// identical to the constructor's reads, or the switch state shown on the next load
			// will not match.
			RegistryKey registryKey = Registry.LocalMachine.CreateSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\SIM_Class");
			registryKey.SetValue("DisablePowerManagement", 0, RegistryValueKind.DWord);
			RegistryKey registryKey2 = Registry.LocalMachine.CreateSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\MMC_Class");
			registryKey2.SetValue("DisablePowerManagement", 0, RegistryValueKind.DWord);
			RegistryKey registryKey3 = Registry.LocalMachine.CreateSubKey("Drivers\\SDCARD\\ClientDrivers\\Class\\NAND_Class");
			registryKey3.SetValue("DisablePowerManagement", 0, RegistryValueKind.DWord);
			RegistryKey registryKey4 = Registry.LocalMachine.CreateSubKey("Comm\\AsyncMac1\\Parms");
			registryKey4.SetValue("DisablePowerManagement", 0, RegistryValueKind.DWord);
			RegistryKey registryKey5 = Registry.LocalMachine.CreateSubKey("Comm\\L2TP1\\Parms\\");
			registryKey5.SetValue("DisablePowerManagement", 0, RegistryValueKind.DWord);
			RegistryKey registryKey6 = Registry.LocalMachine.CreateSubKey("Comm\\PPTP1\\Parms\\");
			registryKey6.SetValue("DisablePowerManagement", 0, RegistryValueKind.DWord);
			// With all six set to 0, the constructor's all-"0" test passes, so showing the on
			// image here matches what a reload would show.
			this.bt2bat.Visible = true;
			this.bt2tat.Visible = false;
		}
	}
}
