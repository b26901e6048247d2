namespace SmartSystemsSendMessageTool
{
    partial class FormSendMessage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSendMessage));
            this.panelMessageMain = new System.Windows.Forms.Panel();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.groupBoxMessage = new System.Windows.Forms.GroupBox();
            this.richTextBoxMessage = new System.Windows.Forms.RichTextBox();
            this.labelCharacterCount = new System.Windows.Forms.Label();
            this.panelDestination = new System.Windows.Forms.Panel();
            this.groupBoxDestination = new System.Windows.Forms.GroupBox();
            this.richTextBoxDestination = new System.Windows.Forms.RichTextBox();
            this.panelVolume = new System.Windows.Forms.Panel();
            this.groupBoxVolume = new System.Windows.Forms.GroupBox();
            this.checkBoxOverrideVolume = new System.Windows.Forms.CheckBox();
            this.labelVolume = new System.Windows.Forms.Label();
            this.trackBarVolume = new System.Windows.Forms.TrackBar();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitAfterSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMessageTextAfterSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.testSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripDropDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageMessage = new System.Windows.Forms.TabPage();
            this.tabPageBeepSettings = new System.Windows.Forms.TabPage();
            this.panelBeepSettings = new System.Windows.Forms.Panel();
            this.groupBoxBeepFile = new System.Windows.Forms.GroupBox();
            this.comboBoxBeepFile = new System.Windows.Forms.ComboBox();
            this.buttonPlayBeep = new System.Windows.Forms.Button();
            this.buttonBrowseBeep = new System.Windows.Forms.Button();
            this.groupBoxBeepSettings = new System.Windows.Forms.GroupBox();
            this.panelSliders = new System.Windows.Forms.Panel();
            this.labelBeepInterval = new System.Windows.Forms.Label();
            this.labelBeepDuration = new System.Windows.Forms.Label();
            this.trackBarBeepInterval = new System.Windows.Forms.TrackBar();
            this.trackBarDuration = new System.Windows.Forms.TrackBar();
            this.tabPageAudioSettings = new System.Windows.Forms.TabPage();
            this.panelAudioMessageSettings = new System.Windows.Forms.Panel();
            this.groupBoxAudioMessageFile = new System.Windows.Forms.GroupBox();
            this.buttonStopAudioMessage = new System.Windows.Forms.Button();
            this.buttonRecordAudio = new System.Windows.Forms.Button();
            this.comboBoxAudioMessageFile = new System.Windows.Forms.ComboBox();
            this.buttonPlayAudio = new System.Windows.Forms.Button();
            this.buttonBrowseAudio = new System.Windows.Forms.Button();
            this.checkBoxDoNotAutoPlay = new System.Windows.Forms.CheckBox();
            this.checkBoxContinuousBeep = new System.Windows.Forms.CheckBox();
            this.checkBoxBeep = new System.Windows.Forms.CheckBox();
            this.panelTabHolder = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelMainCheckboxes = new System.Windows.Forms.Panel();
            this.checkBoxSendAudioMessage = new System.Windows.Forms.CheckBox();
            this.checkBoxRequireDismissal = new System.Windows.Forms.CheckBox();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBalloonBeep = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBalloonAudio = new System.Windows.Forms.ToolTip(this.components);
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMessageMain.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.groupBoxMessage.SuspendLayout();
            this.panelDestination.SuspendLayout();
            this.groupBoxDestination.SuspendLayout();
            this.panelVolume.SuspendLayout();
            this.groupBoxVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageMessage.SuspendLayout();
            this.tabPageBeepSettings.SuspendLayout();
            this.panelBeepSettings.SuspendLayout();
            this.groupBoxBeepFile.SuspendLayout();
            this.groupBoxBeepSettings.SuspendLayout();
            this.panelSliders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBeepInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDuration)).BeginInit();
            this.tabPageAudioSettings.SuspendLayout();
            this.panelAudioMessageSettings.SuspendLayout();
            this.groupBoxAudioMessageFile.SuspendLayout();
            this.panelTabHolder.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelMainCheckboxes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMessageMain
            // 
            this.panelMessageMain.Controls.Add(this.panelMessage);
            this.panelMessageMain.Controls.Add(this.panelDestination);
            this.panelMessageMain.Controls.Add(this.panelVolume);
            this.panelMessageMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessageMain.Location = new System.Drawing.Point(3, 3);
            this.panelMessageMain.Name = "panelMessageMain";
            this.panelMessageMain.Size = new System.Drawing.Size(608, 328);
            this.panelMessageMain.TabIndex = 0;
            // 
            // panelMessage
            // 
            this.panelMessage.Controls.Add(this.groupBoxMessage);
            this.panelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessage.Location = new System.Drawing.Point(0, 128);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panelMessage.Size = new System.Drawing.Size(608, 92);
            this.panelMessage.TabIndex = 1;
            // 
            // groupBoxMessage
            // 
            this.groupBoxMessage.Controls.Add(this.richTextBoxMessage);
            this.groupBoxMessage.Controls.Add(this.labelCharacterCount);
            this.groupBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMessage.Location = new System.Drawing.Point(5, 0);
            this.groupBoxMessage.Name = "groupBoxMessage";
            this.groupBoxMessage.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxMessage.Size = new System.Drawing.Size(598, 92);
            this.groupBoxMessage.TabIndex = 0;
            this.groupBoxMessage.TabStop = false;
            this.groupBoxMessage.Text = "Message:";
            // 
            // richTextBoxMessage
            // 
            this.richTextBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMessage.Location = new System.Drawing.Point(5, 18);
            this.richTextBoxMessage.Name = "richTextBoxMessage";
            this.richTextBoxMessage.Size = new System.Drawing.Size(588, 53);
            this.richTextBoxMessage.TabIndex = 0;
            this.richTextBoxMessage.Text = "";
            this.richTextBoxMessage.TextChanged += new System.EventHandler(this.richTextBoxMessage_TextChanged);
            // 
            // labelCharacterCount
            // 
            this.labelCharacterCount.AutoSize = true;
            this.labelCharacterCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelCharacterCount.Location = new System.Drawing.Point(5, 71);
            this.labelCharacterCount.Name = "labelCharacterCount";
            this.labelCharacterCount.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelCharacterCount.Size = new System.Drawing.Size(103, 16);
            this.labelCharacterCount.TabIndex = 1;
            this.labelCharacterCount.Text = "labelCharacterCount";
            // 
            // panelDestination
            // 
            this.panelDestination.Controls.Add(this.groupBoxDestination);
            this.panelDestination.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDestination.Location = new System.Drawing.Point(0, 0);
            this.panelDestination.Name = "panelDestination";
            this.panelDestination.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.panelDestination.Size = new System.Drawing.Size(608, 128);
            this.panelDestination.TabIndex = 0;
            // 
            // groupBoxDestination
            // 
            this.groupBoxDestination.Controls.Add(this.richTextBoxDestination);
            this.groupBoxDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDestination.Location = new System.Drawing.Point(5, 3);
            this.groupBoxDestination.Name = "groupBoxDestination";
            this.groupBoxDestination.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.groupBoxDestination.Size = new System.Drawing.Size(598, 122);
            this.groupBoxDestination.TabIndex = 0;
            this.groupBoxDestination.TabStop = false;
            this.groupBoxDestination.Text = "Destination Devices";
            // 
            // richTextBoxDestination
            // 
            this.richTextBoxDestination.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxDestination.Location = new System.Drawing.Point(5, 16);
            this.richTextBoxDestination.Name = "richTextBoxDestination";
            this.richTextBoxDestination.ReadOnly = true;
            this.richTextBoxDestination.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxDestination.Size = new System.Drawing.Size(588, 103);
            this.richTextBoxDestination.TabIndex = 0;
            this.richTextBoxDestination.Text = "";
            // 
            // panelVolume
            // 
            this.panelVolume.Controls.Add(this.groupBoxVolume);
            this.panelVolume.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelVolume.Location = new System.Drawing.Point(0, 220);
            this.panelVolume.Name = "panelVolume";
            this.panelVolume.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panelVolume.Size = new System.Drawing.Size(608, 108);
            this.panelVolume.TabIndex = 2;
            // 
            // groupBoxVolume
            // 
            this.groupBoxVolume.Controls.Add(this.checkBoxOverrideVolume);
            this.groupBoxVolume.Controls.Add(this.labelVolume);
            this.groupBoxVolume.Controls.Add(this.trackBarVolume);
            this.groupBoxVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxVolume.Location = new System.Drawing.Point(5, 0);
            this.groupBoxVolume.Name = "groupBoxVolume";
            this.groupBoxVolume.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxVolume.Size = new System.Drawing.Size(598, 108);
            this.groupBoxVolume.TabIndex = 0;
            this.groupBoxVolume.TabStop = false;
            this.groupBoxVolume.Text = "Volume";
            // 
            // checkBoxOverrideVolume
            // 
            this.checkBoxOverrideVolume.AutoSize = true;
            this.checkBoxOverrideVolume.Location = new System.Drawing.Point(8, 16);
            this.checkBoxOverrideVolume.Name = "checkBoxOverrideVolume";
            this.checkBoxOverrideVolume.Size = new System.Drawing.Size(141, 17);
            this.checkBoxOverrideVolume.TabIndex = 17;
            this.checkBoxOverrideVolume.Text = "Override Device Volume";
            this.toolTipMain.SetToolTip(this.checkBoxOverrideVolume, "Check this box to be able to specify what volume sounds will play on the target device.");
            this.checkBoxOverrideVolume.UseVisualStyleBackColor = true;
            this.checkBoxOverrideVolume.CheckedChanged += new System.EventHandler(this.checkBoxOverrideVolume_CheckedChanged);
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Location = new System.Drawing.Point(10, 34);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(64, 13);
            this.labelVolume.TabIndex = 18;
            this.labelVolume.Text = "labelVolume";
            // 
            // trackBarVolume
            // 
            this.trackBarVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarVolume.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarVolume.Location = new System.Drawing.Point(10, 50);
            this.trackBarVolume.Maximum = 100;
            this.trackBarVolume.Name = "trackBarVolume";
            this.trackBarVolume.Size = new System.Drawing.Size(578, 45);
            this.trackBarVolume.TabIndex = 19;
            this.trackBarVolume.TickFrequency = 5;
            this.trackBarVolume.Value = 50;
            this.trackBarVolume.ValueChanged += new System.EventHandler(this.trackBarVolume_ValueChanged);
            this.trackBarVolume.Scroll += new System.EventHandler(this.trackBarVolume_Scroll);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 416);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(632, 30);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(544, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(456, 2);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Send";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripDropDownMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(632, 24);
            this.menuStripMain.TabIndex = 2;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.loadToolStripMenuItem.Text = "Load Settings";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.saveToolStripMenuItem.Text = "Save Settings";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitAfterSendToolStripMenuItem,
            this.clearMessageTextAfterSendToolStripMenuItem,
            this.toolStripSeparator2,
            this.testSettingsToolStripMenuItem,
            this.restoreDefaultsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // exitAfterSendToolStripMenuItem
            // 
            this.exitAfterSendToolStripMenuItem.CheckOnClick = true;
            this.exitAfterSendToolStripMenuItem.Name = "exitAfterSendToolStripMenuItem";
            this.exitAfterSendToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.exitAfterSendToolStripMenuItem.Text = "Exit After Send";
            this.exitAfterSendToolStripMenuItem.Click += new System.EventHandler(this.exitAfterSendToolStripMenuItem_Click);
            // 
            // clearMessageTextAfterSendToolStripMenuItem
            // 
            this.clearMessageTextAfterSendToolStripMenuItem.CheckOnClick = true;
            this.clearMessageTextAfterSendToolStripMenuItem.Name = "clearMessageTextAfterSendToolStripMenuItem";
            this.clearMessageTextAfterSendToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.clearMessageTextAfterSendToolStripMenuItem.Text = "Clear Message Text After Send";
            this.clearMessageTextAfterSendToolStripMenuItem.Click += new System.EventHandler(this.clearMessageTextAfterSendToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(232, 6);
            // 
            // testSettingsToolStripMenuItem
            // 
            this.testSettingsToolStripMenuItem.Name = "testSettingsToolStripMenuItem";
            this.testSettingsToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.testSettingsToolStripMenuItem.Text = "Test Current Settings";
            this.testSettingsToolStripMenuItem.Click += new System.EventHandler(this.testSettingsToolStripMenuItem_Click);
            // 
            // restoreDefaultsToolStripMenuItem
            // 
            this.restoreDefaultsToolStripMenuItem.Name = "restoreDefaultsToolStripMenuItem";
            this.restoreDefaultsToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.restoreDefaultsToolStripMenuItem.Text = "Restore Defaults";
            this.restoreDefaultsToolStripMenuItem.Click += new System.EventHandler(this.restoreDefaultsToolStripMenuItem_Click);
            // 
            // helpToolStripDropDownMenuItem
            // 
            this.helpToolStripDropDownMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.helpToolStripDropDownMenuItem.Name = "helpToolStripDropDownMenuItem";
            this.helpToolStripDropDownMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripDropDownMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageMessage);
            this.tabControlMain.Controls.Add(this.tabPageBeepSettings);
            this.tabControlMain.Controls.Add(this.tabPageAudioSettings);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(622, 360);
            this.tabControlMain.TabIndex = 2;
            // 
            // tabPageMessage
            // 
            this.tabPageMessage.Controls.Add(this.panelMessageMain);
            this.tabPageMessage.Location = new System.Drawing.Point(4, 22);
            this.tabPageMessage.Name = "tabPageMessage";
            this.tabPageMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMessage.Size = new System.Drawing.Size(614, 334);
            this.tabPageMessage.TabIndex = 0;
            this.tabPageMessage.Text = "Message";
            this.tabPageMessage.UseVisualStyleBackColor = true;
            // 
            // tabPageBeepSettings
            // 
            this.tabPageBeepSettings.Controls.Add(this.panelBeepSettings);
            this.tabPageBeepSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageBeepSettings.Name = "tabPageBeepSettings";
            this.tabPageBeepSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBeepSettings.Size = new System.Drawing.Size(614, 334);
            this.tabPageBeepSettings.TabIndex = 1;
            this.tabPageBeepSettings.Text = "Beep Settings";
            this.tabPageBeepSettings.UseVisualStyleBackColor = true;
            // 
            // panelBeepSettings
            // 
            this.panelBeepSettings.Controls.Add(this.groupBoxBeepFile);
            this.panelBeepSettings.Controls.Add(this.groupBoxBeepSettings);
            this.panelBeepSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBeepSettings.Location = new System.Drawing.Point(3, 3);
            this.panelBeepSettings.Name = "panelBeepSettings";
            this.panelBeepSettings.Size = new System.Drawing.Size(608, 328);
            this.panelBeepSettings.TabIndex = 3;
            this.panelBeepSettings.MouseLeave += new System.EventHandler(this.panelBeepSettings_MouseLeave);
            this.panelBeepSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBeepSettings_MouseMove);
            this.panelBeepSettings.MouseEnter += new System.EventHandler(this.panelBeepSettings_MouseEnter);
            // 
            // groupBoxBeepFile
            // 
            this.groupBoxBeepFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBeepFile.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxBeepFile.Controls.Add(this.comboBoxBeepFile);
            this.groupBoxBeepFile.Controls.Add(this.buttonPlayBeep);
            this.groupBoxBeepFile.Controls.Add(this.buttonBrowseBeep);
            this.groupBoxBeepFile.Location = new System.Drawing.Point(8, 184);
            this.groupBoxBeepFile.Name = "groupBoxBeepFile";
            this.groupBoxBeepFile.Size = new System.Drawing.Size(590, 72);
            this.groupBoxBeepFile.TabIndex = 3;
            this.groupBoxBeepFile.TabStop = false;
            this.groupBoxBeepFile.Text = "Beep File";
            // 
            // comboBoxBeepFile
            // 
            this.comboBoxBeepFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBeepFile.FormattingEnabled = true;
            this.comboBoxBeepFile.Location = new System.Drawing.Point(8, 16);
            this.comboBoxBeepFile.Name = "comboBoxBeepFile";
            this.comboBoxBeepFile.Size = new System.Drawing.Size(576, 21);
            this.comboBoxBeepFile.TabIndex = 4;
            this.comboBoxBeepFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxBeepFile_KeyPress);
            this.comboBoxBeepFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBeepFile_KeyDown);
            // 
            // buttonPlayBeep
            // 
            this.buttonPlayBeep.Location = new System.Drawing.Point(88, 40);
            this.buttonPlayBeep.Name = "buttonPlayBeep";
            this.buttonPlayBeep.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayBeep.TabIndex = 3;
            this.buttonPlayBeep.Text = "Play";
            this.buttonPlayBeep.UseVisualStyleBackColor = true;
            this.buttonPlayBeep.Click += new System.EventHandler(this.buttonPlayBeep_Click);
            // 
            // buttonBrowseBeep
            // 
            this.buttonBrowseBeep.Location = new System.Drawing.Point(8, 40);
            this.buttonBrowseBeep.Name = "buttonBrowseBeep";
            this.buttonBrowseBeep.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseBeep.TabIndex = 2;
            this.buttonBrowseBeep.Text = "Browse";
            this.buttonBrowseBeep.UseVisualStyleBackColor = true;
            this.buttonBrowseBeep.Click += new System.EventHandler(this.buttonBrowseBeep_Click);
            // 
            // groupBoxBeepSettings
            // 
            this.groupBoxBeepSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBeepSettings.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxBeepSettings.Controls.Add(this.panelSliders);
            this.groupBoxBeepSettings.Location = new System.Drawing.Point(8, 8);
            this.groupBoxBeepSettings.Name = "groupBoxBeepSettings";
            this.groupBoxBeepSettings.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.groupBoxBeepSettings.Size = new System.Drawing.Size(590, 168);
            this.groupBoxBeepSettings.TabIndex = 7;
            this.groupBoxBeepSettings.TabStop = false;
            this.groupBoxBeepSettings.Text = "Beep Settings";
            // 
            // panelSliders
            // 
            this.panelSliders.BackColor = System.Drawing.Color.Transparent;
            this.panelSliders.Controls.Add(this.labelBeepInterval);
            this.panelSliders.Controls.Add(this.labelBeepDuration);
            this.panelSliders.Controls.Add(this.trackBarBeepInterval);
            this.panelSliders.Controls.Add(this.trackBarDuration);
            this.panelSliders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSliders.Location = new System.Drawing.Point(5, 16);
            this.panelSliders.Name = "panelSliders";
            this.panelSliders.Size = new System.Drawing.Size(580, 149);
            this.panelSliders.TabIndex = 13;
            // 
            // labelBeepInterval
            // 
            this.labelBeepInterval.AutoSize = true;
            this.labelBeepInterval.Location = new System.Drawing.Point(8, 80);
            this.labelBeepInterval.Name = "labelBeepInterval";
            this.labelBeepInterval.Size = new System.Drawing.Size(89, 13);
            this.labelBeepInterval.TabIndex = 17;
            this.labelBeepInterval.Text = "labelBeepInterval";
            // 
            // labelBeepDuration
            // 
            this.labelBeepDuration.AutoSize = true;
            this.labelBeepDuration.Location = new System.Drawing.Point(8, 8);
            this.labelBeepDuration.Name = "labelBeepDuration";
            this.labelBeepDuration.Size = new System.Drawing.Size(94, 13);
            this.labelBeepDuration.TabIndex = 15;
            this.labelBeepDuration.Text = "labelBeepDuration";
            // 
            // trackBarBeepInterval
            // 
            this.trackBarBeepInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarBeepInterval.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarBeepInterval.LargeChange = 50;
            this.trackBarBeepInterval.Location = new System.Drawing.Point(8, 96);
            this.trackBarBeepInterval.Maximum = 2000;
            this.trackBarBeepInterval.Minimum = 250;
            this.trackBarBeepInterval.Name = "trackBarBeepInterval";
            this.trackBarBeepInterval.Size = new System.Drawing.Size(560, 45);
            this.trackBarBeepInterval.TabIndex = 12;
            this.trackBarBeepInterval.TickFrequency = 100;
            this.trackBarBeepInterval.Value = 250;
            this.trackBarBeepInterval.ValueChanged += new System.EventHandler(this.trackBarBeepInterval_ValueChanged);
            this.trackBarBeepInterval.Scroll += new System.EventHandler(this.trackBarBeepInterval_Scroll);
            // 
            // trackBarDuration
            // 
            this.trackBarDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarDuration.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarDuration.Location = new System.Drawing.Point(8, 24);
            this.trackBarDuration.Maximum = 120;
            this.trackBarDuration.Minimum = 20;
            this.trackBarDuration.Name = "trackBarDuration";
            this.trackBarDuration.Size = new System.Drawing.Size(560, 45);
            this.trackBarDuration.TabIndex = 6;
            this.trackBarDuration.TickFrequency = 5;
            this.trackBarDuration.Value = 20;
            this.trackBarDuration.ValueChanged += new System.EventHandler(this.trackBarDuration_ValueChanged);
            this.trackBarDuration.Scroll += new System.EventHandler(this.trackBarDuration_Scroll);
            // 
            // tabPageAudioSettings
            // 
            this.tabPageAudioSettings.Controls.Add(this.panelAudioMessageSettings);
            this.tabPageAudioSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageAudioSettings.Name = "tabPageAudioSettings";
            this.tabPageAudioSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAudioSettings.Size = new System.Drawing.Size(614, 334);
            this.tabPageAudioSettings.TabIndex = 3;
            this.tabPageAudioSettings.Text = "Audio Message Settings";
            this.tabPageAudioSettings.UseVisualStyleBackColor = true;
            // 
            // panelAudioMessageSettings
            // 
            this.panelAudioMessageSettings.Controls.Add(this.groupBoxAudioMessageFile);
            this.panelAudioMessageSettings.Controls.Add(this.checkBoxDoNotAutoPlay);
            this.panelAudioMessageSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAudioMessageSettings.Location = new System.Drawing.Point(3, 3);
            this.panelAudioMessageSettings.Name = "panelAudioMessageSettings";
            this.panelAudioMessageSettings.Size = new System.Drawing.Size(608, 328);
            this.panelAudioMessageSettings.TabIndex = 0;
            this.panelAudioMessageSettings.MouseLeave += new System.EventHandler(this.panelAudioMessageSettings_MouseLeave);
            this.panelAudioMessageSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelAudioMessageSettings_MouseMove);
            this.panelAudioMessageSettings.MouseEnter += new System.EventHandler(this.panelAudioMessageSettings_MouseEnter);
            // 
            // groupBoxAudioMessageFile
            // 
            this.groupBoxAudioMessageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAudioMessageFile.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAudioMessageFile.Controls.Add(this.buttonStopAudioMessage);
            this.groupBoxAudioMessageFile.Controls.Add(this.buttonRecordAudio);
            this.groupBoxAudioMessageFile.Controls.Add(this.comboBoxAudioMessageFile);
            this.groupBoxAudioMessageFile.Controls.Add(this.buttonPlayAudio);
            this.groupBoxAudioMessageFile.Controls.Add(this.buttonBrowseAudio);
            this.groupBoxAudioMessageFile.Location = new System.Drawing.Point(8, 32);
            this.groupBoxAudioMessageFile.Name = "groupBoxAudioMessageFile";
            this.groupBoxAudioMessageFile.Size = new System.Drawing.Size(590, 72);
            this.groupBoxAudioMessageFile.TabIndex = 20;
            this.groupBoxAudioMessageFile.TabStop = false;
            this.groupBoxAudioMessageFile.Text = "Audio Message File";
            // 
            // buttonStopAudioMessage
            // 
            this.buttonStopAudioMessage.Location = new System.Drawing.Point(168, 40);
            this.buttonStopAudioMessage.Name = "buttonStopAudioMessage";
            this.buttonStopAudioMessage.Size = new System.Drawing.Size(75, 23);
            this.buttonStopAudioMessage.TabIndex = 6;
            this.buttonStopAudioMessage.Text = "Stop";
            this.buttonStopAudioMessage.UseVisualStyleBackColor = true;
            this.buttonStopAudioMessage.Click += new System.EventHandler(this.buttonStopAudioMessage_Click);
            // 
            // buttonRecordAudio
            // 
            this.buttonRecordAudio.Location = new System.Drawing.Point(248, 40);
            this.buttonRecordAudio.Name = "buttonRecordAudio";
            this.buttonRecordAudio.Size = new System.Drawing.Size(75, 23);
            this.buttonRecordAudio.TabIndex = 5;
            this.buttonRecordAudio.Text = "Record";
            this.buttonRecordAudio.UseVisualStyleBackColor = true;
            this.buttonRecordAudio.Click += new System.EventHandler(this.buttonRecordAudio_Click);
            // 
            // comboBoxAudioMessageFile
            // 
            this.comboBoxAudioMessageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAudioMessageFile.FormattingEnabled = true;
            this.comboBoxAudioMessageFile.Location = new System.Drawing.Point(8, 16);
            this.comboBoxAudioMessageFile.Name = "comboBoxAudioMessageFile";
            this.comboBoxAudioMessageFile.Size = new System.Drawing.Size(576, 21);
            this.comboBoxAudioMessageFile.TabIndex = 4;
            this.comboBoxAudioMessageFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxAudioMessageFile_KeyPress);
            this.comboBoxAudioMessageFile.TextChanged += new System.EventHandler(this.comboBoxAudioMessageFile_TextChanged);
            // 
            // buttonPlayAudio
            // 
            this.buttonPlayAudio.Location = new System.Drawing.Point(88, 40);
            this.buttonPlayAudio.Name = "buttonPlayAudio";
            this.buttonPlayAudio.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayAudio.TabIndex = 3;
            this.buttonPlayAudio.Text = "Play";
            this.buttonPlayAudio.UseVisualStyleBackColor = true;
            this.buttonPlayAudio.Click += new System.EventHandler(this.buttonPlayAudio_Click);
            // 
            // buttonBrowseAudio
            // 
            this.buttonBrowseAudio.Location = new System.Drawing.Point(8, 40);
            this.buttonBrowseAudio.Name = "buttonBrowseAudio";
            this.buttonBrowseAudio.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseAudio.TabIndex = 2;
            this.buttonBrowseAudio.Text = "Browse";
            this.buttonBrowseAudio.UseVisualStyleBackColor = true;
            this.buttonBrowseAudio.Click += new System.EventHandler(this.buttonBrowseAudio_Click);
            // 
            // checkBoxDoNotAutoPlay
            // 
            this.checkBoxDoNotAutoPlay.AutoSize = true;
            this.checkBoxDoNotAutoPlay.Location = new System.Drawing.Point(8, 8);
            this.checkBoxDoNotAutoPlay.Name = "checkBoxDoNotAutoPlay";
            this.checkBoxDoNotAutoPlay.Size = new System.Drawing.Size(148, 17);
            this.checkBoxDoNotAutoPlay.TabIndex = 19;
            this.checkBoxDoNotAutoPlay.Text = "Do Not Play Automatically";
            this.checkBoxDoNotAutoPlay.UseVisualStyleBackColor = true;
            // 
            // checkBoxContinuousBeep
            // 
            this.checkBoxContinuousBeep.AutoSize = true;
            this.checkBoxContinuousBeep.Location = new System.Drawing.Point(264, 8);
            this.checkBoxContinuousBeep.Name = "checkBoxContinuousBeep";
            this.checkBoxContinuousBeep.Size = new System.Drawing.Size(137, 17);
            this.checkBoxContinuousBeep.TabIndex = 13;
            this.checkBoxContinuousBeep.Text = "Continuous Beep Mode";
            this.checkBoxContinuousBeep.UseVisualStyleBackColor = true;
            this.checkBoxContinuousBeep.CheckedChanged += new System.EventHandler(this.checkBoxContinuousBeep_CheckedChanged);
            // 
            // checkBoxBeep
            // 
            this.checkBoxBeep.AutoSize = true;
            this.checkBoxBeep.Location = new System.Drawing.Point(8, 8);
            this.checkBoxBeep.Name = "checkBoxBeep";
            this.checkBoxBeep.Size = new System.Drawing.Size(88, 17);
            this.checkBoxBeep.TabIndex = 5;
            this.checkBoxBeep.Text = "Beep Device";
            this.checkBoxBeep.UseVisualStyleBackColor = true;
            this.checkBoxBeep.CheckedChanged += new System.EventHandler(this.checkBoxBeep_CheckedChanged);
            // 
            // panelTabHolder
            // 
            this.panelTabHolder.Controls.Add(this.tabControlMain);
            this.panelTabHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabHolder.Location = new System.Drawing.Point(0, 0);
            this.panelTabHolder.Name = "panelTabHolder";
            this.panelTabHolder.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelTabHolder.Size = new System.Drawing.Size(628, 360);
            this.panelTabHolder.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMain.Controls.Add(this.panelTabHolder);
            this.panelMain.Controls.Add(this.panelMainCheckboxes);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(632, 392);
            this.panelMain.TabIndex = 2;
            // 
            // panelMainCheckboxes
            // 
            this.panelMainCheckboxes.Controls.Add(this.checkBoxSendAudioMessage);
            this.panelMainCheckboxes.Controls.Add(this.checkBoxRequireDismissal);
            this.panelMainCheckboxes.Controls.Add(this.checkBoxBeep);
            this.panelMainCheckboxes.Controls.Add(this.checkBoxContinuousBeep);
            this.panelMainCheckboxes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMainCheckboxes.Location = new System.Drawing.Point(0, 360);
            this.panelMainCheckboxes.Name = "panelMainCheckboxes";
            this.panelMainCheckboxes.Size = new System.Drawing.Size(628, 28);
            this.panelMainCheckboxes.TabIndex = 2;
            // 
            // checkBoxSendAudioMessage
            // 
            this.checkBoxSendAudioMessage.AutoSize = true;
            this.checkBoxSendAudioMessage.Location = new System.Drawing.Point(408, 8);
            this.checkBoxSendAudioMessage.Name = "checkBoxSendAudioMessage";
            this.checkBoxSendAudioMessage.Size = new System.Drawing.Size(127, 17);
            this.checkBoxSendAudioMessage.TabIndex = 14;
            this.checkBoxSendAudioMessage.Text = "Send Audio Message";
            this.checkBoxSendAudioMessage.UseVisualStyleBackColor = true;
            this.checkBoxSendAudioMessage.CheckedChanged += new System.EventHandler(this.checkBoxSendAudioMessage_CheckedChanged);
            // 
            // checkBoxRequireDismissal
            // 
            this.checkBoxRequireDismissal.AutoSize = true;
            this.checkBoxRequireDismissal.Location = new System.Drawing.Point(104, 8);
            this.checkBoxRequireDismissal.Name = "checkBoxRequireDismissal";
            this.checkBoxRequireDismissal.Size = new System.Drawing.Size(155, 17);
            this.checkBoxRequireDismissal.TabIndex = 6;
            this.checkBoxRequireDismissal.Text = "Require Message Dismissal";
            this.checkBoxRequireDismissal.UseVisualStyleBackColor = true;
            this.checkBoxRequireDismissal.CheckedChanged += new System.EventHandler(this.checkBoxRequireDismissal_CheckedChanged);
            // 
            // toolTipBalloonBeep
            // 
            this.toolTipBalloonBeep.IsBalloon = true;
            // 
            // toolTipBalloonAudio
            // 
            this.toolTipBalloonAudio.IsBalloon = true;
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.Filter = "*.xml";
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Created);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // FormSendMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormSendMessage";
            this.Text = "SmartSystems Send Message Tool";
            this.Shown += new System.EventHandler(this.FormSendMessage_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSendMessage_FormClosing);
            this.Load += new System.EventHandler(this.FormSendMessage_Load);
            this.panelMessageMain.ResumeLayout(false);
            this.panelMessage.ResumeLayout(false);
            this.groupBoxMessage.ResumeLayout(false);
            this.groupBoxMessage.PerformLayout();
            this.panelDestination.ResumeLayout(false);
            this.groupBoxDestination.ResumeLayout(false);
            this.panelVolume.ResumeLayout(false);
            this.groupBoxVolume.ResumeLayout(false);
            this.groupBoxVolume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageMessage.ResumeLayout(false);
            this.tabPageBeepSettings.ResumeLayout(false);
            this.panelBeepSettings.ResumeLayout(false);
            this.groupBoxBeepFile.ResumeLayout(false);
            this.groupBoxBeepSettings.ResumeLayout(false);
            this.panelSliders.ResumeLayout(false);
            this.panelSliders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBeepInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDuration)).EndInit();
            this.tabPageAudioSettings.ResumeLayout(false);
            this.panelAudioMessageSettings.ResumeLayout(false);
            this.panelAudioMessageSettings.PerformLayout();
            this.groupBoxAudioMessageFile.ResumeLayout(false);
            this.panelTabHolder.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMainCheckboxes.ResumeLayout(false);
            this.panelMainCheckboxes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelMessageMain;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.GroupBox groupBoxMessage;
        private System.Windows.Forms.RichTextBox richTextBoxMessage;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel panelDestination;
        private System.Windows.Forms.GroupBox groupBoxDestination;
        private System.Windows.Forms.RichTextBox richTextBoxDestination;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageMessage;
        private System.Windows.Forms.TabPage tabPageBeepSettings;
        private System.Windows.Forms.Panel panelBeepSettings;
        private System.Windows.Forms.GroupBox groupBoxBeepSettings;
        private System.Windows.Forms.GroupBox groupBoxBeepFile;
        private System.Windows.Forms.Button buttonPlayBeep;
        private System.Windows.Forms.Button buttonBrowseBeep;
        private System.Windows.Forms.Panel panelSliders;
        private System.Windows.Forms.TrackBar trackBarBeepInterval;
        private System.Windows.Forms.TrackBar trackBarDuration;
        private System.Windows.Forms.CheckBox checkBoxBeep;
        private System.Windows.Forms.ComboBox comboBoxBeepFile;
        private System.Windows.Forms.CheckBox checkBoxContinuousBeep;
        private System.Windows.Forms.Panel panelTabHolder;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelMainCheckboxes;
        private System.Windows.Forms.CheckBox checkBoxRequireDismissal;
        private System.Windows.Forms.Label labelBeepDuration;
        private System.Windows.Forms.Label labelBeepInterval;
        private System.Windows.Forms.Label labelCharacterCount;
        private System.Windows.Forms.TabPage tabPageAudioSettings;
        private System.Windows.Forms.Panel panelAudioMessageSettings;
        private System.Windows.Forms.CheckBox checkBoxDoNotAutoPlay;
        private System.Windows.Forms.GroupBox groupBoxAudioMessageFile;
        private System.Windows.Forms.Button buttonRecordAudio;
        private System.Windows.Forms.ComboBox comboBoxAudioMessageFile;
        private System.Windows.Forms.Button buttonPlayAudio;
        private System.Windows.Forms.Button buttonBrowseAudio;
        private System.Windows.Forms.Panel panelVolume;
        private System.Windows.Forms.GroupBox groupBoxVolume;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.TrackBar trackBarVolume;
        private System.Windows.Forms.CheckBox checkBoxOverrideVolume;
        private System.Windows.Forms.CheckBox checkBoxSendAudioMessage;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ToolTip toolTipBalloonBeep;
        private System.Windows.Forms.ToolTip toolTipBalloonAudio;
        private System.Windows.Forms.Button buttonStopAudioMessage;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearMessageTextAfterSendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripDropDownMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem restoreDefaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitAfterSendToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    }
}
