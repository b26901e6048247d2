/*
 * Exercises the message window end to end under Mono's WinForms. The static constructor builds,
 * once, a registry and a software store of sounds in a temporary folder. Each test builds a window
 * through Device or a device list file and shows it through Shown, so that Dispose frees it
 * afterwards. Private controls, handlers and Mono's own dialog fields are reached by reflection
 * through Get and Call. Anything the window queues is caught by Queued swapping Console.Out. Tests
 * run one at a time because they share that folder, the registry and the console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using SmartSystemsSendMessageTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SendMessage.Tests
{
    /// <summary>
    /// Drives FormSendMessage as the program does, on a registry and Software Store of the tests'
    /// own in a temporary folder. Message boxes and file dialogs are answered by Answering.
    /// </summary>
    public class FormSendMessageTests : IDisposable
    {
        /// <summary>
        /// Machine registry key whose RootPath values the static constructor writes so that the
        /// window finds the temporary store. The recording test adds a ConsoleMessage subkey under
        /// it.
        /// </summary>
        const string ServerKey = @"SOFTWARE\Intermec\SmartSystem\Server";
        static readonly string Root = Path.Combine(Path.GetTempPath(), "SendMessageTests");
        /// <summary>
        /// Store ends in a slash, so Store plus a relative path gives a full path. Beep and
        /// DoubleBeep keep the backslashed form that the window's default beep file is expected to
        /// equal.
        /// </summary>
        static readonly string Store = Path.Combine(Root, "Software Store") + "/";
        static readonly string Beep = Store + @"Audio\beep.wav";
        static readonly string DoubleBeep = Store + @"Audio\doublebeep.wav";
        /// <summary>
        /// Written with forward slashes so it names a real file on Unix. It is a third copy of
        /// beep.wav, used wherever a test picks a file through Browse.
        /// </summary>
        static readonly string OtherWav = Store + "Audio/other.wav";

        /// <summary>
        /// Every window a test opens, kept so that Dispose can free them when xUnit disposes the
        /// test class instance after each test.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        /// <summary>
        /// Runs once, before the first test touches the class. It deletes the previous run's
        /// folder, points Mono's registry inside it, copies the sound files into a fresh store, and
        /// writes both root paths.
        /// </summary>
        static FormSendMessageTests()
        {
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
            // Set before any registry call below, so that Mono keeps the machine keys under Root,
            // which the next run deletes.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            // Four levels up from the test build output folder reaches the folder that holds
            // stubs, the source of the sound files.
            string stubAudio = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Software Store/Audio/");
            Directory.CreateDirectory(Store + "Audio");
            Directory.CreateDirectory(Store + "Components/Upgrade Server");
            // File.Copy does not overwrite, which holds here only because Root was deleted above.
            File.Copy(stubAudio + "beep.wav", Store + "Audio/beep.wav");
            File.Copy(stubAudio + "doublebeep.wav", Store + "Audio/doublebeep.wav");
            File.Copy(stubAudio + "beep.wav", OtherWav);
            // The store's RootPath is stored with its trailing slash, exactly as Store holds it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServerKey + @"\Software Store"))
            {
                key.SetValue("RootPath", Store);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServerKey))
            {
                key.SetValue("RootPath", Root);
            }
        }

        /// <summary>
        /// Disposes every window the test opened, including those the test already closed.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in forms)
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Shows the window modelessly and pumps pending messages once, so Load and the first
        /// layout run before the test reads any control. A window that closes itself during Load
        /// comes back disposed.
        /// </summary>
        FormSendMessage Shown(FormSendMessage form)
        {
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A device-mode window for client1 on CORE1 at 127.0.0.1. It is the starting point of most
        /// tests, and its arguments follow Program's device-mode order.
        /// </summary>
        FormSendMessage Device()
        {
            return Shown(new FormSendMessage(FormSendMessage.SendMessageModes.Device, "client1", "CORE1", "CK3", "WinCE 6", "127.0.0.1", "1"));
        }

        /// <summary>
        /// Each list gets a fresh GUID name because the folder-mode window deletes its list when it
        /// closes.
        /// </summary>
        static string DeviceListFile(string xml)
        {
            string path = Path.Combine(Root, Guid.NewGuid() + ".xml");
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Reads a private instance field by name from any object, including Mono's own dialog and
        /// tooltip classes. A wrong name makes GetField return null, so the call throws at once.
        /// </summary>
        static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a private instance method. Any exception it throws arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Runs act while a timer answers each modal window it opens: a message box with reply,
        /// a file dialog with its Open or Save button. Returns "caption: text" of each message box.
        /// </summary>
        static List<string> Answering(DialogResult reply, Action act)
        {
            List<string> said = new List<string>();
            // The modal window seen on the previous tick. A window is answered only when the same
            // one is seen on two ticks in a row, at least 50 ms apart.
            Form waiting = null;
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop
            // that ShowDialog or MessageBox.Show starts within act, and it can touch that window's
            // controls.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only the first visible modal window in OpenForms order is considered on each
                // tick.
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (modal == null || modal != waiting)
                {
                    // A window is answered on the tick after it is first seen, once it is up.
                    waiting = modal;
                }
                else if (modal.GetType().Name == "MessageBoxForm")
                {
                    // MessageBoxForm and msgbox_text are Mono's own box class and field. A box
                    // captioned Error that reads Unable is recorded as "Error: Unable".
                    said.Add(modal.Text + ": " + Get<string>(modal, "msgbox_text"));
                    // Setting DialogResult on a modal form ends its ShowDialog, which then returns
                    // reply to the code under test.
                    modal.DialogResult = reply;
                    // Reset so that the next modal window is again first seen on one tick and
                    // answered on the next.
                    waiting = null;
                }
                else
                {
                    // Any other modal window is taken for a file dialog. Its button is found by
                    // caption, and it accepts the FileName the test set beforehand. First throws
                    // if neither caption is present.
                    Button button = Buttons(modal).First(b => b.Text == "Open" || b.Text == "Save");
                    button.PerformClick();
                    waiting = null;
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposed even when act throws, so the timer cannot answer windows that belong to
                // a later test.
                timer.Dispose();
            }
            // The texts come back in the order the boxes appeared. An empty list means no box was
            // shown.
            return said;
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each Button and then the buttons beneath
        /// every child, because dialog buttons sit inside panels.
        /// </summary>
        static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button)
                {
                    yield return (Button)child;
                }
                foreach (Button button in Buttons(child))
                {
                    yield return button;
                }
            }
        }

        /// <summary>
        /// Captures all console output written during act. CServerEventsClass writes each queued
        /// message there as action, destination and message on one line.
        /// </summary>
        static string Queued(Action act)
        {
            TextWriter console = Console.Out;
            StringWriter queued = new StringWriter();
            Console.SetOut(queued);
            try
            {
                act();
            }
            finally
            {
                // Restores the previous writer even when act throws, so later output reaches the
                // real console.
                Console.SetOut(console);
            }
            return queued.ToString();
        }

        /// <summary>
        /// Parses the string returned by the private composeXmlMessage. With testMode true, the
        /// device list holds only a LOCALHOST core, as MessageXmlFollowsTheControls checks.
        /// </summary>
        static XmlElement Compose(FormSendMessage form, bool testMode)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml((string)Call(form, "composeXmlMessage", testMode));
            return doc.DocumentElement;
        }

        // A button on a tab is pressed as a person does: with its tab in front.
        static void Press(FormSendMessage form, string name)
        {
            Button button = Get<Button>(form, name);
            Control page = button;
            // Climbs the parent chain to the enclosing TabPage. A button outside any tab, such as
            // Send or Cancel, leaves page null and is clicked as it is.
            while (page != null && !(page is TabPage))
            {
                page = page.Parent;
            }
            if (page != null)
            {
                // PerformClick does nothing for a button that cannot be selected, and a button on
                // a hidden tab is not visible, so its tab is brought to the front first.
                Get<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)page;
            }
            button.PerformClick();
        }

        /// <summary>
        /// Sets the dialog's file name before the browse button opens it, so the answered dialog
        /// returns that name. The empty assertion checks that no box came up along the way.
        /// </summary>
        static void Pick(FormSendMessage form, string dialog, string file, string button)
        {
            Get<FileDialog>(form, dialog).FileName = file;
            Assert.Empty(Answering(DialogResult.OK, () => Press(form, button)));
        }

        /// <summary>
        /// Always writes to the same load.xml, overwriting the last one, then runs the Load menu
        /// item through its open dialog. It returns any boxes that were shown.
        /// </summary>
        static List<string> LoadSettings(FormSendMessage form, string xml)
        {
            string path = Path.Combine(Root, "load.xml");
            File.WriteAllText(path, xml);
            Get<FileDialog>(form, "openFileDialogSettings").FileName = path;
            return Answering(DialogResult.OK, () => Get<ToolStripMenuItem>(form, "loadToolStripMenuItem").PerformClick());
        }

        /// <summary>
        /// Pumps messages in 50 ms steps for at most ten seconds until done holds. This gives a
        /// started process time to finish on its own, and the final call reports whether it did.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        // A recorder or viewer of the test's own: a script that writes its arguments to marker.
        static string Script(string path, string marker)
        {
            // The script's one line writes all its arguments to marker, so the test can tell that
            // a process started and with what. Single quotes keep paths with spaces whole.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > '" + marker + "'\n");
            // chmod must finish before the window starts the script, since a file without the
            // execute bit cannot be started.
            Process.Start("chmod", "+x '" + path + "'").WaitForExit();
            return path;
        }

        [Fact]
        public void DeviceModeShowsCoreAndClient()
        {
            FormSendMessage form = Device();

            Assert.False(form.IsDisposed);
            // The destination reads core, a colon, then client, taken from the third and second
            // constructor arguments.
            Assert.Equal("CORE1:client1", Get<RichTextBox>(form, "richTextBoxDestination").Text);
        }

        [Fact]
        public void FolderModeListsDevicesWithACoreNameAndDeletesTheFileOnClose()
        {
            // Only the first two devices carry both IqCoreName and IqQueueName. The third has
            // nothing but an address.
            string path = DeviceListFile("<DeviceList><Device><IqCoreName>CORE1</IqCoreName><IqQueueName>queue1</IqQueueName></Device>" +
                "<Device><IqCoreName>CORE2</IqCoreName><IqQueueName>queue2</IqQueueName></Device>" +
                "<Device><IPAddress>127.0.0.1</IPAddress></Device></DeviceList>");

            FormSendMessage form = Shown(new FormSendMessage(FormSendMessage.SendMessageModes.Folder, path));

            // Each shown device reads core:queue, and devices are separated by three spaces. Trim
            // ignores any spacing at the ends.
            Assert.Equal("CORE1:queue1   CORE2:queue2", Get<RichTextBox>(form, "richTextBoxDestination").Text.Trim());
            Assert.True(File.Exists(path));
            // Devices that are not shown are still sent.
            Assert.Equal(3, Compose(form, false).SelectNodes("DeviceList/Device").Count);
            form.Close();
            // Closing the window removes the list file it was given, which is why each test writes
            // its own.
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void FolderWithNoDeviceToShowSaysNoSuitableDevicesAndCloses()
        {
            // The only device lacks a core name, so there is nothing to show.
            string path = DeviceListFile("<DeviceList><Device><IPAddress>127.0.0.1</IPAddress></Device></DeviceList>");
            FormSendMessage form = new FormSendMessage(FormSendMessage.SendMessageModes.Folder, path);

            // Shown runs inside Answering because Load opens this box modally and would otherwise
            // wait forever.
            List<string> said = Answering(DialogResult.OK, () => Shown(form));

            Assert.Single(said);
            Assert.StartsWith("No Suitable Devices: The folder selected is either empty", said[0]);
            Assert.True(form.IsDisposed);
            // Load stops at the box: the disposed window's beep list is not filled.
            Assert.Empty(Get<ComboBox>(form, "comboBoxBeepFile").Items);
        }

        [Fact]
        public void MessageIsCappedAtOneHundredCharactersAndCounted()
        {
            FormSendMessage form = Device();
            RichTextBox message = Get<RichTextBox>(form, "richTextBoxMessage");
            Label count = Get<Label>(form, "labelCharacterCount");

            message.Text = "Hello";
            // Five characters used leaves 100 - 5 = 95.
            Assert.Equal("The message length is currently: 5.  Remaining characters: 95", count.Text);

            // Text set past the cap is cut to its first 100 characters, and the label then shows
            // 100 used and 0 left.
            message.Text = new string('x', 150);
            Assert.Equal(new string('x', 100), message.Text);
            Assert.Equal("The message length is currently: 100.  Remaining characters: 0", count.Text);
        }

        [Fact]
        public void SendIsEnabledOnlyWhenSomethingIsToBeDelivered()
        {
            FormSendMessage form = Device();
            Button send = Get<Button>(form, "buttonOk");
            RichTextBox message = Get<RichTextBox>(form, "richTextBoxMessage");

            // A new device window starts with beeping on, which alone is enough to send.
            Assert.True(send.Enabled);
            Get<CheckBox>(form, "checkBoxBeep").Checked = false;
            Assert.False(send.Enabled);
            // Text made only of whitespace counts as no message.
            message.Text = "   ";
            Assert.False(send.Enabled);
            message.Text = "Hi";
            Assert.True(send.Enabled);
            message.Text = string.Empty;
            // Audio checked with no file chosen is not yet deliverable. Picking a file through
            // Browse makes it so.
            Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked = true;
            Assert.False(send.Enabled);
            Pick(form, "openFileDialogAudio", OtherWav, "buttonBrowseAudio");
            Assert.True(send.Enabled);
        }

        [Fact]
        public void ContinuousBeepModeForcesBeepAndSwitchesTheBeepFile()
        {
            FormSendMessage form = Device();
            CheckBox beep = Get<CheckBox>(form, "checkBoxBeep");
            CheckBox continuous = Get<CheckBox>(form, "checkBoxContinuousBeep");
            ComboBox beepFile = Get<ComboBox>(form, "comboBoxBeepFile");
            Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked = true;

            // The default beep file is beep.wav in the store.
            Assert.Equal(Beep, beepFile.Text);
            beep.Checked = false;
            Assert.False(Get<GroupBox>(form, "groupBoxBeepSettings").Enabled);
            Assert.False(Get<GroupBox>(form, "groupBoxBeepFile").Enabled);

            // Continuous beeping turns beep back on, clears audio, forces the volume override to
            // 100, disables the duration slider and switches to doublebeep.wav.
            continuous.Checked = true;
            Assert.True(beep.Checked);
            Assert.False(Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked);
            Assert.True(Get<CheckBox>(form, "checkBoxOverrideVolume").Checked);
            Assert.Equal(100, Get<TrackBar>(form, "trackBarVolume").Value);
            Assert.False(Get<TrackBar>(form, "trackBarDuration").Enabled);
            Assert.Equal(DoubleBeep, beepFile.Text);

            // Turning continuous beeping off restores the duration slider and beep.wav.
            continuous.Checked = false;
            Assert.True(Get<TrackBar>(form, "trackBarDuration").Enabled);
            Assert.Equal(Beep, beepFile.Text);

            Get<TrackBar>(form, "trackBarBeepInterval").Value = 1000;
            Assert.Equal("Beep Interval: 1000 milliseconds", Get<Label>(form, "labelBeepInterval").Text);
            // Playing the beep file shows no box.
            Assert.Empty(Answering(DialogResult.OK, () => Press(form, "buttonPlayBeep")));
        }

        [Fact]
        public void BeepFilePickedWithBrowseIsKeptByContinuousBeepMode()
        {
            FormSendMessage form = Device();
            CheckBox continuous = Get<CheckBox>(form, "checkBoxContinuousBeep");
            ComboBox beepFile = Get<ComboBox>(form, "comboBoxBeepFile");

            Pick(form, "openFileDialogBeep", OtherWav, "buttonBrowseBeep");
            Assert.Equal(OtherWav, beepFile.Text);

            // A file picked through Browse stays through continuous mode going on and off, unlike
            // the default beep.wav.
            continuous.Checked = true;
            Assert.Equal(OtherWav, beepFile.Text);
            continuous.Checked = false;
            Assert.Equal(OtherWav, beepFile.Text);
        }

        [Fact]
        public void DurationLabelReadsInSecondsAndMinutes()
        {
            FormSendMessage form = Device();
            TrackBar duration = Get<TrackBar>(form, "trackBarDuration");
            Label label = Get<Label>(form, "labelBeepDuration");

            Assert.Equal(1, duration.Minimum);
            Assert.Equal(120, duration.Maximum);
            Assert.Equal("Beep Duration: 20 seconds", label.Text);
            // Each second count is paired with its label. 60 shows minutes alone, 61 shows 1
            // minute, 1 second, 90 shows 1 minute, 30 seconds, and a count of 1 takes the
            // singular.
            string[] expected = { "1 second", "59 seconds", "1 minute", "1 minute, 1 second", "1 minute, 30 seconds", "2 minutes" };
            int[] seconds = { 1, 59, 60, 61, 90, 120 };
            for (int i = 0; i < seconds.Length; i++)
            {
                duration.Value = seconds[i];
                Assert.Equal("Beep Duration: " + expected[i], label.Text);
            }
        }

        [Fact]
        public void AudioMessageIsChosenPlayedAndStopped()
        {
            FormSendMessage form = Device();
            CheckBox audio = Get<CheckBox>(form, "checkBoxSendAudioMessage");

            // The audio file group and Do Not Auto Play stay disabled until Send Audio Message is
            // checked.
            Assert.False(Get<GroupBox>(form, "groupBoxAudioMessageFile").Enabled);
            Assert.False(Get<CheckBox>(form, "checkBoxDoNotAutoPlay").Enabled);
            audio.Checked = true;
            Assert.True(Get<GroupBox>(form, "groupBoxAudioMessageFile").Enabled);
            Assert.True(Get<CheckBox>(form, "checkBoxDoNotAutoPlay").Enabled);

            Pick(form, "openFileDialogAudio", OtherWav, "buttonBrowseAudio");
            Assert.Equal(OtherWav, Get<ComboBox>(form, "comboBoxAudioMessageFile").Text);
            // Play followed by Stop shows no box.
            Assert.Empty(Answering(DialogResult.OK, () =>
            {
                Press(form, "buttonPlayAudio");
                Press(form, "buttonStopAudioMessage");
            }));
        }

        [Fact]
        public void PlayWithoutAFileOrWithAMissingOneSaysSo()
        {
            FormSendMessage form = Device();
            ComboBox audioFile = Get<ComboBox>(form, "comboBoxAudioMessageFile");
            Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked = true;

            Assert.Equal(new[] { "No File Selected: Please select a file before pressing Play." },
                Answering(DialogResult.OK, () => Press(form, "buttonPlayAudio")));

            // The file exists when Browse picks it and is deleted before Play. Only Play's own
            // existence check can catch it.
            string gone = Path.Combine(Root, "gone.wav");
            File.Copy(OtherWav, gone);
            Pick(form, "openFileDialogAudio", gone, "buttonBrowseAudio");
            File.Delete(gone);
            Assert.Equal(new[] { "File Not Found: The selected file does not exist." },
                Answering(DialogResult.OK, () => Press(form, "buttonPlayAudio")));
        }

        [Fact]
        public void RecordStartsTheRecorderThatTheRegistryNamesElseSaysItCannot()
        {
            FormSendMessage form = Device();
            Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked = true;

            // With no SoundRecorder value under ConsoleMessage, Record reports that it cannot
            // launch a recorder.
            List<string> said = Answering(DialogResult.OK, () => Press(form, "buttonRecordAudio"));
            Assert.Single(said);
            Assert.StartsWith("Error: Unable to launch the audio recording application at ", said[0]);

            string marker = Path.Combine(Root, "recorded");
            string recorder = Script(Path.Combine(Root, "recorder"), marker);
            // Record starts the path written here. The key is deleted afterwards so that later
            // tests see no recorder.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServerKey + @"\ConsoleMessage"))
            {
                key.SetValue("SoundRecorder", recorder);
            }
            try
            {
                Assert.Empty(Answering(DialogResult.OK, () => Press(form, "buttonRecordAudio")));
                Assert.True(WaitFor(() => File.Exists(marker)));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKey(ServerKey + @"\ConsoleMessage");
            }
        }

        [Fact]
        public void VolumeOverrideEnablesTheSliderAndItsLabel()
        {
            FormSendMessage form = Device();
            CheckBox overrideVolume = Get<CheckBox>(form, "checkBoxOverrideVolume");
            TrackBar volume = Get<TrackBar>(form, "trackBarVolume");
            Label label = Get<Label>(form, "labelVolume");

            // The volume slider and its label start disabled. The override check box enables both,
            // and the label reads the slider value as a percentage.
            Assert.False(volume.Enabled);
            Assert.False(label.Enabled);
            overrideVolume.Checked = true;
            Assert.True(volume.Enabled);
            Assert.True(label.Enabled);
            volume.Value = 70;
            Assert.Equal("Volume: 70%", label.Text);
        }

        [Fact]
        public void SendStopsAtTheServersStateWhenItCannotBeAsked()
        {
            FormSendMessage form = Device();
            Get<RichTextBox>(form, "richTextBoxMessage").Text = "Hello";
            List<string> said = null;

            // The server's state cannot be read under Mono, so Send stops at one box. It queues
            // nothing and keeps the window open with its text.
            string queued = Queued(() => said = Answering(DialogResult.OK, () => Press(form, "buttonOk")));

            // The reason after its label is empty here.
            Assert.Equal(new[] { "Cannot Send Message: Error: The Upgrade Server is currently unable to send this message.\r\n" +
                "The Upgrade Server reports this reason:\r\n" }, said);
            Assert.Equal(string.Empty, queued);
            Assert.Equal("Hello", Get<RichTextBox>(form, "richTextBoxMessage").Text);
            Assert.False(form.IsDisposed);

            // Past that check, a queue that cannot take the message (here the stand-in's standard
            // output, closed) is reported, not passed over. The stand-in is no COM object, so the
            // release after it throws; Record.Exception takes that.
            Queued(() => said = Answering(DialogResult.OK, () =>
            {
                Console.Out.Dispose();
                // The method is called directly with a destination queue and an action, so it
                // skips the state check that stopped Send above.
                Record.Exception(() => Call(form, "writeMessageToIQueue", "<Message/>", "SS_UPGD_SRVRLOCALHOST", "ConsoleMessage"));
            }));
            Assert.Single(said);
            Assert.StartsWith("Cannot Send Message: Error: The message could not be handed to the Upgrade Server.\r\n", said[0]);
        }

        [Fact]
        public void TestCurrentSettingsStopsAtTheServersStateWhenItCannotBeAsked()
        {
            FormSendMessage form = Device();
            List<string> said = null;

            string queued = Queued(() => said = Answering(DialogResult.OK,
                () => Get<ToolStripMenuItem>(form, "testSettingsToolStripMenuItem").PerformClick()));

            Assert.Equal(new[] { "Cannot Send Message: Error: The Upgrade Server is currently unable to process this test message.\r\n" +
                "The Upgrade Server reports this reason:\r\n" }, said);
            Assert.Equal(string.Empty, queued);
            // The watcher that opens the server's reply file is not armed when the test message
            // cannot be sent.
            Assert.False(Get<FileSystemWatcher>(form, "fileSystemWatcher").EnableRaisingEvents);
        }

        // Mono's watcher raises nothing for the backslashed folder, so the test hands the handler
        // the event that the watcher, armed by testSettings, would raise.
        [Fact]
        public void FileFromTheUpgradeServerIsOpenedInTheLocalViewer()
        {
            FormSendMessage form = Device();
            FileSystemWatcher watcher = Get<FileSystemWatcher>(form, "fileSystemWatcher");
            // A reply file whose name holds a space, reported as created in the store's Upgrade
            // Server folder.
            FileSystemEventArgs created = new FileSystemEventArgs(WatcherChangeTypes.Created, Store + "Components/Upgrade Server", "test 1.xml");
            string marker = Path.Combine(Root, "viewed");

            watcher.EnableRaisingEvents = true;
            // With no viewer at the path named in the message, the handler reports the launch
            // error and still turns the watcher off.
            List<string> said = Answering(DialogResult.OK, () => Call(form, "fileSystemWatcher_Created", watcher, created));
            Assert.Single(said);
            Assert.Contains("Error launching " + Store + @"ClientComponents\XP_x86\SSMessage.exe with " + created.FullPath, said[0]);
            Assert.False(watcher.EnableRaisingEvents);

            Script(Store + "ClientComponents/XP_x86/SSMessage.exe", marker);
            watcher.EnableRaisingEvents = true;
            Assert.Empty(Answering(DialogResult.OK, () => Call(form, "fileSystemWatcher_Created", watcher, created)));
            Assert.True(WaitFor(() => File.Exists(marker)));
            // The viewer gets one argument: /X joined to the reply's full path with no space. The
            // script's echo adds the newline.
            Assert.Equal("/X" + created.FullPath + "\n", File.ReadAllText(marker));
            Assert.False(watcher.EnableRaisingEvents);
        }

        [Fact]
        public void MessageXmlFollowsTheControls()
        {
            FormSendMessage form = Device();
            // Padding around the message is trimmed before encoding.
            Get<RichTextBox>(form, "richTextBoxMessage").Text = "  Hi  ";

            XmlElement message = Compose(form, false);
            Assert.Equal("true", message.GetAttribute("Ack"));
            Assert.False(message.HasAttribute("Volume"));
            Assert.Equal("base64", ((XmlElement)message.SelectSingleNode("Data/Text")).GetAttribute("Encoding"));
            // Text is stored base64-encoded, so the trimmed Hi appears here in encoded form.
            Assert.Equal("SABpAA==", message.SelectSingleNode("Data/Text").InnerText);
            Assert.Null(message.SelectSingleNode("Data/Audio"));
            XmlElement beep = (XmlElement)message.SelectSingleNode("Beep");
            Assert.Equal("20", beep.GetAttribute("Duration"));
            Assert.Equal("250", beep.GetAttribute("Interval"));
            Assert.Equal(Beep, beep.GetAttribute("Audio"));
            Assert.Equal("CORE1", message.SelectSingleNode("DeviceList/Device/IqCoreName").InnerText);
            Assert.Equal("127.0.0.1", message.SelectSingleNode("DeviceList/Device/IPAddress").InnerText);

            // Second pass. With no dismissal, Ack is dropped. Whitespace-only text drops
            // Data/Text. Continuous beeping drops Duration and uses doublebeep.wav. Volume appears
            // because continuous beeping turned the override on before 80 was set.
            Get<CheckBox>(form, "checkBoxRequireDismissal").Checked = false;
            Get<RichTextBox>(form, "richTextBoxMessage").Text = "   ";
            Get<CheckBox>(form, "checkBoxContinuousBeep").Checked = true;
            Get<TrackBar>(form, "trackBarVolume").Value = 80;
            message = Compose(form, true);
            Assert.False(message.HasAttribute("Ack"));
            Assert.Equal("80", message.GetAttribute("Volume"));
            Assert.Null(message.SelectSingleNode("Data/Text"));
            Assert.False(((XmlElement)message.SelectSingleNode("Beep")).HasAttribute("Duration"));
            Assert.Equal(DoubleBeep, ((XmlElement)message.SelectSingleNode("Beep")).GetAttribute("Audio"));
            Assert.Equal("<DeviceList><Device><IqCoreName>LOCALHOST</IqCoreName></Device></DeviceList>",
                message.SelectSingleNode("DeviceList").OuterXml);

            // Third pass. With beep off, the Beep element is gone. A chosen audio file becomes
            // Data/Audio, with AutoPlay true unless Do Not Auto Play is checked.
            Get<CheckBox>(form, "checkBoxBeep").Checked = false;
            Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked = true;
            Pick(form, "openFileDialogAudio", OtherWav, "buttonBrowseAudio");
            message = Compose(form, false);
            Assert.Null(message.SelectSingleNode("Beep"));
            Assert.Equal(OtherWav, message.SelectSingleNode("Data/Audio").InnerText);
            Assert.Equal("true", ((XmlElement)message.SelectSingleNode("Data/Audio")).GetAttribute("AutoPlay"));
            Get<CheckBox>(form, "checkBoxDoNotAutoPlay").Checked = true;
            Assert.False(((XmlElement)Compose(form, false).SelectSingleNode("Data/Audio")).HasAttribute("AutoPlay"));
        }

        [Fact]
        public void SavedSettingsAreWrittenIndentedAndLoadBack()
        {
            FormSendMessage form = Device();
            Get<RichTextBox>(form, "richTextBoxMessage").Text = "Hello";
            Get<CheckBox>(form, "checkBoxOverrideVolume").Checked = true;
            Get<TrackBar>(form, "trackBarVolume").Value = 30;
            Get<TrackBar>(form, "trackBarDuration").Value = 45;
            Get<CheckBox>(form, "checkBoxRequireDismissal").Checked = false;
            string path = Path.Combine(Root, Guid.NewGuid() + ".xml");
            Get<FileDialog>(form, "saveFileDialog").FileName = path;

            Assert.Empty(Answering(DialogResult.OK, () => Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick()));

            string saved = File.ReadAllText(path);
            // The saved XML is indented four spaces per level. Line endings are normalised so that
            // either style matches.
            Assert.Contains("\n    <Data>\n        <Text Encoding=\"base64\">", saved.Replace("\r\n", "\n"));
            // A fresh window loads the saved text. Each changed control comes back, while beep
            // stays on and continuous beeping off.
            FormSendMessage loaded = Device();
            Assert.Empty(LoadSettings(loaded, saved));
            Assert.Equal("Hello", Get<RichTextBox>(loaded, "richTextBoxMessage").Text);
            Assert.True(Get<CheckBox>(loaded, "checkBoxOverrideVolume").Checked);
            Assert.Equal(30, Get<TrackBar>(loaded, "trackBarVolume").Value);
            Assert.Equal(45, Get<TrackBar>(loaded, "trackBarDuration").Value);
            Assert.False(Get<CheckBox>(loaded, "checkBoxRequireDismissal").Checked);
            Assert.True(Get<CheckBox>(loaded, "checkBoxBeep").Checked);
            Assert.False(Get<CheckBox>(loaded, "checkBoxContinuousBeep").Checked);
        }

        [Fact]
        public void LoadSettingsReadsEachPartPresentOrAbsent()
        {
            FormSendMessage form = Device();
            CheckBox dismissal = Get<CheckBox>(form, "checkBoxRequireDismissal");
            CheckBox overrideVolume = Get<CheckBox>(form, "checkBoxOverrideVolume");
            CheckBox beep = Get<CheckBox>(form, "checkBoxBeep");
            CheckBox continuous = Get<CheckBox>(form, "checkBoxContinuousBeep");
            CheckBox audio = Get<CheckBox>(form, "checkBoxSendAudioMessage");
            CheckBox noAutoPlay = Get<CheckBox>(form, "checkBoxDoNotAutoPlay");

            // A root of Settings rather than Message leaves the defaults standing.
            LoadSettings(form, "<Settings><Beep/></Settings>");
            Assert.True(dismissal.Checked);
            Assert.True(beep.Checked);

            // TRUE counts as acknowledgement regardless of case. Audio without an AutoPlay
            // attribute checks Do Not Auto Play, and a Beep with a Duration leaves continuous
            // beeping off.
            LoadSettings(form, "<Message Ack=\"TRUE\" Volume=\"30\"><Data><Text Encoding=\"base64\">SABpAA==</Text>" +
                "<Audio>" + OtherWav + "</Audio></Data><Beep Duration=\"90\" Interval=\"500\" Audio=\"" + OtherWav + "\"/></Message>");
            Assert.True(dismissal.Checked);
            Assert.True(overrideVolume.Checked);
            Assert.Equal(30, Get<TrackBar>(form, "trackBarVolume").Value);
            Assert.Equal("Hi", Get<RichTextBox>(form, "richTextBoxMessage").Text);
            Assert.True(audio.Checked);
            Assert.True(noAutoPlay.Checked);
            Assert.Equal(OtherWav, Get<ComboBox>(form, "comboBoxAudioMessageFile").Text);
            Assert.False(continuous.Checked);
            Assert.Equal(90, Get<TrackBar>(form, "trackBarDuration").Value);
            Assert.Equal(500, Get<TrackBar>(form, "trackBarBeepInterval").Value);
            Assert.Equal(OtherWav, Get<ComboBox>(form, "comboBoxBeepFile").Text);

            // A Beep with no Duration turns continuous beeping on, AutoPlay true clears Do Not
            // Auto Play, and a missing Ack clears dismissal.
            LoadSettings(form, "<Message Ack=\"false\"><Data><Audio AutoPlay=\"true\">" + OtherWav + "</Audio></Data><Beep/></Message>");
            Assert.False(dismissal.Checked);
            Assert.False(noAutoPlay.Checked);
            Assert.True(continuous.Checked);

            // A Message with empty Data and no Beep clears audio, beep and the override, but the
            // absent Text leaves the message text as it was.
            LoadSettings(form, "<Message><Data/></Message>");
            Assert.False(dismissal.Checked);
            Assert.False(overrideVolume.Checked);
            Assert.False(audio.Checked);
            Assert.False(beep.Checked);
            Assert.Equal("Hi", Get<RichTextBox>(form, "richTextBoxMessage").Text);
        }

        // The README's test command gives the test host a HOME of its own, so this writes
        // to a user's registry made for the run.
        [Fact]
        public void OptionsAreKeptInTheUsersRegistryForTheNextWindow()
        {
            FormSendMessage form = Device();
            ToolStripMenuItem exit = Get<ToolStripMenuItem>(form, "exitAfterSendToolStripMenuItem");
            ToolStripMenuItem clear = Get<ToolStripMenuItem>(form, "clearMessageTextAfterSendToolStripMenuItem");
            // Each click toggles its item from the state set here. The next window then reads exit
            // on and clear off from the user's registry.
            exit.Checked = false;
            clear.Checked = true;
            exit.PerformClick();
            clear.PerformClick();

            FormSendMessage next = Device();
            Assert.True(Get<ToolStripMenuItem>(next, "exitAfterSendToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>(next, "clearMessageTextAfterSendToolStripMenuItem").Checked);
        }

        [Fact]
        public void RestoreDefaultsOnlyAfterYes()
        {
            FormSendMessage form = Device();
            ToolStripMenuItem restore = Get<ToolStripMenuItem>(form, "restoreDefaultsToolStripMenuItem");
            Get<RichTextBox>(form, "richTextBoxMessage").Text = "Hello";
            Get<CheckBox>(form, "checkBoxContinuousBeep").Checked = true;
            Get<TrackBar>(form, "trackBarBeepInterval").Value = 1000;

            // Answering No leaves every control as it was. Yes resets the message, continuous
            // beeping, the volume to 50, the interval to 250 and the beep file to beep.wav.
            List<string> said = Answering(DialogResult.No, () => restore.PerformClick());
            Assert.Single(said);
            Assert.StartsWith("Restore Defaults?: Are you sure", said[0]);
            Assert.Equal("Hello", Get<RichTextBox>(form, "richTextBoxMessage").Text);

            Answering(DialogResult.Yes, () => restore.PerformClick());
            Assert.Equal(string.Empty, Get<RichTextBox>(form, "richTextBoxMessage").Text);
            Assert.False(Get<CheckBox>(form, "checkBoxContinuousBeep").Checked);
            Assert.False(Get<CheckBox>(form, "checkBoxOverrideVolume").Checked);
            Assert.Equal(50, Get<TrackBar>(form, "trackBarVolume").Value);
            Assert.Equal(250, Get<TrackBar>(form, "trackBarBeepInterval").Value);
            Assert.Equal(Beep, Get<ComboBox>(form, "comboBoxBeepFile").Text);
            Assert.True(Get<CheckBox>(form, "checkBoxBeep").Checked);
        }

        [Fact]
        public void AboutIsOneWindowUntilItIsClosed()
        {
            FormSendMessage form = Device();
            ToolStripMenuItem about = Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem");

            // The first click creates the About window, and a second click while it is open reuses
            // that same window.
            about.PerformClick();
            FormAbout first = Get<FormAbout>(form, "formAbout");
            forms.Add(first);
            Assert.True(first.Visible);
            about.PerformClick();
            Assert.Same(first, Get<FormAbout>(form, "formAbout"));

            // OK closes and disposes the window, so the next click builds a new one.
            Buttons(first).Single(b => b.Text == "OK").PerformClick();
            Assert.True(first.IsDisposed);
            about.PerformClick();
            forms.Add(Get<FormAbout>(form, "formAbout"));
            Assert.NotSame(first, Get<FormAbout>(form, "formAbout"));

            // Help is clicked with no Answering running, so it must finish without opening a modal
            // box.
            Get<ToolStripMenuItem>(form, "helpToolStripMenuItem").PerformClick();
        }

        [Fact]
        public void ExitAndCancelCloseTheWindow()
        {
            FormSendMessage form = Device();
            // Both Exit on the menu and Cancel close and dispose the window.
            Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);

            form = Device();
            Press(form, "buttonCancel");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SettingsTabsExplainThemselvesWhileTheirBoxesAreOff()
        {
            FormSendMessage form = Device();
            Get<CheckBox>(form, "checkBoxBeep").Checked = false;
            // tooltip_window is Mono's private field for the window a ToolTip draws in. Its Text
            // is the tip on show.
            Control main = Get<Control>(Get<ToolTip>(form, "toolTipMain"), "tooltip_window");
            Control beep = Get<Control>(Get<ToolTip>(form, "toolTipBalloonBeep"), "tooltip_window");
            Control audio = Get<Control>(Get<ToolTip>(form, "toolTipBalloonAudio"), "tooltip_window");

            // The handlers are called directly with made-up events, since no real pointer moves.
            // The balloon names the box that enables the panel, and the main tip gives the reason
            // the panel is off.
            Call(form, "panelBeepSettings_MouseEnter", form, EventArgs.Empty);
            Call(form, "panelBeepSettings_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
            Assert.Equal("Beep Device", beep.Text);
            Assert.Equal("These settings cannot be changed until Beep Device is enabled below.", main.Text);
            Call(form, "panelBeepSettings_MouseLeave", form, EventArgs.Empty);
            // Leaving the panel clears the balloon text.
            Assert.Equal(string.Empty, beep.Text);

            Call(form, "panelAudioMessageSettings_MouseEnter", form, EventArgs.Empty);
            Call(form, "panelAudioMessageSettings_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
            Assert.Equal("Send Audio Message", audio.Text);
            Assert.Equal("These settings cannot be changed until Send Audio Message is enabled below.", main.Text);
            Call(form, "panelAudioMessageSettings_MouseLeave", form, EventArgs.Empty);

            Get<CheckBox>(form, "checkBoxSendAudioMessage").Checked = true;
            Call(form, "panelAudioMessageSettings_MouseEnter", form, EventArgs.Empty);
            // Once audio is on, entering its panel shows no balloon.
            Assert.Equal(string.Empty, audio.Text);
        }
    }
}
