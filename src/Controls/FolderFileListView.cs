/*
 * Shows a details-mode list of folders and files, with a title bar above it and a panel of action
 * links below it. Link clicks and context-menu choices become public events that the owning form
 * handles. The host fills the list through LoadFolderFiles or the AddListItems overloads. Each
 * selection change records the chosen item in _selectedFile or _selectedFolder and sets Selection
 * from the row's image index. Most links clear that record right after raising their event, so a
 * handler must read SelectedFile or SelectedFolderName before it returns. Column widths are read
 * from application settings and written back as the user resizes them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EncryptingData.Properties;
using EncryptingData.Sources;

namespace EncryptingData.Controls
{
    /// <summary>
    /// The ToolboxBitmap attribute makes the designer toolbox show the ListView icon for this
    /// control.
    /// </summary>
    [ToolboxBitmap(typeof(ListView))]
    internal class FolderFileListView : UserControl
    {
        /// <summary>
        /// Set only by SelectedItemChange: image index 0 means File and any other index means
        /// Folder. ClearValues does not reset it, so it keeps the last kind chosen even after the
        /// selection is gone.
        /// </summary>
        private SelectionType _selectionType;
        /// <summary>
        /// Starts as null, unlike _selectedFolder, so SelectedFile can return null before the first
        /// selection change. After that it holds either an empty string or a trimmed row text.
        /// </summary>
        private string _selectedFile;
        /// <summary>
        /// Starts as an empty string so that SelectedFolderName can call Trim before any row has
        /// been selected.
        /// </summary>
        private string _selectedFolder = string.Empty;

        /// <summary>
        /// Owns the context menu and the image list, and Dispose releases it.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxFileOptions;
        private Label labelFolderTitle;
        private ListView listViewMain;
        private LinkLabel linkEncryptFile;
        private LinkLabel linkHideSelected;
        private ImageList imageListMain;
        private LinkLabel linkAddNew;
        private LinkLabel linkDeleteFile;
        private LinkLabel linkCreateFolder;
        private ContextMenuStrip contextMenuFile;
        private ToolStripMenuItem openContextItem;
        private ToolStripMenuItem locationContextItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem fileContextItem;
        private ColumnHeader columnPathName;
        private ColumnHeader columnAttribute;
        private ColumnHeader columnCreated;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem deleteContextItem;
        private ToolStripMenuItem addNewMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem hideSelectionContext;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem renameContext;

        #region EventHandlers

        /// <summary>
        /// Each of these is raised with this control as sender; the link events pass the LinkLabel
        /// arguments through unchanged.
        /// </summary>
        public event LinkLabelLinkClickedEventHandler EncryptFileLinkClick;
        public event LinkLabelLinkClickedEventHandler HideFileLinkClick;
        public event LinkLabelLinkClickedEventHandler AddNewFileClick;
        public event LinkLabelLinkClickedEventHandler CreateFolderLinkClick;
        public event LinkLabelLinkClickedEventHandler DeleteLinkClick;
        /// <summary>
        /// The context-menu events forward the menu item's EventArgs as they are.
        /// </summary>
        public event EventHandler OpenFileContextClick;
        public event EventHandler LocationContextClick;
        public event EventHandler RenameContextClick;

        #endregion EventHandlers

        #region Properties

        /// <summary>
        /// Browsable(false) keeps these runtime-only values out of the designer property grid.
        /// </summary>
        [Browsable(false)]
        public SelectionType Selection
        {
            get { return _selectionType; }
        }

        [Browsable(false)]
        public string SelectedFolderName
        {
            // The field is empty until the first selection change.
            get { return _selectedFolder.Trim(); }
        }

        /// <summary>
        /// Returned without trimming, unlike SelectedFolderName, but both places that store this
        /// value already trim it.
        /// </summary>
        [Browsable(false)]
        public string SelectedFile
        {
            get { return _selectedFile; }
        }

        /// <summary>
        /// DefaultValue matches the Transparent that InitializeComponent assigns, so the designer
        /// writes the property only when it has been changed.
        /// </summary>
        [Category("Appearance")]
        [Description("Edit the background color of the header bar title.")]
        [DefaultValue(typeof(Color), "Transparent")]
        public Color HeaderBackColor
        {
            get { return labelFolderTitle.BackColor; }
            set
            {
                labelFolderTitle.BackColor = value;
                // Invalidate queues a repaint of the title label so the new color appears at once.
                labelFolderTitle.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Edit the foreground color of the header bar title text.")]
        [DefaultValue(typeof(Color), "White")]
        public Color HeaderForeColor
        {
            get { return labelFolderTitle.ForeColor; }
            set
            {
                labelFolderTitle.ForeColor = value;
                labelFolderTitle.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Edit the background color of the group box.")]
        [DefaultValue(typeof(Color), "Control")]
        public Color GroupBoxBackColor
        {
            get { return groupBoxFileOptions.BackColor; }
            set
            {
                groupBoxFileOptions.BackColor = value;
                groupBoxFileOptions.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Edit the foreground color of the group box.")]
        [DefaultValue(typeof(Color), "ControlText")]
        public Color GroupBoxForeColor
        {
            get { return groupBoxFileOptions.ForeColor; }
            set
            {
                groupBoxFileOptions.ForeColor = value;
                groupBoxFileOptions.Invalidate();
            }
        }
        #endregion Properties

        public FolderFileListView()
        {
            InitializeComponent();

            // These styles make the control paint through WM_PAINT into an off-screen buffer,
            // repaint fully on resize and accept a transparent BackColor.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// InitializeComponent has already copied the widths from settings. This pass replaces any
        /// stored width of zero or less with a default, for example NameColumnWidth 0 gives a
        /// 140-pixel Name column, and the defaults are not written back to settings here.
        /// </summary>
        private void FolderFileListView_Load(object sender, EventArgs e)
        {
            if (Settings.Default.NameColumnWidth > 0)
            {
                columnPathName.Width = Settings.Default.NameColumnWidth;
            }
            else
            {
                columnPathName.Width = 140;
            }

            if (Settings.Default.AttributeColumnWidth > 0)
            {
                columnAttribute.Width = Settings.Default.AttributeColumnWidth;
            }
            else
            {
                columnAttribute.Width = 100;
            }

            if (Settings.Default.DateColumnWidth > 0)
            {
                columnCreated.Width = Settings.Default.DateColumnWidth;
            }
            else
            {
                columnCreated.Width = 95;
            }
        }

        #region LinkLabelLinkClick Events

        /// <summary>
        /// Raises HideFileLinkClick and then calls ClearValues, so handlers see the selection only
        /// while the event runs.
        /// </summary>
        private void linkHideSelected_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (HideFileLinkClick != null)
            {
                HideFileLinkClick(this, e);
            }

            ClearValues();
        }

        /// <summary>
        /// This is the only link that leaves the recorded selection in place after its event.
        /// </summary>
        private void linkEncryptFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (EncryptFileLinkClick != null)
            {
                EncryptFileLinkClick(this, e);
            }
        }

        private void linkAddNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (AddNewFileClick != null)
            {
                AddNewFileClick(this, e);
            }

            ClearValues();
        }

        private void linkDeleteFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DeleteLinkClick != null)
            {
                DeleteLinkClick(this, e);
            }

            ClearValues();
        }

        private void linkCreateFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (CreateFolderLinkClick != null)
            {
                CreateFolderLinkClick(this, e);
            }

            ClearValues();
        }

        #endregion LinkLabelLinkClick Events

        #region ContextMenuStrip Events

        /// <summary>
        /// When a row is selected, every top-level item that is not exactly a ToolStripSeparator is
        /// enabled; otherwise all of them are disabled. With no selection, Open, Add New File,
        /// Delete, Hide and Rename are all greyed out. The File and Location entries are inside
        /// Open's drop-down rather than in Items, so this loop does not touch them.
        /// </summary>
        private void contextMenuFile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (listViewMain.SelectedItems != null)
            {
                if (listViewMain.SelectedItems.Count > 0)
                {
                    foreach (ToolStripItem item in contextMenuFile.Items)
                    {
                        if (item.GetType() != typeof(ToolStripSeparator))
                        {
                            item.Enabled = true;
                        }
                    }
                }
                else
                {
                    foreach (ToolStripItem item in contextMenuFile.Items)
                    {
                        if (item.GetType() != typeof(ToolStripSeparator))
                        {
                            item.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the File entry inside the Open drop-down.
        /// </summary>
        private void fileContextItem_Click(object sender, EventArgs e)
        {
            if (OpenFileContextClick != null)
            {
                OpenFileContextClick(this, e);
            }
        }

        private void locationContextItem_Click(object sender, EventArgs e)
        {
            if (LocationContextClick != null)
            {
                LocationContextClick(this, e);
            }
        }

        private void deleteContextItem_Click(object sender, EventArgs e)
        {
            // Routes through the link handler so that the menu choice raises DeleteLinkClick and
            // clears the selection the same way. Links[0] requires the label to have at least one
            // link.
            linkDeleteFile_LinkClicked(this, new LinkLabelLinkClickedEventArgs(linkDeleteFile.Links[0]));
        }

        private void addNewFile_Click(object sender, EventArgs e)
        {
            // Same routing as the delete item, here raising AddNewFileClick and then clearing the
            // selection.
            linkAddNew_LinkClicked(this, new LinkLabelLinkClickedEventArgs(linkAddNew.Links[0]));
        }

        private void hideSelectionContext_Click(object sender, EventArgs e)
        {
            // Raises HideFileLinkClick through the link handler, whose text was set to Hide or
            // Unhide by SelectedItemChange.
            linkHideSelected_LinkClicked(this, new LinkLabelLinkClickedEventArgs(linkHideSelected.Links[0]));
        }

        private void renameContext_Click(object sender, EventArgs e)
        {
            if (RenameContextClick != null)
            {
                RenameContextClick(this, e);
            }
        }

        #endregion ContextMenuStrip Events

        /// <summary>
        /// A null or empty message falls back to the Ready resource text. The text reaches the
        /// status bar only when the parent form's exact type is MainForm; any other parent,
        /// including a subclass, gets nothing.
        /// </summary>
        private void SetStatusLabelText(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = Resources.Ready;
            }

            if (ParentForm != null)
            {
                if (ParentForm.GetType() == typeof(MainForm))
                {
                    ((MainForm)ParentForm).StatusLabelText(message);
                }
            }
        }

        /// <summary>
        /// Refresh repaints immediately. The result reports whether the list ended up empty.
        /// </summary>
        protected internal bool ClearListView()
        {
            listViewMain.Items.Clear();
            Refresh();

            return listViewMain.Items.Count == 0;
        }

        /// <summary>
        /// Replaces the list with every folder and then every file under userPath, recursing
        /// through all subfolders, so names from different levels appear side by side with no path.
        /// A null or empty path returns without clearing anything. A path that does not exist
        /// clears the list and leaves it empty. Exceptions from GetDirectories or GetFiles are not
        /// caught here.
        /// </summary>
        protected internal void LoadFolderFiles(string userPath)
        {
            if (string.IsNullOrEmpty(userPath))
            {
                return;
            }

            if (listViewMain.Items.Count > 0)
            {
                listViewMain.Items.Clear();
            }

            ListViewItem tempItem = null;

            if (Directory.Exists(userPath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(userPath);
                DirectoryInfo[] folders = directoryInfo.GetDirectories("*.*", SearchOption.AllDirectories);
                int imageIndex = 0;

                foreach (DirectoryInfo d in folders)
                {
                    // Columns are name, attribute flags as text (for example "Hidden, Directory")
                    // and creation time as short date and short time joined by a comma.
                    // SelectedItemChange later searches the second column for the Hidden resource
                    // text.
                    string[] folderInfo = { d.Name, d.Attributes.ToString(), string.Format("{0}, {1}", d.CreationTime.ToShortDateString(), d.CreationTime.ToShortTimeString()) };

                    // Only these three exact combinations give image 1. Any other set gives image
                    // 2, and Selection reads both images as Folder. For example Hidden|Directory
                    // without Archive matches none of the three tests and shows image 2.
                    if (d.Attributes == (FileAttributes.Hidden | FileAttributes.Directory | FileAttributes.Archive))
                    {
                        imageIndex = 1;
                    }
                    else if (d.Attributes == (FileAttributes.Directory | FileAttributes.Archive))
                    {
                        imageIndex = 1;
                    }
                    else if (d.Attributes == FileAttributes.Directory)
                    {
                        imageIndex = 1;
                    }
                    else
                    {
                        imageIndex = 2;
                    }

                    // The first string becomes the row text and the remaining strings become the
                    // Attribute and Created subitems.
                    tempItem = new ListViewItem(folderInfo, imageIndex);

                    if (!listViewMain.Items.Contains(tempItem))
                    {
                        listViewMain.Items.Add(tempItem);
                    }
                }

                FileInfo[] files = directoryInfo.GetFiles("*.*", SearchOption.AllDirectories);

                foreach (FileInfo f in files)
                {
                    string[] fileInfo = { f.Name, f.Attributes.ToString(), string.Format("{0}, {1}", f.CreationTime.ToShortDateString(), f.CreationTime.ToShortTimeString()) };

                    // A file's attributes never include Directory, so this first test is true and
                    // every file row gets image 0, the index SelectedItemChange treats as File.
                    if (f.Attributes != (FileAttributes.Hidden | FileAttributes.Directory | FileAttributes.Archive))
                    {
                        imageIndex = 0;
                    }
                    else if (f.Attributes != (FileAttributes.Directory | FileAttributes.Archive))
                    {
                        imageIndex = 0;
                    }
                    else if (f.Attributes != FileAttributes.Directory)
                    {
                        imageIndex = 0;
                    }
                    else
                    {
                        imageIndex = 1;
                    }

                    tempItem = new ListViewItem(fileInfo, imageIndex);

                    if (!listViewMain.Items.Contains(tempItem))
                    {
                        listViewMain.Items.Add(tempItem);
                    }
                }
            }

            listViewMain.Refresh();
        }

        /// <summary>
        /// Unless cancel is true, stores the current widths and saves the settings file. A width of
        /// zero or less is skipped, so the previously stored value stays.
        /// </summary>
        protected internal void SaveControlSettings(bool cancel)
        {
            if (!cancel)
            {
                if (columnPathName.Width > 0)
                {
                    Settings.Default.NameColumnWidth = columnPathName.Width;
                }

                if (columnAttribute.Width > 0)
                {
                    Settings.Default.AttributeColumnWidth = columnAttribute.Width;
                }

                if (columnCreated.Width > 0)
                {
                    Settings.Default.DateColumnWidth = columnCreated.Width;
                }

                Settings.Default.Save();
            }
        }

        /// <summary>
        /// A null array returns at once, and a negative imageIndex is raised to 0. With isOneLine
        /// false, each string becomes its own row with image 0. With isOneLine true, the whole
        /// array becomes one row: the first entry is the Name text, the rest are subitems, and the
        /// row uses imageIndex.
        /// </summary>
        protected internal void AddListItems(string[] items, bool isOneLine, int imageIndex)
        {
            if (items == null)
            {
                return;
            }

            if (imageIndex < 0)
            {
                imageIndex = 0;
            }

            ListViewItem tempItem = null;

            if (!isOneLine)
            {
                foreach (string i in items)
                {
                    tempItem = new ListViewItem(i, 0);

                    if (!listViewMain.Items.Contains(tempItem))
                    {
                        listViewMain.Items.Add(tempItem);
                    }
                }
            }
            else
            {
                tempItem = new ListViewItem(items, imageIndex);

                if (!listViewMain.Items.Contains(tempItem))
                {
                    listViewMain.Items.Add(tempItem);
                }
            }
        }

        /// <summary>
        /// Null or empty text is ignored. Otherwise one row is added with image 0, which a later
        /// selection records as a File.
        /// </summary>
        protected internal void AddListItems(string item)
        {
            if (string.IsNullOrEmpty(item))
            {
                return;
            }

            ListViewItem tempItem = new ListViewItem(item, 0);

            if (!listViewMain.Items.Contains(tempItem))
            {
                listViewMain.Items.Add(tempItem);
            }

        }

        /// <summary>
        /// The temporary item is used only for the Contains check. The row actually added uses the
        /// text as both text and key, plus the clamped imageIndex. For example AddListItems("Docs",
        /// 1) adds a row keyed "Docs" with image 1, so selecting it records a Folder.
        /// </summary>
        protected internal void AddListItems(string item, int imageIndex)
        {
            if (string.IsNullOrEmpty(item))
            {
                return;
            }

            if (imageIndex < 0)
            {
                imageIndex = 0;
            }

            ListViewItem tempItem = new ListViewItem(item, 0);

            if (!listViewMain.Items.Contains(tempItem))
            {
                listViewMain.Items.Add(tempItem.Text, tempItem.Text, imageIndex);
            }
        }

        /// <summary>
        /// Removes the selected rows from the list only; this method touches nothing on disk.
        /// MultiSelect is false, so there is at most one row to remove. The result is true only if
        /// a row was removed.
        /// </summary>
        protected internal bool DeleteSelectedListItem()
        {
            bool result = false;

            if (listViewMain.SelectedItems != null)
            {
                if (listViewMain.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem i in listViewMain.SelectedItems)
                    {
                        //remove the selected item
                        listViewMain.Items.Remove(i);
                        result = true;
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Runs on every selection change and on item activation. It blanks both recorded names,
        /// then stores the first selected row's trimmed text as the file (image 0) or the folder
        /// (any other image). It also sets the hide link and the hide menu item to Hide or Unhide
        /// text. With no selection, both hide controls are hidden and Selection keeps its previous
        /// value.
        /// </summary>
        private void SelectedItemChange()
        {
            _selectedFolder = string.Empty;
            _selectedFile = string.Empty;

            if (listViewMain.SelectedItems != null)
            {
                if (listViewMain.SelectedItems.Count > 0)
                {
                    if (listViewMain.SelectedItems[0].ImageIndex == 0)
                    {
                        _selectedFile = listViewMain.SelectedItems[0].Text.Trim();
                        _selectionType = SelectionType.File;
                    }
                    else
                    {
                        _selectedFolder = listViewMain.SelectedItems[0].Text.Trim();
                        _selectionType = SelectionType.Folder;
                    }

                    //check to see if the item is hidden or not
                    if (listViewMain.SelectedItems[0].SubItems.Count > 1 && listViewMain.SelectedItems[0].SubItems[1].Text.Contains(Resources.Hidden))
                    {
                        // Rows added from a single string have only one subitem, so the Count
                        // check sends them to the Hide branch.
                        linkHideSelected.Text = Resources.UnhideLinkText;
                        linkHideSelected.Visible = true;

                        hideSelectionContext.Visible = true;
                        hideSelectionContext.Text = Resources.UnhideLinkText;
                    }
                    else
                    {
                        linkHideSelected.Text = Resources.HideLinkText;
                        linkHideSelected.Visible = true;

                        hideSelectionContext.Text = Resources.HideLinkText;
                        hideSelectionContext.Visible = true;
                    }
                }
                else
                {
                    linkHideSelected.Visible = false;
                    hideSelectionContext.Visible = false;
                }
            }
            else
            {
                linkHideSelected.Visible = false;
                hideSelectionContext.Visible = false;
            }
        }

        /// <summary>
        /// Deselects rows, blanks both recorded names and hides the hide link. The hide menu item
        /// and Selection are left as they are.
        /// </summary>
        protected internal void ClearValues()
        {
            if (listViewMain.SelectedItems != null)
            {
                listViewMain.SelectedItems.Clear();
            }

            if (!string.IsNullOrEmpty(_selectedFile))
            {
                _selectedFile = string.Empty;
            }

            if (!string.IsNullOrEmpty(_selectedFolder))
            {
                _selectedFolder = string.Empty;
            }

            linkHideSelected.Visible = false;
        }

        #region ListViewMain Events

        /// <summary>
        /// After each resize, copies all three positive widths into the in-memory settings. Nothing
        /// is saved to disk here; SaveControlSettings and the Changing handler do that.
        /// </summary>
        private void listViewMain_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Mono raises this while InitializeComponent sets the widths, before the list has a handle.
            if (!listViewMain.IsHandleCreated)
            {
                return;
            }

            if (columnPathName.Width > 0)
            {
                Settings.Default.NameColumnWidth = columnPathName.Width;
            }

            if (columnAttribute.Width > 0)
            {
                Settings.Default.AttributeColumnWidth = columnAttribute.Width;
            }

            if (columnCreated.Width > 0)
            {
                Settings.Default.DateColumnWidth = columnCreated.Width;
            }
        }

        /// <summary>
        /// Runs repeatedly while a column edge is dragged. It stores the pending width by column
        /// index (0 Name, 1 Attribute, 2 Created) and saves the settings file on every call.
        /// </summary>
        private void listViewMain_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (!e.Cancel)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        Settings.Default.NameColumnWidth = e.NewWidth;
                        Settings.Default.Save();
                        break;
                    case 1:
                        Settings.Default.AttributeColumnWidth = e.NewWidth;
                        Settings.Default.Save();
                        break;
                    case 2:
                        Settings.Default.DateColumnWidth = e.NewWidth;
                        Settings.Default.Save();
                        break;
                }
            }
        }

        private void listViewMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedItemChange();
        }

        /// <summary>
        /// A null or empty Label, which the ListView gives when an edit ends without a change,
        /// leaves the recorded name alone. Otherwise the new trimmed text replaces the file or
        /// folder name according to Selection. This control never sets FileAndFolder, so that case
        /// does nothing.
        /// </summary>
        private void listViewMain_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (!e.CancelEdit)
            {
                if (!string.IsNullOrEmpty(e.Label))
                {
                    switch (_selectionType)
                    {
                        case SelectionType.File:
                            _selectedFile = e.Label.Trim();
                            break;
                        case SelectionType.Folder:
                            _selectedFolder = e.Label.Trim();
                            break;
                        case SelectionType.FileAndFolder:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same update as AfterLabelEdit. When an edit is just starting, Label is
        /// normally null, so the switch is usually skipped.
        /// </summary>
        private void listViewMain_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (!e.CancelEdit)
            {
                if (!string.IsNullOrEmpty(e.Label))
                {
                    switch (_selectionType)
                    {
                        case SelectionType.File:
                            _selectedFile = e.Label.Trim();
                            break;
                        case SelectionType.Folder:
                            _selectedFolder = e.Label.Trim();
                            break;
                        case SelectionType.FileAndFolder:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Activation, by double-click or Enter by default, re-reads the selection so the recorded
        /// names match the activated row.
        /// </summary>
        private void listViewMain_ItemActivate(object sender, EventArgs e)
        {
            SelectedItemChange();
        }

        #endregion ListViewMain Events

        /// <summary>
        /// The components container holds the context menu and the image list. Child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The title label docks to the top, the options group box to the bottom, and the list
        /// fills the rest. The list is added first so that it is docked last and takes the
        /// remaining space. Images 0, 1 and 2 are keyed as the document, open folder and hidden
        /// folder bitmaps, matching the indices used above. Column widths come straight from
        /// settings here, and Load later replaces any that are zero or less.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FolderFileListView));
            groupBoxFileOptions = new GroupBox();
            linkHideSelected = new LinkLabel();
            linkEncryptFile = new LinkLabel();
            linkDeleteFile = new LinkLabel();
            linkAddNew = new LinkLabel();
            linkCreateFolder = new LinkLabel();
            labelFolderTitle = new Label();
            listViewMain = new ListView();
            columnPathName = new ColumnHeader();
            columnAttribute = new ColumnHeader();
            columnCreated = new ColumnHeader();
            contextMenuFile = new ContextMenuStrip(components);
            openContextItem = new ToolStripMenuItem();
            fileContextItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            locationContextItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            addNewMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            deleteContextItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            hideSelectionContext = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            renameContext = new ToolStripMenuItem();
            imageListMain = new ImageList(components);
            groupBoxFileOptions.SuspendLayout();
            contextMenuFile.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxFileOptions
            // 
            groupBoxFileOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxFileOptions.Controls.Add(linkHideSelected);
            groupBoxFileOptions.Controls.Add(linkEncryptFile);
            groupBoxFileOptions.Controls.Add(linkDeleteFile);
            groupBoxFileOptions.Controls.Add(linkAddNew);
            groupBoxFileOptions.Controls.Add(linkCreateFolder);
            groupBoxFileOptions.Dock = DockStyle.Bottom;
            groupBoxFileOptions.Font = new Font("Tahoma", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBoxFileOptions.Location = new Point(5, 320);
            groupBoxFileOptions.Margin = new Padding(3, 7, 3, 3);
            groupBoxFileOptions.Name = "groupBoxFileOptions";
            groupBoxFileOptions.Size = new Size(340, 114);
            groupBoxFileOptions.TabIndex = 2;
            groupBoxFileOptions.TabStop = false;
            groupBoxFileOptions.Text = "File Options";
            // 
            // linkHideSelected
            // 
            linkHideSelected.Dock = DockStyle.Top;
            linkHideSelected.LinkColor = Color.Red;
            linkHideSelected.Location = new Point(3, 90);
            linkHideSelected.Name = "linkHideSelected";
            linkHideSelected.Padding = new Padding(12, 0, 0, 0);
            linkHideSelected.Size = new Size(334, 18);
            linkHideSelected.TabIndex = 4;
            linkHideSelected.TabStop = true;
            linkHideSelected.Text = "Hide Selected File";
            linkHideSelected.TextAlign = ContentAlignment.MiddleLeft;
            linkHideSelected.Visible = false;
            linkHideSelected.VisitedLinkColor = Color.Gray;
            linkHideSelected.LinkClicked += new LinkLabelLinkClickedEventHandler(linkHideSelected_LinkClicked);
            // 
            // linkEncryptFile
            // 
            linkEncryptFile.Dock = DockStyle.Top;
            linkEncryptFile.LinkArea = new LinkArea(0, 12);
            linkEncryptFile.Location = new Point(3, 72);
            linkEncryptFile.Name = "linkEncryptFile";
            linkEncryptFile.Padding = new Padding(12, 0, 0, 0);
            linkEncryptFile.Size = new Size(334, 18);
            linkEncryptFile.TabIndex = 3;
            linkEncryptFile.TabStop = true;
            linkEncryptFile.Text = "Encrypt File";
            linkEncryptFile.TextAlign = ContentAlignment.MiddleLeft;
            linkEncryptFile.Visible = false;
            linkEncryptFile.LinkClicked += new LinkLabelLinkClickedEventHandler(linkEncryptFile_LinkClicked);
            // 
            // linkDeleteFile
            // 
            linkDeleteFile.Dock = DockStyle.Top;
            linkDeleteFile.Location = new Point(3, 54);
            linkDeleteFile.Name = "linkDeleteFile";
            linkDeleteFile.Padding = new Padding(12, 0, 0, 0);
            linkDeleteFile.Size = new Size(334, 18);
            linkDeleteFile.TabIndex = 2;
            linkDeleteFile.TabStop = true;
            linkDeleteFile.Text = "Delete Selected File";
            linkDeleteFile.TextAlign = ContentAlignment.MiddleLeft;
            linkDeleteFile.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDeleteFile_LinkClicked);
            // 
            // linkAddNew
            // 
            linkAddNew.Dock = DockStyle.Top;
            linkAddNew.LinkArea = new LinkArea(0, 12);
            linkAddNew.Location = new Point(3, 36);
            linkAddNew.Name = "linkAddNew";
            linkAddNew.Padding = new Padding(12, 0, 0, 0);
            linkAddNew.Size = new Size(334, 18);
            linkAddNew.TabIndex = 1;
            linkAddNew.TabStop = true;
            linkAddNew.Text = "Add New File";
            linkAddNew.TextAlign = ContentAlignment.MiddleLeft;
            linkAddNew.LinkClicked += new LinkLabelLinkClickedEventHandler(linkAddNew_LinkClicked);
            // 
            // linkCreateFolder
            // 
            linkCreateFolder.Dock = DockStyle.Top;
            linkCreateFolder.Location = new Point(3, 18);
            linkCreateFolder.Name = "linkCreateFolder";
            linkCreateFolder.Padding = new Padding(12, 0, 0, 0);
            linkCreateFolder.Size = new Size(334, 18);
            linkCreateFolder.TabIndex = 0;
            linkCreateFolder.TabStop = true;
            linkCreateFolder.Text = "Create New Folder";
            linkCreateFolder.TextAlign = ContentAlignment.MiddleLeft;
            linkCreateFolder.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCreateFolder_LinkClicked);
            // 
            // labelFolderTitle
            // 
            labelFolderTitle.BackColor = Color.Transparent;
            labelFolderTitle.BorderStyle = BorderStyle.FixedSingle;
            labelFolderTitle.Dock = DockStyle.Top;
            labelFolderTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelFolderTitle.ForeColor = Color.White;
            labelFolderTitle.Location = new Point(5, 5);
            labelFolderTitle.Name = "labelFolderTitle";
            labelFolderTitle.Size = new Size(340, 23);
            labelFolderTitle.TabIndex = 0;
            labelFolderTitle.Text = "Folders and Files";
            labelFolderTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // listViewMain
            // 
            listViewMain.AccessibleDescription = "Displays current personal files and folders.";
            listViewMain.AccessibleName = "Folder file view";
            listViewMain.Columns.AddRange(new ColumnHeader[] {
            columnPathName,
            columnAttribute,
            columnCreated});
            listViewMain.ContextMenuStrip = contextMenuFile;
            listViewMain.Dock = DockStyle.Fill;
            listViewMain.FullRowSelect = true;
            listViewMain.LargeImageList = imageListMain;
            listViewMain.Location = new Point(5, 28);
            listViewMain.MultiSelect = false;
            listViewMain.Name = "listViewMain";
            listViewMain.ShowItemToolTips = true;
            listViewMain.Size = new Size(340, 292);
            listViewMain.SmallImageList = imageListMain;
            listViewMain.TabIndex = 1;
            listViewMain.UseCompatibleStateImageBehavior = false;
            listViewMain.View = View.Details;
            listViewMain.ItemActivate += new EventHandler(listViewMain_ItemActivate);
            listViewMain.ColumnWidthChanged += new ColumnWidthChangedEventHandler(listViewMain_ColumnWidthChanged);
            listViewMain.AfterLabelEdit += new LabelEditEventHandler(listViewMain_AfterLabelEdit);
            listViewMain.SelectedIndexChanged += new EventHandler(listViewMain_SelectedIndexChanged);
            listViewMain.BeforeLabelEdit += new LabelEditEventHandler(listViewMain_BeforeLabelEdit);
            listViewMain.ColumnWidthChanging += new ColumnWidthChangingEventHandler(listViewMain_ColumnWidthChanging);
            // 
            // columnPathName
            // 
            columnPathName.Text = "Name";
            columnPathName.Width = Settings.Default.NameColumnWidth;
            // 
            // columnAttribute
            // 
            columnAttribute.Text = "Attribute";
            columnAttribute.Width = Settings.Default.AttributeColumnWidth;
            // 
            // columnCreated
            // 
            columnCreated.Text = "Created";
            columnCreated.Width = Settings.Default.DateColumnWidth;
            // 
            // contextMenuFile
            // 
            contextMenuFile.Items.AddRange(new ToolStripItem[] {
            openContextItem,
            toolStripMenuItem2,
            addNewMenuItem,
            toolStripSeparator1,
            deleteContextItem,
            toolStripSeparator2,
            hideSelectionContext,
            toolStripSeparator3,
            renameContext});
            contextMenuFile.Name = "contextMenuFile";
            contextMenuFile.Size = new Size(159, 138);
            contextMenuFile.Opening += new CancelEventHandler(contextMenuFile_Opening);
            // 
            // openContextItem
            // 
            openContextItem.DropDownItems.AddRange(new ToolStripItem[] {
            fileContextItem,
            toolStripMenuItem1,
            locationContextItem});
            openContextItem.Name = "openContextItem";
            openContextItem.Size = new Size(158, 22);
            openContextItem.Text = "Open";
            // 
            // fileContextItem
            // 
            fileContextItem.Name = "fileContextItem";
            fileContextItem.Size = new Size(120, 22);
            fileContextItem.Text = "File";
            fileContextItem.Click += new EventHandler(fileContextItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(117, 6);
            // 
            // locationContextItem
            // 
            locationContextItem.Name = "locationContextItem";
            locationContextItem.Size = new Size(120, 22);
            locationContextItem.Text = "Location";
            locationContextItem.Click += new EventHandler(locationContextItem_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(155, 6);
            // 
            // addNewMenuItem
            // 
            addNewMenuItem.Image = Resources.Document;
            addNewMenuItem.ImageTransparentColor = Color.Magenta;
            addNewMenuItem.Name = "addNewMenuItem";
            addNewMenuItem.Size = new Size(158, 22);
            addNewMenuItem.Text = "Add New File";
            addNewMenuItem.Click += new EventHandler(addNewFile_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(155, 6);
            // 
            // deleteContextItem
            // 
            deleteContextItem.Image = Resources.delete1;
            deleteContextItem.ImageTransparentColor = Color.Magenta;
            deleteContextItem.Name = "deleteContextItem";
            deleteContextItem.Size = new Size(158, 22);
            deleteContextItem.Text = "Delete Selection";
            deleteContextItem.Click += new EventHandler(deleteContextItem_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(155, 6);
            // 
            // hideSelectionContext
            // 
            hideSelectionContext.Image = Resources.VSFolder_closed_hidden;
            hideSelectionContext.ImageTransparentColor = Color.Magenta;
            hideSelectionContext.Name = "hideSelectionContext";
            hideSelectionContext.Size = new Size(158, 22);
            hideSelectionContext.Text = "Hide Selection";
            hideSelectionContext.Click += new EventHandler(hideSelectionContext_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(155, 6);
            // 
            // renameContext
            // 
            renameContext.Name = "renameContext";
            renameContext.Size = new Size(158, 22);
            renameContext.Text = "Rename";
            renameContext.Click += new EventHandler(renameContext_Click);
            // 
            // imageListMain
            // 
            imageListMain.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            imageListMain.TransparentColor = Color.Magenta;
            imageListMain.Images.SetKeyName(0, "document.bmp");
            imageListMain.Images.SetKeyName(1, "XPfolder_Open.bmp");
            imageListMain.Images.SetKeyName(2, "VSFolder_open_hidden.bmp");
            // 
            // FolderFileListView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listViewMain);
            Controls.Add(groupBoxFileOptions);
            Controls.Add(labelFolderTitle);
            Name = "FolderFileListView";
            Padding = new Padding(5);
            Size = new Size(350, 439);
            Load += new EventHandler(FolderFileListView_Load);
            groupBoxFileOptions.ResumeLayout(false);
            contextMenuFile.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
