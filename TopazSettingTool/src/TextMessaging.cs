/*
 * Builds a scrolling Windows Forms screen of text messaging settings: a Classic/Threaded layout
 * switch and eight on/off rows, each tied to one registry value. The constructor lays out the
 * controls, loads every image from an Images folder beside the executable, then reads the values
 * from HKEY_CURRENT_USER and HKEY_LOCAL_MACHINE. Where a read fails it writes defaults for some of
 * them, and it shows one image of each pair to match what it read. Each tap handler then swaps its
 * pair and writes a DWORD at once, with no separate save step and no re-read. The handlers never
 * update the string fields filled at start, so after any tap those fields no longer match the
 * registry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Topaz_Setting_Tool
{
    /// <summary>
    /// Summary description for TextMessaging.
    /// </summary>
    public class TextMessaging : System.Windows.Forms.Form
    {
        /// <summary>
        /// The controls below are created and placed in InitializeComponent. label3 and label6 are
        /// the two dark section headers, and label3 is added to the form last, so Top docking puts
        /// it at the very top.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Both layout images start hidden in InitializeComponent, so neither shows until the
        /// constructor has read the threading value.
        /// </summary>
        private System.Windows.Forms.PictureBox Classic;
        /// <summary>
        /// The chiakhoang boxes are separator strips docked between rows. chiakhoang1 is one pixel
        /// high, chiakhoang2 nine, and the rest sixteen.
        /// </summary>
        private System.Windows.Forms.PictureBox chiakhoang1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox chiakhoang2;
        /// <summary>
        /// panel2 through panel9 each hold one setting row 38 pixels high. A label fills the row,
        /// then the tat box sits at x 361 and the bat box at x 416, both 55 wide and docked right.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox chiakhoang3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox chiakhoang4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox chiakhoang5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox chiakhoang6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox chiakhoang7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox chiakhoang8;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox chiakhoang9;
        /// <summary>
        /// The bat and tat boxes pair up by number, and each number maps to one registry value: 1
        /// SMSUnicode, 2 SaveSent, 3 ShowDateTime, 4 ShowReplyAllEmailSK1, 5 IndentBody, 6
        /// SMSNoSentMsg, 7 Options, 8 DisableSMSWakeUpEvent.
        /// </summary>
        private System.Windows.Forms.PictureBox bt1bat;
        private System.Windows.Forms.PictureBox bt2bat;
        private System.Windows.Forms.PictureBox bt3bat;
        private System.Windows.Forms.PictureBox bt4bat;
        private System.Windows.Forms.PictureBox bt5bat;
        private System.Windows.Forms.PictureBox bt6bat;
        private System.Windows.Forms.PictureBox bt7bat;
        private System.Windows.Forms.PictureBox bt1tat;
        private System.Windows.Forms.PictureBox bt2tat;
        private System.Windows.Forms.PictureBox bt3tat;
        private System.Windows.Forms.PictureBox bt4tat;
        private System.Windows.Forms.PictureBox bt5tat;
        private System.Windows.Forms.PictureBox bt6tat;
        private System.Windows.Forms.PictureBox bt7tat;
        private System.Windows.Forms.PictureBox Threaded;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox bt8tat;
        private System.Windows.Forms.PictureBox bt8bat;
        private System.Windows.Forms.PictureBox chiakhoang10;
        /// <summary>
        /// Assigned to the form's Menu in InitializeComponent, and no items are added to it.
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// This holds the value most recently written by a click handler. It is text that is stored
        /// as a DWORD.
        /// </summary>
        public string a;
        /// <summary>
        /// The fields from here to DisableSMSWakeUpEvent hold registry values as text read in the
        /// constructor. They are null when a read failed.
        /// </summary>
        public string SMSUnicode;
        public string SaveSent;
        public string ShowDateTime;
        public string ShowReplyAllEmail;
        public string IndentBody;
        public string SMSNoSentMsg;
        public string Sound;
        public string SMSInboxThreadingDisabled;
        /// <summary>
        /// This field is never assigned.
        /// </summary>
        public string SocuaSMSInboxThreadingDisabled;
        /// <summary>
        /// Unlike the other value fields, this one is read from HKEY_LOCAL_MACHINE.
        /// </summary>
        public string DisableSMSWakeUpEvent;
        /// <summary>
        /// The folder of the running assembly. It is set once in the constructor and is the base of
        /// every image path.
        /// </summary>
        public string path;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when called from Dispose(), not from a
            // finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base form can release its own
            // resources in both cases.
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Threaded = new System.Windows.Forms.PictureBox();
            this.Classic = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chiakhoang1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chiakhoang2 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bt1tat = new System.Windows.Forms.PictureBox();
            this.bt1bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang3 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.bt2tat = new System.Windows.Forms.PictureBox();
            this.bt2bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang4 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.bt3tat = new System.Windows.Forms.PictureBox();
            this.bt3bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang5 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.bt4tat = new System.Windows.Forms.PictureBox();
            this.bt4bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang6 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.bt5tat = new System.Windows.Forms.PictureBox();
            this.bt5bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang7 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.bt6tat = new System.Windows.Forms.PictureBox();
            this.bt6bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang8 = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.bt7tat = new System.Windows.Forms.PictureBox();
            this.bt7bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang9 = new System.Windows.Forms.PictureBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.bt8tat = new System.Windows.Forms.PictureBox();
            this.bt8bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang10 = new System.Windows.Forms.PictureBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.DimGray;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(471, 44);
            this.label3.Text = "Text Messaging layout";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Threaded);
            this.panel1.Controls.Add(this.Classic);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(471, 48);
            this.Threaded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Threaded.Location = new System.Drawing.Point(150, 0);
            this.Threaded.Name = "Threaded";
            this.Threaded.Size = new System.Drawing.Size(171, 48);
            this.Threaded.Visible = false;
            this.Threaded.Click += new System.EventHandler(this.Threaded_Click);
            this.Classic.BackColor = System.Drawing.Color.Transparent;
            this.Classic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Classic.Location = new System.Drawing.Point(150, 0);
            this.Classic.Name = "Classic";
            this.Classic.Size = new System.Drawing.Size(171, 48);
            this.Classic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Classic.Visible = false;
            this.Classic.Click += new System.EventHandler(this.ClassicThread_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(321, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 48);
            this.label4.Text = "Threaded";
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 48);
            this.label2.Text = "Classic";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chiakhoang1
            // 
            this.chiakhoang1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang1.Location = new System.Drawing.Point(0, 92);
            this.chiakhoang1.Name = "chiakhoang1";
            this.chiakhoang1.Size = new System.Drawing.Size(471, 1);
            this.chiakhoang1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DimGray;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(471, 35);
            this.label6.Text = "More settings";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chiakhoang2
            // 
            this.chiakhoang2.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang2.Location = new System.Drawing.Point(0, 128);
            this.chiakhoang2.Name = "chiakhoang2";
            this.chiakhoang2.Size = new System.Drawing.Size(471, 9);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.bt1tat);
            this.panel2.Controls.Add(this.bt1bat);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 137);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(471, 38);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 38);
            this.label1.Text = "   SMS With Unicode Support";
            // 
            // bt1tat
            // 
            this.bt1tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt1tat.Location = new System.Drawing.Point(361, 0);
            this.bt1tat.Name = "bt1tat";
            this.bt1tat.Size = new System.Drawing.Size(55, 38);
            this.bt1tat.Click += new System.EventHandler(this.bt1tat_Click);
            // 
            // bt1bat
            // 
            this.bt1bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt1bat.Location = new System.Drawing.Point(416, 0);
            this.bt1bat.Name = "bt1bat";
            this.bt1bat.Size = new System.Drawing.Size(55, 38);
            this.bt1bat.Click += new System.EventHandler(this.bt1bat_Click);

            // chiakhoang3
            // 
            this.chiakhoang3.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang3.Location = new System.Drawing.Point(0, 175);
            this.chiakhoang3.Name = "chiakhoang3";
            this.chiakhoang3.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.bt2tat);
            this.panel3.Controls.Add(this.bt2bat);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 191);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(471, 38);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(361, 38);
            this.label5.Text = "   Save SMS Sent";
            // 
            // bt2tat
            // 
            this.bt2tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt2tat.Location = new System.Drawing.Point(361, 0);
            this.bt2tat.Name = "bt2tat";
            this.bt2tat.Size = new System.Drawing.Size(55, 38);
            this.bt2tat.Click += new System.EventHandler(this.bt2tat_Click);
            // 
            // bt2bat
            // 
            this.bt2bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt2bat.Location = new System.Drawing.Point(416, 0);
            this.bt2bat.Name = "bt2bat";
            this.bt2bat.Size = new System.Drawing.Size(55, 38);
            this.bt2bat.Click += new System.EventHandler(this.bt2bat_Click);
            // 
            // chiakhoang4
            // 
            this.chiakhoang4.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang4.Location = new System.Drawing.Point(0, 229);
            this.chiakhoang4.Name = "chiakhoang4";
            this.chiakhoang4.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.bt3tat);
            this.panel4.Controls.Add(this.bt3bat);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 245);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(471, 38);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(361, 38);
            this.label7.Text = "   Show Date Time";
            // 
            // bt3tat
            // 
            this.bt3tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt3tat.Location = new System.Drawing.Point(361, 0);
            this.bt3tat.Name = "bt3tat";
            this.bt3tat.Size = new System.Drawing.Size(55, 38);
            this.bt3tat.Click += new System.EventHandler(this.bt3tat_Click);
            // 
            // bt3bat
            // 
            this.bt3bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt3bat.Location = new System.Drawing.Point(416, 0);
            this.bt3bat.Name = "bt3bat";
            this.bt3bat.Size = new System.Drawing.Size(55, 38);
            this.bt3bat.Click += new System.EventHandler(this.bt3bat_Click);
            // 
            // chiakhoang5
            // 
            this.chiakhoang5.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang5.Location = new System.Drawing.Point(0, 283);
            this.chiakhoang5.Name = "chiakhoang5";
            this.chiakhoang5.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.bt4tat);
            this.panel5.Controls.Add(this.bt4bat);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 299);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(471, 38);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(361, 38);
            this.label8.Text = "   Show Reply All Email";
            // 
            // bt4tat
            // 
            this.bt4tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt4tat.Location = new System.Drawing.Point(361, 0);
            this.bt4tat.Name = "bt4tat";
            this.bt4tat.Size = new System.Drawing.Size(55, 38);
            this.bt4tat.Click += new System.EventHandler(this.bt4tat_Click);
            // 
            // bt4bat
            // 
            this.bt4bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt4bat.Location = new System.Drawing.Point(416, 0);
            this.bt4bat.Name = "bt4bat";
            this.bt4bat.Size = new System.Drawing.Size(55, 38);
            this.bt4bat.Click += new System.EventHandler(this.bt4bat_Click);
            // 
            // chiakhoang6
            // 
            this.chiakhoang6.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang6.Location = new System.Drawing.Point(0, 337);
            this.chiakhoang6.Name = "chiakhoang6";
            this.chiakhoang6.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.bt5tat);
            this.panel6.Controls.Add(this.bt5bat);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 353);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(471, 38);
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(361, 38);
            this.label9.Text = "   Indent Body";
            // 
            // bt5tat
            // 
            this.bt5tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt5tat.Location = new System.Drawing.Point(361, 0);
            this.bt5tat.Name = "bt5tat";
            this.bt5tat.Size = new System.Drawing.Size(55, 38);
            this.bt5tat.Click += new System.EventHandler(this.bt5tat_Click);
            // 
            // bt5bat
            // 
            this.bt5bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt5bat.Location = new System.Drawing.Point(416, 0);
            this.bt5bat.Name = "bt5bat";
            this.bt5bat.Size = new System.Drawing.Size(55, 38);
            this.bt5bat.Click += new System.EventHandler(this.bt5bat_Click);
            // 
            // chiakhoang7
            // 
            this.chiakhoang7.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang7.Location = new System.Drawing.Point(0, 391);
            this.chiakhoang7.Name = "chiakhoang7";
            this.chiakhoang7.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.bt6tat);
            this.panel7.Controls.Add(this.bt6bat);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 407);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(471, 38);
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(361, 38);
            this.label10.Text = "   Notifications SMS Sent";
            // 
            // bt6tat
            // 
            this.bt6tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt6tat.Location = new System.Drawing.Point(361, 0);
            this.bt6tat.Name = "bt6tat";
            this.bt6tat.Size = new System.Drawing.Size(55, 38);
            this.bt6tat.Click += new System.EventHandler(this.bt6tat_Click);
            // 
            // bt6bat
            // 
            this.bt6bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt6bat.Location = new System.Drawing.Point(416, 0);
            this.bt6bat.Name = "bt6bat";
            this.bt6bat.Size = new System.Drawing.Size(55, 38);
            this.bt6bat.Click += new System.EventHandler(this.bt6bat_Click);
            // 
            // chiakhoang8
            // 
            this.chiakhoang8.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang8.Location = new System.Drawing.Point(0, 445);
            this.chiakhoang8.Name = "chiakhoang8";
            this.chiakhoang8.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label11);
            this.panel8.Controls.Add(this.bt7tat);
            this.panel8.Controls.Add(this.bt7bat);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 461);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(471, 38);
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(361, 38);
            this.label11.Text = "   Sound When SMS Sent";
            // 
            // bt7tat
            // 
            this.bt7tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt7tat.Location = new System.Drawing.Point(361, 0);
            this.bt7tat.Name = "bt7tat";
            this.bt7tat.Size = new System.Drawing.Size(55, 38);
            this.bt7tat.Click += new System.EventHandler(this.bt7tat_Click);
            // 
            // bt7bat
            // 
            this.bt7bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt7bat.Location = new System.Drawing.Point(416, 0);
            this.bt7bat.Name = "bt7bat";
            this.bt7bat.Size = new System.Drawing.Size(55, 38);
            this.bt7bat.Click += new System.EventHandler(this.bt7bat_Click);
            // 
            // chiakhoang9
            // 
            this.chiakhoang9.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang9.Location = new System.Drawing.Point(0, 499);
            this.chiakhoang9.Name = "chiakhoang9";
            this.chiakhoang9.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label12);
            this.panel9.Controls.Add(this.bt8tat);
            this.panel9.Controls.Add(this.bt8bat);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 515);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(471, 38);
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(361, 38);
            this.label12.Text = "   SMS Wake Up Event";
            // 
            // bt8tat
            // 
            this.bt8tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt8tat.Location = new System.Drawing.Point(361, 0);
            this.bt8tat.Name = "bt8tat";
            this.bt8tat.Size = new System.Drawing.Size(55, 38);
            this.bt8tat.Click += new System.EventHandler(this.bt8tat_Click);
            // 
            // bt8bat
            // 
            this.bt8bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt8bat.Location = new System.Drawing.Point(416, 0);
            this.bt8bat.Name = "bt8bat";
            this.bt8bat.Size = new System.Drawing.Size(55, 38);
            this.bt8bat.Click += new System.EventHandler(this.bt8bat_Click);
            // 
            // chiakhoang10
            // 
            this.chiakhoang10.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang10.Location = new System.Drawing.Point(0, 553);
            this.chiakhoang10.Name = "chiakhoang10";
            this.chiakhoang10.Size = new System.Drawing.Size(471, 16);
            this.chiakhoang10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;

            // 
            // TextMessaging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(497, 536);
            this.Controls.Add(this.chiakhoang10);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.chiakhoang9);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.chiakhoang8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.chiakhoang7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.chiakhoang6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.chiakhoang5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.chiakhoang4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chiakhoang3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chiakhoang2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chiakhoang1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "TextMessaging";
            this.Text = "Setting";            
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This stays null unless a designer component is added. Dispose checks for null for that
        /// reason.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The order of steps matters. Controls must exist before images and visibility are set on
        /// them, and the on/off checks at the end run after every read, so they see the final field
        /// values.
        /// </summary>
        public TextMessaging()
        {
            InitializeComponent();
            // CodeBase gives the folder the executable runs from. Every image below is loaded from
            // its Images subfolder, so a missing file throws out of the constructor before the
            // registry is read.
            path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            // All ten dividers load their own copy of the same image.
            chiakhoang1.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang2.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang3.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang4.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang5.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang6.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang7.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang8.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang9.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");
            chiakhoang10.Image = new Bitmap(path + "/Images/Dashed_divider_L.png");

            // Each bat box is the tap target that shows the on state. Tapping it switches the
            // option off.
            bt1bat.Image = new Bitmap(path + "/Images/on1.png");
            bt2bat.Image = new Bitmap(path + "/Images/on1.png");
            bt3bat.Image = new Bitmap(path + "/Images/on1.png");
            bt4bat.Image = new Bitmap(path + "/Images/on1.png");
            bt5bat.Image = new Bitmap(path + "/Images/on1.png");
            bt6bat.Image = new Bitmap(path + "/Images/on1.png");
            bt7bat.Image = new Bitmap(path + "/Images/on1.png");
            bt8bat.Image = new Bitmap(path + "/Images/on1.png");

            // Each tat box is the tap target that shows the off state. Tapping it switches the
            // option on. Both boxes of a pair sit docked right in the same row, and only one is
            // visible at a time.
            bt1tat.Image = new Bitmap(path + "/Images/off1.png");
            bt2tat.Image = new Bitmap(path + "/Images/off1.png");
            bt3tat.Image = new Bitmap(path + "/Images/off1.png");
            bt4tat.Image = new Bitmap(path + "/Images/off1.png");
            bt5tat.Image = new Bitmap(path + "/Images/off1.png");
            bt6tat.Image = new Bitmap(path + "/Images/off1.png");
            bt7tat.Image = new Bitmap(path + "/Images/off1.png");
            bt8tat.Image = new Bitmap(path + "/Images/off1.png");

            // The two layout images are loaded after the toggle images, so a missing file here
            // still throws before any registry access.
            Classic.Image = new Bitmap(path + "/Images/classic.png");
            // Loaded from threadded.png, spelled as here. Renaming the file or this string alone
            // breaks the load and the constructor.
            Threaded.Image = new Bitmap(path + "/Images/threadded.png");

            //        Text Messaging

            RegistryKey k;
            // When the OEM key is absent, OpenSubKey returns null and the GetValue call throws.
            // When only the value is absent, GetValue returns null and ToString throws. Both cases
            // land in the catch.
            try
            {
                k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings\\OEM");
                SMSInboxThreadingDisabled = k.GetValue("SMSInboxThreadingDisabled").ToString();
                // "0" means threading is enabled. Exactly one of Classic and Threaded is visible
                // at a time, and the visible one shows the current layout. Both share the same
                // fill area in panel1.
                if (SMSInboxThreadingDisabled == "0")
                {
                    Classic.Visible = false;
                    Threaded.Visible = true;
                }
                else
                {
                    Classic.Visible = true;
                    Threaded.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The OEM key or value was missing or unreadable. OEM is created under
                // Inbox\Settings, and 0 is stored so the screen starts in threaded layout. This
                // also makes the writable open in the click handlers find the key later.
                string khoitao = "0";
                // CreateSubKey opens the key if it already exists, so other values stored under
                // Inbox\Settings are kept.
                RegistryKey l = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Inbox\\Settings");
                RegistryKey m = l.CreateSubKey("OEM");
                // The field SMSInboxThreadingDisabled stays null on this path, and nothing after
                // the constructor reads it.
                m.SetValue("SMSInboxThreadingDisabled", khoitao, RegistryValueKind.DWord);
                Classic.Visible = false;
                Threaded.Visible = true;
            }

            // Only a read is tried here. Nothing is created when the notification key is missing,
            // because the key is made only when a row 7 image is tapped.
            try
            {
                RegistryKey n = Registry.CurrentUser.OpenSubKey("ControlPanel\\Notifications\\{A877D65B-239C-47a7-9304-0D347F580408}");
                // The value is compared below only as text. A stored 4 reads back as "4" and shows
                // off, while any other number, such as 5, shows on.
                Sound = n.GetValue("Options").ToString();
            }
            catch (Exception ex)
            {
                // The read of the sound option failed. The off image is set here, but the check
                // below runs afterwards and decides what is finally shown.
                bt7bat.Visible = false;
                bt7tat.Visible = true;
            }

            // The RIL key is opened read-only. As with the sound read, a failure here creates
            // nothing.
            try
            {
                RegistryKey n = Registry.LocalMachine.OpenSubKey("Drivers\\BuiltIn\\RIL");
                DisableSMSWakeUpEvent = n.GetValue("DisableSMSWakeUpEvent").ToString();
            }
            catch (Exception ex)
            {
                // The RIL key or value could not be read. The off image is shown, which agrees
                // with the check below for a null value.
                bt8bat.Visible = false;
                bt8tat.Visible = true;
            }

            // One try covers all six Inbox\Settings reads. The first missing value skips the reads
            // after it, and the catch then sets all six fields.
            try
            {
                // If Inbox\Settings itself is missing, l is null and the first GetValue throws.
                RegistryKey l = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings");
                SMSUnicode = l.GetValue("SMSUnicode").ToString();
                SaveSent = l.GetValue("SaveSent").ToString();
                ShowDateTime = l.GetValue("ShowDateTime").ToString();
                // The field name drops the SK1 suffix, but the registry value read and written is
                // ShowReplyAllEmailSK1.
                ShowReplyAllEmail = l.GetValue("ShowReplyAllEmailSK1").ToString();
                IndentBody = l.GetValue("IndentBody").ToString();
                SMSNoSentMsg = l.GetValue("SMSNoSentMsg").ToString();
            }
            catch (Exception ex)
            {
                // A failed read of any one of the six values writes 1 to each value that is
                // missing and keeps the stored ones. Each field takes the value now stored, so
                // every toggle below shows what the registry holds.
                string khoitao = "1";
                // Example: SMSUnicode is stored as 0 and SaveSent is missing. The try sets
                // SMSUnicode to "0", then throws on SaveSent. The catch writes SMSUnicode back as
                // 0, writes SaveSent as 1 and reads the other four, so row 1 shows off and row 2
                // shows on.
                RegistryKey l = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Inbox\\Settings");
                // Each line stores whatever GetValue returned, or khoitao when it returned null,
                // and assigns that text to the field in the same expression.
                l.SetValue("SMSUnicode", SMSUnicode = (l.GetValue("SMSUnicode") ?? khoitao).ToString(), RegistryValueKind.DWord);
                l.SetValue("SaveSent", SaveSent = (l.GetValue("SaveSent") ?? khoitao).ToString(), RegistryValueKind.DWord);
                l.SetValue("ShowDateTime", ShowDateTime = (l.GetValue("ShowDateTime") ?? khoitao).ToString(), RegistryValueKind.DWord);
                l.SetValue("ShowReplyAllEmailSK1", ShowReplyAllEmail = (l.GetValue("ShowReplyAllEmailSK1") ?? khoitao).ToString(), RegistryValueKind.DWord);
                l.SetValue("IndentBody", IndentBody = (l.GetValue("IndentBody") ?? khoitao).ToString(), RegistryValueKind.DWord);
                // For SMSNoSentMsg the default 1 makes the inverted row start off, while the other
                // five defaults start on.
                l.SetValue("SMSNoSentMsg", SMSNoSentMsg = (l.GetValue("SMSNoSentMsg") ?? khoitao).ToString(), RegistryValueKind.DWord);
            }
            // Any value other than "0", including null, shows the option as on.
            if (SMSUnicode == "0")
            {
                // Example: a stored DWORD 0 reads back through ToString as "0", so this branch
                // shows the tat box and the option appears off.
                bt1bat.Visible = false;
                bt1tat.Visible = true;
            }
            else
            {
                bt1bat.Visible = true;
                bt1tat.Visible = false;
            }
            // Rows 2 to 5 repeat the same check, where only "0" means off. Each compares the text
            // form of its DWORD.
            if (SaveSent == "0")
            {
                bt2bat.Visible = false;
                bt2tat.Visible = true;
            }
            else
            {
                bt2bat.Visible = true;
                bt2tat.Visible = false;
            }
            if (ShowDateTime == "0")
            {
                bt3bat.Visible = false;
                bt3tat.Visible = true;
            }
            else
            {
                bt3bat.Visible = true;
                bt3tat.Visible = false;
            }
            if (ShowReplyAllEmail == "0")
            {
                bt4bat.Visible = false;
                bt4tat.Visible = true;
            }
            else
            {
                bt4bat.Visible = true;
                bt4tat.Visible = false;
            }
            if (IndentBody == "0")
            {
                bt5bat.Visible = false;
                bt5tat.Visible = true;
            }
            else
            {
                bt5bat.Visible = true;
                bt5tat.Visible = false;
            }
            // This toggle is inverted: SMSNoSentMsg "1" means sent notices are off, so "1" shows
            // the off image. bt6bat_Click writes 1 and bt6tat_Click writes 0.
            if (SMSNoSentMsg == "1")
            {
                // Example: a stored 0 falls to the else branch and shows the bat box, so sent
                // notices appear on.
                bt6bat.Visible = false;
                bt6tat.Visible = true;
            }
            else
            {
                bt6bat.Visible = true;
                bt6tat.Visible = false;
            }
            // Options under this notification key is read as a number in text form. "4" shows the
            // send sound as off, and any other value shows it as on. bt7bat_Click writes 4 and
            // bt7tat_Click writes 5. If the read above failed, Sound stays null, so this branch
            // shows the on image and replaces the images set in that catch.
            if (Sound == "4")
            {
                bt7bat.Visible = false;
                bt7tat.Visible = true;
            }
            else
            {
                bt7bat.Visible = true;
                bt7tat.Visible = false;
            }
            // This toggle is inverted as well: DisableSMSWakeUpEvent "0" means wake-up is on. Any
            // other value shows off, and so does null when the RIL key or value could not be read.
            if (DisableSMSWakeUpEvent == "0")
            {
                // Example: a stored 1, as written by bt8bat_Click, takes the else branch and shows
                // the tat box.
                bt8bat.Visible = true;
                bt8tat.Visible = false;
            }
            else
            {
                bt8bat.Visible = false;
                bt8tat.Visible = true;
            }
        }//end TextMessaging

        /// <summary>
        /// The Classic image is shown while threading is disabled. Tapping it writes 0, which
        /// enables threading, and swaps in the Threaded image.
        /// </summary>
        private void ClassicThread_Click(object sender, EventArgs e)
        {
            a = "0";
            // Opened with write access. The OEM key exists here because the constructor either
            // read from it or created it in its catch.
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings\\OEM", true);
            // Here the registry write comes before the image swap, the reverse of the toggle rows,
            // so a failed write leaves the screen as it was.
            k.SetValue("SMSInboxThreadingDisabled", a, RegistryValueKind.DWord);
            {
                Threaded.Visible = true;
                Classic.Visible = false;
            }
        }

        /// <summary>
        /// The Threaded image is shown while threading is enabled. Tapping it writes 1, which
        /// disables threading, and swaps in the Classic image.
        /// </summary>
        private void Threaded_Click(object sender, EventArgs e)
        {
            // This mirrors ClassicThread_Click with 1 written, so two taps in a row return the
            // value to where it started.
            a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings\\OEM", true);
            k.SetValue("SMSInboxThreadingDisabled", a, RegistryValueKind.DWord);
            {
                Threaded.Visible = false;
                Classic.Visible = true;
            }
        }

        /// <summary>
        /// Each pair of handlers from here to bt5tat_Click writes 0 for off and 1 for on to one
        /// value under Inbox\Settings.
        /// </summary>
        private void bt1bat_Click(object sender, EventArgs e)
        {
            // The image pair is swapped before the registry write. If the write throws, the screen
            // already shows the new state while the stored value is unchanged.
            bt1tat.Visible = true; bt1bat.Visible = false; a = "0";
            // Opening with true gives write access. Inbox\Settings was created in the constructor
            // if it was missing, through either of its two catches.
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("SMSUnicode", a, RegistryValueKind.DWord);
        }

        private void bt1tat_Click(object sender, EventArgs e)
        {
            bt1tat.Visible = false; bt1bat.Visible = true; a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("SMSUnicode", a, RegistryValueKind.DWord);
        }

        private void bt2bat_Click(object sender, EventArgs e)
        {
            // The same swap-then-write pattern repeats for rows 2 to 5. Only the value name
            // changes, with 0 for the off tap and 1 for the on tap.
            bt2tat.Visible = true; bt2bat.Visible = false; a = "0";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("SaveSent", a, RegistryValueKind.DWord);
        }

        private void bt2tat_Click(object sender, EventArgs e)
        {
            bt2tat.Visible = false; bt2bat.Visible = true; a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("SaveSent", a, RegistryValueKind.DWord);
        }

        private void bt3bat_Click(object sender, EventArgs e)
        {
            bt3tat.Visible = true; bt3bat.Visible = false; a = "0";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("ShowDateTime", a, RegistryValueKind.DWord);
        }

        private void bt3tat_Click(object sender, EventArgs e)
        {
            bt3tat.Visible = false; bt3bat.Visible = true; a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("ShowDateTime", a, RegistryValueKind.DWord);
        }

        private void bt4bat_Click(object sender, EventArgs e)
        {
            // The value name written here is ShowReplyAllEmailSK1, the same name the constructor
            // reads into ShowReplyAllEmail.
            bt4tat.Visible = true; bt4bat.Visible = false; a = "0";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("ShowReplyAllEmailSK1", a, RegistryValueKind.DWord);
        }

        private void bt4tat_Click(object sender, EventArgs e)
        {
            bt4tat.Visible = false; bt4bat.Visible = true; a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("ShowReplyAllEmailSK1", a, RegistryValueKind.DWord);
        }

        private void bt5bat_Click(object sender, EventArgs e)
        {
            bt5tat.Visible = true; bt5bat.Visible = false; a = "0";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("IndentBody", a, RegistryValueKind.DWord);
        }

        private void bt5tat_Click(object sender, EventArgs e)
        {
            bt5tat.Visible = false; bt5bat.Visible = true; a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("IndentBody", a, RegistryValueKind.DWord);
        }

        private void bt6bat_Click(object sender, EventArgs e)
        {
            // Example: from a stored 0, where notices show as on, this tap writes 1 and shows the
            // off image. Reopening the screen reads "1" and still shows off.
            bt6tat.Visible = true; bt6bat.Visible = false; a = "1";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("SMSNoSentMsg", a, RegistryValueKind.DWord);
        }

        private void bt6tat_Click(object sender, EventArgs e)
        {
            // Writing 0 here clears the inverted flag, so the next start takes the else branch and
            // shows this row as on.
            bt6tat.Visible = false; bt6bat.Visible = true; a = "0";
            RegistryKey k = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Inbox\\Settings", true);
            k.SetValue("SMSNoSentMsg", a, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Options is written as 4 when the sound is off and 5 when it is on. These are the only
        /// two values this screen ever writes.
        /// </summary>
        private void bt7bat_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens the notification key for writing, or makes it first, so this
            // write does not depend on the constructor's read having found the key.
            bt7tat.Visible = true; bt7bat.Visible = false; a = "4";
            RegistryKey k = Registry.CurrentUser.CreateSubKey("ControlPanel\\Notifications\\{A877D65B-239C-47a7-9304-0D347F580408}");
            k.SetValue("Options", a, RegistryValueKind.DWord);
        }

        private void bt7tat_Click(object sender, EventArgs e)
        {
            // Example: an off tap writes 4, and the next start reads "4" and shows off. An on tap
            // writes 5, and the next start shows on.
            bt7tat.Visible = false; bt7bat.Visible = true; a = "5";
            RegistryKey k = Registry.CurrentUser.CreateSubKey("ControlPanel\\Notifications\\{A877D65B-239C-47a7-9304-0D347F580408}");
            k.SetValue("Options", a, RegistryValueKind.DWord);
        }

        /// <summary>
        /// This writes under HKEY_LOCAL_MACHINE, so it affects every user of the device, unlike the
        /// other settings on this screen. The value 1 stops SMS wake-up events.
        /// </summary>
        private void bt8bat_Click(object sender, EventArgs e)
        {
            bt8tat.Visible = true; bt8bat.Visible = false; a = "1";
            // CreateSubKey makes the RIL key when it is missing, so this tap can add a key that
            // the constructor could not read.
            RegistryKey k = Registry.LocalMachine.CreateSubKey("Drivers\\BuiltIn\\RIL");
            k.SetValue("DisableSMSWakeUpEvent", a, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Writing 0 enables SMS wake-up events.
        /// </summary>
        private void bt8tat_Click(object sender, EventArgs e)
        {
            // Together with bt8bat_Click, this stores the inverse of what the row shows: 0 while
            // the on image is visible and 1 while the off image is visible.
            bt8tat.Visible = false; bt8bat.Visible = true; a = "0";
            RegistryKey k = Registry.LocalMachine.CreateSubKey("Drivers\\BuiltIn\\RIL");
            k.SetValue("DisableSMSWakeUpEvent", a, RegistryValueKind.DWord);
        }
    }
}
