/*
 * A WinForms user control that shows one root node, "Personal Folder", with a flat list of child
 * nodes for the folders and files found below a path. LoadTreeView rebuilds those children and
 * AddNode appends a single child. Selecting a node sets the text and enabled state of the
 * hide/unhide menu item and records whether a file or a folder was picked. Callers read that
 * through Selection and SelectedNodeText. Each context-menu click is raised as a public event with
 * the control as sender, and then the selection is cleared, so handlers must read the selection
 * while the event runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using EncryptingData.Sources;
using EncryptingData.Properties;

namespace EncryptingData.Controls
{
    internal class FolderFileTree : UserControl
    {
        #region Fields
        /// <summary>
        /// Set only in viewFolders_AfterSelect. It keeps its previous value when the root is
        /// selected or when ClearValues runs, and it holds the enum's default until the first file
        /// or folder selection.
        /// </summary>
        private SelectionType _selectionType;
        #endregion

        #region Components
        /// <summary>
        /// 	Required designer variable.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip contextMenuTreeView;
        /// <summary>
        /// Starts disabled. AfterSelect switches its text between the hide and unhide resource
        /// strings and enables it only for nodes whose text contains a comma.
        /// </summary>
        private ToolStripMenuItem hideFileContext;
        private ToolStripMenuItem encryptFileContext;
        /// <summary>
        /// Nodes[0] is the root built in InitializeComponent. SelectedNodeText, AfterSelect,
        /// AddNode and LoadTreeView all index it directly and rely on it always being present.
        /// </summary>
        private TreeView viewFolders;
        /// <summary>
        /// Image index 2 marks a file node. AfterSelect treats indexes 0 and 1 as folders.
        /// </summary>
        private ImageList imageListMain;
        private Label labelFolderTitle;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem fileOpenContext;
        private ToolStripMenuItem locationOpenContext;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem deleteContextMenu;
        #endregion

        /// <summary>
        /// 	Clean up any resources being used.
        /// </summary>
        /// <param name = "disposing">
        /// 	true if managed resources should be disposed; otherwise, false.
        /// </param>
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
        /// 	Required method for Designer support - do not modify
        /// 	the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Personal Folder", 0, 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderFileTree));
            this.contextMenuTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpenContext = new System.Windows.Forms.ToolStripMenuItem();
            this.locationOpenContext = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.hideFileContext = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptFileContext = new System.Windows.Forms.ToolStripMenuItem();
            this.viewFolders = new System.Windows.Forms.TreeView();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.labelFolderTitle = new System.Windows.Forms.Label();
            this.contextMenuTreeView.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuTreeView
            //
            this.contextMenuTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripMenuItem1,
            this.deleteContextMenu,
            this.toolStripMenuItem2,
            this.hideFileContext,
            this.encryptFileContext});
            this.contextMenuTreeView.Name = "contextMenuTreeView";
            this.contextMenuTreeView.Size = new System.Drawing.Size(174, 104);
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenContext,
            this.locationOpenContext});
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.openToolStripMenuItem.Text = "Open";
            //
            // fileOpenContext
            //
            this.fileOpenContext.Name = "fileOpenContext";
            this.fileOpenContext.Size = new System.Drawing.Size(120, 22);
            this.fileOpenContext.Text = "File";
            this.fileOpenContext.Click += new System.EventHandler(this.fileOpenContext_Click);
            //
            // locationOpenContext
            //
            this.locationOpenContext.Name = "locationOpenContext";
            this.locationOpenContext.Size = new System.Drawing.Size(120, 22);
            this.locationOpenContext.Text = "Location";
            this.locationOpenContext.Click += new System.EventHandler(this.locationOpenContext_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(170, 6);
            //
            // deleteContextMenu
            //
            this.deleteContextMenu.Image = global::EncryptingData.Properties.Resources.delete1;
            this.deleteContextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteContextMenu.Name = "deleteContextMenu";
            this.deleteContextMenu.Size = new System.Drawing.Size(173, 22);
            this.deleteContextMenu.Text = "Delete Selected";
            this.deleteContextMenu.Click += new System.EventHandler(this.deleteContextMenu_Click);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(170, 6);
            this.toolStripMenuItem2.Visible = false;
            //
            // hideFileContext
            //
            this.hideFileContext.Enabled = false;
            this.hideFileContext.Image = global::EncryptingData.Properties.Resources.VSFolder_closed_hidden;
            this.hideFileContext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hideFileContext.Name = "hideFileContext";
            this.hideFileContext.Size = new System.Drawing.Size(173, 22);
            this.hideFileContext.Text = "Hide Selected Item";
            this.hideFileContext.Click += new System.EventHandler(this.hideFileContext_Click);
            //
            // encryptFileContext
            //
            this.encryptFileContext.Name = "encryptFileContext";
            this.encryptFileContext.Size = new System.Drawing.Size(173, 22);
            this.encryptFileContext.Text = "Encrypt File";
            this.encryptFileContext.Visible = false;
            this.encryptFileContext.Click += new System.EventHandler(this.encryptFileContext_Click);
            //
            // viewFolders
            //
            this.viewFolders.ContextMenuStrip = this.contextMenuTreeView;
            this.viewFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewFolders.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.viewFolders.ImageIndex = 0;
            this.viewFolders.ImageList = this.imageListMain;
            this.viewFolders.Indent = 23;
            this.viewFolders.ItemHeight = 24;
            this.viewFolders.Location = new System.Drawing.Point(2, 25);
            this.viewFolders.Name = "viewFolders";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "PersonalNode";
            treeNode1.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            treeNode1.SelectedImageIndex = 0;
            treeNode1.Text = "Personal Folder";
            this.viewFolders.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.viewFolders.SelectedImageIndex = 0;
            this.viewFolders.ShowNodeToolTips = true;
            this.viewFolders.Size = new System.Drawing.Size(196, 373);
            this.viewFolders.TabIndex = 1;
            this.viewFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.viewFolders_AfterSelect);
            //
            // imageListMain
            //
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListMain.Images.SetKeyName(0, "Folder_stuffed.ico");
            this.imageListMain.Images.SetKeyName(1, "folder_open.ico");
            this.imageListMain.Images.SetKeyName(2, "DocumentHS.png");
            //
            // labelFolderTitle
            //
            this.labelFolderTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelFolderTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFolderTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFolderTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelFolderTitle.ForeColor = System.Drawing.Color.White;
            this.labelFolderTitle.Location = new System.Drawing.Point(2, 2);
            this.labelFolderTitle.Name = "labelFolderTitle";
            this.labelFolderTitle.Size = new System.Drawing.Size(196, 23);
            this.labelFolderTitle.TabIndex = 0;
            this.labelFolderTitle.Text = "Folders and Files";
            this.labelFolderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // FolderFileTree
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.viewFolders);
            this.Controls.Add(this.labelFolderTitle);
            this.Name = "FolderFileTree";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Size = new System.Drawing.Size(200, 400);
            this.Load += new System.EventHandler(this.FolderFileTree_Load);
            this.contextMenuTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region Context Events
        /// <summary>
        /// Each of these events is raised with this control as sender and passes on the menu item's
        /// EventArgs unchanged.
        /// </summary>
        public event EventHandler FileContextClick;
        public event EventHandler LocationContextClick;
        public event EventHandler EncryptContextClick;
        public event EventHandler HideContextClick;
        public event EventHandler DeleteContextClick; 
        #endregion

        #region Properties
        /// <summary>
        /// 	Gets the name of the selected node in the tree view.
        /// </summary>
        /// <value>The name of the selected node.</value>
        [Browsable(false)]
        public string SelectedNodeText
        {
            get
            {
                string seltext = string.Empty;
                if (viewFolders.SelectedNode != null)
                {
                    // The root yields an empty string, as does having no selection.
                    if (!viewFolders.SelectedNode.Equals(viewFolders.Nodes[0]))
                    {
                        string nodeText = viewFolders.SelectedNode.Text;
                        // Node text has the form "Name, Attributes". LoadTreeView keeps the name in
                        // the node's Name, since a name may hold a comma; for a node without one the
                        // part before the first comma is taken. For example, "report.txt, Archive"
                        // gives "report.txt".
                        string[] vals = nodeText.Split(new char[] { ',' });
                        if (vals.Length > 0)
                        {
                            // Nodes added by AddNode have no Name, so for them the text before the
                            // first comma is used.
                            seltext = string.IsNullOrEmpty(viewFolders.SelectedNode.Name) ? vals[0] : viewFolders.SelectedNode.Name;
                        }
                        else
                        {
                            seltext = string.Empty;
                        }
                    }
                }
                return seltext;
            }
        }
        /// <summary>
        /// 	Gets the type of the selection in treeview control.
        /// </summary>
        /// <value>The selection.</value>
        [Browsable(false)]
        public SelectionType Selection
        {
            // Reflects the last selection whose image index was checked in AfterSelect.
            get { return this._selectionType; }
        } 
        #endregion

        /// <summary>
        /// 	Initializes a new instance of the <see cref = "FolderFileTree" /> class.
        /// </summary>
        public FolderFileTree()
        {
            // Must run first so the tree and its root node exist before any other member touches
            // Nodes[0].
            this.InitializeComponent();
            // Together these flags make the control paint itself double-buffered, in WM_PAINT
            // only, and repaint on resize.
            this.SetStyle(
                 ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(
                ControlStyles.ResizeRedraw, true);
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(
                ControlStyles.UserPaint, true);
        }

        #region Form Methods
        /// <summary>
        /// Handles the Load event of the FolderFileTree control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FolderFileTree_Load(object sender, EventArgs e)
        {
            // Expands everything at load so the root's children show without a click.
            viewFolders.ExpandAll();
        }
        /// <summary>
        /// Handles the AfterSelect event of the viewFolders control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        private void viewFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The match is on text, so any node whose text equals the root's is handled like the
            // root. The hide item is disabled, and the early return leaves _selectionType
            // unchanged.
            if (e.Node.Text.Equals(viewFolders.Nodes[0].Text))
            {
                hideFileContext.Enabled = false;
                return;
            }
            if (!string.IsNullOrEmpty(e.Node.Text) && !e.Node.Text.Equals(viewFolders.Nodes[0].Text))
            {
                string value = e.Node.Text;
                string[] vals = value.Split(new char[] { ',' });
                // More than one part means the text has the "Name, Attributes" form from
                // LoadTreeView. A comma-free AddNode entry disables the hide item instead.
                if (vals.Length > 1)
                {
                    // Skipping the first Name.Length characters keeps a name that contains the
                    // Resources.Hidden text from being read as an attribute. With an empty Name,
                    // the whole text is searched.
                    if (!value.Substring(e.Node.Name.Length).Contains(Resources.Hidden))
                    {
                        hideFileContext.Text = Resources.HideLinkText;
                        hideFileContext.Enabled = true;
                    }
                    else
                    {
                        hideFileContext.Text = Resources.UnhideLinkText;
                        hideFileContext.Enabled = true;
                    }
                }
                else
                    hideFileContext.Enabled = false;
            }
            // File nodes from LoadTreeView use index 2. Folder nodes use 0, and AddNode entries
            // use 1, so both of those end up as Folder. An index above 2 leaves the value
            // unchanged.
            if (e.Node.ImageIndex.Equals(2))
            {
                _selectionType = SelectionType.File;
                return;
            }
            if (e.Node.ImageIndex < 2)
            {
                _selectionType = SelectionType.Folder;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds a node below the root node unless one with the same text exists.
        /// </summary>
        /// <param name="node">Name of the node.</param>
        /// <returns>true if the node was added; otherwise, false.</returns>
        protected internal bool AddNode(string node)
        {
            // Null or empty input changes nothing and reports false.
            if (string.IsNullOrEmpty(node))
            {
                return false;
            }
            // Despite its name, this stays true only when no existing child has identical text, so
            // a true return means the node was added.
            bool exist = true;
            foreach (TreeNode item in viewFolders.Nodes[0].Nodes)
            {
                if (item.Text.Equals(node))
                {
                    exist = false;
                    break;
                }
            }
            if (exist)
            {
                // Image 1 when unselected and 2 when selected. AfterSelect reads ImageIndex, so
                // this entry counts as a folder, and with no Name set it has no hide option.
                viewFolders.Nodes[0].Nodes.Add(new TreeNode(node, 1, 2));
            }
            viewFolders.ExpandAll();
            return exist;
        }
        /// <summary>
        /// Clears the values.
        /// </summary>
        protected internal void ClearValues()
        {
            // Afterwards SelectedNodeText returns empty. Selection keeps its last value.
            if (viewFolders.SelectedNode != null)
            {
                viewFolders.SelectedNode = null;
            }
        }
        /// <summary>
        /// Fills the tree with the folders and files found below the given path.
        /// </summary>
        /// <param name="userPath">The user path.</param>
        protected internal void LoadTreeView(string userPath)
        {
            if (string.IsNullOrEmpty(userPath))
                return;
            // The old children are removed before the path is checked, so a path that does not
            // exist leaves only the root.
            if (viewFolders.Nodes[0].Nodes.Count > 0)
            {
                viewFolders.Nodes[0].Nodes.Clear();
            }
            TreeNode current = null;
            if (Directory.Exists(userPath))
            {
                DirectoryInfo dinfo = new DirectoryInfo(userPath);
                // AllDirectories includes every subfolder at any depth, but each is added directly
                // under the root, so the tree shows no nesting.
                foreach (DirectoryInfo item in dinfo.GetDirectories("*.*", SearchOption.AllDirectories))
                {
                    string[] data = { item.Name, item.Attributes.ToString(), string.Format("{0}, {1}", item.CreationTime.ToShortDateString(), item.CreationTime.ToShortTimeString()) };
                    // Attributes.ToString() of combined flags is itself comma-separated, for
                    // example "docs, Hidden, Directory". This is why the plain name is also stored
                    // in Name.
                    current = new TreeNode(string.Format("{0}, {1}", data[0], data[1]), 0, 1);
                    current.Name = item.Name;
                    // Contains compares node instances, so a new node is never found. Two
                    // same-named items from different subfolders both appear.
                    if (!viewFolders.Nodes[0].Nodes.Contains(current))
                    {
                        viewFolders.Nodes[0].Nodes.Add(current);
                    }
                }
                // Files are listed after all the folders. They use image 2 both unselected and
                // selected, so selecting one sets Selection to File.
                FileInfo[] fs = dinfo.GetFiles("*.*", SearchOption.AllDirectories);
                foreach (FileInfo item in fs)
                {
                    string[] data = { item.Name, item.Attributes.ToString(), string.Format("{0}, {1}", item.CreationTime.ToShortDateString(), item.CreationTime.ToShortTimeString()) };
                    current = new TreeNode(string.Format("{0}, {1}", data[0], data[1]), 2, 2);
                    current.Name = item.Name;
                    if (!viewFolders.Nodes[0].Nodes.Contains(current))
                    {
                        viewFolders.Nodes[0].Nodes.Add(current);
                    }
                }
            }
            viewFolders.ExpandAll();
            // Forces an immediate repaint after the bulk changes.
            viewFolders.Refresh();
        } 
        #endregion

        #region context menu

        /// <summary>
        /// Handles the Click event of the fileOpenContext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void fileOpenContext_Click(object sender, EventArgs e)
        {
            // Copying the delegate to a local before the null test keeps the call valid if a
            // subscriber detaches in between. ClearValues runs only after every handler has
            // returned.
            EventHandler handler = FileContextClick;
            if (handler != null)
                handler(this, e);
            ClearValues();
        }
        /// <summary>
        /// Handles the Click event of the locationOpenContext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void locationOpenContext_Click(object sender, EventArgs e)
        {
            // Same pattern as the file item: listeners see the selection still in place, and it is
            // cleared afterwards.
            EventHandler handler = LocationContextClick;
            if (handler != null)
                handler(this, e);
            ClearValues();
        }
        /// <summary>
        /// Handles the Click event of the encryptFileContext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void encryptFileContext_Click(object sender, EventArgs e)
        {
            // This item starts hidden, so this runs only after it has been made visible.
            EventHandler handler = EncryptContextClick;
            if (handler != null)
                handler(this, e);
            ClearValues();
        }
        /// <summary>
        /// Handles the Click event of the hideFileContext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void hideFileContext_Click(object sender, EventArgs e)
        {
            // The event does not say whether hide or unhide was shown. A handler has to inspect
            // the node text or the menu text itself.
            EventHandler handler = HideContextClick;
            if (handler != null)
                handler(this, e);
            ClearValues();
        }
        /// <summary>
        /// Handles the Click event of the deleteContextMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void deleteContextMenu_Click(object sender, EventArgs e)
        {
            // Delete is always enabled, even with the root or nothing selected, in which case
            // SelectedNodeText is empty when the handler runs.
            EventHandler handler = DeleteContextClick;
            if (handler != null)
                handler(this, e);
            ClearValues();
        }
        #endregion
    }
}
