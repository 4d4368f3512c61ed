/*
 * Checks each settings screen against the registry. A test seeds values with Set, opens the form
 * with Open, reads a row's state from which of its two pictures is visible, taps it, and checks
 * what Get then finds. Asserts made inside a using block prove that the write happens on the tap
 * itself. Asserts made after disposal only prove that the value exists by the time the form is
 * gone. The last test redirects native standard output to capture what a soft reset prints.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Topaz_Setting_Tool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each screen is built as MInformation builds it, shown, and tapped through the picture that is
/// visible; the registry is the temporary store that the test command lays from stubs/registry.
/// </summary>
public class ScreenTests
{
    /// <summary>
    /// Every test mutates keys under these two hives, which is why the assembly attribute runs the
    /// tests one at a time.
    /// </summary>
    static readonly RegistryKey HKLM = Registry.LocalMachine, HKCU = Registry.CurrentUser;

    /// <summary>
    /// Strings are stored as REG_SZ and anything else as a DWORD, which Get returns as a boxed int,
    /// so Assert.Equal against int literals matches.
    /// </summary>
    static void Set(RegistryKey root, string key, string name, object value)
    {
        using (RegistryKey k = root.CreateSubKey(key))
            k.SetValue(name, value, value is string ? RegistryValueKind.String : RegistryValueKind.DWord);
    }

    /// <summary>
    /// A missing value under an existing key yields null; a missing key makes OpenSubKey return
    /// null, so the call throws and the test fails.
    /// </summary>
    static object Get(RegistryKey root, string key, string name)
    {
        using (RegistryKey k = root.OpenSubKey(key))
            return k.GetValue(name);
    }

    /// <summary>
    /// Searches nested containers as well and returns the first control with that name; no match
    /// throws on the index, and a control of another type throws on the cast.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Showing matters because Control.Visible reads false while any parent is hidden, so State can
    /// only tell the bat and tat pictures apart on a shown form.
    /// </summary>
    static T Open<T>() where T : Form, new()
    {
        T form = new T();
        form.Show();
        return form;
    }

    /// <summary>"on" when the row's bat picture is the visible one, "off" for its tat picture.</summary>
    static string State(Form form, string row)
    {
        bool on = Find<PictureBox>(form, row + "bat").Visible, off = Find<PictureBox>(form, row + "tat").Visible;
        // If both pictures or neither are visible, the row has no state and the test fails here.
        Assert.NotEqual(on, off);
        return on ? "on" : "off";
    }

    /// <summary>Taps the visible picture of the row, as the user does.</summary>
    static void Tap(Form form, string row)
    {
        // The hidden picture is not something a user could touch, so this picks bat when the row
        // is on and tat when it is off.
        Control picture = Find<PictureBox>(form, row + (State(form, row) == "on" ? "bat" : "tat"));
        // OnClick is protected, so it is invoked through reflection; it raises the Click event
        // without any mouse input.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picture, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void InformationShowsRomAndManilaVersions()
    {
        Set(HKLM, @"Software\OEM", "ROMVersion", "2.10.401.1");
        Set(HKLM, @"Software\OEM", "ROMDate", "07/28/2009");
        Set(HKLM, @"Software\HTC\Manila", "Version", "2.5.1921");
        using (MInformation form = Open<MInformation>())
        {
            Assert.Equal("2.10.401.1", Find<Label>(form, "Mlabel2").Text);
            Assert.Equal("07/28/2009", Find<Label>(form, "Mlabel5").Text);
            Assert.Equal("2.5.1921", Find<Label>(form, "Mlabel9").Text);
        }
        // DeleteSubKey throws if the key has subkeys, so this relies on Manila having none; with
        // the key gone, the label shows a fixed message.
        HKLM.DeleteSubKey(@"Software\HTC\Manila");
        using (MInformation form = Open<MInformation>())
            Assert.Equal("This rom not have manila", Find<Label>(form, "Mlabel9").Text);
    }

    [Fact]
    public void PhoneSettingsMuteCallStoresWhatItShows()
    {
        // At 0 the row opens off; the Get runs before disposal, so the tap itself must write 1.
        Set(HKLM, @"Software\HTC\PHONE", "FaceDownMuteRing", 0);
        using (PhoneSettingAdvanced form = Open<PhoneSettingAdvanced>())
        {
            Assert.Equal("off", State(form, "bt1"));
            Tap(form, "bt1");
            Assert.Equal("on", State(form, "bt1"));
            Assert.Equal(1, Get(HKLM, @"Software\HTC\PHONE", "FaceDownMuteRing"));
        }
        // A fresh form reads the 1 back as on, so the shown state and the stored value agree
        // across instances.
        using (PhoneSettingAdvanced form = Open<PhoneSettingAdvanced>())
        {
            Assert.Equal("on", State(form, "bt1"));
            Tap(form, "bt1");
            Assert.Equal(0, Get(HKLM, @"Software\HTC\PHONE", "FaceDownMuteRing"));
        }
        // With the whole PHONE key gone, the row shows off, and after disposal FaceDownMuteRing
        // exists again as 0.
        HKLM.DeleteSubKeyTree(@"Software\HTC\PHONE");
        using (PhoneSettingAdvanced form = Open<PhoneSettingAdvanced>())
            Assert.Equal("off", State(form, "bt1"));
        Assert.Equal(0, Get(HKLM, @"Software\HTC\PHONE", "FaceDownMuteRing"));
    }

    [Fact]
    public void PhoneSettingsRecordingIsOnOnlyWhenAllFourValuesMatch()
    {
        // VocRecPath 2, Enabled 1 and EnableCallRecordMenuItem 1 match, but AllowInCallRecording 0
        // does not, and that one mismatch keeps the row off.
        Set(HKLM, @"Drivers\BuiltIn\WaveDev", "VocRecPath", 2);
        Set(HKLM, @"System\AudioRecording", "Enabled", 1);
        Set(HKLM, @"Software\Microsoft\Voice", "EnableCallRecordMenuItem", 1);
        Set(HKLM, @"Software\Microsoft\Voice", "AllowInCallRecording", 0);
        using (PhoneSettingAdvanced form = Open<PhoneSettingAdvanced>())
        {
            Assert.Equal("off", State(form, "bt4"));
            Tap(form, "bt4");
        }
        // The tap set the odd value to 1, so a new form sees all four values matching and shows
        // on.
        Assert.Equal(1, Get(HKLM, @"Software\Microsoft\Voice", "AllowInCallRecording"));
        using (PhoneSettingAdvanced form = Open<PhoneSettingAdvanced>())
            Assert.Equal("on", State(form, "bt4"));
    }

    [Fact]
    public void PhoneSettingsCallHistoryMaximumIs65535()
    {
        // 65535 is displayed as Maximum rather than as a number.
        Set(HKCU, @"ControlPanel\Phone", "CallHistoryMax", 65535);
        using (PhoneSettingAdvanced form = Open<PhoneSettingAdvanced>())
        {
            ComboBox history = Find<ComboBox>(form, "comboBox2");
            Assert.Equal("Maximum", history.Text);
            // Setting SelectedItem raises the selection events a user's choice would; 5000 stores
            // 5000, and Maximum stores 65535 again.
            history.SelectedItem = "5000";
            Assert.Equal(5000, Get(HKCU, @"ControlPanel\Phone", "CallHistoryMax"));
            history.SelectedItem = "Maximum";
            Assert.Equal(65535, Get(HKCU, @"ControlPanel\Phone", "CallHistoryMax"));
        }
    }

    [Fact]
    public void TextMessagingTogglesUnicodeAndCreatesMissingKeys()
    {
        using (TextMessaging form = Open<TextMessaging>())
        {
            Set(HKCU, @"Software\Microsoft\Inbox\Settings", "SMSUnicode", 1);
            Assert.Equal("on", State(form, "bt1"));
            Tap(form, "bt1");
            Assert.Equal("off", State(form, "bt1"));
            Assert.Equal(0, Get(HKCU, @"Software\Microsoft\Inbox\Settings", "SMSUnicode"));
        }
        string sound = @"ControlPanel\Notifications\{A877D65B-239C-47a7-9304-0D347F580408}";
        // DeleteSubKeyTree throws when a key is absent, so both keys must exist beforehand.
        HKCU.DeleteSubKeyTree(sound);
        HKLM.DeleteSubKeyTree(@"Drivers\BuiltIn\RIL");
        using (TextMessaging form = Open<TextMessaging>())
        {
            // With both keys missing, bt7 opens on and bt8 off; tapping each recreates the keys,
            // leaving Options 4 and DisableSMSWakeUpEvent 0 after disposal.
            Assert.Equal("on", State(form, "bt7"));
            Assert.Equal("off", State(form, "bt8"));
            Tap(form, "bt7");
            Tap(form, "bt8");
        }
        Assert.Equal(4, Get(HKCU, sound, "Options"));
        Assert.Equal(0, Get(HKLM, @"Drivers\BuiltIn\RIL", "DisableSMSWakeUpEvent"));
    }

    [Fact]
    public void TextMessagingFailedReadWritesOnlyMissingValuesAndSentNoticeIsInverted()
    {
        string[] names = { "SMSUnicode", "SaveSent", "ShowDateTime", "ShowReplyAllEmailSK1", "IndentBody", "SMSNoSentMsg" };
        foreach (string name in names)
            Set(HKCU, @"Software\Microsoft\Inbox\Settings", name, 0);
        // Removing two of the six values makes the screen's read fail for those alone.
        using (RegistryKey k = HKCU.OpenSubKey(@"Software\Microsoft\Inbox\Settings", true))
        {
            k.DeleteValue("IndentBody");
            k.DeleteValue("SMSNoSentMsg");
        }
        using (TextMessaging form = Open<TextMessaging>())
        {
            // Opening writes 1 only for the two missing values and leaves the four existing zeros
            // untouched.
            foreach (string name in names)
                Assert.Equal(name == "IndentBody" || name == "SMSNoSentMsg" ? 1 : 0, Get(HKCU, @"Software\Microsoft\Inbox\Settings", name));
            Assert.Equal("off", State(form, "bt4"));
            Assert.Equal("on", State(form, "bt5"));
            // With SMSNoSentMsg at 1, bt6 shows off, so that row is the inverse of the stored
            // flag.
            Assert.Equal("off", State(form, "bt6"));
        }
        using (TextMessaging form = Open<TextMessaging>())
        {
            Assert.Equal("off", State(form, "bt6"));
            // Turning bt6 from off to on stores 0, the same inversion in the other direction.
            Tap(form, "bt6");
            Assert.Equal(0, Get(HKCU, @"Software\Microsoft\Inbox\Settings", "SMSNoSentMsg"));
        }
    }

    [Fact]
    public void BlueToothTogglesAudioGatewayServiceAndCreatesMissingKeys()
    {
        // PowerSave 0 shows bt3 off, and the tap writes 1 while the form is still open.
        Set(HKLM, @"Services\BTAGSVC", "PowerSave", 0);
        using (BlueTooth form = Open<BlueTooth>())
        {
            Assert.Equal("off", State(form, "bt3"));
            Tap(form, "bt3");
            Assert.Equal(1, Get(HKLM, @"Services\BTAGSVC", "PowerSave"));
        }
        HKLM.DeleteSubKeyTree(@"Services\BTAGSVC");
        HKLM.DeleteSubKeyTree(@"Software\Microsoft\Bluetooth\AudioGateway");
        HKCU.DeleteSubKeyTree(@"Software\Microsoft\Bluetooth\Settings");
        // With all three Bluetooth keys deleted, both rows open off; the asserts after disposal
        // check that both PowerSave values were recreated as 1.
        using (BlueTooth form = Open<BlueTooth>())
        {
            Assert.Equal("off", State(form, "bt3"));
            Assert.Equal("off", State(form, "bt4"));
            Tap(form, "bt3");
            Tap(form, "bt4");
            // Assigning Text raises TextChanged as typing would, and the name must then be stored
            // as LocalName.
            Find<TextBox>(form, "textBox1").Text = "Topaz";
        }
        Assert.Equal(1, Get(HKLM, @"Services\BTAGSVC", "PowerSave"));
        Assert.Equal(1, Get(HKLM, @"Software\Microsoft\Bluetooth\AudioGateway", "PowerSave"));
        Assert.Equal("Topaz", Get(HKCU, @"Software\Microsoft\Bluetooth\Settings", "LocalName"));
    }

    [Fact]
    public void BlueToothBitpoolAndSampleRateLabelsMapToNumbers()
    {
        Set(HKLM, @"Software\Microsoft\Bluetooth\A2DP\Settings", "BitPool", 64);
        Set(HKLM, @"Software\Microsoft\Bluetooth\A2DP\Settings", "SampleRate", 44100);
        using (BlueTooth form = Open<BlueTooth>())
        {
            ComboBox bitpool = Find<ComboBox>(form, "comboBox1"), rate = Find<ComboBox>(form, "comboBox2");
            // Stored numbers appear as labels: BitPool 64 reads Medium, and SampleRate 44100 reads
            // 44100 MHZ.
            Assert.Equal("Medium", bitpool.Text);
            Assert.Equal("44100 MHZ", rate.Text);
            // Choosing labels writes numbers back: Very High stores 76, and Default stores a
            // sample rate of 0.
            bitpool.SelectedItem = "Very High";
            rate.SelectedItem = "Default";
        }
        Assert.Equal(76, Get(HKLM, @"Software\Microsoft\Bluetooth\A2DP\Settings", "BitPool"));
        Assert.Equal(0, Get(HKLM, @"Software\Microsoft\Bluetooth\A2DP\Settings", "SampleRate"));
    }

    [Fact]
    public void PowerTogglesUsbChargingAndCreatesAMissingBatteryKey()
    {
        Set(HKLM, @"Drivers\BuiltIn\Battery", "EnableUSBCharging", 1);
        using (Power form = Open<Power>())
        {
            Assert.Equal("on", State(form, "bt1"));
            Tap(form, "bt1");
            Assert.Equal(0, Get(HKLM, @"Drivers\BuiltIn\Battery", "EnableUSBCharging"));
        }
        // Without the Battery key the row shows off, and a tap creates the key with
        // EnableUSBCharging 1.
        HKLM.DeleteSubKeyTree(@"Drivers\BuiltIn\Battery");
        using (Power form = Open<Power>())
        {
            Assert.Equal("off", State(form, "bt1"));
            Tap(form, "bt1");
        }
        Assert.Equal(1, Get(HKLM, @"Drivers\BuiltIn\Battery", "EnableUSBCharging"));
    }

    [Fact]
    public void PowerTweakIsOnOnlyWhenAllSixValuesAreZero()
    {
        // The key names are the screen's own, trailing backslashes included: Mono caches a key
        // under the name it was opened by.
        string[] keys = { @"Drivers\SDCARD\ClientDrivers\Class\SIM_Class", @"Drivers\SDCARD\ClientDrivers\Class\MMC_Class",
            @"Drivers\SDCARD\ClientDrivers\Class\NAND_Class", @"Comm\AsyncMac1\Parms", @"Comm\L2TP1\Parms\", @"Comm\PPTP1\Parms\" };
        foreach (string key in keys)
            Set(HKLM, key, "DisablePowerManagement", 0);
        // A single nonzero value among the six keeps the tweak off.
        Set(HKLM, keys[5], "DisablePowerManagement", 1);
        using (Power form = Open<Power>())
        {
            Assert.Equal("off", State(form, "bt2"));
            Tap(form, "bt2");
        }
        // One tap writes 0 to all six values, including the five already at 0, and a new form then
        // shows on.
        foreach (string key in keys)
            Assert.Equal(0, Get(HKLM, key, "DisablePowerManagement"));
        using (Power form = Open<Power>())
            Assert.Equal("on", State(form, "bt2"));
        // This removes just one of the six values; the row falls back to off, and a tap recreates
        // it as 0.
        HKLM.DeleteSubKeyTree(keys[4]);
        using (Power form = Open<Power>())
        {
            Assert.Equal("off", State(form, "bt2"));
            Tap(form, "bt2");
        }
        Assert.Equal(0, Get(HKLM, keys[4], "DisablePowerManagement"));
    }

    [Fact]
    public void GSensorTogglesAutoRotationAndStoresOnlyNumericIntervals()
    {
        Set(HKCU, @"Software\HTC\HTCSENSOR\GSensor", "AutoRotation", 1);
        Set(HKLM, @"Drivers\BuiltIn\GSensor", "PollingInterval", 500);
        using (G_sensor form = Open<G_sensor>())
        {
            Assert.Equal("on", State(form, "bt1"));
            Tap(form, "bt1");
            Assert.Equal(0, Get(HKCU, @"Software\HTC\HTCSENSOR\GSensor", "AutoRotation"));
            DomainUpDown interval = Find<DomainUpDown>(form, "domainUpDown1");
            // The stored interval 500 appears as the text 500.
            Assert.Equal("500", interval.Text);
            // The empty entry is not a number and must pass through the change handler without
            // failing; only the next value, 300, is checked.
            interval.Text = "";
            interval.Text = "300";
            Assert.Equal(300, Get(HKLM, @"Drivers\BuiltIn\GSensor", "PollingInterval"));
        }
    }

    /// <summary>
    /// These libc calls point descriptor 1 at a file and back, so they need a Unix-like libc
    /// loadable under that name.
    /// </summary>
    [DllImport("libc")] static extern int open(string path, int flags, int mode);
    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int close(int fd);

    [Fact]
    public void SoftResetReachesTheKernelStandIn()
    {
        string output = Path.GetTempFileName();
        // Opens the file write-only, creating and truncating it, with mode 0644 (octal 644 is
        // 420), and keeps a duplicate of the current standard output.
        int file = open(output, 1 | 64 | 512, Convert.ToInt32("644", 8)), stdout = dup(1);
        // From here on, anything written to descriptor 1, by managed or native code, goes to the
        // file.
        dup2(file, 1);
        try
        {
            MInformation.Reset();
        }
        finally
        {
            // Restoring in finally keeps a throwing Reset from leaving the runner's output pointed
            // at the file.
            dup2(stdout, 1);
            close(stdout);
            close(file);
        }
        // The file is deleted only after this assertion passes.
        Assert.Contains("0x0101003C", File.ReadAllText(output));
        File.Delete(output);
    }
}
