/*
 * Builds a scrolling form of phone settings: it reads registry values when the form is
 * constructed, then writes values back when the user taps a switch picture or picks a combo entry.
 * The constructor first loads the divider and on/off images from the Images folder beside the
 * assembly. For each setting it then reads the stored value, chooses which picture of a pair to
 * show or what combo text to set, and for most settings writes a default when the read fails. The
 * handlers never read the string fields; they write fixed values, or values converted from combo
 * text, to the same registry values the constructor reads. InitializeComponent must run first,
 * because it creates the controls and attaches the handlers, so text the constructor sets already
 * reaches comboBox1's handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Reflection;


namespace Topaz_Setting_Tool
{
    /// <summary>
    /// Each on/off row is a pair of PictureBoxes docked at the same edge: the "bat" picture and the
    /// "tat" picture. The code keeps exactly one of each pair visible, and that visible picture is
    /// the switch the user taps.
    /// </summary>
    public class PhoneSettingAdvanced : Form
    {
        /// <summary>
        /// These hold the raw registry values as strings; every comparison below is a string
        /// comparison, such as "1" or "3000".
        /// </summary>
        public string MuteCall, RingTime, EndkeyDelay, CallHistoryMax, IDmatch,Record,Record1,Record2,Record3;
        /// <summary>
        /// Set once in the constructor to the assembly's folder and used only to build the image
        /// paths below it.
        /// </summary>
        public string path;
        private Label label1;
        /// <summary>
        /// The chiakhoang pictures only display the dashed divider image that the constructor
        /// loads; no handler touches them.
        /// </summary>
        private PictureBox chiakhoang1;
        private Panel panel1;
        /// <summary>
        /// bt1tat and bt1bat share the right edge of panel1. The designer hides both, and every
        /// constructor branch for this row then makes exactly one of them visible.
        /// </summary>
        private PictureBox bt1tat;
        private PictureBox bt1bat;
        private Label label4;
        private Label label5;
        private PictureBox chiakhoang2;
        private Panel panel2;
        private Label label2;
        private Label label3;
        private PictureBox bt2tat;
        private PictureBox bt2bat;
        private PictureBox chiakhoang3;
        private Panel panel3;
        private Label label6;
        private Label label7;
        private PictureBox bt3tat;
        private PictureBox bt3bat;
        private PictureBox chiakhoang4;
        private Label label8;
        private PictureBox chiakhoang6;
        private PictureBox chiakhoang5;
        private Panel panel4;
        private Label label9;
        private Label label10;
        /// <summary>
        /// comboBox1 reacts to TextChanged, so it writes on any text change, whether typed, picked
        /// or set in code.
        /// </summary>
        private ComboBox comboBox1;
        private Panel panel5;
        private PictureBox chiakhoang7;
        /// <summary>
        /// comboBox2 and comboBox3 react to SelectedValueChanged instead of TextChanged, so typing
        /// alone does not drive their writes the way it does for comboBox1.
        /// </summary>
        private ComboBox comboBox2;
        private Label label11;
        private Label label12;
        private Panel panel6;
        private Label label13;
        private Label label14;
        private ComboBox comboBox3;
        private PictureBox chiakhoang8;
        private Label label15;
        private PictureBox chiakhoang9;
        private Panel panel7;
        private Label label16;
        private Label label17;
        private PictureBox bt4tat;
        private PictureBox bt4bat;
        private PictureBox chiakhoang10;
        private System.ComponentModel.IContainer components = null;

        public PhoneSettingAdvanced ()
        {
            // This must come before everything below, because it creates every control the
            // constructor touches and attaches the event handlers.
            InitializeComponent();
            // CodeBase gives the folder of the running assembly. All images are loaded from its
            // Images subfolder, so those PNG files must ship beside the executable.
            path = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            // These loads sit outside any try block, so a missing or unreadable image file makes
            // the constructor throw before any registry value is read.
            chiakhoang1.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang2.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang3.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang4.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang5.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang6.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang7.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang8.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang9.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
            chiakhoang10.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");

            // Every bat picture gets on.png and every tat picture gets off.png, so within a pair
            // the visible picture shows which state is stored.
            bt1bat.Image = new Bitmap(path + @"/Images/on.png");
            bt2bat.Image = new Bitmap(path + @"/Images/on.png");
            bt3bat.Image = new Bitmap(path + @"/Images/on.png");
            bt4bat.Image = new Bitmap(path + @"/Images/on.png");

            bt1tat.Image = new Bitmap(path + @"/Images/off.png");
            bt2tat.Image = new Bitmap(path + @"/Images/off.png");
            bt3tat.Image = new Bitmap(path + @"/Images/off.png");
            bt4tat.Image = new Bitmap(path + @"/Images/off.png");

            // One variable is reused by every read group below, and each try block reassigns it
            // before use.
            RegistryKey key;
            try
            {
                // OpenSubKey opens read-only and returns null when the key is absent, so both a
                // missing key and a missing value end up in the catch.
                key = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE");
                // ToString on the value throws when FaceDownMuteRing is absent, which routes the
                // missing case to the catch below.
                MuteCall = key.GetValue("FaceDownMuteRing").ToString();
                if (MuteCall == "1")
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
                // CreateSubKey opens the key if it already exists, which covers the case where the
                // key is present but the value is not. The default of 0 matches what bt1bat_Click
                // writes.
                key = Registry.LocalMachine.CreateSubKey(@"Software\HTC\PHONE");
                key.SetValue("FaceDownMuteRing", 0, RegistryValueKind.DWord);
                this.bt1bat.Visible = false;
                this.bt1tat.Visible = true;
            }
            try
            {
                key = Registry.CurrentUser.OpenSubKey(@"ControlPanel\SoundCategories\RingPreview");
                // RingTime is reused for the in-call volume below, so after construction it holds
                // the InCall value rather than this one.
                RingTime = key.GetValue("InitVol").ToString();
                // Only 3 counts as the lower ring preview volume. Every other value, including 5
                // written by bt2tat_Click, shows the other picture.
                if (RingTime == "3")
                {
                    this.bt2bat.Visible = false;
                    this.bt2tat.Visible = true;
                }
                else
                {
                    this.bt2bat.Visible = true;
                    this.bt2tat.Visible = false;
                }
            }
            catch (Exception)
            {
                // The default of 3 matches what bt2bat_Click writes, so a fresh key and a
                // tapped-off switch look the same.
                key = Registry.CurrentUser.CreateSubKey(@"ControlPanel\SoundCategories\RingPreview");
                key.SetValue("InitVol", 3, RegistryValueKind.DWord);
                this.bt2bat.Visible = false;
                this.bt2tat.Visible = true;
            }
            try
            {
                key = Registry.CurrentUser.OpenSubKey(@"ControlPanel\SoundCategories\InCall");
                // Same read pattern as the ring preview, but the key is under InCall and the
                // threshold is different.
                RingTime = key.GetValue("InitVol").ToString();
                // Only 2 counts as the lower in-call volume. Every other value, including 4
                // written by bt3tat_Click, shows the other picture.
                if (RingTime == "2")
                {
                    this.bt3bat.Visible = false;
                    this.bt3tat.Visible = true;
                }
                else
                {
                    this.bt3bat.Visible = true;
                    this.bt3tat.Visible = false;
                }
            }
            catch (Exception)
            {
                // The default of 2 matches bt3bat_Click and shows the tat picture.
                key = Registry.CurrentUser.CreateSubKey(@"ControlPanel\SoundCategories\InCall");
                key.SetValue("InitVol", 2, RegistryValueKind.DWord);
                this.bt3bat.Visible = false;
                this.bt3tat.Visible = true;
            }
            try
            {
                key = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE\\PhoneExtendSetting");
                // For example, a stored 1500 matches no branch, the combo stays blank, and nothing
                // is written back.
                EndkeyDelay = key.GetValue("EndCallTime").ToString();
                // Only 0, 1000, 2000 and 3000 (milliseconds) map to a combo entry; any other
                // stored delay leaves the combo text blank. Setting Text here also raises
                // TextChanged, which writes the same value straight back.
                if (EndkeyDelay == "3000")
                {
                    this.comboBox1.Text = "3 seconds";
                }
                else if (EndkeyDelay == "2000")
                {
                    this.comboBox1.Text = "2 seconds";
                }
                else if (EndkeyDelay == "1000")
                {
                    this.comboBox1.Text = "1 second";
                }
                else if (EndkeyDelay == "0")
                {
                    this.comboBox1.Text = "No Delay";
                }
            }
            catch (Exception)
            {
                key = Registry.LocalMachine.CreateSubKey(@"Software\HTC\PHONE\\PhoneExtendSetting");
                key.SetValue("EndCallTime", 0, RegistryValueKind.DWord);
                // Setting the text also fires comboBox1_TextChanged, which writes 0 a second time
                // to the key just created.
                this.comboBox1.Text = "No Delay";
            }
            try
            {
                key = Registry.CurrentUser.OpenSubKey(@"ControlPanel\Phone");
                CallHistoryMax = key.GetValue("CallHistoryMax").ToString();
                // 65535 is the sentinel for "Maximum". Any other number is shown as typed, even if
                // it is not one of the combo items.
                if (CallHistoryMax == "65535")
                {
                    this.comboBox2.Text = "Maximum";
                }
                else
                {
                    // For example, a stored 250 appears as "250" even though the item list has no
                    // such entry.
                    this.comboBox2.Text = CallHistoryMax;
                }
            }
            catch (Exception)
            {
                key = Registry.CurrentUser.CreateSubKey(@"ControlPanel\Phone");
                // 65535 is the same value comboBox2_SelectedValueChanged writes for "Maximum".
                key.SetValue("CallHistoryMax", 65535, RegistryValueKind.DWord);
                this.comboBox2.Text = "Maximum";
            }
            // A failure here is swallowed without writing a default, so comboBox3 stays empty when
            // CallIDMatch is absent.
            try
            {
                key = Registry.CurrentUser.OpenSubKey(@"ControlPanel\Phone");
                IDmatch = key.GetValue("CallIDMatch").ToString();
                // The value is shown as stored, with no check against the 5 to 15 item list.
                this.comboBox3.Text = IDmatch;
            }
            catch (Exception)
            {

            }
            // Any missing key or value in this group lands in the catch. Unlike the other
            // settings, nothing is written back here, so the registry stays untouched until a
            // recording picture is tapped.
            try
            {
                key = Registry.LocalMachine.OpenSubKey(@"Drivers\BuiltIn\WaveDev");
                Record = key.GetValue("VocRecPath").ToString();
                // Each of these opens returns null when its key is absent, and the next GetValue
                // call then throws into the catch.
                RegistryKey key1 = Registry.LocalMachine.OpenSubKey(@"System\AudioRecording");
                Record1 = key1.GetValue("Enabled").ToString();
                RegistryKey key2 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Voice");
                Record2 = key2.GetValue("EnableCallRecordMenuItem").ToString();
                // Both Voice values are read from the same opened key, so one missing Voice key
                // skips both reads.
                Record3 = key2.GetValue("AllowInCallRecording").ToString();

                // Recording shows as on only when all four values match: VocRecPath 2, and
                // Enabled, EnableCallRecordMenuItem and AllowInCallRecording all 1. Any other
                // combination, or any missing key or value, shows the off picture.
                if (Record == "2" && Record1 == "1" && Record2 == "1" && Record3 == "1")
                {
                    this.bt4bat.Visible = true;
                    this.bt4tat.Visible = false;
                }
                else 
                {
                    this.bt4bat.Visible = false;
                    this.bt4tat.Visible = true;
                }
            }
            catch (Exception)
            {
                // This shows the same off picture as the else branch, without creating or writing
                // any key.
                this.bt4bat.Visible = false;
                this.bt4tat.Visible = true;
            }
        }
        /// <summary>
        /// Each click handler writes its registry value first and only then swaps the visible
        /// picture. If the write throws, the displayed switch keeps its old state.
        /// </summary>
        private void bt1tat_Click(object sender, EventArgs e)
        {
            // The key is opened for writing but not created, so it must already exist; the
            // constructor creates it on a failed read.
            RegistryKey rkp = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE",true);
            // A value of 1 is the only one the constructor reads as on.
            rkp.SetValue("FaceDownMuteRing", 1, RegistryValueKind.DWord);
            this.bt1bat.Visible = true;
            this.bt1tat.Visible = false;
        }

        private void bt1bat_Click(object sender, EventArgs e)
        {
            RegistryKey rkp = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE",true);
            // The constructor treats every value other than "1" as off, so 0 here shows bt1tat on
            // the next load.
            rkp.SetValue("FaceDownMuteRing", 0, RegistryValueKind.DWord);
            this.bt1bat.Visible = false;
            this.bt1tat.Visible = true;
        }

        /// <summary>
        /// Tapping one picture of a pair writes that picture's value and hides it, so the next tap
        /// hits the other picture and its handler.
        /// </summary>
        private void bt2bat_Click(object sender, EventArgs e)
        {
            // InitVol 3 is the value the constructor maps to the tat picture, so the state after
            // this tap matches what a reload would show.
            RegistryKey rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\SoundCategories\RingPreview", true);
            rkp.SetValue("InitVol", 3, RegistryValueKind.DWord);
            this.bt2bat.Visible = false;
            this.bt2tat.Visible = true;
        }

        private void bt2tat_Click(object sender, EventArgs e)
        {
            RegistryKey rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\SoundCategories\RingPreview", true);
            // 5 is not 3, so on reload the constructor also shows bt2bat for this value.
            rkp.SetValue("InitVol", 5, RegistryValueKind.DWord);
            this.bt2bat.Visible = true;
            this.bt2tat.Visible = false;
        }

        private void bt3bat_Click(object sender, EventArgs e)
        {
            // InitVol 2 is the only value the constructor reads as the tat state for the in-call
            // row.
            RegistryKey rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\SoundCategories\InCall", true);
            rkp.SetValue("InitVol", 2, RegistryValueKind.DWord);
            this.bt3bat.Visible = false;
            this.bt3tat.Visible = true;
        }

        private void bt3tat_Click(object sender, EventArgs e)
        {
            RegistryKey rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\SoundCategories\InCall", true);
            // 4 is not 2, so a reload shows bt3bat, the same as after this tap.
            rkp.SetValue("InitVol", 4, RegistryValueKind.DWord);
            this.bt3bat.Visible = true;
            this.bt3tat.Visible = false;
        }

        /// <summary>
        /// Each branch needs an exact match with one of the four item texts. Any other text, such
        /// as a partly typed entry, writes nothing.
        /// </summary>
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            RegistryKey rkp;
            // The four checks are separate ifs, but the text can equal at most one item, so at
            // most one value is written per change.
            if (this.comboBox1.Text == "No Delay")
            {
                // The key is opened writable but not created, so it must already exist; the
                // constructor creates it when its read fails.
                rkp = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE\\PhoneExtendSetting", true);
                rkp.SetValue("EndCallTime",0, RegistryValueKind.DWord);
            }
            if (this.comboBox1.Text == "1 second")
            {
                rkp = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE\\PhoneExtendSetting", true);
                // Each item label maps to milliseconds; "1 second" is stored as 1000, which the
                // constructor maps back to the same label.
                rkp.SetValue("EndCallTime", 1000, RegistryValueKind.DWord);
            }
            if (this.comboBox1.Text == "2 seconds")
            {
                rkp = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE\\PhoneExtendSetting", true);
                rkp.SetValue("EndCallTime", 2000, RegistryValueKind.DWord);
            }
            if (this.comboBox1.Text == "3 seconds")
            {
                rkp = Registry.LocalMachine.OpenSubKey(@"Software\HTC\PHONE\\PhoneExtendSetting", true);
                rkp.SetValue("EndCallTime", 3000, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// "Maximum" is stored as 65535. Every other item is a numeric string passed through as a
        /// DWord, for example "5000" becomes 5000.
        /// </summary>
        private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            RegistryKey rkp;
            if (this.comboBox2.Text == "Maximum")
            {

                // The ControlPanel\Phone key must already exist, since it is only opened here; the
                // constructor creates it when CallHistoryMax is missing.
                rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\Phone", true);
                rkp.SetValue("CallHistoryMax", 65535, RegistryValueKind.DWord);
            }
            else
            {
                rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\Phone", true);
                // The text is handed to SetValue as a string with the DWord kind, so the registry
                // layer turns it into a number; for example "500" is stored as 500.
                rkp.SetValue("CallHistoryMax", this.comboBox2.Text, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// The selected text, 5 to 15 in the item list, is stored as the digit count.
        /// </summary>
        private void comboBox3_SelectedValueChanged(object sender, EventArgs e)
        {
            // This key is opened, not created. The constructor does not create it when CallIDMatch
            // is missing, but it does when CallHistoryMax is missing.
            RegistryKey rkp = Registry.CurrentUser.OpenSubKey(@"ControlPanel\Phone", true);
            // For example, picking "12" stores 12, which the constructor later shows as "12".
            rkp.SetValue("CallIDMatch",this.comboBox3.Text, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Turns recording off in three places: AudioRecording\Enabled, WaveDev\VocRecPath and the
        /// two Voice values. CreateSubKey opens the key if it already exists or creates it if not.
        /// </summary>
        private void bt4bat_Click(object sender, EventArgs e)
        {
            // System is opened writable so CreateSubKey can add AudioRecording beneath it if it is
            // missing.
            RegistryKey rkp = Registry.LocalMachine.OpenSubKey(@"System", true);
            RegistryKey key = rkp.CreateSubKey("AudioRecording");
            key.SetValue("Enabled", 0, RegistryValueKind.DWord);
            // The child key is closed before its parent; every key opened in this handler is
            // closed before the pictures swap.
            key.Close();
            rkp.Close();
            // Unlike AudioRecording and Voice, WaveDev is opened rather than created, so it must
            // already exist for this handler to finish.
            RegistryKey rkp2 = Registry.LocalMachine.OpenSubKey(@"Drivers\BuiltIn\WaveDev", true);

            // The constructor counts only VocRecPath 2 as on, so 0 is read as off on the next
            // load.
            rkp2.SetValue("VocRecPath", 0 , RegistryValueKind.DWord);
            rkp2.Close();


            RegistryKey  rkp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft",true);
            // If a later step throws, the values written in earlier steps stay in the registry and
            // the pictures do not swap.
            RegistryKey key1 = rkp1.CreateSubKey("Voice");
            key1.SetValue("EnableCallRecordMenuItem",0, RegistryValueKind.DWord);
            key1.SetValue("AllowInCallRecording", 0, RegistryValueKind.DWord);
            key1.Close();
            rkp1.Close();
            
            // The off picture is shown only after all three groups are written.
            this.bt4bat.Visible = false;
            this.bt4tat.Visible = true;

        }

        /// <summary>
        /// Mirror of bt4bat_Click with the "on" values: Enabled 1, VocRecPath 2, and both Voice
        /// values 1. These are the same values the constructor checks for.
        /// </summary>
        private void bt4tat_Click(object sender, EventArgs e)
        {
            // The same three-step order as bt4bat_Click, which leaves the same partial state if a
            // later step fails.
            RegistryKey rkp = Registry.LocalMachine.OpenSubKey(@"System", true);
            RegistryKey key = rkp.CreateSubKey("AudioRecording");
            key.SetValue("Enabled", 1, RegistryValueKind.DWord);
            key.Close();
            rkp.Close();
            RegistryKey rkp2 = Registry.LocalMachine.OpenSubKey(@"Drivers\BuiltIn\WaveDev", true);

            // 2 is the only VocRecPath value that lets the constructor show this row as on.
            rkp2.SetValue("VocRecPath", 2, RegistryValueKind.DWord);
            rkp2.Close();


            RegistryKey rkp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft", true);
            RegistryKey key1 = rkp1.CreateSubKey("Voice");
            // Both Voice values must be 1, together with Enabled 1 and VocRecPath 2, for the
            // constructor's four-way check to pass.
            key1.SetValue("EnableCallRecordMenuItem", 1, RegistryValueKind.DWord);
            key1.SetValue("AllowInCallRecording", 1, RegistryValueKind.DWord);
            key1.Close();
            rkp1.Close();

            // The pictures swap only after every write and close has succeeded.
            this.bt4bat.Visible = true;
            this.bt4tat.Visible = false;
        }
        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Bitmaps assigned in the constructor
            // belong to the PictureBoxes.
            if (disposing && (components != null))
            {
                // InitializeComponent adds nothing to components, so this branch only runs if
                // something else assigns it.
                components.Dispose();
            }
            // The base call runs on every path, including when disposing is false, so the form's
            // own teardown is never skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.chiakhoang1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bt1tat = new System.Windows.Forms.PictureBox();
            this.bt1bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang2 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bt2tat = new System.Windows.Forms.PictureBox();
            this.bt2bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang3 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.bt3tat = new System.Windows.Forms.PictureBox();
            this.bt3bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang4 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chiakhoang6 = new System.Windows.Forms.PictureBox();
            this.chiakhoang5 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.chiakhoang7 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.chiakhoang8 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chiakhoang9 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.bt4tat = new System.Windows.Forms.PictureBox();
            this.bt4bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang10 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DimGray;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(454, 40);
            this.label1.Text = "Phone Settings";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chiakhoang1
            // 
            this.chiakhoang1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang1.Location = new System.Drawing.Point(0, 40);
            this.chiakhoang1.Name = "chiakhoang1";
            this.chiakhoang1.Size = new System.Drawing.Size(454, 8);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.bt1tat);
            this.panel1.Controls.Add(this.bt1bat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(454, 78);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label4.Location = new System.Drawing.Point(0, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(214, 46);
            this.label4.Text = "Switch Mute Call on phone flipped face down";
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(214, 32);
            this.label5.Text = "Multe Call";
            // 
            // bt1tat
            // 
            this.bt1tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt1tat.Location = new System.Drawing.Point(214, 0);
            this.bt1tat.Name = "bt1tat";
            this.bt1tat.Size = new System.Drawing.Size(120, 78);
            this.bt1tat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt1tat.Visible = false;
            this.bt1tat.Click += new System.EventHandler(this.bt1tat_Click);
            // 
            // bt1bat
            // 
            this.bt1bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt1bat.Location = new System.Drawing.Point(334, 0);
            this.bt1bat.Name = "bt1bat";
            this.bt1bat.Size = new System.Drawing.Size(120, 78);
            this.bt1bat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt1bat.Visible = false;
            this.bt1bat.Click += new System.EventHandler(this.bt1bat_Click);
            // 
            // chiakhoang2
            // 
            this.chiakhoang2.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang2.Location = new System.Drawing.Point(0, 126);
            this.chiakhoang2.Name = "chiakhoang2";
            this.chiakhoang2.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.bt2tat);
            this.panel2.Controls.Add(this.bt2bat);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 142);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(454, 62);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Location = new System.Drawing.Point(0, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 30);
            this.label2.Text = "Setting ringtone times without delay";
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 32);
            this.label3.Text = "Ring Tone";
            // 
            // bt2tat
            // 
            this.bt2tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt2tat.Location = new System.Drawing.Point(214, 0);
            this.bt2tat.Name = "bt2tat";
            this.bt2tat.Size = new System.Drawing.Size(120, 62);
            this.bt2tat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt2tat.Visible = false;
            this.bt2tat.Click += new System.EventHandler(this.bt2tat_Click);
            // 
            // bt2bat
            // 
            this.bt2bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt2bat.Location = new System.Drawing.Point(334, 0);
            this.bt2bat.Name = "bt2bat";
            this.bt2bat.Size = new System.Drawing.Size(120, 62);
            this.bt2bat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt2bat.Visible = false;
            this.bt2bat.Click += new System.EventHandler(this.bt2bat_Click);
            // 
            // chiakhoang3
            // 
            this.chiakhoang3.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang3.Location = new System.Drawing.Point(0, 204);
            this.chiakhoang3.Name = "chiakhoang3";
            this.chiakhoang3.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.bt3tat);
            this.panel3.Controls.Add(this.bt3bat);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 220);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(454, 62);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Location = new System.Drawing.Point(0, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(214, 30);
            this.label6.Text = "Increase volume during call";
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(214, 32);
            this.label7.Text = "Volume Call";
            // 
            // bt3tat
            // 
            this.bt3tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt3tat.Location = new System.Drawing.Point(214, 0);
            this.bt3tat.Name = "bt3tat";
            this.bt3tat.Size = new System.Drawing.Size(120, 62);
            this.bt3tat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt3tat.Visible = false;
            this.bt3tat.Click += new System.EventHandler(this.bt3tat_Click);
            // 
            // bt3bat
            // 
            this.bt3bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt3bat.Location = new System.Drawing.Point(334, 0);
            this.bt3bat.Name = "bt3bat";
            this.bt3bat.Size = new System.Drawing.Size(120, 62);
            this.bt3bat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt3bat.Visible = false;
            this.bt3bat.Click += new System.EventHandler(this.bt3bat_Click);
            // 
            // chiakhoang4
            // 
            this.chiakhoang4.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang4.Location = new System.Drawing.Point(0, 282);
            this.chiakhoang4.Name = "chiakhoang4";
            this.chiakhoang4.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.DimGray;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(0, 298);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(454, 40);
            this.label8.Text = "More Settings";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chiakhoang6
            // 
            this.chiakhoang6.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang6.Location = new System.Drawing.Point(0, 338);
            this.chiakhoang6.Name = "chiakhoang6";
            this.chiakhoang6.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // chiakhoang5
            // 
            this.chiakhoang5.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang5.Location = new System.Drawing.Point(0, 409);
            this.chiakhoang5.Name = "chiakhoang5";
            this.chiakhoang5.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.comboBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 354);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(454, 55);
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(246, 27);
            this.label9.Text = "End Call Delay";
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label10.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label10.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label10.Location = new System.Drawing.Point(0, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(246, 28);
            this.label10.Text = "Times delay when put endkey";
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBox1.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.comboBox1.ForeColor = System.Drawing.Color.DimGray;
            this.comboBox1.Items.Add("3 seconds");
            this.comboBox1.Items.Add("2 seconds");
            this.comboBox1.Items.Add("1 second");
            this.comboBox1.Items.Add("No Delay");
            this.comboBox1.Location = new System.Drawing.Point(246, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(208, 54);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.comboBox2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 425);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(454, 55);
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Left;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(246, 27);
            this.label12.Text = "Call History";
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label11.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label11.Location = new System.Drawing.Point(0, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(246, 28);
            this.label11.Text = "Maximum number of history";
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.comboBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBox2.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.comboBox2.ForeColor = System.Drawing.Color.DimGray;
            this.comboBox2.Items.Add("Maximum");
            this.comboBox2.Items.Add("50000");
            this.comboBox2.Items.Add("40000");
            this.comboBox2.Items.Add("30000");
            this.comboBox2.Items.Add("20000");
            this.comboBox2.Items.Add("10000");
            this.comboBox2.Items.Add("5000");
            this.comboBox2.Items.Add("3000");
            this.comboBox2.Items.Add("2000");
            this.comboBox2.Items.Add("1000");
            this.comboBox2.Items.Add("500");
            this.comboBox2.Location = new System.Drawing.Point(246, 0);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(208, 54);
            this.comboBox2.TabIndex = 10;
            this.comboBox2.SelectedValueChanged += new System.EventHandler(this.comboBox2_SelectedValueChanged);
            // 
            // chiakhoang7
            // 
            this.chiakhoang7.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang7.Location = new System.Drawing.Point(0, 480);
            this.chiakhoang7.Name = "chiakhoang7";
            this.chiakhoang7.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.comboBox3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 496);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(454, 55);
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(246, 27);
            this.label13.Text = "Call ID Match";
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label14.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label14.Location = new System.Drawing.Point(0, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(246, 28);
            this.label14.Text = "Digits used for call ID matches";
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.comboBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBox3.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.comboBox3.ForeColor = System.Drawing.Color.DimGray;
            this.comboBox3.Items.Add("15");
            this.comboBox3.Items.Add("14");
            this.comboBox3.Items.Add("13");
            this.comboBox3.Items.Add("12");
            this.comboBox3.Items.Add("11");
            this.comboBox3.Items.Add("10");
            this.comboBox3.Items.Add("9");
            this.comboBox3.Items.Add("8");
            this.comboBox3.Items.Add("7");
            this.comboBox3.Items.Add("6");
            this.comboBox3.Items.Add("5");
            this.comboBox3.Location = new System.Drawing.Point(246, 0);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(208, 54);
            this.comboBox3.TabIndex = 10;
            this.comboBox3.SelectedValueChanged += new System.EventHandler(this.comboBox3_SelectedValueChanged);
            // 
            // chiakhoang8
            // 
            this.chiakhoang8.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang8.Location = new System.Drawing.Point(0, 551);
            this.chiakhoang8.Name = "chiakhoang8";
            this.chiakhoang8.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.DimGray;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(0, 567);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(454, 40);
            this.label15.Text = "Phone Recoder";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chiakhoang9
            // 
            this.chiakhoang9.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang9.Location = new System.Drawing.Point(0, 607);
            this.chiakhoang9.Name = "chiakhoang9";
            this.chiakhoang9.Size = new System.Drawing.Size(454, 8);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label16);
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.bt4tat);
            this.panel7.Controls.Add(this.bt4bat);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 615);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(454, 62);
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Left;
            this.label16.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label16.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label16.Location = new System.Drawing.Point(0, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(214, 30);
            this.label16.Text = "Enable Record Menu";
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(214, 32);
            this.label17.Text = "Phone Record";
            // 
            // bt4tat
            // 
            this.bt4tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt4tat.Location = new System.Drawing.Point(214, 0);
            this.bt4tat.Name = "bt4tat";
            this.bt4tat.Size = new System.Drawing.Size(120, 62);
            this.bt4tat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt4tat.Visible = false;
            this.bt4tat.Click += new System.EventHandler(this.bt4tat_Click);
            // 
            // bt4bat
            // 
            this.bt4bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt4bat.Location = new System.Drawing.Point(334, 0);
            this.bt4bat.Name = "bt4bat";
            this.bt4bat.Size = new System.Drawing.Size(120, 62);
            this.bt4bat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bt4bat.Visible = false;
            this.bt4bat.Click += new System.EventHandler(this.bt4bat_Click);
            // 
            // chiakhoang10
            // 
            this.chiakhoang10.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang10.Location = new System.Drawing.Point(0, 677);
            this.chiakhoang10.Name = "chiakhoang10";
            this.chiakhoang10.Size = new System.Drawing.Size(454, 16);
            this.chiakhoang10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // PhoneSettingAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.Controls.Add(this.chiakhoang10);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.chiakhoang9);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.chiakhoang8);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.chiakhoang7);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.chiakhoang5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.chiakhoang6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.chiakhoang4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chiakhoang3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chiakhoang2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chiakhoang1);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 52);
            this.Name = "PhoneSettingAdvanced";
            this.Text = "Setting";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
