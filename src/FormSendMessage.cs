/*
 * Drives a dialog that builds an XML console message and hands it, through a COM event class, to
 * the Upgrade Server queue. The message can carry text, an optional audio file and an optional
 * beep, and goes to one device or to every usable device in a folder list. Each constructor fills
 * docDeviceList and the destination box and flags targets that cannot receive; the Load handler
 * then rejects flagged targets, applies defaults and restores two menu options from the
 * current-user registry. Handlers keep labels, enabled states and the Send button in step,
 * composeXmlMessage turns the controls into XML for sending, testing or saving, and the
 * load-settings handler maps such XML back onto the controls. Device and server states come from a
 * COM network-info object by queue name, where the code reads 3, 4 and 5 as idle, busy and
 * disconnected.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;
using IntermecNotifications;

namespace SmartSystemsSendMessageTool
{
    public partial class FormSendMessage : Form
    {
      //------------------------------------------------
      //Control Declarations
        System.Windows.Forms.OpenFileDialog openFileDialogBeep = new OpenFileDialog();
        System.Windows.Forms.OpenFileDialog openFileDialogAudio = new OpenFileDialog();
        System.Windows.Forms.OpenFileDialog openFileDialogSettings = new OpenFileDialog();
        /// <summary>
        /// Its InitialDirectory follows the folder of the last loaded settings file, and
        /// openFileDialogSettings follows the last save, so each dialog opens where the other was
        /// last used.
        /// </summary>
        System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();

      // Constants
        private const string TOOL_NAME = "Send Message";

        /// <summary>
        /// Queue name used both for the server status and reason queries and as the destination of
        /// every send and test message.
        /// </summary>
        private const string UPGRADE_SERVER_CONCATENATED_QUEUENAME = "SS_UPGD_SRVRLOCALHOST";
        /// <summary>
        /// Core name written into the one-device list of a test message, in place of the real
        /// targets.
        /// </summary>
        private const string LOCALHOST = "LOCALHOST";

        /// <summary>
        /// Applied to trackBarDuration by the Load handler, overriding the designer's minimum of
        /// 20, so the slider spans 1 to 120 seconds.
        /// </summary>
        private const int MINIMUM_DURATION_SECONDS = 1;
        private const int MAXIMUM_DURATION_SECONDS = 120;
        /// <summary>
        /// Cap enforced by richTextBoxMessage_TextChanged, which cuts longer text down, and shown
        /// as the remaining count by updateCharacterCount.
        /// </summary>
        private const int MAXIMUM_MESSAGE_LENGTH = 100;

        /// <summary>
        /// Defaults applied by Load and restoreDefaults; each equals the designer's starting slider
        /// value, so assigning it in Load raises no ValueChanged event.
        /// </summary>
        private const int DEFAULT_DURATION_SECONDS = 20;
        private const int DEFAULT_VOLUME = 50;
        private const int DEFAULT_INTERVAL = 250;

        /// <summary>
        /// Passed as the action argument with every queued message, whether sent or a test.
        /// </summary>
        private const string ACTION_TYPE = "ConsoleMessage";
        /// <summary>
        /// HKLM key whose RootPath value getSsLibPath reads; the audio, watched-folder and
        /// client-component paths are all built on that value.
        /// </summary>
        private const string REGISTRY_KEY_SSLIB = @"SOFTWARE\Intermec\SmartSystem\Server\Software Store";
        /// <summary>
        /// HKLM key whose SoundRecorder value names the program launched by the Record button.
        /// </summary>
        private const string REGISTRY_KEY_CONSOLEMESSAGE = @"Software\Intermec\SmartSystem\Server\ConsoleMessage";
        /// <summary>
        /// HKCU key where savePreferences writes, and restorePreferences reads, the two after-send
        /// menu options.
        /// </summary>
        private const string REGISTRY_KEY_OPTIONS = @"SOFTWARE\Intermec\SmartSystem\Server\SendMessage";
        
        private const string REGISTRY_VALUE_CLEAR = "ClearTextAfterSend";
        private const string REGISTRY_VALUE_EXIT_AFTER_SEND = "ExitAfterSend";
        
      // Private data members
        System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();
        /// <summary>
        /// Set once the user picks a beep file with Browse and never cleared; while true, toggling
        /// continuous beep mode no longer swaps between beep.wav and doublebeep.wav.
        /// </summary>
        private bool userChangedAudioFile = false;

        /// <summary>
        /// Path of the device-list XML given to the folder-mode constructor; it stays null in
        /// single-device mode, and FormClosing deletes the file it names.
        /// </summary>
        private string xmlFilePath = null;
        /// <summary>
        /// Holds a DeviceList root with Device children; composeXmlMessage copies its inner XML
        /// into every non-test message and every saved file.
        /// </summary>
        private XmlDocument docDeviceList;

        /// <summary>
        /// Reused by showAboutBox until that form has been disposed.
        /// </summary>
        private FormAbout formAbout;   // Form displayed by Help > About

        /// <summary>
        /// The mode in use is decided by which constructor overload is called: (mode, path) for a
        /// folder, (mode, client, core, ...) for a single device.
        /// </summary>
        public enum SendMessageModes
        {
            Device,
            Folder
        }

        /// <summary>
        /// Set by the single-device constructor from the target's status and checked by the Load
        /// handler, which disposes the form when either flag is true.
        /// </summary>
        private bool targetIsBusy = false;
        private bool targetIsDisconnected = false;
        /// <summary>
        /// Set by the folder constructor when no listed device with an IqCoreName survived the
        /// status filter.
        /// </summary>
        private bool noSuitableDevices = false;

        /// <summary>
        /// Cache for getServerPath, filled on the first successful registry read.
        /// </summary>
        string pathServer;

      //------------------------------------------------
      //Constructors:

      // Folder Send Mode
        public FormSendMessage(FormSendMessage.SendMessageModes instanceType, string path)
        {
            // Controls must exist before the loop below, because it appends each kept device to
            // richTextBoxDestination.
            InitializeComponent();

            xmlFilePath = path;

            docDeviceList = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched
            // during Load.
            docDeviceList.XmlResolver = null;
            docDeviceList.Load(xmlFilePath);

            XmlDocument docDevice = null;

            //Remove devices that are busy or disconnected so they are ignored during message-sending operations.
            XmlNode nodeDeviceList = docDeviceList.SelectSingleNode("//DeviceList");
            XmlNodeList nodeListDevice = docDeviceList.SelectNodes("//DeviceList/Device");

            // Walked over a copy: removing a device from the lazily read node list would end the loop.
            foreach (XmlNode nodeDevice in nodeListDevice.Cast<XmlNode>().ToList())
            {
              // Each device is copied into its own document so that the //IqCoreName and
              // //IqQueueName searches see only this device; run on the shared document, // would
              // return the first device's elements every time.
              docDevice = new XmlDocument();
              docDevice.LoadXml(nodeDevice.OuterXml);
                          
              XmlNode nodeIqCoreName = docDevice.SelectSingleNode("//IqCoreName");

              // A Device without IqCoreName is neither status-checked nor shown, and it stays in
              // the list that is sent.
              if (nodeIqCoreName != null)
              {
              string iqQueueName = string.Empty;
              XmlNode nodeIqQueueName = docDevice.SelectSingleNode("//IqQueueName");

              if (nodeIqQueueName != null)
              {
                iqQueueName = nodeIqQueueName.InnerText;
              }

              string coreName = nodeIqCoreName.InnerText;
              // Status is looked up by the queue name followed by the core name, e.g. queue "Q1"
              // and core "C7" give "Q1C7"; a missing IqQueueName leaves just the core name.
              string concatenatedName = iqQueueName + coreName;
            
              // A failed lookup returns -1, which is neither 4 nor 5, so such a device is kept.
              int status = getComponentStatus(concatenatedName);

              if ((status == 4) || (status == 5)) // Busy or Disconnected
              {
              // Removing the node from nodeDeviceList changes docDeviceList itself, so
              // composeXmlMessage later sends only the kept devices.
              nodeDeviceList.RemoveChild(nodeDevice);
              }
              else
              {
              // Kept devices are listed as "core:queue", each followed by three spaces.
              richTextBoxDestination.Text += coreName + ":" + iqQueueName + "   ";
              }
              }
            }//for

            // The box is blank only when no device was kept and shown; the Load handler reports
            // this and disposes the form.
            if (richTextBoxDestination.Text.Trim() == string.Empty)
            {
                noSuitableDevices = true;
            }

            // Dialog folders and the watcher path are set last, once the controls exist.
            initializeSettings();
        }

      // Single Device Send Mode
        public FormSendMessage(FormSendMessage.SendMessageModes instanceType, string clientName, string coreName,
            string hardwareVersion, string osNameVer, string ipAddress, string messageVersion)
        {

            // The status query runs before InitializeComponent; only the two flags are set here,
            // and the Load handler acts on them.
            string concatenatedName = clientName + coreName;
            // A -1 from a failed lookup sets neither flag, so sending is still offered for this
            // device.
            int status = getComponentStatus(concatenatedName);

            if (status == 4)
            {
                targetIsBusy = true;
            }
            else if (status == 5)
            {
                targetIsDisconnected = true;
            }

            InitializeComponent();

            // Shown as "core:client", the reverse of the order used for the status lookup above.
            richTextBoxDestination.Text = coreName + ":" + clientName;

            // Builds the same DeviceList/Device shape a folder file has, so composeXmlMessage
            // treats both modes alike; no IqQueueName element is written here.
            docDeviceList = new XmlDocument();

            XmlNode nodeDeviceList = docDeviceList.CreateNode(XmlNodeType.Element, "DeviceList", null);
            docDeviceList.AppendChild(nodeDeviceList);

            XmlNode nodeDevice = docDeviceList.CreateNode(XmlNodeType.Element, "Device", null);
            nodeDeviceList.AppendChild(nodeDevice);

            XmlNode nodeIqCoreName = docDeviceList.CreateNode(XmlNodeType.Element, "IqCoreName", null);

            nodeIqCoreName.InnerText = coreName;
            nodeDevice.AppendChild(nodeIqCoreName);

            XmlNode nodeHardwareVersion = docDeviceList.CreateNode(XmlNodeType.Element, "HardwareVersion", null);
            nodeHardwareVersion.InnerText = hardwareVersion;
            nodeDevice.AppendChild(nodeHardwareVersion);

            XmlNode nodeOsNameVer = docDeviceList.CreateNode(XmlNodeType.Element, "OSNameVer", null);
            nodeOsNameVer.InnerText = osNameVer;
            nodeDevice.AppendChild(nodeOsNameVer);

            XmlNode nodeIPAddress = docDeviceList.CreateNode(XmlNodeType.Element, "IPAddress", null);
            nodeIPAddress.InnerText = ipAddress;
            nodeDevice.AppendChild(nodeIPAddress);

            XmlNode nodeMessageVersion = docDeviceList.CreateNode(XmlNodeType.Element, "MessageVersion", null);
            nodeMessageVersion.InnerText = messageVersion;
            nodeDevice.AppendChild(nodeMessageVersion);

            initializeSettings();
        }

        /// <summary>
        /// Sets titles, filters and start folders for the four file dialogs, with saving starting
        /// in the same Personal folder as loading, and points fileSystemWatcher at the Upgrade
        /// Server components folder under the library root.
        /// </summary>
        private void initializeSettings()
        {
            openFileDialogSettings.Title = "Load a Saved Message";
            openFileDialogSettings.DefaultExt = ".xml";
            openFileDialogSettings.Multiselect = false;
            openFileDialogSettings.Filter = "Message XML files (*.xml)|*.xml";
            openFileDialogSettings.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            openFileDialogBeep.Title = "Select Beep File";
            openFileDialogBeep.DefaultExt = ".wav";
            openFileDialogBeep.Multiselect = false;
            openFileDialogBeep.Filter = "Wave files (*.wav)|*.wav";
            // RootPath is joined to "Audio" without adding a separator, so the stored value is
            // expected to end with one; the same holds for every path built from getSsLibPath.
            openFileDialogBeep.InitialDirectory = getSsLibPath() + @"Audio";

            openFileDialogAudio.Title = "Select Audio Message File";
            openFileDialogAudio.DefaultExt = ".wav";
            openFileDialogAudio.Multiselect = false;
            openFileDialogAudio.Filter = "Wave files (*.wav)|*.wav";
            openFileDialogAudio.InitialDirectory = getSsLibPath() + @"Audio";

            saveFileDialog.Title = "Save Export File";
            saveFileDialog.DefaultExt = ".xml";
            saveFileDialog.Filter = "Export XML file (*.xml)|*.xml";
            saveFileDialog.InitialDirectory = openFileDialogSettings.InitialDirectory;
            
            // The watcher gets its folder here but is switched off by the Load handler until
            // testSettings turns it on.
            fileSystemWatcher.Path = getSsLibPath() + "Components\\Upgrade Server";
        }

        /// <summary>
        /// Runs before the form is first shown; the first three checks report targets flagged by
        /// the constructors and dispose the form, so it never appears for them.
        /// </summary>
        private void FormSendMessage_Load(object sender, EventArgs e)
        {
            if (noSuitableDevices)
            {
                  MessageBox.Show("The folder selected is either empty or only contains devices that are currently unable to receive messages.",
                    "No Suitable Devices", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  this.Dispose();
                  return;
            }

            if (targetIsBusy)
            {
                   MessageBox.Show("The chosen device is currently busy and cannot receive the message.",
                    "Cannot Send Message to This Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   this.Dispose();
                   return;
            }

            if (targetIsDisconnected)
            {
                   MessageBox.Show("The chosen device is currently disconnected and cannot receive the message.",
                    "Cannot Send Message To This Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   this.Dispose();
                   return;
            }


            // The designer switches event raising on; it stays off until testSettings, so files
            // created in the watched folder at other times are ignored.
            fileSystemWatcher.EnableRaisingEvents = false;

          //---------------------------------------------------
          // Initialize unchanging GUI elements
            checkBoxRequireDismissal.Checked = true;
            // Where a value changes, its CheckedChanged handler runs, enabling the beep groups and
            // rechecking the Send button.
            checkBoxBeep.Checked = true;
            checkBoxContinuousBeep.Checked = false;
            checkBoxOverrideVolume.Checked = false;

          //---------------------------------------------------
          // Enable dynamic GUI elements
            trackBarDuration.Minimum = MINIMUM_DURATION_SECONDS;
            trackBarDuration.Maximum = MAXIMUM_DURATION_SECONDS;
            trackBarDuration.Value = DEFAULT_DURATION_SECONDS;
            trackBarVolume.Value = DEFAULT_VOLUME;
            trackBarBeepInterval.Value = DEFAULT_INTERVAL;

            // These explicit refreshes are needed because every default above equals the
            // designer's starting value, so no ValueChanged fired to replace the placeholder label
            // texts.
            updateSelectedDuration();
            updateSelectedVolume();
            updateSelectedInterval();
            updateCharacterCount();
            // Applies the unchecked Send Audio Message state to the audio group and sets its
            // explanatory tooltip.
            updateSendAudioMessageSettings();

            string ssLibPath = getSsLibPath();
        
            if(ssLibPath != null)
            {
              // Only sample files that exist are listed; beep.wav is then selected as the default
              // for non-continuous mode.
              string beepWavFile = ssLibPath + @"Audio\beep.wav";
              string doubleBeepWavFile = ssLibPath + @"Audio\doublebeep.wav";

              if (File.Exists(beepWavFile))
              {
                comboBoxBeepFile.Items.Add(beepWavFile);
              }

              if (File.Exists(doubleBeepWavFile))
              {
                comboBoxBeepFile.Items.Add(doubleBeepWavFile);
              }
              
              comboBoxBeepFile.SelectedItem = beepWavFile;
            }

            // Loads the two after-send options saved by savePreferences; missing values leave
            // those menu items unchecked.
            restorePreferences();
        }

        /// <summary>
        /// Reads RootPath from the library key in HKLM without write access and returns null when
        /// the key is missing; the using block closes the key either way.
        /// </summary>
        private string getSsLibPath()
        {
            string ssLibFolder = null;
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_SSLIB, false))
            {
                if (rk != null)
                {
                    ssLibFolder = (string)rk.GetValue("RootPath");
                }
            }
            return ssLibFolder;
        }

        /// <summary>
        /// Shown fires after Load, once the form is visible, so focus can be given to the message
        /// box.
        /// </summary>
        private void FormSendMessage_Shown(object sender, EventArgs e)
        {
            richTextBoxMessage.Focus();
        }

        /// <summary>
        /// The beep settings and beep file groups are usable only while beeping is on;
        /// updateOkButtonIfNecessary then rechecks whether anything is left to send.
        /// </summary>
        private void checkBoxBeep_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxBeepSettings.Enabled = checkBoxBeep.Checked;
            groupBoxBeepFile.Enabled = checkBoxBeep.Checked;

            updateOkButtonIfNecessary();
        }

        #region Control event handlers

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sends in four steps: the server must report idle, a blank message needs confirmation,
        /// the composed XML is queued, and then the after-send options are applied. Every failure
        /// returns early, leaving the form open with its settings intact.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {


          // -------------------------------------------------
          // Make sure the Upgrade Server is idle before sending
            int status = getComponentStatus(UPGRADE_SERVER_CONCATENATED_QUEUENAME);
            string reason;

            // Any value other than 3, including -1 from a failed lookup, blocks the send and shows
            // the server's reason text, which is empty if that query failed too.
            if (status != 3) //If the status is not idle.
            {
              reason = checkUpgradeServerReason();

              if (status == 4) // Busy
              {
                  MessageBox.Show(this, "Error: The Upgrade Server is currently busy and unable to send this message." + "\r\n" +
                      "The Upgrade Server reports this reason:" + "\r\n" + reason, "Cannot Send Message",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
              }
              
              else if (status == 5) // Disconnected
              {
                  MessageBox.Show(this, "Error: The Upgrade Server is currently disconnected and unable to send this message." + "\r\n" +
                      "The Upgrade Server last reported this reason:" + "\r\n" + reason, "Cannot Send Message",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
              }

              else  // WhoKnows
              {
                  MessageBox.Show(this, "Error: The Upgrade Server is currently unable to send this message." + "\r\n" +
                      "The Upgrade Server reports this reason:" + "\r\n" + reason, "Cannot Send Message",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
              }
              
            }

          // -------------------------------------------------
          // If we have a blank message, allow the user to cancel out
            string messageText = richTextBoxMessage.Text;

            // Only whitespace counts as blank, so a beep-only or audio-only message still gets
            // this prompt.
            if (messageText.Trim() == string.Empty)
            {
                DialogResult result = MessageBox.Show(this, "Are you sure that you wish to send a blank message?",
                    "No Message Entered", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes returns focus to the message box without sending.
                if (result != DialogResult.Yes)
                {
                    richTextBoxMessage.Focus();
                    return;
                }
            }

          // -------------------------------------------------
          // Create the message and send it to the Upgrade Server
          string actualMessage = composeXmlMessage(false);
          // OnRequestForIQueueWrite has already told the user when queuing failed.
          if (!writeMessageToIQueue(actualMessage, UPGRADE_SERVER_CONCATENATED_QUEUENAME, ACTION_TYPE))
          {
              // The error box was already shown by OnRequestForIQueueWrite.
              return;
          }
          

          // -------------------------------------------------
          // Tell the user about it
            MessageBox.Show(this, "The message has been sent.", "Message Sent", MessageBoxButtons.OK,
                MessageBoxIcon.Information);                
          
            // Both menu items are CheckOnClick, so Checked holds the live option; clearing runs
            // before Close, so it also applies when the form exits.
            if (clearMessageTextAfterSendToolStripMenuItem.Checked)
            {
                richTextBoxMessage.Text = string.Empty;
            }
            if (exitAfterSendToolStripMenuItem.Checked)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Applies the same server check as Send, with test-specific wording, then queues a
        /// test-mode message whose only target is LOCALHOST.
        /// </summary>
        private void testSettings()
        {
          // -------------------------------------------------
          // Make sure the Upgrade Server is idle before testing
            int status = getComponentStatus(UPGRADE_SERVER_CONCATENATED_QUEUENAME);
            string reason;

            if (status != 3) //If the status is not idle.
            {
              reason = checkUpgradeServerReason();

              if (status == 4) // Busy
              {
                  MessageBox.Show(this, "Error: The Upgrade Server is currently busy and unable to process this test message." + "\r\n" +
                      "The Upgrade Server reports this reason:" + "\r\n" + reason, "Cannot Send Message",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
              }
              
              // Each branch returns, so the final box covers every other non-idle status,
              // including -1.
              if (status == 5) // Disconnected
              {
                  MessageBox.Show(this, "Error: The Upgrade Server is currently disconnected and unable to process this test message." + "\r\n" +
                      "The Upgrade Server last reported this reason:" + "\r\n" + reason, "Cannot Send Message",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
              }

              // WhoKnows
              MessageBox.Show(this, "Error: The Upgrade Server is currently unable to process this test message." + "\r\n" +
                  "The Upgrade Server reports this reason:" + "\r\n" + reason, "Cannot Send Message",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
              return;
              
            }

          // Turned on before queueing so that any *.xml created in the watched folder from now on
          // reaches fileSystemWatcher_Created, which switches the watcher off again after one
          // file.
          fileSystemWatcher.EnableRaisingEvents = true;

          // -------------------------------------------------
          //Create the test message and send it to Upgrade Server.
          string actualMessage = composeXmlMessage(true);
          if (!writeMessageToIQueue(actualMessage, UPGRADE_SERVER_CONCATENATED_QUEUENAME, ACTION_TYPE))
          {
              // Nothing was queued, so the watcher goes back to idle.
              fileSystemWatcher.EnableRaisingEvents = false;
          }
         
        }

        #endregion Control event handlers

        /// <summary>
        /// Reads every option from the controls and returns the outer XML of a Message element,
        /// with no declaration: Message[Ack][Volume] holds Data (optional Text and Audio), then an
        /// optional Beep, then DeviceList. Send and Save pass false; testSettings passes true.
        /// </summary>
        private string composeXmlMessage(bool testMode)
        {
            // The trimmed text is what gets encoded, so leading and trailing spaces are never
            // sent, and whitespace-only input yields no Text element.
            string messageText = richTextBoxMessage.Text.Trim();
            bool dismissRequired = checkBoxRequireDismissal.Checked;
            bool enableBeep = checkBoxBeep.Checked;
            int beepDuration = trackBarDuration.Value;
            bool continuousBeep = checkBoxContinuousBeep.Checked;
            bool enableVolumeOverride = checkBoxOverrideVolume.Checked;
            bool sendAudioFile = checkBoxSendAudioMessage.Checked;

            XmlDocument xmlDoc = new XmlDocument();
            XmlNode nodeMessage = xmlDoc.CreateNode(XmlNodeType.Element, "Message", null);
            xmlDoc.AppendChild(nodeMessage);

            // Ack is written only when true; the loader treats a missing Ack as unchecked.
            if (dismissRequired)
            {
                XmlAttribute attrDismissRequired = xmlDoc.CreateAttribute("Ack");
                nodeMessage.Attributes.Append(attrDismissRequired);
                attrDismissRequired.Value = "true";
            }

            // Volume is the slider's 0 to 100 percent value, written only while the override is
            // on.
            if (enableVolumeOverride)
            {
                XmlAttribute attrVolume = xmlDoc.CreateAttribute("Volume");
                attrVolume.Value = trackBarVolume.Value.ToString();
                nodeMessage.Attributes.Append(attrVolume);
            }

            XmlNode nodeData = xmlDoc.CreateNode(XmlNodeType.Element, "Data", null);
            nodeMessage.AppendChild(nodeData);

            if (messageText.Length > 0)
            {
                XmlNode nodeText = xmlDoc.CreateNode(XmlNodeType.Element, "Text", null);
                XmlAttribute attrEncoding = xmlDoc.CreateAttribute("Encoding");
                attrEncoding.Value = "base64";
                nodeText.Attributes.Append(attrEncoding);

                // Text is stored as base64 of UTF-16LE bytes: "Hi" becomes bytes 48 00 69 00 and
                // so "SABpAA=="; the loader reverses this with Encoding.Unicode.
                nodeText.InnerText = Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(messageText));
                nodeData.AppendChild(nodeText);
            }

            // Audio is written only when the checkbox is on and a path is chosen; AutoPlay="true"
            // is added unless Do Not Play Automatically is checked, and otherwise left out.
            if (sendAudioFile && comboBoxAudioMessageFile.Text != string.Empty)
            {
                XmlNode nodeAudio = xmlDoc.CreateNode(XmlNodeType.Element, "Audio", null);
                nodeAudio.InnerText = comboBoxAudioMessageFile.Text;
                nodeData.AppendChild(nodeAudio);

                if (!checkBoxDoNotAutoPlay.Checked)
                {
                    XmlAttribute attrAutoPlay = xmlDoc.CreateAttribute("AutoPlay");
                    attrAutoPlay.Value = "true";
                    nodeAudio.Attributes.Append(attrAutoPlay);
                }
            }

            // Beep becomes a sibling of Data rather than a child of it, and is written only when
            // beeping is on and a beep file is chosen.
            if (enableBeep && comboBoxBeepFile.Text != string.Empty)
            {
                XmlNode nodeBeep = xmlDoc.CreateNode(XmlNodeType.Element, "Beep", null);

                if (!continuousBeep)
                {
                    XmlAttribute attrDuration = xmlDoc.CreateAttribute("Duration");
                    // Duration is in seconds, 1 to 120; it is left out in continuous mode, and the
                    // loader reads its absence as continuous.
                    attrDuration.Value = beepDuration.ToString();
                    nodeBeep.Attributes.Append(attrDuration);
                }

                XmlAttribute attrInterval = xmlDoc.CreateAttribute("Interval");
                // Interval is in milliseconds, from the slider's 250 to 2000 range.
                attrInterval.Value = trackBarBeepInterval.Value.ToString();
                nodeBeep.Attributes.Append(attrInterval);

                XmlAttribute attrAudio = xmlDoc.CreateAttribute("Audio");
                attrAudio.Value = comboBoxBeepFile.Text;
                nodeBeep.Attributes.Append(attrAudio);

                nodeMessage.AppendChild(nodeBeep);
            }

            if (!testMode)
            {
              // The stored list is copied as text, so the message gets its own nodes and
              // docDeviceList is not changed; in folder mode this is the first DeviceList in the
              // file.
              XmlNode nodeSelectedDeviceList = docDeviceList.SelectSingleNode("//DeviceList");
              XmlNode nodeDeviceList = xmlDoc.CreateNode(XmlNodeType.Element, "DeviceList", null);
              nodeDeviceList.InnerXml = nodeSelectedDeviceList.InnerXml;
              nodeMessage.AppendChild(nodeDeviceList);
            }
            
            else
            {
              // The test device is created by docDeviceList only to produce its XML text; it is
              // never attached there, so the stored list stays as it was.
              XmlNode nodeTestDevice = docDeviceList.CreateNode(XmlNodeType.Element, "Device", null);
              XmlNode nodeIqCoreName = docDeviceList.CreateNode(XmlNodeType.Element, "IqCoreName", null);

              nodeIqCoreName.InnerText = LOCALHOST;
              nodeTestDevice.AppendChild(nodeIqCoreName);
              XmlNode nodeDeviceList = xmlDoc.CreateNode(XmlNodeType.Element, "DeviceList", null);
              nodeDeviceList.InnerXml = nodeTestDevice.OuterXml;
              nodeMessage.AppendChild(nodeDeviceList);
            }
            
            return nodeMessage.OuterXml;
        }

        /// <summary>
        /// Returns true once the COM call has completed without throwing.
        /// </summary>
        private bool writeMessageToIQueue(string message, string destination, string action)
        {
          return OnRequestForIQueueWrite(message, destination, action);
        }

        /// <summary>
        /// Hands the message to the server's COM event class. If that fails, the user is told and
        /// false is returned.
        /// </summary>
        private bool OnRequestForIQueueWrite(string message, string destination, string action)
        {
            CServerEventsClass componentAppCOMClass = null;

            try
            {
                componentAppCOMClass = new CServerEventsClass();
                // A new COM event object is created for each message.
                componentAppCOMClass.WriteToIQueueRequested(message, destination, action);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(this, "Error: The message could not be handed to the Upgrade Server." + "\r\n" + e.Message,
                    "Cannot Send Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
              if (componentAppCOMClass != null)
              {
                // Released in finally, so the COM reference is dropped whether the call succeeded
                // or threw.
                Marshal.ReleaseComObject(componentAppCOMClass);
              }
            }
            return true;
        }


        #region Beep Control Event Handlers

        /// <summary>
        /// Scroll covers dragging; the ValueChanged handler also covers values set in code by
        /// loading, defaults and continuous mode.
        /// </summary>
        private void trackBarDuration_Scroll(object sender, EventArgs e)
        {
            updateSelectedDuration();
        }

        /// <summary>
        /// Builds the duration label from the slider's seconds: 1 gives "1 second", 45 gives "45
        /// seconds", 60 gives "1 minute", 120 gives "2 minutes", and 75 gives minutes 1 with
        /// remainder 15, shown as "1 minute, 15 seconds".
        /// </summary>
        private void updateSelectedDuration()
        {
            int seconds = trackBarDuration.Value;
            int minutes = seconds / 60;
            int remainingSeconds = seconds % 60;

            if (seconds == 1)
            {
                labelBeepDuration.Text = "Beep Duration: 1 second";
            }

            else if (seconds < 60)
            {
                labelBeepDuration.Text = "Beep Duration: " + seconds + " seconds";
            }

            else if ((seconds >= 60) && (remainingSeconds == 0))
            {
                if (minutes == 1)
                {
                    labelBeepDuration.Text = "Beep Duration: 1 minute";
                }
                else
                {
                    labelBeepDuration.Text = "Beep Duration: " + minutes + " minutes";
                }
            }
            else
            {
                // Singular or plural is chosen separately for each part, e.g. 61 gives "1 minute,
                // 1 second".
                labelBeepDuration.Text = "Beep Duration: " + minutes + (minutes > 1 ? " minutes" : " minute") +
                    ", " + remainingSeconds + (remainingSeconds > 1 ? " seconds" : " second");
            }

        }

        #endregion Beep Control Event Handlers

        #region Volume Control Event Handlers

        private void trackBarVolume_Scroll(object sender, EventArgs e)
        {
            updateSelectedVolume();
        }

        /// <summary>
        /// Shows the value as e.g. "Volume: 50%"; the label and slider are enabled only while the
        /// override is checked.
        /// </summary>
        private void updateSelectedVolume()
        {
            int percent = trackBarVolume.Value;

            labelVolume.Text = "Volume: " + percent + "%";
            labelVolume.Enabled = checkBoxOverrideVolume.Checked;
            trackBarVolume.Enabled = checkBoxOverrideVolume.Checked;
        }

        #endregion Volume Control Event Handlers

        #region Message Tab Event Handlers

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Maps a saved Message XML back onto the controls, reversing composeXmlMessage. Missing
        /// Ack, Volume, Audio and Beep clear their checkboxes, while a missing Text keeps the
        /// current message. The saved DeviceList is not read, so the targets stay the ones this
        /// form was opened with.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialogSettings.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                string path = openFileDialogSettings.FileName;

                if (File.Exists(path))
                {
                    XmlDocument xmlSettings = new XmlDocument();
                    // As in the folder constructor, no external resources are fetched while
                    // loading.
                    xmlSettings.XmlResolver = null;
                    xmlSettings.Load(path);

                    StringBuilder sb = new StringBuilder();
                    XmlTextWriter xtw = new XmlTextWriter(new StringWriter(sb));
                    xtw.Formatting = System.Xml.Formatting.Indented;
                    xtw.Indentation = 4;
                    xmlSettings.Save(xtw);

                    // //Message matches the first Message element anywhere in the file.
                    XmlNode nodeMessage = xmlSettings.SelectSingleNode("//Message");

                    if (nodeMessage != null)
                    {
                        XmlAttribute attrAck = nodeMessage.Attributes["Ack"];

                        if (attrAck != null)
                        {
                            // The comparison ignores case, so "true", "True" or "TRUE" checks the
                            // box; any other value unchecks it.
                            if (attrAck.Value.ToLower() == "true")
                            {
                                checkBoxRequireDismissal.Checked = true;
                            }
                            else
                            {
                                checkBoxRequireDismissal.Checked = false;
                            }
                        }
                        else
                        {
                            checkBoxRequireDismissal.Checked = false;
                        }

                        XmlAttribute attrVolume = nodeMessage.Attributes["Volume"];

                        if (attrVolume != null)
                        {
                            checkBoxOverrideVolume.Checked = true;
                            // Volume is parsed as an integer and assigned to the slider, whose
                            // range is 0 to 100.
                            int volume = Convert.ToInt32(attrVolume.Value);
                            trackBarVolume.Value = volume;
                        }
                        else
                        {
                            checkBoxOverrideVolume.Checked = false;
                        }

                        XmlNode nodeData = xmlSettings.SelectSingleNode("//Message/Data");

                        if (nodeData != null)
                        {
                            XmlNode nodeText = xmlSettings.SelectSingleNode("//Message/Data/Text");

                            if (nodeText != null)
                            {
                                string messageBase64 = nodeText.InnerText;
                                // Reverses the encoding in composeXmlMessage: base64 to bytes,
                                // then UTF-16LE to text; setting the box's text also applies the
                                // length cap.
                                byte[] byteData = Convert.FromBase64String(messageBase64);
                                string message = System.Text.Encoding.Unicode.GetString(byteData);
                                richTextBoxMessage.Text = message;
                            }

                            XmlNode nodeAudio = xmlSettings.SelectSingleNode("//Message/Data/Audio");

                            if (nodeAudio != null)
                            {
                                checkBoxSendAudioMessage.Checked = true;

                                string audioPath = nodeAudio.InnerText;
                                // A path is added only if the file exists now; a path that is
                                // neither listed nor on disk leaves the current selection
                                // unchanged.
                                if (!comboBoxAudioMessageFile.Items.Contains(audioPath) && File.Exists(audioPath))
                                {
                                    comboBoxAudioMessageFile.Items.Add(audioPath);
                                }
                                if (comboBoxAudioMessageFile.Items.Contains(audioPath))
                                {
                                    comboBoxAudioMessageFile.SelectedIndex = comboBoxAudioMessageFile.Items.IndexOf(audioPath);
                                }

                                // A missing AutoPlay checks Do Not Play Automatically, matching
                                // composeXmlMessage, which omits the attribute in that case.
                                XmlAttribute attrAutoPlay = nodeAudio.Attributes["AutoPlay"];

                                if (attrAutoPlay != null)
                                {
                                    if (attrAutoPlay.Value.ToLower() == "true")
                                    {
                                        checkBoxDoNotAutoPlay.Checked = false;
                                    }
                                    else
                                    {
                                        checkBoxDoNotAutoPlay.Checked = true;
                                    }
                                }
                                else
                                {
                                    checkBoxDoNotAutoPlay.Checked = true;
                                }
                            }
                            else
                            {
                                checkBoxSendAudioMessage.Checked = false;
                            }
                        }

                        XmlNode nodeBeep = xmlSettings.SelectSingleNode("//Message/Beep");

                        if (nodeBeep != null)
                        {
                            checkBoxBeep.Checked = true;

                            XmlAttribute attrDuration = nodeBeep.Attributes["Duration"];

                            if (attrDuration != null)
                            {
                                int duration = Convert.ToInt32(attrDuration.Value);
                                trackBarDuration.Value = duration;
                                checkBoxContinuousBeep.Checked = false;
                            }
                            else
                            {
                                // When this changes the box, updateContinuousBeepSettings runs and
                                // unchecks Send Audio Message and raises the override volume to
                                // its maximum, after those were read above; the beep file applied
                                // below still wins over the one that handler picks.
                                checkBoxContinuousBeep.Checked = true;
                            }

                            XmlAttribute attrInterval = nodeBeep.Attributes["Interval"];

                            if (attrInterval != null)
                            {
                                int interval = Convert.ToInt32(attrInterval.Value);
                                trackBarBeepInterval.Value = interval;
                            }

                            XmlAttribute attrAudio = nodeBeep.Attributes["Audio"];

                            if (attrAudio != null)
                            {
                                string beepPath = attrAudio.Value;
                                // Uses the same listing rule as the audio path above.
                                if (!comboBoxBeepFile.Items.Contains(beepPath) && File.Exists(beepPath))
                                {
                                    comboBoxBeepFile.Items.Add(beepPath);
                                }
                                if (comboBoxBeepFile.Items.Contains(beepPath))
                                {
                                    comboBoxBeepFile.SelectedIndex = comboBoxBeepFile.Items.IndexOf(beepPath);
                                }
                            }
                        }
                        else
                        {
                            checkBoxBeep.Checked = false;
                        }
                    }

                    // Checkbox changes above have already rechecked Send; this call also covers
                    // the case where only the text changed.
                    updateOkButtonIfNecessary();

                    FileInfo openFileInfo = new FileInfo(path);
                    // The next save starts in the folder this file came from.
                    saveFileDialog.InitialDirectory = openFileInfo.DirectoryName;
                }
            }
        }

        /// <summary>
        /// Writes the current composeXmlMessage output, device list included, to the chosen file,
        /// replacing any existing content, indented by four spaces.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = saveFileDialog.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                string path = saveFileDialog.FileName;
                FileInfo fileInfo = new FileInfo(path);

                string xmlMessage = composeXmlMessage(false);

                FileStream fs = fileInfo.Open(FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                StreamWriter sw = new StreamWriter(fs);
                XmlTextWriter xw = new XmlTextWriter(sw);
                xw.Formatting = System.Xml.Formatting.Indented;
                xw.Indentation = 4;

                XmlDocument xmlDoc = new XmlDocument();
                // The compact string is parsed again only so that XmlDocument.Save can write it
                // through the indenting writer.
                xmlDoc.LoadXml(xmlMessage);
                xmlDoc.Save(xw);

                // Closing the XmlTextWriter also closes the StreamWriter and FileStream beneath
                // it.
                xw.Close();

                // The next load starts in the folder just saved to.
                openFileDialogSettings.InitialDirectory = fileInfo.DirectoryName;
            }
        }

        #endregion Message Tab Event Handlers

        #region Beep Settings Tab Event Handlers

        private void trackBarBeepInterval_Scroll(object sender, EventArgs e)
        {
            updateSelectedInterval();
        }

        /// <summary>
        /// Shows the slider value directly, e.g. "Beep Interval: 250 milliseconds".
        /// </summary>
        private void updateSelectedInterval()
        {
            int interval = trackBarBeepInterval.Value;

            labelBeepInterval.Text = "Beep Interval: " + interval + " milliseconds";
        }

        /// <summary>
        /// The dismissal checkbox is read only when a message is composed.
        /// </summary>
        private void checkBoxRequireDismissal_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing to do
        }

        private void checkBoxContinuousBeep_CheckedChanged(object sender, EventArgs e)
        {
            updateContinuousBeepSettings();
        }

        /// <summary>
        /// Continuous mode forces beeping on, turns the audio message off, sets the override volume
        /// to the slider maximum of 100 and switches to doublebeep.wav; leaving the mode switches
        /// back to beep.wav. The file swap is skipped once the user has browsed for a beep file,
        /// and when the sample file does not exist.
        /// </summary>
        private void updateContinuousBeepSettings()
        {
            if (checkBoxContinuousBeep.Checked)
            {
                if (!checkBoxBeep.Checked)
                {
                    // Checking the beep box runs its handler, which enables the beep groups.
                    checkBoxBeep.Checked = true;
                }
                checkBoxSendAudioMessage.Checked = false;
                checkBoxOverrideVolume.Checked = true;
                trackBarVolume.Value = trackBarVolume.Maximum;

                if (!userChangedAudioFile)
                {
                  string ssLibPath = getSsLibPath();
                  if(ssLibPath != null)
                  {
                    string doubleBeepWavFile = ssLibPath + @"Audio\doublebeep.wav";

                    if (File.Exists(doubleBeepWavFile))
                    {
                        // The path must already be in the list, as Load adds it when the file
                        // exists; an unlisted path gives index -1, which clears the selection.
                        comboBoxBeepFile.SelectedIndex = comboBoxBeepFile.Items.IndexOf(doubleBeepWavFile);
                    }
                  }
              }
            }

            else if (!userChangedAudioFile)
            {
              string ssLibPath = getSsLibPath();
              if(ssLibPath != null)
              {
                string beepWavFile = ssLibPath + @"Audio\beep.wav";

                    if (File.Exists(beepWavFile))
                    {
                        comboBoxBeepFile.SelectedIndex = comboBoxBeepFile.Items.IndexOf(beepWavFile);
                    }
              }
            }
              // The duration slider matters only when Duration is written, and continuous mode
              // leaves it out.
              labelBeepDuration.Enabled = !checkBoxContinuousBeep.Checked;
                trackBarDuration.Enabled = !checkBoxContinuousBeep.Checked;
        }

        #endregion Beep Settings Tab Event Handlers

        #region Volume Tab Event Handlers

        /// <summary>
        /// Re-enables or disables the volume label and slider along with the checkbox.
        /// </summary>
        private void checkBoxOverrideVolume_CheckedChanged(object sender, EventArgs e)
        {
            updateSelectedVolume();
        }

        #endregion Volume Tab Event Handlers

        #region Message Settings Tab Event Handlers

        /// <summary>
        /// Text over 100 characters, typed or pasted, is cut to its first 100 with the caret at the
        /// end. Setting Text raises this handler again, which then finds exactly 100 and only
        /// refreshes the count; pasting 130 characters keeps 100 and shows 0 remaining.
        /// </summary>
        private void richTextBoxMessage_TextChanged(object sender, EventArgs e)
        {
            if (richTextBoxMessage.Text.Length > MAXIMUM_MESSAGE_LENGTH)
            {
                richTextBoxMessage.Text = richTextBoxMessage.Text.Substring(0, MAXIMUM_MESSAGE_LENGTH);
                richTextBoxMessage.Select(MAXIMUM_MESSAGE_LENGTH, 0);
            }
            updateCharacterCount();
            updateOkButtonIfNecessary();
        }

        /// <summary>
        /// Send is disabled only when there is nothing to deliver: no non-space text, beeping off,
        /// and no audio message (unchecked or no path). Any one of these enables it, so empty text
        /// with beeping on can still be sent after the blank-message prompt.
        /// </summary>
        private void updateOkButtonIfNecessary()
        {
            if ((richTextBoxMessage.Text.Trim().Length == 0) &&
                !checkBoxBeep.Checked &&
                (!checkBoxSendAudioMessage.Checked || (comboBoxAudioMessageFile.Text == string.Empty)))
            {
                if (buttonOk.Enabled)
                {
                    buttonOk.Enabled = false;
                }
            }
            else
            {
                if (!buttonOk.Enabled)
                {
                    buttonOk.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Counts the untrimmed text, spaces included: 37 characters show length 37 and 63
        /// remaining.
        /// </summary>
        private void updateCharacterCount()
        {
            int length = richTextBoxMessage.Text.Length;
            int remaining = MAXIMUM_MESSAGE_LENGTH - length;

            labelCharacterCount.Text = "The message length is currently: " + length + ".  Remaining characters: " + remaining;
        }

        #endregion Message Settings Tab Event Handlers

        #region Audio Settings Tab Event Handlers

        /// <summary>
        /// Swallowing key presses blocks typing in the beep combo; paths arrive only through
        /// Browse, settings loading or the defaults from Load.
        /// </summary>
        private void comboBoxBeepFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void comboBoxBeepFile_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown is swallowed too, so keys such as Delete cannot edit the path either.
            e.Handled = true;
        }

        private void checkBoxSendAudioMessage_CheckedChanged(object sender, EventArgs e)
        {
            updateSendAudioMessageSettings();
            updateOkButtonIfNecessary();
        }

        /// <summary>
        /// The audio group and auto-play option follow the checkbox; the explanatory tooltip is set
        /// when unchecking and stays after the box is checked again.
        /// </summary>
        private void updateSendAudioMessageSettings()
        {
            if (checkBoxSendAudioMessage.Checked)
            {
                groupBoxAudioMessageFile.Enabled = checkBoxSendAudioMessage.Checked;
                checkBoxDoNotAutoPlay.Enabled = checkBoxSendAudioMessage.Checked;
            }
            else
            {
                groupBoxAudioMessageFile.Enabled = checkBoxSendAudioMessage.Checked;
                checkBoxDoNotAutoPlay.Enabled = checkBoxSendAudioMessage.Checked;
                toolTipMain.SetToolTip(groupBoxAudioMessageFile, "These settings cannot be changed until " +
                    "Send Audio Message is checked below.");
            }
        }

        /// <summary>
        /// Typing is blocked here as well; TextChanged still fires when the selection changes,
        /// which rechecks Send.
        /// </summary>
        private void comboBoxAudioMessageFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// ValueChanged also covers durations set in code by loading, defaults and Load.
        /// </summary>
        private void trackBarDuration_ValueChanged(object sender, EventArgs e)
        {
            updateSelectedDuration();
        }

        #endregion Audio Settings Tab Event Handlers



        #region Audio File Event Handlers

        /// <summary>
        /// Stops any playing sound first; a chosen file is listed once, selected, and marks the
        /// beep file as user-chosen so continuous-mode toggles keep it.
        /// </summary>
        private void buttonBrowseBeep_Click(object sender, EventArgs e)
        {
            soundPlayer.Stop();
            DialogResult result = openFileDialogBeep.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                string path = openFileDialogBeep.FileName;

                if (File.Exists(path))
                {
                    if (!comboBoxBeepFile.Items.Contains(path))
                    {
                        comboBoxBeepFile.Items.Add(path);
                    }
                    comboBoxBeepFile.SelectedIndex = comboBoxBeepFile.Items.IndexOf(path);
                    userChangedAudioFile = true;
                }
            }
        }

        /// <summary>
        /// Picks the audio message file; unlike the beep Browse, it leaves userChangedAudioFile as
        /// it is.
        /// </summary>
        private void buttonBrowseAudio_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialogAudio.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                string path = openFileDialogAudio.FileName;

                if (File.Exists(path))
                {
                    if (!comboBoxAudioMessageFile.Items.Contains(path))
                    {
                        comboBoxAudioMessageFile.Items.Add(path);
                    }
                    comboBoxAudioMessageFile.SelectedIndex = comboBoxAudioMessageFile.Items.IndexOf(path);
                }
            }
        }

        /// <summary>
        /// soundPlayer is shared with the audio Play button, so starting one sound replaces the
        /// other; Play returns at once and plays in the background. A missing file or an invalid
        /// wave file raised by the player is reported in a message box.
        /// </summary>
        private void buttonPlayBeep_Click(object sender, EventArgs args)
        {
            try
            {
                string file = comboBoxBeepFile.Text;

                if (file.Trim() == string.Empty)
                {
                    MessageBox.Show(this, "Please select a file before pressing Play.", "No File Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (File.Exists(file))
                {
                  soundPlayer.SoundLocation = file;
                  soundPlayer.Play();
                }
                else
                {
                    MessageBox.Show(this, "The selected file does not exist.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(this, "The selected file does not exist.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(this, e.Message, e.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the same checks and error handling as buttonPlayBeep_Click, to the audio message
        /// path.
        /// </summary>
        private void buttonPlayAudio_Click(object sender, EventArgs args)
        {
            try
            {
                string file = comboBoxAudioMessageFile.Text;

                if (file.Trim() == string.Empty)
                {
                    MessageBox.Show(this, "Please select a file before pressing Play.", "No File Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (File.Exists(file))
                {
                  soundPlayer.SoundLocation = file;
                  soundPlayer.Play();
                }
                else
                {
                    MessageBox.Show(this, "The selected file does not exist.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(this, "The selected file does not exist.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(this, e.Message, e.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Audio File Event Handlers

        /// <summary>
        /// Also fires when continuous mode, settings loading or restoreDefaults set the volume in
        /// code.
        /// </summary>
        private void trackBarVolume_ValueChanged(object sender, EventArgs e)
        {
            updateSelectedVolume();
        }

        #region Tooltip Display Code

        /// <summary>
        /// Only while audio messages are off, the hint is placed at the pointer's position and
        /// stays up to 5000 ms.
        /// </summary>
        private void panelAudioMessageSettings_MouseMove(object sender, MouseEventArgs e)
        {
            if (!checkBoxSendAudioMessage.Checked)
            {
              Point point = this.PointToClient(Control.MousePosition);
                toolTipMain.Show("These settings cannot be changed until " +
                    checkBoxSendAudioMessage.Text + " is enabled below.", panelAudioMessageSettings, point, 5000);
            }
        }

        private void panelAudioMessageSettings_MouseLeave(object sender, EventArgs e)
        {
            // Showing an empty string hides both the hint and the balloon.
            toolTipMain.Show(string.Empty, panelAudioMessageSettings);
            toolTipBalloonAudio.Show(string.Empty, panelMainCheckboxes);
        }

        private void panelAudioMessageSettings_MouseEnter(object sender, EventArgs e)
        {
            if (!checkBoxSendAudioMessage.Checked)
            {
                // The balloon points at the checkbox, 4 pixels right of and below its location
                // inside panelMainCheckboxes.
                Point point = checkBoxSendAudioMessage.Location;
                toolTipBalloonAudio.Show(checkBoxSendAudioMessage.Text, panelMainCheckboxes, point.X + 4, point.Y + 4, 5000);
            }
        }
        
        /// <summary>
        /// Applies the same balloon rule as the audio panel, pointing at the beep checkbox while
        /// beeping is off.
        /// </summary>
        private void panelBeepSettings_MouseEnter(object sender, EventArgs e)
        {
            if (!checkBoxBeep.Checked)
            {
                Point point = checkBoxBeep.Location;
                toolTipBalloonBeep.Show(checkBoxBeep.Text, panelMainCheckboxes, point.X + 4, point.Y + 4, 5000);
            }
        }

        private void panelBeepSettings_MouseMove(object sender, MouseEventArgs e)
        {
            if (!checkBoxBeep.Checked)
            {
                // Applies the same pointer-following hint as the audio panel, for the beep
                // settings.
                Point point = this.PointToClient(Control.MousePosition);
                toolTipMain.Show("These settings cannot be changed until " +
                    checkBoxBeep.Text + " is enabled below.", panelBeepSettings, point, 5000);
            }
        }

        private void panelBeepSettings_MouseLeave(object sender, EventArgs e)
        {
            toolTipMain.Show(string.Empty, panelBeepSettings);
            toolTipBalloonBeep.Show(string.Empty, panelMainCheckboxes);
        }

        #endregion

        /// <summary>
        /// Rechecks Send whenever the audio path changes, by browsing, loading or selection.
        /// </summary>
        private void comboBoxAudioMessageFile_TextChanged(object sender, EventArgs e)
        {
            updateOkButtonIfNecessary();
        }

        private void buttonStopAudioMessage_Click(object sender, EventArgs e)
        {
            // Stops either sound, since both Play buttons share this player.
            soundPlayer.Stop();
        }

        /// <summary>
        /// Launches the program named by the SoundRecorder value; if that value is absent, it uses
        /// sndrec32.exe from the system folder when that file exists. A launch failure is reported
        /// with the exception text.
        /// </summary>
        private void buttonRecordAudio_Click(object sender, EventArgs args)
        {
            string recorder = null;

            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_CONSOLEMESSAGE, false))
            {
                if (rk != null)
                {
                    recorder = (string)rk.GetValue("SoundRecorder");
                }
            }

            if ((recorder == null) && File.Exists(Environment.SystemDirectory + @"\sndrec32.exe"))
            {
                recorder = Environment.SystemDirectory + @"\sndrec32.exe";
            }

            try
            {
                Process.Start(recorder);
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to launch the audio recording application at " + recorder + "\r\n" + e,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void trackBarBeepInterval_ValueChanged(object sender, EventArgs e)
        {
            updateSelectedInterval();
        }

        private void FormSendMessage_FormClosing(object sender, FormClosingEventArgs args)
        {
          // Only folder mode sets xmlFilePath, so the constructor's input file is deleted on
          // close; any delete error is ignored.
          if (xmlFilePath != null && File.Exists(xmlFilePath))
          {
            try
            {
             File.Delete(xmlFilePath);
            }
            catch (Exception)
            {
            }
          }

        }

        private void testSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            testSettings();
        }

        #region INetworkDevice methods

        /// <summary>
        /// Creates the network-info COM object from its ProgID on every call and asks for the state
        /// of the given queue name. Any failure in lookup, creation, cast or query is swallowed and
        /// -1 returned; callers treat -1 as neither busy nor disconnected, and as not idle when
        /// checking the server.
        /// </summary>
        private int getComponentStatus(string qName)
        {
            int status = -1;
            object networkDeviceObject = null;
            IntermecNetworkInfoServer.INetworkDevice5 netDevice = null;

            try
            {
                // Passing true makes an unregistered ProgID throw rather than return null, so it
                // lands in the catch.
                Type type = Type.GetTypeFromProgID("IntermecNetworkInfoServer.NetworkDevice", true);
                networkDeviceObject = ComHelpers.CreateRemoteInstance(type.GUID, null);
                netDevice = (IntermecNetworkInfoServer.INetworkDevice5)networkDeviceObject;
                status = netDevice.GetStateByQueueName(qName);
            }
            catch (Exception)
            {
            }
            finally
            {
                // The object is disposed in finally, whether or not the query succeeded.
                if (netDevice != null)
                {
                    ((IDisposable)netDevice).Dispose();
                }

                networkDeviceObject = null;
                netDevice = null;
            }
            return status;
        }

        /// <summary>
        /// Creates the same COM object as getComponentStatus but asks for the Upgrade Server
        /// queue's reason text; on any failure it returns empty text, so the error boxes then show
        /// no reason.
        /// </summary>
        private string checkUpgradeServerReason()
        {
          string reason = string.Empty;
          object networkDeviceObject = null;
          IntermecNetworkInfoServer.INetworkDevice5 netDevice = null;

          try
          {
            Type type = Type.GetTypeFromProgID("IntermecNetworkInfoServer.NetworkDevice", true);
            networkDeviceObject = ComHelpers.CreateRemoteInstance(type.GUID, null);
            netDevice = (IntermecNetworkInfoServer.INetworkDevice5)networkDeviceObject;
            reason = netDevice.GetReasonByQueueName(UPGRADE_SERVER_CONCATENATED_QUEUENAME);
          }
          catch (Exception)
          {
          }
          finally
          {
            if (netDevice != null)
            {
              ((IDisposable)netDevice).Dispose();
            }

            networkDeviceObject = null;
            netDevice = null;
          }
          return reason;
        }

        #endregion


        /// <summary>
        /// Runs on the UI thread, because the designer set SynchronizingObject to this form. It
        /// handles a single file: the watcher is switched off first, then the message program from
        /// the library's client-components folder is started.
        /// </summary>
        private void fileSystemWatcher_Created(object sender, FileSystemEventArgs args)
        {
          
          string path = args.FullPath;
          fileSystemWatcher.EnableRaisingEvents = false;

          string filename = getSsLibPath() + @"ClientComponents\XP_x86\SSMessage.exe";
          try
          {
            Process.Start(filename, "\"/X" + path + "\"");
          }
          catch (Exception e)
          {
            string message = "Error launching " + filename + " with " + path + ":" + "\r\n\r\n" + e.Message;
            MessageBox.Show(this, message, e.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
      }

        private void clearMessageTextAfterSendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click fires, so the new state is the
            // one saved.
            savePreferences();
        }

        private void exitAfterSendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            savePreferences();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
          showAboutBox();
        }

        /// <summary>
        /// Keeps a single About form; a closed modeless form is disposed, so a new one is created
        /// next time, and Activate brings an open one to the front.
        /// </summary>
        private void showAboutBox()
        {
          if (formAbout == null || formAbout.IsDisposed)
          {
            formAbout = new FormAbout();
          }
          formAbout.Show();
          formAbout.BringToFront();
          formAbout.Activate();
        }

        private void restoreDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter keeps the current settings.
            DialogResult result = MessageBox.Show(this, "Are you sure you wish to restore the default settings?  Any changes you have made will be lost.",
                "Restore Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                restoreDefaults();
            }
        }

        /// <summary>
        /// Resets the message and the sending options to the Load defaults; each assignment runs
        /// its handler, so labels, enabled states and the Send button follow. The after-send menu
        /// options are left unchanged.
        /// </summary>
        private void restoreDefaults()
        {
            richTextBoxMessage.Text = string.Empty;
            checkBoxOverrideVolume.Checked = false;
            trackBarVolume.Value = DEFAULT_VOLUME;
            trackBarDuration.Value = DEFAULT_DURATION_SECONDS;
            trackBarBeepInterval.Value = DEFAULT_INTERVAL;

            string ssLibPath = getSsLibPath();

            if ( ssLibPath != null )
            {
                string beepWavFile = ssLibPath + @"Audio\beep.wav";

                // beep.wav is reselected only if Load listed it, i.e. the file existed at startup.
                if (comboBoxBeepFile.Items.Contains(beepWavFile))
                {
                    comboBoxBeepFile.SelectedItem = beepWavFile;
                }
            }

            checkBoxDoNotAutoPlay.Checked = false;
            checkBoxBeep.Checked = true;
            checkBoxRequireDismissal.Checked = true;
            // If continuous mode was on, unchecking it runs its handler, which re-enables the
            // duration slider and reselects beep.wav unless the user browsed for a beep file.
            checkBoxContinuousBeep.Checked = false;
            checkBoxSendAudioMessage.Checked = false;
        }

        /// <summary>
        /// Opens the HKCU options key for writing, creating it if it is missing, and stores both
        /// options. A bool passed to SetValue is stored as the string "True" or "False", which
        /// restorePreferences turns back into a bool with Convert.ToBoolean; any error, such as no
        /// write access, is ignored.
        /// </summary>
        private void savePreferences()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_OPTIONS, true);

                if (key == null)
                {
                    key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY_OPTIONS);
                }

                key.SetValue(REGISTRY_VALUE_CLEAR, this.clearMessageTextAfterSendToolStripMenuItem.Checked);
                key.SetValue(REGISTRY_VALUE_EXIT_AFTER_SEND, this.exitAfterSendToolStripMenuItem.Checked);

                key.Close();
            }
            catch (Exception)
            {
                // Nothing to do
            }
        }

        /// <summary>
        /// A missing key or value leaves the menu items as they are; a value Convert.ToBoolean
        /// cannot parse throws into the catch, which skips the remaining option.
        /// </summary>
        private void restorePreferences()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_OPTIONS, true))
                {
                    if (key != null)
                    {
                        object entry = key.GetValue(REGISTRY_VALUE_CLEAR);
                        if (entry != null)
                        {
                            this.clearMessageTextAfterSendToolStripMenuItem.Checked = Convert.ToBoolean(entry);
                        }

                        entry = key.GetValue(REGISTRY_VALUE_EXIT_AFTER_SEND);
                        if (entry != null)
                        {
                            this.exitAfterSendToolStripMenuItem.Checked = Convert.ToBoolean(entry);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Nothing to do
            }
        }
        
        /// <summary>
        /// Reads RootPath from the server key in HKLM once and caches it; while the key is missing,
        /// the result stays null and the registry is read again on each call.
        /// </summary>
        private string getServerPath()
        {
          if (pathServer == null)
          {
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Intermec\SmartSystem\Server");
            if (rk != null)
            {
              pathServer = (string)rk.GetValue("RootPath");
              rk.Close();
            }
          }
          return pathServer;
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
          // Opens home.chm under the server root at the send-message topic; nothing happens when
          // the root path is unknown.
          string ssPath = getServerPath();
            if (ssPath != null)
            {
             Help.ShowHelp(this, ssPath + "\\home.chm", HelpNavigator.Topic, "Send_Text_Message_to_Device.htm");
            }
        }
    }
}
