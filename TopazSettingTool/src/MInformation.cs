/*
 * Builds an information screen whose menu opens the settings dialogs, shows ROM and shell version
 * strings read from the registry, and can soft-reset the device. The constructor first lays out
 * the controls through InitializeComponent. It then loads one divider image into each picture box
 * and fills three value labels from registry reads, each in its own try. Menu clicks do one of
 * three things: open a settings form modally, exit the application, or ask before calling Reset.
 * Reset packs an I/O control code with CTL_CODE and passes it to KernelIoControl in coredll.dll.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32; 
namespace Topaz_Setting_Tool
{
	/// <summary>
	/// This form is both an information page and the hub whose Menu submenu reaches each settings
	/// dialog handled below.
	/// </summary>
	public class MInformation : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.MenuItem MmenuMenuMain;
		private System.Windows.Forms.MainMenu mainMenu1;
        private MenuItem MmenuDone;
        private MenuItem MmenuGsensor;
        private MenuItem MmenuTextMessaging;
        private MenuItem MmenuResetDevice;
        private MenuItem MmenuCancel;
        private MenuItem MmenuItem1;
        private MenuItem MmenuItem3;
        private MenuItem MmenuItem2;
        private MenuItem MmenuItem4;
        private MenuItem MmenuItem5;
        private MenuItem MmenuItem6;
        private MenuItem MmenuItem7;
        private MenuItem MmenuItem8;
        private MenuItem MmenuItem9;
        private MenuItem MmenuItem10;
        /// <summary>
        /// The chiakhoang picture boxes are thin dividers between label pairs. The designer code
        /// sets no Image on them, so the constructor gives each one the same bitmap.
        /// </summary>
        private PictureBox chiakhoang1;
        private Label Mlabel3;
        private Label Mromversion;
        private Label Mlabel2;
        private PictureBox chiakhoang3;
        private Label Mromdate;
        private Label Mlabel5;
        private PictureBox chiakhoang2;
        private Label Mmanilaversion;
        private Label Mlabel9;
        private PictureBox chiakhoang5;
        private Label Mtoolversion;
        private Label Mlabel11;
        private PictureBox chiakhoang6;
        private Label Mauthor;
        private Label Mlabel13;
        private PictureBox chiakhoang7;
        private LinkLabel MlinkLabel1;
        private Label Mlabel6;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose goes straight to
        /// the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls docked to Top are placed in reverse order of Controls.Add. That is why Mlabel3,
        /// added last, sits at y 0, and why each value label appears below its caption.
        /// SuspendLayout and ResumeLayout(false) hold back layout while the many property changes
        /// are made. AutoScaleMode.Dpi with 192F means every size here is given in 192-DPI pixels
        /// and is scaled on screens with a different DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MmenuDone = new System.Windows.Forms.MenuItem();
            this.MmenuMenuMain = new System.Windows.Forms.MenuItem();
            this.MmenuItem3 = new System.Windows.Forms.MenuItem();
            this.MmenuItem1 = new System.Windows.Forms.MenuItem();
            this.MmenuItem2 = new System.Windows.Forms.MenuItem();
            this.MmenuItem4 = new System.Windows.Forms.MenuItem();
            this.MmenuGsensor = new System.Windows.Forms.MenuItem();
            this.MmenuItem6 = new System.Windows.Forms.MenuItem();
            this.MmenuItem7 = new System.Windows.Forms.MenuItem();
            this.MmenuItem8 = new System.Windows.Forms.MenuItem();
            this.MmenuItem5 = new System.Windows.Forms.MenuItem();
            this.MmenuItem9 = new System.Windows.Forms.MenuItem();
            this.MmenuItem10 = new System.Windows.Forms.MenuItem();
            this.MmenuTextMessaging = new System.Windows.Forms.MenuItem();
            this.MmenuResetDevice = new System.Windows.Forms.MenuItem();
            this.MmenuCancel = new System.Windows.Forms.MenuItem();
            this.Mlabel3 = new System.Windows.Forms.Label();
            this.Mromversion = new System.Windows.Forms.Label();
            this.Mlabel2 = new System.Windows.Forms.Label();
            this.Mromdate = new System.Windows.Forms.Label();
            this.Mlabel5 = new System.Windows.Forms.Label();
            this.Mmanilaversion = new System.Windows.Forms.Label();
            this.Mlabel9 = new System.Windows.Forms.Label();
            this.Mtoolversion = new System.Windows.Forms.Label();
            this.Mlabel11 = new System.Windows.Forms.Label();
            this.Mauthor = new System.Windows.Forms.Label();
            this.Mlabel13 = new System.Windows.Forms.Label();
            this.MlinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.Mlabel6 = new System.Windows.Forms.Label();
            this.chiakhoang7 = new System.Windows.Forms.PictureBox();
            this.chiakhoang6 = new System.Windows.Forms.PictureBox();
            this.chiakhoang5 = new System.Windows.Forms.PictureBox();
            this.chiakhoang2 = new System.Windows.Forms.PictureBox();
            this.chiakhoang3 = new System.Windows.Forms.PictureBox();
            this.chiakhoang1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MmenuDone);
            this.mainMenu1.MenuItems.Add(this.MmenuMenuMain);
            // 
            // MmenuDone
            // 
            this.MmenuDone.Text = "Done";
            this.MmenuDone.Click += new System.EventHandler(this.menuDone_Click);
            // 
            // MmenuMenuMain
            // 
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem3);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem1);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuGsensor);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem6);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem7);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem8);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem5);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem9);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuItem10);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuTextMessaging);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuResetDevice);
            this.MmenuMenuMain.MenuItems.Add(this.MmenuCancel);
            this.MmenuMenuMain.Text = "Menu";
            // 
            // MmenuItem3
            // 
            this.MmenuItem3.Text = "Today";
            this.MmenuItem3.Click += new System.EventHandler(this.menuItem3_Click_1);
            // 
            // MmenuItem1
            // 
            this.MmenuItem1.MenuItems.Add(this.MmenuItem2);
            this.MmenuItem1.MenuItems.Add(this.MmenuItem4);
            this.MmenuItem1.Text = "Camera Setting";
            // 
            // MmenuItem2
            // 
            this.MmenuItem2.Text = "Camera - Video Setting";
            this.MmenuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // MmenuItem4
            // 
            this.MmenuItem4.Text = "Picture Size - Speed Up";
            this.MmenuItem4.Click += new System.EventHandler(this.menuItem4_Click_1);
            // 
            // MmenuGsensor
            // 
            this.MmenuGsensor.Text = "G-sensor";
            this.MmenuGsensor.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // MmenuItem6
            // 
            this.MmenuItem6.Text = "GPS Setting";
            this.MmenuItem6.Click += new System.EventHandler(this.menuItem6_Click_1);
            // 
            // MmenuItem7
            // 
            this.MmenuItem7.Text = "Wifi Setting";
            this.MmenuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // MmenuItem8
            // 
            this.MmenuItem8.Text = "BlueTooth Setting";
            this.MmenuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // MmenuItem5
            // 
            this.MmenuItem5.Text = "Phone Settings";
            this.MmenuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // MmenuItem9
            // 
            this.MmenuItem9.Text = "Power Settings";
            this.MmenuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // MmenuItem10
            // 
            this.MmenuItem10.Text = "PushInternet Engine";
            this.MmenuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // MmenuTextMessaging
            // 
            this.MmenuTextMessaging.Text = "Text Messasing";
            this.MmenuTextMessaging.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // MmenuResetDevice
            // 
            this.MmenuResetDevice.Text = "Reset-Device";
            this.MmenuResetDevice.Click += new System.EventHandler(this.menuDone_Click);
            // 
            // MmenuCancel
            // 
            this.MmenuCancel.Text = "Cancel";
            this.MmenuCancel.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // Mlabel3
            // 
            this.Mlabel3.BackColor = System.Drawing.Color.DimGray;
            this.Mlabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mlabel3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Mlabel3.ForeColor = System.Drawing.Color.White;
            this.Mlabel3.Location = new System.Drawing.Point(0, 0);
            this.Mlabel3.Name = "Mlabel3";
            this.Mlabel3.Size = new System.Drawing.Size(480, 44);
            this.Mlabel3.Text = "Informations";
            this.Mlabel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Mromversion
            // 
            this.Mromversion.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mromversion.Location = new System.Drawing.Point(0, 52);
            this.Mromversion.Name = "Mromversion";
            this.Mromversion.Size = new System.Drawing.Size(480, 30);
            this.Mromversion.Text = "Rom version :";
            // 
            // Mlabel2
            // 
            this.Mlabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mlabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Mlabel2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Mlabel2.Location = new System.Drawing.Point(0, 82);
            this.Mlabel2.Name = "Mlabel2";
            this.Mlabel2.Size = new System.Drawing.Size(480, 25);
            // 
            // Mromdate
            // 
            this.Mromdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mromdate.Location = new System.Drawing.Point(0, 123);
            this.Mromdate.Name = "Mromdate";
            this.Mromdate.Size = new System.Drawing.Size(480, 30);
            this.Mromdate.Text = "Rom Date :";
            // 
            // Mlabel5
            // 
            this.Mlabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mlabel5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Mlabel5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Mlabel5.Location = new System.Drawing.Point(0, 153);
            this.Mlabel5.Name = "Mlabel5";
            this.Mlabel5.Size = new System.Drawing.Size(480, 25);
            // 
            // Mmanilaversion
            // 
            this.Mmanilaversion.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mmanilaversion.Location = new System.Drawing.Point(0, 194);
            this.Mmanilaversion.Name = "Mmanilaversion";
            this.Mmanilaversion.Size = new System.Drawing.Size(480, 30);
            this.Mmanilaversion.Text = "Manila version :";
            // 
            // Mlabel9
            // 
            this.Mlabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mlabel9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Mlabel9.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Mlabel9.Location = new System.Drawing.Point(0, 224);
            this.Mlabel9.Name = "Mlabel9";
            this.Mlabel9.Size = new System.Drawing.Size(480, 25);
            // 
            // Mtoolversion
            // 
            this.Mtoolversion.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mtoolversion.Location = new System.Drawing.Point(0, 265);
            this.Mtoolversion.Name = "Mtoolversion";
            this.Mtoolversion.Size = new System.Drawing.Size(480, 30);
            this.Mtoolversion.Text = "Rhodium Setting Tool version :";
            // 
            // Mlabel11
            // 
            this.Mlabel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mlabel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Mlabel11.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Mlabel11.Location = new System.Drawing.Point(0, 295);
            this.Mlabel11.Name = "Mlabel11";
            this.Mlabel11.Size = new System.Drawing.Size(480, 25);
            this.Mlabel11.Text = "Version 1.0 Build 280709";
            // 
            // Mauthor
            // 
            this.Mauthor.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mauthor.Location = new System.Drawing.Point(0, 336);
            this.Mauthor.Name = "Mauthor";
            this.Mauthor.Size = new System.Drawing.Size(480, 30);
            this.Mauthor.Text = "Author :";
            // 
            // Mlabel13
            // 
            this.Mlabel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.Mlabel13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Mlabel13.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Mlabel13.Location = new System.Drawing.Point(0, 366);
            this.Mlabel13.Name = "Mlabel13";
            this.Mlabel13.Size = new System.Drawing.Size(480, 25);
            this.Mlabel13.Text = "Alex_dev";
            // 
            // MlinkLabel1
            // 
            this.MlinkLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MlinkLabel1.Location = new System.Drawing.Point(0, 497);
            this.MlinkLabel1.Name = "MlinkLabel1";
            this.MlinkLabel1.Size = new System.Drawing.Size(480, 39);
            this.MlinkLabel1.TabIndex = 17;
            this.MlinkLabel1.Text = "http://midetec.example/";
            this.MlinkLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MlinkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // Mlabel6
            // 
            this.Mlabel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Mlabel6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.Mlabel6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Mlabel6.Location = new System.Drawing.Point(0, 468);
            this.Mlabel6.Name = "Mlabel6";
            this.Mlabel6.Size = new System.Drawing.Size(480, 29);
            this.Mlabel6.Text = "Copyright © 2009 MideTec DEV Team";
            this.Mlabel6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chiakhoang7
            // 
            this.chiakhoang7.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang7.Location = new System.Drawing.Point(0, 391);
            this.chiakhoang7.Name = "chiakhoang7";
            this.chiakhoang7.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // chiakhoang6
            // 
            this.chiakhoang6.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang6.Location = new System.Drawing.Point(0, 320);
            this.chiakhoang6.Name = "chiakhoang6";
            this.chiakhoang6.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // chiakhoang5
            // 
            this.chiakhoang5.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang5.Location = new System.Drawing.Point(0, 249);
            this.chiakhoang5.Name = "chiakhoang5";
            this.chiakhoang5.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // chiakhoang2
            // 
            this.chiakhoang2.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang2.Location = new System.Drawing.Point(0, 178);
            this.chiakhoang2.Name = "chiakhoang2";
            this.chiakhoang2.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // chiakhoang3
            // 
            this.chiakhoang3.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang3.Location = new System.Drawing.Point(0, 107);
            this.chiakhoang3.Name = "chiakhoang3";
            this.chiakhoang3.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // chiakhoang1
            // 
            this.chiakhoang1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang1.Location = new System.Drawing.Point(0, 44);
            this.chiakhoang1.Name = "chiakhoang1";
            this.chiakhoang1.Size = new System.Drawing.Size(480, 8);
            // 
            // MInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.Controls.Add(this.Mlabel6);
            this.Controls.Add(this.MlinkLabel1);
            this.Controls.Add(this.chiakhoang7);
            this.Controls.Add(this.Mlabel13);
            this.Controls.Add(this.Mauthor);
            this.Controls.Add(this.chiakhoang6);
            this.Controls.Add(this.Mlabel11);
            this.Controls.Add(this.Mtoolversion);
            this.Controls.Add(this.chiakhoang5);
            this.Controls.Add(this.Mlabel9);
            this.Controls.Add(this.Mmanilaversion);
            this.Controls.Add(this.chiakhoang2);
            this.Controls.Add(this.Mlabel5);
            this.Controls.Add(this.Mromdate);
            this.Controls.Add(this.chiakhoang3);
            this.Controls.Add(this.Mlabel2);
            this.Controls.Add(this.Mromversion);
            this.Controls.Add(this.chiakhoang1);
            this.Controls.Add(this.Mlabel3);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "MInformation";
            this.Text = "HD Setting Tool";
            this.ResumeLayout(false);
        }
        
		/// <summary>
		/// InitializeComponent has to run first, because every step below writes to controls it
		/// creates.
		/// </summary>
		public MInformation() { InitializeComponent();
            // CodeBase points at the executing assembly, so the images are looked up in an Images
            // folder next to it. The Bitmap constructor throws if the file is missing, and this
            // code sits outside any try.
            path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            chiakhoang1.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang2.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang3.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang5.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang6.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang7.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
               
                // A key or value that is missing makes OpenSubKey or GetValue return null. The
                // ToString call then throws, and the catch leaves the label blank. That is the
                // only fallback here.
                try
                {
                    RegistryKey keyromver = Registry.LocalMachine.OpenSubKey("Software\\OEM");
                    romver = keyromver.GetValue("ROMVersion").ToString();
                    Mlabel2.Text = romver;
                   
                }
                catch (Exception ex)
                {
                    Mlabel2.Text = "";
                }

                try
                {
                    // The OEM key is opened again rather than reused. Each try stands alone, so a
                    // missing ROMVersion does not stop the ROMDate read.
                    RegistryKey keyromda = Registry.LocalMachine.OpenSubKey("Software\\OEM");
                    romda = keyromda.GetValue("ROMDate").ToString();
                    Mlabel5.Text = romda;
                }
                catch (Exception ex)
                {
                    Mlabel5.Text = "";
                }


                // Same pattern as the OEM reads above, but a failure here shows an explanatory
                // text instead of an empty label.
                try
                {
                    RegistryKey keymanilaver = Registry.LocalMachine.OpenSubKey("Software\\HTC\\Manila");
                    manilaver = keymanilaver.GetValue("Version").ToString();
                    Mlabel9.Text = manilaver;
                }
                catch (Exception ex)
                {
                    Mlabel9.Text = "This rom not have manila";
                }
        
        }
        /// <summary>
        /// These are public copies of the raw registry strings. Each stays null when its read
        /// throws before assignment, whether the key or the value is missing.
        /// </summary>
        public string romver;
        public string romda;
        public string manilaver;
        /// <summary>
        /// Folder of the executing assembly. It is set in the constructor and used only to build
        /// the image paths there.
        /// </summary>
        public string path;
        private List<string> lst;

        /// <summary>
        /// Each settings dialog is shown modally and disposed right after it closes. A form shown
        /// with ShowDialog is not disposed when it closes.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            TextMessaging hs = new TextMessaging();
            hs.ShowDialog();
            hs.Dispose();

        }

        /// <summary>
        /// Bound to the Cancel menu item. It ends the whole application, not just this form.
        /// </summary>
        private void menuItem6_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// G-sensor menu item. It follows the same pattern as the other dialog handlers: construct,
        /// show modally, then dispose once ShowDialog returns.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            G_sensor hs = new G_sensor();
            hs.ShowDialog();
            hs.Dispose();

        }


        /// <summary>
        /// P/Invoke into the Windows CE core library. lpBytesReturned is passed by ref so the
        /// native call can write back a byte count.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern uint KernelIoControl(
            uint dwIoControlCode, IntPtr lpInBuf, uint nInBufSize,
            IntPtr lpOutBuf, uint nOutBufSize, ref uint lpBytesReturned);

        /// <summary>
        /// Inputs for CTL_CODE: the HAL device type, buffered transfer, and any-access. Together
        /// with function 15 they form the code passed in Reset.
        /// </summary>
        private const uint FILE_DEVICE_HAL = 0x00000101;
        private const uint METHOD_BUFFERED = 0;
        private const uint FILE_ANY_ACCESS = 0;

        /// <summary>
        /// Asks the HAL, through KernelIoControl, to soft-reset the device. No input or output
        /// buffer is passed, so both sizes stay 0. The return value and dwReturn are not read.
        /// </summary>
        public static void Reset()
        {
            uint dwReturn = 0;
            uint ioc = (CTL_CODE(FILE_DEVICE_HAL, 15, METHOD_BUFFERED, FILE_ANY_ACCESS));

            KernelIoControl(
                ioc, IntPtr.Zero, 0, IntPtr.Zero, 0, ref dwReturn);
        }

        /// <summary>
        /// Packs an I/O control code as DeviceType&lt;&lt;16 | Access&lt;&lt;14 | Function&lt;&lt;2
        /// | Method. For the reset call, 0x101&lt;&lt;16 | 0&lt;&lt;14 | 15&lt;&lt;2 | 0 gives
        /// 0x0101003C.
        /// </summary>
        private static uint CTL_CODE(uint DeviceType, uint Function,
            uint Method, uint Access)
        {
            return ((DeviceType << 16) | (Access << 14) |
                (Function << 2) | Method);
        }
        /// <summary>
        /// Both the Done and Reset-Device menu items are wired here. The reset runs only when the
        /// user answers Yes. Answering No leaves the form open and changes nothing.
        /// </summary>
        private void menuDone_Click(object sender, EventArgs e)
        {

            // Button1, the Yes button, is the default, so confirming the prompt with the default
            // key starts the reset.
            DialogResult result = MessageBox.Show("All settings will take effect only after soft-reset. Do you want to soft-reset device now ?", "Resetting device", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                Reset();

            }
            else
                return;

        }

        /// <summary>
        /// Today menu item. Because the dialog is modal, this form's menu cannot be used until it
        /// closes.
        /// </summary>
        private void menuItem3_Click_1(object sender, EventArgs e)
        {
            Today hs = new Today();
            hs.ShowDialog();
            hs.Dispose();

        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            camerasetting hs = new camerasetting();
            hs.ShowDialog();
            hs.Dispose();

        }

        /// <summary>
        /// Reached through the Camera Setting submenu, like menuItem2_Click. The parent item itself
        /// has no Click handler and only groups the two entries.
        /// </summary>
        private void menuItem4_Click_1(object sender, EventArgs e)
        {
            Picture_Size hs = new Picture_Size();
            hs.ShowDialog();
              hs.Dispose();

             

        }

        /// <summary>
        /// Phone Settings menu item. A new PhoneSettingAdvanced is created on each click, so no
        /// dialog state carries over between openings.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            PhoneSettingAdvanced hs = new PhoneSettingAdvanced();
            hs.ShowDialog();
              hs.Dispose();

            
        }

        private void menuItem6_Click_1(object sender, EventArgs e)
        {
            GPS hs = new GPS();
            hs.ShowDialog();
              hs.Dispose();

           
        }

        private void menuItem7_Click(object sender, EventArgs e)
        {
            Wifi hs = new Wifi();
            hs.ShowDialog();
              hs.Dispose();

            
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            BlueTooth hs = new BlueTooth();
            hs.ShowDialog();
              hs.Dispose();

            
        }

        private void menuItem9_Click(object sender, EventArgs e)
        {
            Power hs = new Power();
            hs.ShowDialog();
              hs.Dispose();

             

        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            // This is the last of the modal dialog handlers. Here too, Dispose runs only after
            // ShowDialog has returned.
            PushInternetEngine hs = new PushInternetEngine();
            hs.ShowDialog();
              hs.Dispose();

        }

        /// <summary>
        /// The link text itself is handed to the shell as the program to start, so editing the
        /// label text changes what gets opened. Any start failure is reduced to one message box.
        /// The using block disposes only this Process object.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            using (Process p = new Process())
            {
                // Only a file name is set and no arguments, so whatever the label displays is
                // exactly what the start request receives.
                ProcessStartInfo si = new ProcessStartInfo(
                    MlinkLabel1.Text);

                p.StartInfo = si;

                try
                {
                    p.Start();
                }
                catch (Exception ex)
                {
                    // The exception is caught and dropped. Only this fixed text is shown, never
                    // the exception's own message.
                    MessageBox.Show("Failed to launch web browser",
                        "Error");
                }
            }
        }
	}
}
