/*
 * Presents a settings form whose rows mirror Bluetooth registry values: four on/off rows shown as
 * paired pictures, a device-name box, and two combos for bitpool and sample rate. The constructor
 * builds the controls and loads the bitmaps from an Images folder beside the executable. It then
 * reads each value and shows the matching picture or label, falling back to off or blank when a
 * read fails. Click, text and selection handlers write the chosen value straight back to the same
 * key and swap the visible picture. Constructor and handlers share only the key paths, value names
 * and combo label strings, which must stay in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Topaz_Setting_Tool
{
	/// <summary>
	/// Summary description for BlueTooth.
	/// </summary>
	public class BlueTooth : System.Windows.Forms.Form
	{
      /// <summary>
      /// ObexSetting, UseJointStereo, PowerSave, PowerSave1, Bitpool, SampleRateSetting and NameBT
      /// hold the text the constructor read. The handlers write new registry values without
      /// updating these fields.
      /// </summary>
      public String ObexSetting;
      public String UseJointStereo;
      public String SampleRate;
      public String PowerSave1;
       public String PowerSave;
       public String Bitpool;
       public String NameBT;
        public String SampleRateSetting;
      /// <summary>
      /// Folder of the running assembly, set in the constructor and used only to build the Images
      /// paths.
      /// </summary>
      public string path;
		/// <summary>
		/// Becomes the form's Menu in InitializeComponent. No items are added to it.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;

       /// <summary>
       /// Header label reading BlueTooth Settings, docked at the very top of the form.
       /// </summary>
       private System.Windows.Forms.Label label3;
		/// <summary>
		/// The chiakhoang pictures are the strips between rows, and most of them get the dashed
		/// divider bitmap in the constructor.
		/// </summary>
		private System.Windows.Forms.PictureBox chiakhoang1;
    	/// <summary>
    	/// Holds the first on/off row: label1 fills the width the bt1 pictures leave, and the
    	/// pictures are docked to the right edge.
    	/// </summary>
    	private System.Windows.Forms.Panel panel2;





		private System.Windows.Forms.Label label1;


		
		/// <summary>
		/// A click on whichever picture of the pair is visible writes the opposite value and shows
		/// the other picture.
		/// </summary>
		private System.Windows.Forms.PictureBox bt1tat;
		private System.Windows.Forms.PictureBox bt1bat;






		private System.Windows.Forms.PictureBox chiakhoang3;
		/// <summary>
		/// Carries the Use Joint Stereo row with the bt2 pair.
		/// </summary>
		private System.Windows.Forms.Panel panel1;




		private System.Windows.Forms.Label label2;
       private System.Windows.Forms.PictureBox bt2tat;
       private System.Windows.Forms.PictureBox bt2bat;







		private System.Windows.Forms.PictureBox chiakhoang2;
		/// <summary>
		/// Carries the Audio Gateway Service row, whose bt3 pair writes PowerSave under
		/// Services\BTAGSVC.
		/// </summary>
		private System.Windows.Forms.Panel panel3;





		private System.Windows.Forms.Label label4;
       private System.Windows.Forms.PictureBox bt3tat;
       private System.Windows.Forms.PictureBox bt3bat;







		private System.Windows.Forms.PictureBox chiakhoang4;
		/// <summary>
		/// Carries the Audio Gateway Power Save row, whose bt4 pair writes PowerSave under
		/// Bluetooth\AudioGateway.
		/// </summary>
		private System.Windows.Forms.Panel panel4;





		private System.Windows.Forms.Label label5;
       private System.Windows.Forms.PictureBox bt4tat;
       private System.Windows.Forms.PictureBox bt4bat;







		/// <summary>
		/// Chiakhoang5 and Chiakhoang6 sit around the More Settings header label6 and are given no
		/// bitmap in the constructor.
		/// </summary>
		private System.Windows.Forms.PictureBox Chiakhoang5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox Chiakhoang6;
		/// <summary>
		/// Device name row: label7 fills the left, and textBox1 is docked right.
		/// </summary>
		private System.Windows.Forms.Panel panel5;





		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox1;







		private System.Windows.Forms.PictureBox chiakhoang7;
		/// <summary>
		/// Bitpool row holding comboBox1.
		/// </summary>
		private System.Windows.Forms.Panel panel6;
        



		private System.Windows.Forms.Label label8;
        /// <summary>
        /// The items run from Very High down to Very Low. The handler compares Text, not the index,
        /// so their order does not change what is written.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;






		private System.Windows.Forms.PictureBox chiakhoang8;
		/// <summary>
		/// Sample rate row holding comboBox2.
		/// </summary>
		private System.Windows.Forms.Panel panel7;




		private System.Windows.Forms.Label label9;

        /// <summary>
        /// Its items are 48000 MHZ, 44100 MHZ and Default, and the handler matches them by text.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox2;







		/// <summary>
		/// Controls are added to the form in reverse order with Dock Top, so label3 sits at the top
		/// and this last divider at the bottom.
		/// </summary>
		private System.Windows.Forms.PictureBox chiakhoang9;






		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run before anything else here, because every later line assigns
		/// to controls it creates.
		/// </summary>
		public BlueTooth()
		{
			//
			// Required for Windows Form Designer support
			//
         InitializeComponent();

          // Images are loaded from an Images folder beside the executable. CodeBase gives the
          // assembly's location, and GetDirectoryName strips the file name so the relative paths
          // can be appended.
          path = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

          // Every divider and toggle bitmap must exist under that folder. A missing file makes the
          // Bitmap constructor throw before any registry value is read.
          chiakhoang1.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          chiakhoang2.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          chiakhoang3.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          chiakhoang4.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          chiakhoang7.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          chiakhoang8.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          chiakhoang9.Image = new Bitmap(path + @"/Images/Dashed_divider_L.png");
          // The on1.png bitmap goes to every bat picture and off1.png to every tat picture, so the
          // state of a row is shown by which of its two pictures is visible.
          bt1bat.Image = new Bitmap(path + @"/Images/on1.png");
          bt2bat.Image = new Bitmap(path + @"/Images/on1.png");
          bt3bat.Image = new Bitmap(path + @"/Images/on1.png");
          bt4bat.Image = new Bitmap(path + @"/Images/on1.png");
          bt1tat.Image = new Bitmap(path + @"/Images/off1.png");
          bt2tat.Image = new Bitmap(path + @"/Images/off1.png");
          bt3tat.Image = new Bitmap(path + @"/Images/off1.png");
          bt4tat.Image = new Bitmap(path + @"/Images/off1.png");

         
         //obex bat
         try
         {
            // Each on/off row has two pictures: "bat" is the on image and "tat" the off image.
            // Exactly one of them must end up visible, because the designer starts both hidden.
            // Every branch and the catch below set one visible and the other hidden.
            RegistryKey RegKey_Status = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Obex");
            // The value is compared as text. A DWORD written by the click handlers reads back as
            // "1" or "0". If the key or value is absent, the resulting exception falls into the
            // catch, so the row shows off.
            ObexSetting=RegKey_Status.GetValue("IsEnabled").ToString();
            // Only the exact string "1" counts as on. Any other stored value, such as 2, shows the
            // off image.
            if (ObexSetting == @"1")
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
            // Missing key, missing value or unreadable value all display as off. Nothing is
            // written back here.
            bt1bat.Visible = false;
            bt1tat.Visible = true;

         }


         //use joint bat
         try
         {
            // The A2DP\Settings key is read by three sections: joint stereo, bitpool and sample
            // rate. Each opens it separately, so a failure in one leaves the others unaffected.
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings");
            // UseJointStereo controls only the bt2 pair. Any text other than 1 shows off, the same
            // rule as the Obex row.
            UseJointStereo=RegKey.GetValue("UseJointStereo").ToString();
            if (UseJointStereo == @"1")
            {
                bt2bat.Visible = true;
                bt2tat.Visible = false;
            }
            else
            {
                bt2bat.Visible = false;
                bt2tat.Visible = true;
            }

         }
         catch (Exception e) 
         { 
            bt2bat.Visible = false;
            bt2tat.Visible = true;

         }


         
          
         //btagsvc
         try
         {
            // This section and the next both read a value named PowerSave, but from different
            // keys. PowerSave feeds the "Audio Gateway Service" row and PowerSave1 feeds the
            // "Audio Gateway Power Save" row.
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Services\BTAGSVC");
            // The path starts at the LocalMachine root, not under Software, and it is the key the
            // bt3 handlers create.
            PowerSave=RegKey.GetValue("PowerSave").ToString();
            if (PowerSave == @"1")
            {
                bt3bat.Visible = true;
                bt3tat.Visible = false;
            }
            else
            {
               bt3bat.Visible = false;
               bt3tat.Visible = true;
            }

         }
         catch (Exception e) 
         { 
            bt3bat.Visible = false;
            bt3tat.Visible = true;

         }

        
         //audio gateway power save
         try
         {
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\AudioGateway");
            // Stored in PowerSave1 so it does not overwrite PowerSave from the section above.
            PowerSave1=RegKey.GetValue("PowerSave").ToString();
            if (PowerSave1 == @"1")
            {
                bt4bat.Visible = true;
                bt4tat.Visible = false;
            }
            else
            {
                bt4bat.Visible = false;
                bt4tat.Visible = true;
            }

         }
         catch (Exception e) 
         { 
            bt4bat.Visible = false;
            bt4tat.Visible = true;

         }

         //BITPOOL
         try
         {
            // A fresh handle on the same key, so even when UseJointStereo alone is missing,
            // BitPool is still read here.
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings");
            // Only the five bitpool values that the combo handler writes are recognised: 30, 48,
            // 64, 70 and 76. Any other number leaves the combo text as the designer left it.
            Bitpool=RegKey.GetValue("BitPool").ToString();

           // The display strings here must match the comboBox1 items and the strings tested in
           // comboBox1_SelectedValueChanged exactly. A mismatch breaks the round trip between
           // stored number and shown label.
           if (Bitpool == "30")
           {
              // The five checks are separate ifs. The stored text can equal at most one of them,
              // so at most one assignment runs.
              comboBox1.Text = "Very Low";
           }
           
           if (Bitpool == "48")
           {
              comboBox1.Text = "Low";
           }

           if (Bitpool == "64")
           {
              comboBox1.Text = "Medium";
           }

           if (Bitpool == "70")
           {
              comboBox1.Text = "High";
           }

           if (Bitpool == "76")
           {
              comboBox1.Text = "Very High";
           }


         }
         catch (Exception e) 
         { 
            // When the key is missing, the combo is shown blank rather than with a guessed level.
            comboBox1.Text = "";
         }

         
         
         //sampleRate
         try
         {
            // The third opening of A2DP\Settings. A missing SampleRate value blanks only
            // comboBox2.
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings");
            // A stored 0 is shown as "Default". Only 0, 48000 and 44100 are recognised, the same
            // three values the handler writes.
            SampleRateSetting=RegKey.GetValue("SampleRate").ToString();

           // These labels must stay identical to the comboBox2 items and to the strings tested in
           // comboBox2_SelectedValueChanged.
           if (SampleRateSetting == "0")
           {
              comboBox2.Text = "Default";
           }
           
           if (SampleRateSetting == "48000")
           {
              comboBox2.Text = "48000 MHZ";
           }

           if (SampleRateSetting == "44100")
           {
              comboBox2.Text = "44100 MHZ";
           }


         }
         catch (Exception e) 
         { 
            // Even if this assignment raises the combo's change event, empty text matches no label
            // in the handler, so nothing is written.
            comboBox2.Text = "";
         }



        //NAME BLUETOOTH
         try
         {
            RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Bluetooth\Settings");
            // LocalName lives under CurrentUser, unlike the A2DP values under LocalMachine.
            // textBox1_TextChanged writes to this same key.
            NameBT=RegKey.GetValue("LocalName").ToString();
            // Assigning Text raises TextChanged, so textBox1_TextChanged writes the value just
            // read back to the registry once during construction.
            textBox1.Text = NameBT;
         }
         catch (Exception e) 
         { 
            // An empty box is shown when no name is stored. An empty string is only written if the
            // user edits the box.
            textBox1.Text = "";
         }

		}

		

     /// <summary>
     /// Clicking the on image turns the setting off, and clicking the off image turns it on. Each
     /// handler writes the new value first and then swaps the visible picture.
     /// </summary>
     private void bt1bat_Click(object sender, System.EventArgs e)
     {
         // CreateSubKey opens Obex if it exists and creates it if it does not, so turning
         // reception on or off works even when the key was never present.
         RegistryKey SoftBTemp = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft", true);
         RegistryKey RegKey = SoftBTemp.CreateSubKey("Obex");
         RegKey.SetValue(@"IsEnabled", 0, RegistryValueKind.DWord);
         bt1bat.Visible = false;
         bt1tat.Visible = true;
     }

     /// <summary>
     /// Mirror of bt1bat_Click: it uses the same CreateSubKey path, writes 1 and shows the on
     /// picture.
     /// </summary>
     private void bt1tat_Click(object sender, System.EventArgs e)
     {
         RegistryKey SoftBTemp = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft", true);
         RegistryKey RegKey = SoftBTemp.CreateSubKey("Obex");
         RegKey.SetValue(@"IsEnabled", 1, RegistryValueKind.DWord);
         bt1bat.Visible = true;
         bt1tat.Visible = false;

     }

     /// <summary>
     /// This handler opens Settings directly, without creating it. The on image is only visible
     /// after the constructor read the key successfully or after bt2tat_Click created it.
     /// </summary>
     private void bt2bat_Click(object sender, System.EventArgs e)
     {
         RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
         RegKey.SetValue(@"UseJointStereo", 0, RegistryValueKind.DWord);
         bt2bat.Visible = false;
         bt2tat.Visible = true;
     }

     private void bt2tat_Click(object sender, System.EventArgs e)
     {
         // Each level of the path is created in turn, first A2DP and then Settings, before
         // Settings is opened for writing. OpenSubKey on a path that does not exist yields no key,
         // which is why the creation comes first.
         RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
         SoftBTemp.CreateSubKey("A2DP");
         RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
         SoftBTemp1.CreateSubKey("Settings");
         RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
         // Writing 1 matters because the constructor's exact comparison with 1 needs it to show
         // this row as on.
         RegKey.SetValue(@"UseJointStereo", 1, RegistryValueKind.DWord);
         bt2bat.Visible = true;
         bt2tat.Visible = false;
         

     }

     /// <summary>
     /// The write goes to the same \Services\BTAGSVC key the constructor reads. A value of 1 shows
     /// this row as on.
     /// </summary>
     private void bt3bat_Click(object sender, System.EventArgs e)
     {
         // Unlike bt2bat_Click, this handler creates the key when it is missing, so either picture
         // of this row can write.
         RegistryKey RegKey = Registry.LocalMachine.CreateSubKey(@"Services\BTAGSVC");
         RegKey.SetValue(@"PowerSave", 0, RegistryValueKind.DWord);
         bt3bat.Visible = false;
         bt3tat.Visible = true;
     }

     /// <summary>
     /// Writes 1, the value the constructor shows as on.
     /// </summary>
     private void bt3tat_Click(object sender, System.EventArgs e)
     {
         RegistryKey RegKey = Registry.LocalMachine.CreateSubKey(@"Services\BTAGSVC");
         RegKey.SetValue(@"PowerSave", 1, RegistryValueKind.DWord);
         bt3bat.Visible = true;
         bt3tat.Visible = false;
     }

     /// <summary>
     /// This key is separate from BTAGSVC even though the value name is the same.
     /// </summary>
     private void bt4bat_Click(object sender, System.EventArgs e)
     {
         RegistryKey RegKey = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Bluetooth\AudioGateway");
         RegKey.SetValue(@"PowerSave", 0, RegistryValueKind.DWord);
         bt4bat.Visible = false;
         bt4tat.Visible = true;
     }

     private void bt4tat_Click(object sender, System.EventArgs e)
     {
         // Same key and value name as bt4bat_Click, but writing 1.
         RegistryKey RegKey = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Bluetooth\AudioGateway");
         RegKey.SetValue(@"PowerSave", 1, RegistryValueKind.DWord);
         bt4bat.Visible = true;
         bt4tat.Visible = false;
     }
	
     /// <summary>
     /// The selected label is mapped back to its bitpool number: Very Low→30, Low→48, Medium→64,
     /// High→70, Very High→76. Text matching no label writes nothing.
     /// </summary>
     private void comboBox1_SelectedValueChanged(object sender, System.EventArgs e)
     {
        // Each branch repeats the full open-and-create sequence. Changing the key path means
        // changing all five branches, comboBox2_SelectedValueChanged, bt2tat_Click and the
        // constructor.
        if (comboBox1.Text == "Very Low")
         {
             // The same create-each-level sequence as bt2tat_Click runs before each write, so the
             // A2DP\Settings key exists when it is opened for writing.
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             // CreateSubKey on an existing key just opens it, so this sequence also works when
             // A2DP and Settings already exist.
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             // Stored as a DWORD, so the constructor's ToString gives 30, the text it compares
             // against.
             RegKey.SetValue(@"BitPool", 30, RegistryValueKind.DWord);
         }

         if (comboBox1.Text == "Low")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             RegKey.SetValue(@"BitPool", 48, RegistryValueKind.DWord);
         }

         if (comboBox1.Text == "Medium")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             RegKey.SetValue(@"BitPool", 64, RegistryValueKind.DWord);
         }

         if (comboBox1.Text == "High")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             RegKey.SetValue(@"BitPool", 70, RegistryValueKind.DWord);
         }

         if (comboBox1.Text == "Very High")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             RegKey.SetValue(@"BitPool", 76, RegistryValueKind.DWord);
         }
     }

     /// <summary>
     /// This runs on every keystroke, so each intermediate name is stored as a string value. The
     /// last edit wins.
     /// </summary>
     private void textBox1_TextChanged(object sender, System.EventArgs e)
     {
         RegistryKey RegKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Bluetooth\Settings");
         // Stored as a string, so the constructor's ToString returns the name unchanged.
         RegKey.SetValue(@"LocalName", textBox1.Text, RegistryValueKind.String);
     }

     /// <summary>
     /// The selected label is mapped to a rate: Default→0, "48000 MHZ"→48000, "44100 MHZ"→44100.
     /// The constructor reads 0 back as Default.
     /// </summary>
     private void comboBox2_SelectedValueChanged(object sender, System.EventArgs e)
     {
         // The labels must equal the comboBox2 items character for character, MHZ suffix included,
         // or no branch writes.
         if (comboBox2.Text == "Default")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             // Zero is written as a number, read back by the constructor as the text 0 and shown
             // as Default.
             RegKey.SetValue(@"SampleRate", 0, RegistryValueKind.DWord);
         }

         if (comboBox2.Text == "48000 MHZ")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             RegKey.SetValue(@"SampleRate", 48000, RegistryValueKind.DWord);
         }

         if (comboBox2.Text == "44100 MHZ")
         {
             RegistryKey SoftBTemp = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth", true);
             SoftBTemp.CreateSubKey("A2DP");
             RegistryKey SoftBTemp1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP", true);
             SoftBTemp1.CreateSubKey("Settings");
             RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Bluetooth\A2DP\Settings", true);
             RegKey.SetValue(@"SampleRate", 44100, RegistryValueKind.DWord);
         }
     }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only on explicit disposal, not during
			// finalization. The base class then releases the form itself.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label3 = new System.Windows.Forms.Label();
            this.chiakhoang1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bt1tat = new System.Windows.Forms.PictureBox();
            this.bt1bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.bt2tat = new System.Windows.Forms.PictureBox();
            this.bt2bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.bt3tat = new System.Windows.Forms.PictureBox();
            this.bt3bat = new System.Windows.Forms.PictureBox();
            this.chiakhoang4 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.bt4tat = new System.Windows.Forms.PictureBox();
            this.bt4bat = new System.Windows.Forms.PictureBox();
            this.Chiakhoang5 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Chiakhoang6 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.chiakhoang7 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.chiakhoang8 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.chiakhoang9 = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.DimGray;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(480, 44);
            this.label3.Text = "BlueTooth Settings";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chiakhoang1
            // 
            this.chiakhoang1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang1.Location = new System.Drawing.Point(0, 44);
            this.chiakhoang1.Name = "chiakhoang1";
            this.chiakhoang1.Size = new System.Drawing.Size(480, 8);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.bt1tat);
            this.panel2.Controls.Add(this.bt1bat);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 38);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 38);
            this.label1.Text = "BlueTooth Files Reception";
            // 
            // bt1tat
            // 
            this.bt1tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt1tat.Location = new System.Drawing.Point(370, 0);
            this.bt1tat.Name = "bt1tat";
            this.bt1tat.Size = new System.Drawing.Size(55, 38);
            this.bt1tat.Visible = false;
            this.bt1tat.Click += new System.EventHandler(this.bt1tat_Click);
            // 
            // bt1bat
            // 
            this.bt1bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt1bat.Location = new System.Drawing.Point(425, 0);
            this.bt1bat.Name = "bt1bat";
            this.bt1bat.Size = new System.Drawing.Size(55, 38);
            this.bt1bat.Visible = false;
            this.bt1bat.Click += new System.EventHandler(this.bt1bat_Click);
            // 
            // chiakhoang3
            // 
            this.chiakhoang3.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang3.Location = new System.Drawing.Point(0, 90);
            this.chiakhoang3.Name = "chiakhoang3";
            this.chiakhoang3.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.bt2tat);
            this.panel1.Controls.Add(this.bt2bat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 106);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 38);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(370, 38);
            this.label2.Text = "Use Joint Stereo";
            // 
            // bt2tat
            // 
            this.bt2tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt2tat.Location = new System.Drawing.Point(370, 0);
            this.bt2tat.Name = "bt2tat";
            this.bt2tat.Size = new System.Drawing.Size(55, 38);
            this.bt2tat.Visible = false;
            this.bt2tat.Click += new System.EventHandler(this.bt2tat_Click);
            // 
            // bt2bat
            // 
            this.bt2bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt2bat.Location = new System.Drawing.Point(425, 0);
            this.bt2bat.Name = "bt2bat";
            this.bt2bat.Size = new System.Drawing.Size(55, 38);
            this.bt2bat.Visible = false;
            this.bt2bat.Click += new System.EventHandler(this.bt2bat_Click);
            // 
            // chiakhoang2
            // 
            this.chiakhoang2.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang2.Location = new System.Drawing.Point(0, 144);
            this.chiakhoang2.Name = "chiakhoang2";
            this.chiakhoang2.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.bt3tat);
            this.panel3.Controls.Add(this.bt3bat);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 160);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(480, 38);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(370, 38);
            this.label4.Text = "Audio Gateway Service";
            // 
            // bt3tat
            // 
            this.bt3tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt3tat.Location = new System.Drawing.Point(370, 0);
            this.bt3tat.Name = "bt3tat";
            this.bt3tat.Size = new System.Drawing.Size(55, 38);
            this.bt3tat.Visible = false;
            this.bt3tat.Click += new System.EventHandler(this.bt3tat_Click);
            // 
            // bt3bat
            // 
            this.bt3bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt3bat.Location = new System.Drawing.Point(425, 0);
            this.bt3bat.Name = "bt3bat";
            this.bt3bat.Size = new System.Drawing.Size(55, 38);
            this.bt3bat.Visible = false;
            this.bt3bat.Click += new System.EventHandler(this.bt3bat_Click);
            // 
            // chiakhoang4
            // 
            this.chiakhoang4.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang4.Location = new System.Drawing.Point(0, 198);
            this.chiakhoang4.Name = "chiakhoang4";
            this.chiakhoang4.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.bt4tat);
            this.panel4.Controls.Add(this.bt4bat);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 214);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(480, 38);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(370, 38);
            this.label5.Text = "Audio Gateway Power Save";
            // 
            // bt4tat
            // 
            this.bt4tat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt4tat.Location = new System.Drawing.Point(370, 0);
            this.bt4tat.Name = "bt4tat";
            this.bt4tat.Size = new System.Drawing.Size(55, 38);
            this.bt4tat.Visible = false;
            this.bt4tat.Click += new System.EventHandler(this.bt4tat_Click);
            // 
            // bt4bat
            // 
            this.bt4bat.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt4bat.Location = new System.Drawing.Point(425, 0);
            this.bt4bat.Name = "bt4bat";
            this.bt4bat.Size = new System.Drawing.Size(55, 38);
            this.bt4bat.Visible = false;
            this.bt4bat.Click += new System.EventHandler(this.bt4bat_Click);
            // 
            // Chiakhoang5
            // 
            this.Chiakhoang5.Dock = System.Windows.Forms.DockStyle.Top;
            this.Chiakhoang5.Location = new System.Drawing.Point(0, 252);
            this.Chiakhoang5.Name = "Chiakhoang5";
            this.Chiakhoang5.Size = new System.Drawing.Size(480, 16);
            this.Chiakhoang5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DimGray;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 268);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(480, 44);
            this.label6.Text = "More Settings";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Chiakhoang6
            // 
            this.Chiakhoang6.Dock = System.Windows.Forms.DockStyle.Top;
            this.Chiakhoang6.Location = new System.Drawing.Point(0, 312);
            this.Chiakhoang6.Name = "Chiakhoang6";
            this.Chiakhoang6.Size = new System.Drawing.Size(480, 16);
            this.Chiakhoang6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.textBox1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 328);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(480, 42);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(254, 42);
            this.label7.Text = "BlueTooth Device Name :";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBox1.ForeColor = System.Drawing.Color.DimGray;
            this.textBox1.Location = new System.Drawing.Point(254, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(226, 41);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // chiakhoang7
            // 
            this.chiakhoang7.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang7.Location = new System.Drawing.Point(0, 370);
            this.chiakhoang7.Name = "chiakhoang7";
            this.chiakhoang7.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.comboBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 386);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(480, 42);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(254, 42);
            this.label8.Text = "BlueTooth Bitpool :";
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBox1.ForeColor = System.Drawing.Color.DimGray;
            this.comboBox1.Items.Add("Very High");
            this.comboBox1.Items.Add("High");
            this.comboBox1.Items.Add("Medium");
            this.comboBox1.Items.Add("Low");
            this.comboBox1.Items.Add("Very Low");
            this.comboBox1.Location = new System.Drawing.Point(254, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(226, 41);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
            // 
            // chiakhoang8
            // 
            this.chiakhoang8.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang8.Location = new System.Drawing.Point(0, 428);
            this.chiakhoang8.Name = "chiakhoang8";
            this.chiakhoang8.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.comboBox2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 444);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(480, 42);
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(254, 42);
            this.label9.Text = "BlueTooth SampleRate :";
            // 
            // comboBox2
            // 
            this.comboBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBox2.ForeColor = System.Drawing.Color.DimGray;
            this.comboBox2.Items.Add("48000 MHZ");
            this.comboBox2.Items.Add("44100 MHZ");
            this.comboBox2.Items.Add("Default");
            this.comboBox2.Location = new System.Drawing.Point(254, 0);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(226, 41);
            this.comboBox2.TabIndex = 0;
            this.comboBox2.SelectedValueChanged += new System.EventHandler(this.comboBox2_SelectedValueChanged);
            // 
            // chiakhoang9
            // 
            this.chiakhoang9.Dock = System.Windows.Forms.DockStyle.Top;
            this.chiakhoang9.Location = new System.Drawing.Point(0, 486);
            this.chiakhoang9.Name = "chiakhoang9";
            this.chiakhoang9.Size = new System.Drawing.Size(480, 16);
            this.chiakhoang9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // BlueTooth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.Controls.Add(this.chiakhoang9);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.chiakhoang8);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.chiakhoang7);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.Chiakhoang6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Chiakhoang5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.chiakhoang4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chiakhoang2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chiakhoang3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chiakhoang1);
            this.Controls.Add(this.label3);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "BlueTooth";
            this.Text = "Setting";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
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
