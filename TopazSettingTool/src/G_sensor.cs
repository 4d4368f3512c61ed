/*
 * Builds the G-sensor settings screen, which reads two registry values when it is constructed and
 * writes them back as the user changes them. The constructor loads the divider and on/off images
 * from the executable's folder. It then shows the on or off picture according to AutoRotation
 * under the current user, and fills the up-down from PollingInterval under the local machine.
 * Clicking the visible picture swaps it for the other and stores the new state, while every text
 * change of the up-down stores the interval. A failed rotation read skips the interval read
 * entirely.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Timers;
using System.Resources;

namespace Topaz_Setting_Tool
{
	/// <summary>
	/// Summary description for G-sensor.
	/// </summary>
	public class G_sensor : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label Glabel1;
		/// <summary>
		/// The three chiakhoang pictures only show the dashed divider image between rows; they have
		/// no handlers.
		/// </summary>
		private System.Windows.Forms.PictureBox chiakhoang1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label Glabel3;
		private System.Windows.Forms.Label Glabel2;
		/// <summary>
		/// Both toggle pictures start hidden; the constructor shows the one matching the stored
		/// state, and each click swaps them.
		/// </summary>
		private System.Windows.Forms.PictureBox bt1tat;
		private System.Windows.Forms.PictureBox bt1bat;
		private System.Windows.Forms.PictureBox chiakhoang2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label Glabel4;
		private System.Windows.Forms.Label Glabel5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox chiakhoang3;
		private System.Windows.Forms.Label Glabel7;
		private System.Windows.Forms.Label Glabel6;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.DomainUpDown domainUpDown1;
		/// <summary>
		/// Text of the AutoRotation value; a stored DWord of 1 comes back from GetValue as an int
		/// whose ToString is "1".
		/// </summary>
		public string Autorotate;
		public string PollingInterval;
		/// <summary>
		/// Last state written by a toggle click, either "0" or "1".
		/// </summary>
		public string a;
		public string path;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing )
			{
				// components is never assigned in this class, so it stays null and this branch is
				// skipped.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.Glabel1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.Glabel3 = new System.Windows.Forms.Label();
			this.Glabel2 = new System.Windows.Forms.Label();
			this.bt1tat = new System.Windows.Forms.PictureBox();
			this.bt1bat = new System.Windows.Forms.PictureBox();
			this.chiakhoang2 = new System.Windows.Forms.PictureBox();
			this.chiakhoang1 = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.Glabel4 = new System.Windows.Forms.Label();
			this.Glabel5 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.domainUpDown1 = new System.Windows.Forms.DomainUpDown();
			this.Glabel7 = new System.Windows.Forms.Label();
			this.Glabel6 = new System.Windows.Forms.Label();
			this.chiakhoang3 = new System.Windows.Forms.PictureBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DimGray;
			this.panel1.Controls.Add(this.Glabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 62);
			// 
			// Glabel1
			// 
			this.Glabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Glabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.Glabel1.ForeColor = System.Drawing.Color.White;
			this.Glabel1.Location = new System.Drawing.Point(0, 13);
			this.Glabel1.Name = "Glabel1";
			this.Glabel1.Size = new System.Drawing.Size(480, 49);
			this.Glabel1.Text = "G-sensor setting";
			this.Glabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.Glabel3);
			this.panel2.Controls.Add(this.Glabel2);
			this.panel2.Controls.Add(this.bt1tat);
			this.panel2.Controls.Add(this.bt1bat);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 70);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(480, 62);
			// 
			// Glabel3
			// 
			this.Glabel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.Glabel3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.Glabel3.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.Glabel3.Location = new System.Drawing.Point(0, 32);
			this.Glabel3.Name = "Glabel3";
			this.Glabel3.Size = new System.Drawing.Size(240, 30);
			this.Glabel3.Text = "Disable / Enable";
			// 
			// Glabel2
			// 
			this.Glabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.Glabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.Glabel2.Location = new System.Drawing.Point(0, 0);
			this.Glabel2.Name = "Glabel2";
			this.Glabel2.Size = new System.Drawing.Size(240, 32);
			this.Glabel2.Text = "Auto Screen Rotation";
			// 
			// bt1tat
			// 
			this.bt1tat.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt1tat.Location = new System.Drawing.Point(240, 0);
			this.bt1tat.Name = "bt1tat";
			this.bt1tat.Size = new System.Drawing.Size(120, 62);
			this.bt1tat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.bt1tat.Visible = false;
			this.bt1tat.Click += new System.EventHandler(this.bt1tat_Click);
			// 
			// bt1bat
			// 
			this.bt1bat.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt1bat.Location = new System.Drawing.Point(360, 0);
			this.bt1bat.Name = "bt1bat";
			this.bt1bat.Size = new System.Drawing.Size(120, 62);
			this.bt1bat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.bt1bat.Visible = false;
			this.bt1bat.Click += new System.EventHandler(this.bt1bat_Click);
			// 
			// chiakhoang2
			// 
			this.chiakhoang2.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang2.Location = new System.Drawing.Point(0, 132);
			this.chiakhoang2.Name = "chiakhoang2";
			this.chiakhoang2.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// chiakhoang1
			// 
			this.chiakhoang1.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang1.Location = new System.Drawing.Point(0, 62);
			this.chiakhoang1.Name = "chiakhoang1";
			this.chiakhoang1.Size = new System.Drawing.Size(480, 8);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.Glabel4);
			this.panel3.Controls.Add(this.Glabel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 148);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(480, 59);
			// 
			// Glabel4
			// 
			this.Glabel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.Glabel4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.Glabel4.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.Glabel4.Location = new System.Drawing.Point(0, 32);
			this.Glabel4.Name = "Glabel4";
			this.Glabel4.Size = new System.Drawing.Size(480, 27);
			this.Glabel4.Text = "Set G-sensor polling interval in milliseconds";
			// 
			// Glabel5
			// 
			this.Glabel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.Glabel5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.Glabel5.Location = new System.Drawing.Point(0, 0);
			this.Glabel5.Name = "Glabel5";
			this.Glabel5.Size = new System.Drawing.Size(480, 32);
			this.Glabel5.Text = "G-sensor Polling Interval";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.domainUpDown1);
			this.panel4.Controls.Add(this.Glabel7);
			this.panel4.Controls.Add(this.Glabel6);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 207);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(480, 36);
			// 
			// domainUpDown1
			// 
			this.domainUpDown1.Dock = System.Windows.Forms.DockStyle.Left;
			this.domainUpDown1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.domainUpDown1.Items.Add("1000");
			this.domainUpDown1.Items.Add("800");
			this.domainUpDown1.Items.Add("600");
			this.domainUpDown1.Items.Add("400");
			this.domainUpDown1.Items.Add("200");
			this.domainUpDown1.Items.Add("100");
			this.domainUpDown1.Location = new System.Drawing.Point(32, 0);
			this.domainUpDown1.Name = "domainUpDown1";
			this.domainUpDown1.Size = new System.Drawing.Size(165, 30);
			this.domainUpDown1.TabIndex = 3;
			this.domainUpDown1.TextChanged += new System.EventHandler(this.domainUpDown1_TextChanged);
			// 
			// Glabel7
			// 
			this.Glabel7.Dock = System.Windows.Forms.DockStyle.Right;
			this.Glabel7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.Glabel7.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.Glabel7.Location = new System.Drawing.Point(197, 0);
			this.Glabel7.Name = "Glabel7";
			this.Glabel7.Size = new System.Drawing.Size(283, 36);
			this.Glabel7.Text = "   Milliseconds";
			// 
			// Glabel6
			// 
			this.Glabel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.Glabel6.Location = new System.Drawing.Point(0, 0);
			this.Glabel6.Name = "Glabel6";
			this.Glabel6.Size = new System.Drawing.Size(32, 36);
			this.Glabel6.Text = "    ";
			// 
			// chiakhoang3
			// 
			this.chiakhoang3.Dock = System.Windows.Forms.DockStyle.Top;
			this.chiakhoang3.Location = new System.Drawing.Point(0, 243);
			this.chiakhoang3.Name = "chiakhoang3";
			this.chiakhoang3.Size = new System.Drawing.Size(480, 16);
			this.chiakhoang3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// G_sensor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(480, 536);
			this.Controls.Add(this.chiakhoang3);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.chiakhoang2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.chiakhoang1);
			this.Controls.Add(this.panel1);
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenu1;
			this.Name = "G_sensor";
			this.Text = "Setting";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, since the lines after it set images and visibility
		/// on the controls it creates.
		/// </summary>
		public G_sensor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// CodeBase gives the folder the executable runs from; the images are loaded relative
			// to it.
			path = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath); 
			// These Bitmap loads sit outside any try, so a missing image file makes construction
			// of the form throw.
			chiakhoang1.Image = new Bitmap(path+@"/Images/Dashed_divider_L.png");
			chiakhoang2.Image = new Bitmap(path+@"/Images/Dashed_divider_L.png");
			chiakhoang3.Image = new Bitmap(path+@"/Images/Dashed_divider_L.png");
			bt1bat.Image = new Bitmap(path + @"/Images/on.png");
			bt1tat.Image = new Bitmap(path + @"/Images/off.png");
			// Get Autorotate
			try
			{
				// A missing key or value makes Key or GetValue null, the ToString call throws, and
				// the catch below handles it.
				RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\HTC\HTCSENSOR\GSensor");
				Autorotate = Key.GetValue("AutoRotation").ToString();
				// Only the exact string "1" counts as on; any other stored value shows the off
				// picture.
				if (Autorotate == "1")
				{
					bt1bat.Visible = true;
					bt1tat.Visible = false;
				}
				else
				{
					bt1bat.Visible = false;
					bt1tat.Visible = true;
				}
			}
			catch (Exception e)
			{
				// On this path both toggle pictures keep the hidden state set in the designer, so
				// rotation cannot be changed on this screen.
				MessageBox.Show("This device not support Auto Rotate via G-sensor !");
				// Returning here skips the polling-interval read, so the up-down stays empty on
				// devices without this key.
				return;
			}
			// Get G-sensor GSensor polling interval
			try
			{
				// The interval is read from the local machine hive, unlike the per-user rotation
				// setting; a failed read leaves the up-down empty and PollingInterval null.
				RegistryKey key1 = Registry.LocalMachine.OpenSubKey(@"Drivers\BuiltIn\GSensor");
				PollingInterval = key1.GetValue("PollingInterval").ToString();
				// Setting Text raises TextChanged, which writes the same value straight back to
				// the registry.
				domainUpDown1.Text = PollingInterval;
			}
			catch (Exception e)
			{
			}
		}
		//*******************************************************************																			***************************************************
		//********************* Auto Rotate *********************************
		//*******************************************************************																			***************************************************

		private void bt1bat_Click(object sender, System.EventArgs e)
		{
			// The visible picture shows the current state: bt1bat means on, bt1tat means off.
			// Clicking "on" turns rotation off ("0").
			bt1tat.Visible = true;
			bt1bat.Visible = false;
			a = "0";
			// The key existed when the constructor made this picture visible, since a failed read
			// keeps both pictures hidden.
			RegistryKey Key1 = Registry.CurrentUser.OpenSubKey(@"Software\HTC\HTCSENSOR\GSensor", true);
			// With the DWord kind, SetValue converts the string, so "0" is stored as the number 0.
			Key1.SetValue("AutoRotation", a, RegistryValueKind.DWord);
		}

		/// <summary>
		/// Mirror of bt1bat_Click: hides "off", shows "on" and stores "1".
		/// </summary>
		private void bt1tat_Click(object sender, System.EventArgs e)
		{
			bt1tat.Visible = false;
			bt1bat.Visible = true;
			a = "1";
			RegistryKey Key1 = Registry.CurrentUser.OpenSubKey(@"Software\HTC\HTCSENSOR\GSensor", true);
			// Stores 1, which the next construction reads back as "1", so it shows the on picture.
			Key1.SetValue("AutoRotation", a, RegistryValueKind.DWord);
		}

		/// <summary>
		/// Fires for every text change, so each step of the up-down writes the registry at once.
		/// Items run 1000 down to 100 ms; a typed value that is not a number is not written.
		/// </summary>
		private void domainUpDown1_TextChanged(object sender, System.EventArgs e)
		{         
			// Returns quietly when the driver key is absent, so a device without it simply keeps
			// no interval, and when the text is not a number, so the stored interval stays.
			RegistryKey Key1 = Registry.LocalMachine.OpenSubKey(@"Drivers\BuiltIn\GSensor", true);
			int interval;
			if (Key1 == null || !int.TryParse(domainUpDown1.Text, out interval))
			{
				return;
			}
			// Picking "600" parses to 600 and is stored as a DWord, which a later construction
			// reads back as the text "600".
			Key1.SetValue("PollingInterval", interval, RegistryValueKind.DWord);
		}
 


	}
}
