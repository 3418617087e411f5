namespace EncryptingData
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (_loginControl != null)
			{
				_loginControl.Dispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.encryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decryptedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.encryptedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.encryptTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decryptTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.signOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripMain = new System.Windows.Forms.StatusStrip();
			this.statusLabelMain = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.contextMenuPersonal = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.decryptPersonalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.treeFileView = new EncryptingData.Controls.FolderFileTree();
			this.splitBodyRight = new System.Windows.Forms.SplitContainer();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFolders = new System.Windows.Forms.TabPage();
			this.fileListViewMain = new EncryptingData.Controls.FolderFileListView();
			this.tabPageEncrypted = new System.Windows.Forms.TabPage();
			this.splitContainerData = new System.Windows.Forms.SplitContainer();
			this.textBoxDecrypted = new System.Windows.Forms.TextBox();
			this.labelDecryptedTitle = new System.Windows.Forms.Label();
			this.textBoxEncryptedData = new System.Windows.Forms.TextBox();
			this.labelEncryptTitle = new System.Windows.Forms.Label();
			this.tabPagePersonal = new System.Windows.Forms.TabPage();
			this.splitPersonal = new System.Windows.Forms.SplitContainer();
			this.linkLabelClearFields = new System.Windows.Forms.LinkLabel();
			this.labelPersonalTitle = new System.Windows.Forms.Label();
			this.textBoxPass = new System.Windows.Forms.TextBox();
			this.textBoxNickName = new System.Windows.Forms.TextBox();
			this.linkAddPersonal = new System.Windows.Forms.LinkLabel();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelNickName = new System.Windows.Forms.Label();
			this.listViewPersonal = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnPass = new System.Windows.Forms.ColumnHeader();
			this.btnEncrypt = new System.Windows.Forms.LinkLabel();
			this.linkSaveDecrypted = new System.Windows.Forms.LinkLabel();
			this.btnDecrypt = new System.Windows.Forms.LinkLabel();
			this.linkSaveEncrypted = new System.Windows.Forms.LinkLabel();
			this.labelEncrypt = new System.Windows.Forms.Label();
			this.helpProviderMain = new System.Windows.Forms.HelpProvider();
			this.notifyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
			this.menuStripMain.SuspendLayout();
			this.statusStripMain.SuspendLayout();
			this.contextMenuPersonal.SuspendLayout();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.splitBodyRight.Panel1.SuspendLayout();
			this.splitBodyRight.Panel2.SuspendLayout();
			this.splitBodyRight.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tabPageFolders.SuspendLayout();
			this.tabPageEncrypted.SuspendLayout();
			this.splitContainerData.Panel1.SuspendLayout();
			this.splitContainerData.Panel2.SuspendLayout();
			this.splitContainerData.SuspendLayout();
			this.tabPagePersonal.SuspendLayout();
			this.splitPersonal.Panel1.SuspendLayout();
			this.splitPersonal.Panel2.SuspendLayout();
			this.splitPersonal.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripMain
			// 
			this.menuStripMain.Enabled = false;
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.editToolStripMenuItem,
			this.actionToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(884, 24);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.Text = "menuStrip1";
			this.menuStripMain.MenuActivate += new System.EventHandler(this.menuStripMain_MenuActivate);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.toolStripMenuItem1,
			this.saveToolStripMenuItem,
			this.toolStripMenuItem2,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.RightToLeftAutoMirrorImage = true;
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.decryptToolStripMenuItem,
			this.toolStripMenuItem6,
			this.encryptToolStripMenuItem});
			this.openToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.Document;
			this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.openToolStripMenuItem.Text = "&Open";
			// 
			// decryptToolStripMenuItem
			// 
			this.decryptToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.Keys;
			this.decryptToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.decryptToolStripMenuItem.Name = "decryptToolStripMenuItem";
			this.decryptToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.decryptToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
			this.decryptToolStripMenuItem.Text = "For &Decryption";
			this.decryptToolStripMenuItem.Click += new System.EventHandler(this.open_decrypt_MenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(191, 6);
			// 
			// encryptToolStripMenuItem
			// 
			this.encryptToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.SecurityLock;
			this.encryptToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.encryptToolStripMenuItem.Name = "encryptToolStripMenuItem";
			this.encryptToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.encryptToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
			this.encryptToolStripMenuItem.Text = "To &Encrypt";
			this.encryptToolStripMenuItem.Click += new System.EventHandler(this.open_encrypt_MenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.decryptedToolStripMenuItem,
			this.toolStripMenuItem7,
			this.encryptedToolStripMenuItem});
			this.saveToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.Save;
			this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			// 
			// decryptedToolStripMenuItem
			// 
			this.decryptedToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.Keys;
			this.decryptedToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.decryptedToolStripMenuItem.Name = "decryptedToolStripMenuItem";
			this.decryptedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.D)));
			this.decryptedToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
			this.decryptedToolStripMenuItem.Text = "Dec&rypted Data";
			this.decryptedToolStripMenuItem.Click += new System.EventHandler(this.buttonSaveDecrypt_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(226, 6);
			// 
			// encryptedToolStripMenuItem
			// 
			this.encryptedToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.SecurityLock;
			this.encryptedToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.encryptedToolStripMenuItem.Name = "encryptedToolStripMenuItem";
			this.encryptedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.E)));
			this.encryptedToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
			this.encryptedToolStripMenuItem.Text = "Encr&ypted Data";
			this.encryptedToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.clearAllToolStripMenuItem,
			this.toolStripMenuItem4,
			this.encryptTextMenuItem,
			this.decryptTextMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem.Text = "&Edit";
			// 
			// clearAllToolStripMenuItem
			// 
			this.clearAllToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.delete;
			this.clearAllToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
			this.clearAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.C)));
			this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.clearAllToolStripMenuItem.Text = "&Clear All";
			this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(202, 6);
			// 
			// encryptTextMenuItem
			// 
			this.encryptTextMenuItem.Image = global::EncryptingData.Properties.Resources.SecurityLock;
			this.encryptTextMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.encryptTextMenuItem.Name = "encryptTextMenuItem";
			this.encryptTextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
			| System.Windows.Forms.Keys.E)));
			this.encryptTextMenuItem.Size = new System.Drawing.Size(205, 22);
			this.encryptTextMenuItem.Text = "En&crypt Text";
			this.encryptTextMenuItem.Click += new System.EventHandler(this.encryptTextMenuItem_Click);
			// 
			// decryptTextMenuItem
			// 
			this.decryptTextMenuItem.Image = global::EncryptingData.Properties.Resources.Keys;
			this.decryptTextMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.decryptTextMenuItem.Name = "decryptTextMenuItem";
			this.decryptTextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
			| System.Windows.Forms.Keys.D)));
			this.decryptTextMenuItem.Size = new System.Drawing.Size(205, 22);
			this.decryptTextMenuItem.Text = "Decry&pt Text";
			this.decryptTextMenuItem.Click += new System.EventHandler(this.decryptTextMenuItem_Click);
			// 
			// actionToolStripMenuItem
			// 
			this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.signOutToolStripMenuItem,
			this.toolStripMenuItem3,
			this.settingsMenuItem,
			this.toolStripMenuItem5,
			this.optionsMenuItem});
			this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
			this.actionToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
			this.actionToolStripMenuItem.Text = "&Action";
			// 
			// signOutToolStripMenuItem
			// 
			this.signOutToolStripMenuItem.Image = global::EncryptingData.Properties.Resources.Webcontrol_Login;
			this.signOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.signOutToolStripMenuItem.Name = "signOutToolStripMenuItem";
			this.signOutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.Delete)));
			this.signOutToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.signOutToolStripMenuItem.Text = "Sign Out";
			this.signOutToolStripMenuItem.Click += new System.EventHandler(this.signOutToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(200, 6);
			// 
			// settingsMenuItem
			// 
			this.settingsMenuItem.Image = global::EncryptingData.Properties.Resources.preferences;
			this.settingsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.settingsMenuItem.Name = "settingsMenuItem";
			this.settingsMenuItem.Size = new System.Drawing.Size(203, 22);
			this.settingsMenuItem.Text = "&Settings";
			this.settingsMenuItem.Click += new System.EventHandler(this.settingsMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(200, 6);
			this.toolStripMenuItem5.Visible = false;
			// 
			// optionsMenuItem
			// 
			this.optionsMenuItem.Image = global::EncryptingData.Properties.Resources.Webcontrol_Layouteditorpart;
			this.optionsMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.optionsMenuItem.Name = "optionsMenuItem";
			this.optionsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
			| System.Windows.Forms.Keys.O)));
			this.optionsMenuItem.Size = new System.Drawing.Size(203, 22);
			this.optionsMenuItem.Text = "&Options";
			this.optionsMenuItem.Visible = false;
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStripMain
			// 
			this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabelMain,
			this.toolStripProgressBar1});
			this.statusStripMain.Location = new System.Drawing.Point(0, 592);
			this.statusStripMain.Name = "statusStripMain";
			this.statusStripMain.Size = new System.Drawing.Size(884, 22);
			this.statusStripMain.TabIndex = 2;
			this.statusStripMain.Text = "statusStrip1";
			// 
			// statusLabelMain
			// 
			this.statusLabelMain.BackColor = System.Drawing.Color.Transparent;
			this.statusLabelMain.ForeColor = System.Drawing.Color.Black;
			this.statusLabelMain.Name = "statusLabelMain";
			this.statusLabelMain.Size = new System.Drawing.Size(39, 17);
			this.statusLabelMain.Text = "Ready";
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
			this.toolStripProgressBar1.Visible = false;
			// 
			// contextMenuPersonal
			// 
			this.contextMenuPersonal.Enabled = false;
			this.contextMenuPersonal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.decryptPersonalMenuItem,
			this.toolStripMenuItem8,
			this.refreshMenuItem,
			this.toolStripMenuItem9,
			this.deleteSelectedMenuItem});
			this.contextMenuPersonal.Name = "contextMenuPersonal";
			this.contextMenuPersonal.Size = new System.Drawing.Size(169, 82);
			// 
			// decryptPersonalMenuItem
			// 
			this.decryptPersonalMenuItem.Enabled = false;
			this.decryptPersonalMenuItem.Name = "decryptPersonalMenuItem";
			this.decryptPersonalMenuItem.Size = new System.Drawing.Size(168, 22);
			this.decryptPersonalMenuItem.Text = "Decryp&t Password";
			this.decryptPersonalMenuItem.Click += new System.EventHandler(this.decryptPersonalMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(165, 6);
			// 
			// refreshMenuItem
			// 
			this.refreshMenuItem.Enabled = false;
			this.refreshMenuItem.Name = "refreshMenuItem";
			this.refreshMenuItem.Size = new System.Drawing.Size(168, 22);
			this.refreshMenuItem.Text = "Re&fresh Personal";
			this.refreshMenuItem.Click += new System.EventHandler(this.refreshMenuItem_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(165, 6);
			// 
			// deleteSelectedMenuItem
			// 
			this.deleteSelectedMenuItem.Enabled = false;
			this.deleteSelectedMenuItem.Name = "deleteSelectedMenuItem";
			this.deleteSelectedMenuItem.Size = new System.Drawing.Size(168, 22);
			this.deleteSelectedMenuItem.Text = "D&elete Selected";
			this.deleteSelectedMenuItem.Click += new System.EventHandler(this.deleteSelectedMenuItem_Click);
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerMain.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::EncryptingData.Properties.Settings.Default, "SplitterMainDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.Controls.Add(this.treeFileView);
			this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(3);
			this.splitContainerMain.Panel1MinSize = 150;
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.LightSlateGray;
			this.splitContainerMain.Panel2.Controls.Add(this.splitBodyRight);
			this.splitContainerMain.Size = new System.Drawing.Size(884, 568);
			this.splitContainerMain.SplitterDistance = global::EncryptingData.Properties.Settings.Default.SplitterMainDistance;
			this.splitContainerMain.SplitterIncrement = 2;
			this.splitContainerMain.TabIndex = 1;
			this.splitContainerMain.Visible = false;
			// 
			// treeFileView
			// 
			this.treeFileView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeFileView.Location = new System.Drawing.Point(3, 3);
			this.treeFileView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.treeFileView.Name = "treeFileView";
			this.treeFileView.Padding = new System.Windows.Forms.Padding(2);
			this.treeFileView.Size = new System.Drawing.Size(192, 560);
			this.treeFileView.TabIndex = 7;
			this.treeFileView.HideContextClick += new System.EventHandler(this.treeFileView_HideContextClick);
			this.treeFileView.FileContextClick += new System.EventHandler(this.treeFileView_FileContextClick);
			this.treeFileView.LocationContextClick += new System.EventHandler(this.treeFileView_LocationContextClick);
			this.treeFileView.DeleteContextClick += new System.EventHandler(this.treeFileView_DeleteContextClick);
			// 
			// splitBodyRight
			// 
			this.splitBodyRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitBodyRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitBodyRight.Location = new System.Drawing.Point(0, 0);
			this.splitBodyRight.Name = "splitBodyRight";
			// 
			// splitBodyRight.Panel1
			// 
			this.splitBodyRight.Panel1.Controls.Add(this.tabControlMain);
			this.splitBodyRight.Panel1.Padding = new System.Windows.Forms.Padding(3);
			// 
			// splitBodyRight.Panel2
			// 
			this.splitBodyRight.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitBodyRight.Panel2.Controls.Add(this.btnEncrypt);
			this.splitBodyRight.Panel2.Controls.Add(this.linkSaveDecrypted);
			this.splitBodyRight.Panel2.Controls.Add(this.btnDecrypt);
			this.splitBodyRight.Panel2.Controls.Add(this.linkSaveEncrypted);
			this.splitBodyRight.Panel2.Controls.Add(this.labelEncrypt);
			this.splitBodyRight.Panel2.Padding = new System.Windows.Forms.Padding(3);
			this.splitBodyRight.Size = new System.Drawing.Size(680, 568);
			this.splitBodyRight.SplitterDistance = 494;
			this.splitBodyRight.TabIndex = 0;
			this.splitBodyRight.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitBodyRight_SplitterMoved);
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageFolders);
			this.tabControlMain.Controls.Add(this.tabPageEncrypted);
			this.tabControlMain.Controls.Add(this.tabPagePersonal);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.HotTrack = true;
			this.tabControlMain.Location = new System.Drawing.Point(3, 3);
			this.tabControlMain.Multiline = true;
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(486, 560);
			this.tabControlMain.TabIndex = 0;
			// 
			// tabPageFolders
			// 
			this.tabPageFolders.Controls.Add(this.fileListViewMain);
			this.tabPageFolders.Location = new System.Drawing.Point(4, 25);
			this.tabPageFolders.Name = "tabPageFolders";
			this.tabPageFolders.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFolders.Size = new System.Drawing.Size(478, 531);
			this.tabPageFolders.TabIndex = 4;
			this.tabPageFolders.Text = "Folders";
			this.tabPageFolders.UseVisualStyleBackColor = true;
			// 
			// fileListViewMain
			// 
			this.fileListViewMain.BackColor = System.Drawing.Color.DimGray;
			this.fileListViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileListViewMain.GroupBoxBackColor = System.Drawing.Color.LightGray;
			this.fileListViewMain.HeaderBackColor = System.Drawing.Color.LightGray;
			this.fileListViewMain.HeaderForeColor = System.Drawing.Color.White;
			this.fileListViewMain.Location = new System.Drawing.Point(3, 3);
			this.fileListViewMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fileListViewMain.Name = "fileListViewMain";
			this.fileListViewMain.Padding = new System.Windows.Forms.Padding(6);
			this.fileListViewMain.Size = new System.Drawing.Size(472, 525);
			this.fileListViewMain.TabIndex = 0;
			this.fileListViewMain.OpenFileContextClick += new System.EventHandler(this.fileListViewMain_OpenFileContextClick);
			this.fileListViewMain.AddNewFileClick += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fileListViewMain_AddNewFileClick);
			this.fileListViewMain.HideFileLinkClick += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fileListViewMain_HideFileLinkClick);
			this.fileListViewMain.DeleteLinkClick += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fileListViewMain_DeleteLinkClick);
			this.fileListViewMain.LocationContextClick += new System.EventHandler(this.fileListViewMain_LocationContextClick);
			this.fileListViewMain.CreateFolderLinkClick += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fileListViewMain_CreateFolderLinkClick);
			this.fileListViewMain.RenameContextClick += new System.EventHandler(this.fileListViewMain_RenameContextClick);
			// 
			// tabPageEncrypted
			// 
			this.tabPageEncrypted.AutoScroll = true;
			this.tabPageEncrypted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.tabPageEncrypted.Controls.Add(this.splitContainerData);
			this.tabPageEncrypted.Location = new System.Drawing.Point(4, 22);
			this.tabPageEncrypted.Name = "tabPageEncrypted";
			this.tabPageEncrypted.Padding = new System.Windows.Forms.Padding(7);
			this.tabPageEncrypted.Size = new System.Drawing.Size(478, 534);
			this.tabPageEncrypted.TabIndex = 1;
			this.tabPageEncrypted.Text = "Encrypted Decrypted Data";
			this.tabPageEncrypted.UseVisualStyleBackColor = true;
			// 
			// splitContainerData
			// 
			this.splitContainerData.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::EncryptingData.Properties.Settings.Default, "SplitHorizontalData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.splitContainerData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerData.Location = new System.Drawing.Point(7, 7);
			this.splitContainerData.Name = "splitContainerData";
			this.splitContainerData.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerData.Panel1
			// 
			this.splitContainerData.Panel1.Controls.Add(this.textBoxDecrypted);
			this.splitContainerData.Panel1.Controls.Add(this.labelDecryptedTitle);
			// 
			// splitContainerData.Panel2
			// 
			this.splitContainerData.Panel2.Controls.Add(this.textBoxEncryptedData);
			this.splitContainerData.Panel2.Controls.Add(this.labelEncryptTitle);
			this.splitContainerData.Size = new System.Drawing.Size(464, 520);
			this.splitContainerData.SplitterDistance = global::EncryptingData.Properties.Settings.Default.SplitHorizontalData;
			this.splitContainerData.TabIndex = 0;
			// 
			// textBoxDecrypted
			// 
			this.textBoxDecrypted.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBoxDecrypted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDecrypted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProviderMain.SetHelpString(this.textBoxDecrypted, "Enter plain text to encrypt, or open a plain text file.");
			this.textBoxDecrypted.Location = new System.Drawing.Point(0, 30);
			this.textBoxDecrypted.Margin = new System.Windows.Forms.Padding(7);
			this.textBoxDecrypted.Multiline = true;
			this.textBoxDecrypted.Name = "textBoxDecrypted";
			this.textBoxDecrypted.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.helpProviderMain.SetShowHelp(this.textBoxDecrypted, true);
			this.textBoxDecrypted.Size = new System.Drawing.Size(464, 216);
			this.textBoxDecrypted.TabIndex = 10;
			// 
			// labelDecryptedTitle
			// 
			this.labelDecryptedTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDecryptedTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDecryptedTitle.Font = new System.Drawing.Font("Tahoma", 12F);
			this.labelDecryptedTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelDecryptedTitle.Location = new System.Drawing.Point(0, 0);
			this.labelDecryptedTitle.Name = "labelDecryptedTitle";
			this.labelDecryptedTitle.Padding = new System.Windows.Forms.Padding(5);
			this.labelDecryptedTitle.Size = new System.Drawing.Size(464, 30);
			this.labelDecryptedTitle.TabIndex = 9;
			this.labelDecryptedTitle.Text = "Plain Text / Decrypted Data";
			this.labelDecryptedTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxEncryptedData
			// 
			this.textBoxEncryptedData.BackColor = System.Drawing.Color.Ivory;
			this.textBoxEncryptedData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEncryptedData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxEncryptedData.ForeColor = System.Drawing.Color.Black;
			this.helpProviderMain.SetHelpString(this.textBoxEncryptedData, "Data that has been encrypted from the plain text field.");
			this.textBoxEncryptedData.Location = new System.Drawing.Point(0, 30);
			this.textBoxEncryptedData.Margin = new System.Windows.Forms.Padding(7);
			this.textBoxEncryptedData.Multiline = true;
			this.textBoxEncryptedData.Name = "textBoxEncryptedData";
			this.textBoxEncryptedData.ReadOnly = true;
			this.textBoxEncryptedData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.helpProviderMain.SetShowHelp(this.textBoxEncryptedData, true);
			this.textBoxEncryptedData.Size = new System.Drawing.Size(464, 240);
			this.textBoxEncryptedData.TabIndex = 6;
			// 
			// labelEncryptTitle
			// 
			this.labelEncryptTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEncryptTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelEncryptTitle.Font = new System.Drawing.Font("Tahoma", 12F);
			this.labelEncryptTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelEncryptTitle.Location = new System.Drawing.Point(0, 0);
			this.labelEncryptTitle.Name = "labelEncryptTitle";
			this.labelEncryptTitle.Padding = new System.Windows.Forms.Padding(3);
			this.labelEncryptTitle.Size = new System.Drawing.Size(464, 30);
			this.labelEncryptTitle.TabIndex = 5;
			this.labelEncryptTitle.Text = "Encrypted Data";
			this.labelEncryptTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPagePersonal
			// 
			this.tabPagePersonal.Controls.Add(this.splitPersonal);
			this.tabPagePersonal.Location = new System.Drawing.Point(4, 22);
			this.tabPagePersonal.Name = "tabPagePersonal";
			this.tabPagePersonal.Padding = new System.Windows.Forms.Padding(7);
			this.tabPagePersonal.Size = new System.Drawing.Size(478, 534);
			this.tabPagePersonal.TabIndex = 3;
			this.tabPagePersonal.Text = "Personal";
			this.tabPagePersonal.UseVisualStyleBackColor = true;
			// 
			// splitPersonal
			// 
			this.splitPersonal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitPersonal.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::EncryptingData.Properties.Settings.Default, "SplitterPersonalDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.splitPersonal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitPersonal.Location = new System.Drawing.Point(7, 7);
			this.splitPersonal.Name = "splitPersonal";
			this.splitPersonal.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitPersonal.Panel1
			// 
			this.splitPersonal.Panel1.Controls.Add(this.linkLabelClearFields);
			this.splitPersonal.Panel1.Controls.Add(this.labelPersonalTitle);
			this.splitPersonal.Panel1.Controls.Add(this.textBoxPass);
			this.splitPersonal.Panel1.Controls.Add(this.textBoxNickName);
			this.splitPersonal.Panel1.Controls.Add(this.linkAddPersonal);
			this.splitPersonal.Panel1.Controls.Add(this.labelPassword);
			this.splitPersonal.Panel1.Controls.Add(this.labelNickName);
			this.splitPersonal.Panel1.Padding = new System.Windows.Forms.Padding(5);
			// 
			// splitPersonal.Panel2
			// 
			this.splitPersonal.Panel2.Controls.Add(this.listViewPersonal);
			this.splitPersonal.Panel2.Padding = new System.Windows.Forms.Padding(5);
			this.splitPersonal.Size = new System.Drawing.Size(464, 520);
			this.splitPersonal.SplitterDistance = global::EncryptingData.Properties.Settings.Default.SplitterPersonalDistance;
			this.splitPersonal.TabIndex = 0;
			// 
			// linkLabelClearFields
			// 
			this.linkLabelClearFields.AutoSize = true;
			this.linkLabelClearFields.Location = new System.Drawing.Point(108, 115);
			this.linkLabelClearFields.Name = "linkLabelClearFields";
			this.linkLabelClearFields.Size = new System.Drawing.Size(74, 17);
			this.linkLabelClearFields.TabIndex = 6;
			this.linkLabelClearFields.TabStop = true;
			this.linkLabelClearFields.Text = "Clear Fields";
			this.linkLabelClearFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelClearFields_LinkClicked);
			// 
			// labelPersonalTitle
			// 
			this.labelPersonalTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelPersonalTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelPersonalTitle.Font = new System.Drawing.Font("Tahoma", 12F);
			this.labelPersonalTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelPersonalTitle.Location = new System.Drawing.Point(5, 5);
			this.labelPersonalTitle.Name = "labelPersonalTitle";
			this.labelPersonalTitle.Padding = new System.Windows.Forms.Padding(3);
			this.labelPersonalTitle.Size = new System.Drawing.Size(452, 30);
			this.labelPersonalTitle.TabIndex = 0;
			this.labelPersonalTitle.Text = "Personal Data";
			this.labelPersonalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxPass
			// 
			this.textBoxPass.Location = new System.Drawing.Point(94, 77);
			this.textBoxPass.Name = "textBoxPass";
			this.textBoxPass.Size = new System.Drawing.Size(349, 24);
			this.textBoxPass.TabIndex = 4;
			// 
			// textBoxNickName
			// 
			this.textBoxNickName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNickName.Location = new System.Drawing.Point(94, 43);
			this.textBoxNickName.MaxLength = 80;
			this.textBoxNickName.Name = "textBoxNickName";
			this.textBoxNickName.Size = new System.Drawing.Size(349, 24);
			this.textBoxNickName.TabIndex = 2;
			// 
			// linkAddPersonal
			// 
			this.linkAddPersonal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkAddPersonal.AutoSize = true;
			this.linkAddPersonal.Location = new System.Drawing.Point(8, 115);
			this.linkAddPersonal.Name = "linkAddPersonal";
			this.linkAddPersonal.Size = new System.Drawing.Size(94, 17);
			this.linkAddPersonal.TabIndex = 5;
			this.linkAddPersonal.TabStop = true;
			this.linkAddPersonal.Text = "Add New Item";
			this.linkAddPersonal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddPersonal_LinkClicked);
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(7, 80);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(71, 17);
			this.labelPassword.TabIndex = 3;
			this.labelPassword.Text = "Pass&word:";
			// 
			// labelNickName
			// 
			this.labelNickName.AutoSize = true;
			this.labelNickName.Location = new System.Drawing.Point(7, 46);
			this.labelNickName.Name = "labelNickName";
			this.labelNickName.Size = new System.Drawing.Size(77, 17);
			this.labelNickName.TabIndex = 1;
			this.labelNickName.Text = "&Nick Name:";
			// 
			// listViewPersonal
			// 
			this.listViewPersonal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnName,
			this.columnPass});
			this.listViewPersonal.ContextMenuStrip = this.contextMenuPersonal;
			this.listViewPersonal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewPersonal.FullRowSelect = true;
			this.listViewPersonal.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewPersonal.Location = new System.Drawing.Point(5, 5);
			this.listViewPersonal.Name = "listViewPersonal";
			this.listViewPersonal.Size = new System.Drawing.Size(452, 290);
			this.listViewPersonal.TabIndex = 0;
			this.listViewPersonal.UseCompatibleStateImageBehavior = false;
			this.listViewPersonal.View = System.Windows.Forms.View.Details;
			this.listViewPersonal.SelectedIndexChanged += new System.EventHandler(this.listViewPersonal_SelectedIndexChanged);
			// 
			// columnName
			// 
			this.columnName.Text = "Nick Name";
			this.columnName.Width = 232;
			// 
			// columnPass
			// 
			this.columnPass.Text = "Password";
			this.columnPass.Width = 240;
			// 
			// btnEncrypt
			// 
			this.btnEncrypt.AutoSize = true;
			this.btnEncrypt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEncrypt.ForeColor = System.Drawing.Color.Gainsboro;
			this.btnEncrypt.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.btnEncrypt.Location = new System.Drawing.Point(28, 133);
			this.btnEncrypt.Name = "btnEncrypt";
			this.btnEncrypt.Size = new System.Drawing.Size(50, 16);
			this.btnEncrypt.TabIndex = 2;
			this.btnEncrypt.TabStop = true;
			this.btnEncrypt.Text = "Encrypt";
			this.btnEncrypt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnEncrypt_LinkClicked);
			// 
			// linkSaveDecrypted
			// 
			this.linkSaveDecrypted.AutoSize = true;
			this.linkSaveDecrypted.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkSaveDecrypted.ForeColor = System.Drawing.Color.Gainsboro;
			this.linkSaveDecrypted.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.linkSaveDecrypted.Location = new System.Drawing.Point(27, 75);
			this.linkSaveDecrypted.Name = "linkSaveDecrypted";
			this.linkSaveDecrypted.Size = new System.Drawing.Size(127, 16);
			this.linkSaveDecrypted.TabIndex = 7;
			this.linkSaveDecrypted.TabStop = true;
			this.linkSaveDecrypted.Text = "Save Decrypted Data";
			this.linkSaveDecrypted.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSaveDecrypted_LinkClicked);
			// 
			// btnDecrypt
			// 
			this.btnDecrypt.AutoSize = true;
			this.btnDecrypt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDecrypt.ForeColor = System.Drawing.Color.Gainsboro;
			this.btnDecrypt.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.btnDecrypt.Location = new System.Drawing.Point(28, 104);
			this.btnDecrypt.Name = "btnDecrypt";
			this.btnDecrypt.Size = new System.Drawing.Size(51, 16);
			this.btnDecrypt.TabIndex = 3;
			this.btnDecrypt.TabStop = true;
			this.btnDecrypt.Text = "Decrypt";
			this.btnDecrypt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDecrypt_LinkClicked);
			// 
			// linkSaveEncrypted
			// 
			this.linkSaveEncrypted.AutoSize = true;
			this.linkSaveEncrypted.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkSaveEncrypted.ForeColor = System.Drawing.Color.Gainsboro;
			this.linkSaveEncrypted.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.linkSaveEncrypted.Location = new System.Drawing.Point(28, 46);
			this.linkSaveEncrypted.Name = "linkSaveEncrypted";
			this.linkSaveEncrypted.Size = new System.Drawing.Size(126, 16);
			this.linkSaveEncrypted.TabIndex = 6;
			this.linkSaveEncrypted.TabStop = true;
			this.linkSaveEncrypted.Text = "Save Encrypted Data";
			this.linkSaveEncrypted.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSaveEncrypted_LinkClicked);
			// 
			// labelEncrypt
			// 
			this.labelEncrypt.BackColor = System.Drawing.Color.Transparent;
			this.labelEncrypt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEncrypt.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelEncrypt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEncrypt.ForeColor = System.Drawing.Color.White;
			this.labelEncrypt.Location = new System.Drawing.Point(3, 3);
			this.labelEncrypt.Name = "labelEncrypt";
			this.labelEncrypt.Size = new System.Drawing.Size(174, 23);
			this.labelEncrypt.TabIndex = 5;
			this.labelEncrypt.Text = "Quick Links";
			this.labelEncrypt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// notifyIconMain
			// 
			this.notifyIconMain.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconMain.Icon")));
			this.notifyIconMain.Visible = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SlateGray;
			this.ClientSize = new System.Drawing.Size(884, 614);
			this.Controls.Add(this.splitContainerMain);
			this.Controls.Add(this.statusStripMain);
			this.Controls.Add(this.menuStripMain);
			this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripMain;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EncryptIt by MiroNor.example";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStripMain.ResumeLayout(false);
			this.statusStripMain.PerformLayout();
			this.contextMenuPersonal.ResumeLayout(false);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.ResumeLayout(false);
			this.splitBodyRight.Panel1.ResumeLayout(false);
			this.splitBodyRight.Panel2.ResumeLayout(false);
			this.splitBodyRight.Panel2.PerformLayout();
			this.splitBodyRight.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFolders.ResumeLayout(false);
			this.tabPageEncrypted.ResumeLayout(false);
			this.splitContainerData.Panel1.ResumeLayout(false);
			this.splitContainerData.Panel1.PerformLayout();
			this.splitContainerData.Panel2.ResumeLayout(false);
			this.splitContainerData.Panel2.PerformLayout();
			this.splitContainerData.ResumeLayout(false);
			this.tabPagePersonal.ResumeLayout(false);
			this.splitPersonal.Panel1.ResumeLayout(false);
			this.splitPersonal.Panel1.PerformLayout();
			this.splitPersonal.Panel2.ResumeLayout(false);
			this.splitPersonal.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStripMain;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decryptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem encryptToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripStatusLabel statusLabelMain;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.ToolStripMenuItem encryptedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decryptedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ContextMenuStrip contextMenuPersonal;
		private System.Windows.Forms.ToolStripMenuItem decryptPersonalMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem deleteSelectedMenuItem;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.HelpProvider helpProviderMain;
		private System.Windows.Forms.SplitContainer splitBodyRight;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageEncrypted;
		private System.Windows.Forms.SplitContainer splitContainerData;
		private System.Windows.Forms.TextBox textBoxDecrypted;
		private System.Windows.Forms.Label labelDecryptedTitle;
		private System.Windows.Forms.TextBox textBoxEncryptedData;
		private System.Windows.Forms.Label labelEncryptTitle;
		private System.Windows.Forms.TabPage tabPagePersonal;
		private System.Windows.Forms.SplitContainer splitPersonal;
		private System.Windows.Forms.LinkLabel linkLabelClearFields;
		private System.Windows.Forms.Label labelPersonalTitle;
		private System.Windows.Forms.TextBox textBoxPass;
		private System.Windows.Forms.TextBox textBoxNickName;
		private System.Windows.Forms.LinkLabel linkAddPersonal;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelNickName;
		private System.Windows.Forms.ListView listViewPersonal;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnPass;
		private System.Windows.Forms.LinkLabel linkSaveEncrypted;
		private System.Windows.Forms.LinkLabel linkSaveDecrypted;
		private System.Windows.Forms.LinkLabel btnEncrypt;
		private System.Windows.Forms.LinkLabel btnDecrypt;
		private System.Windows.Forms.Label labelEncrypt;
		private EncryptingData.Controls.FolderFileTree treeFileView;
		private System.Windows.Forms.TabPage tabPageFolders;
		private EncryptingData.Controls.FolderFileListView fileListViewMain;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem signOutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem encryptTextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decryptTextMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIconMain;
	}
}
