/*
 * A modal color-options dialog. Known color names fill a drop-down list, and the chosen color is
 * applied either to the background preview panel (and the dialog's own background) or to the
 * text-color preview panel (and the header label), depending on which radio button is checked. The
 * two preview panels hold the dialog's state, and the WindowBackColor and WindowTextForeColor
 * properties read it back. SetOriginalColors supplies the colors that the restore link reapplies
 * and saves to the application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EncryptingData.Properties;

namespace EncryptingData.Dialogs
{
    /// <summary>
    /// Summary description for OptionForm.
    /// </summary>
    internal class OptionForm : Form
    {
        #region Private Fields

        /// <summary>
        /// Set only by SetOriginalColors. It stays Color.Empty if that method is never called or
        /// gets fewer than two colors, and ReloadOriginals then restores that empty value.
        /// </summary>
        private Color _originalWindowForeColor;

        private Color _originalWindowColor;

        /// <summary>
        /// Font size of the main application window.
        /// </summary>
        private float _defaultFontSize;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.LinkLabel linkLabelRestore;
        private System.Windows.Forms.RadioButton radioMainScreenText;
        private System.Windows.Forms.RadioButton radioMainScreen;
        private System.Windows.Forms.Label labelAvailableColors;
        private System.Windows.Forms.ComboBox comboBoxColors;
        private System.Windows.Forms.Panel panelTextForeColor;
        private System.Windows.Forms.Panel panelWindowBackColorPreview;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;

        #endregion

        #region Public Properties

        /// <summary>
        /// The main window's background color.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Color WindowBackColor
        {
            // The preview panel's color is the only place this value is kept, so reading it
            // returns whatever was last previewed.
            get { return panelWindowBackColorPreview.BackColor; }
            set
            {
                panelWindowBackColorPreview.BackColor = value;
                // Also recolors the whole dialog so the chosen background is previewed in place.
                BackColor = panelWindowBackColorPreview.BackColor;

                // Invalidate(false) repaints the form without its children, and Refresh repaints
                // the panel at once.
                Invalidate(false);
                panelWindowBackColorPreview.Refresh();
            }
        }

        /// <summary>
        /// The main window's text foreground color.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Color WindowTextForeColor
        {
            get { return panelTextForeColor.BackColor; }
            set
            {
                panelTextForeColor.BackColor = value;
                // The header label mirrors the text color as a live preview.
                labelHeader.ForeColor = panelTextForeColor.BackColor;
                labelHeader.Refresh();
                panelTextForeColor.Refresh();
            }
        }

        #endregion

        #region Constructor

        public OptionForm()
        {
            InitializeComponent();

            // set some optimization styles for the form instance
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // UserPaint together with AllPaintingInWmPaint and double buffering paints in one pass
            // to cut flicker. ResizeRedraw repaints the whole form on resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        #endregion

        #region Instance Methods

        #region Event Handlers

        /// <summary>
        /// The items must be loaded before Text is set: on a DropDownList, setting Text selects the
        /// exactly matching item, which raises SelectedIndexChanged. For a color not built from a
        /// known color, ToKnownColor gives 0, whose text "0" matches no item.
        /// </summary>
        private void OptionForm_Load(object sender, EventArgs e)
        {
            LoadComboBoxNames();

            // set the original color of the Background button
            if (!string.IsNullOrEmpty(WindowBackColor.ToKnownColor().ToString()))
                comboBoxColors.Text = WindowBackColor.ToKnownColor().ToString();
        }

        /// <summary>
        /// The item names come from Enum.GetNames, so parsing the selected name back to KnownColor
        /// succeeds. For example, picking "Navy" while Button Text Color is checked sets the text
        /// panel and header to Navy. When neither radio is checked, as after ReloadOriginals, the
        /// background branch is taken.
        /// </summary>
        private void comboBoxColors_SelectedIndexChanged(object sender,
            EventArgs e)
        {
            if (comboBoxColors.Items.Count > 0)
            {
                // With no selection (index -1), the text is reset to the current background's
                // color name.
                if (comboBoxColors.SelectedItem != null)
                {
                    object result = Enum.Parse(typeof(KnownColor),
                        comboBoxColors.SelectedItem.ToString());

                    if (result != null)
                    {
                        KnownColor knownColor = (KnownColor)result;
                        try
                        {
                            if (radioMainScreen.Checked)
                            {
                                // set the main screen window's background color
                                WindowBackColor = Color.FromKnownColor(knownColor);
                            }
                            else if (radioMainScreenText.Checked)
                            {
                                // change the EncryptIt's text & button foreground color
                                WindowTextForeColor = Color.FromKnownColor(knownColor);
                            }
                            else
                            {
                                // Assume it's WindowBackColor
                                WindowBackColor = Color.FromKnownColor(knownColor);
                            }
                        }
                        catch (Exception) { }
                    }
                }
                else
                {
                    // Revert to WindowBackColor
                    if (!string.IsNullOrEmpty(WindowBackColor.ToKnownColor().ToString()))
                        comboBoxColors.Text = WindowBackColor.ToKnownColor().ToString();
                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, which moves focus to the list so a color can be
        /// picked next.
        /// </summary>
        private void RadioButtons_CheckChanged(object sender, EventArgs e)
        {
            this.comboBoxColors.Focus();
        }

        private void linkLabelRestore_LinkClicked(object sender,
            LinkLabelLinkClickedEventArgs e)
        {
            // Reset original color scheme
            ReloadOriginals();

            // Marks the link as visited so it is drawn in the visited-link color.
            e.Link.Visited = true;
        }

        #endregion

        /// <summary>
        /// Load the names of all system-defined colors into
        /// View > Options dialog's ComboBox.Items collection.
        /// </summary>
        private void LoadComboBoxNames()
        {
            // GetNames returns a string array, and the cast to object[] works through array
            // covariance. The list holds every KnownColor name, system colors included.
            Array values = Enum.GetNames(typeof(KnownColor));
            if ((values != null) && (values.Length > 0))
                comboBoxColors.Items.AddRange((object[])values);
        }

        /// <summary>
        /// Restore the original settings of the application. Used if
        /// the user has applied their own color settings, but later
        /// wishes to revert back to the original settings. Also resets
        /// the colors as defined in the Settings.Default for future usage.
        /// </summary>
        private void ReloadOriginals()
        {
            // Only direct children of the form are checked. After this loop neither radio button
            // is checked, so later selections change the background.
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(System.Windows.Forms.RadioButton))
                {
                    if (((RadioButton)c).Checked)
                        ((RadioButton)c).Checked = false;
                }
            }
            // Both properties are set before the settings are saved, so the previews match what is
            // stored.
            WindowBackColor = _originalWindowColor;
            WindowTextForeColor = _originalWindowForeColor;

            // Reset the Settings.Default file
            Settings.Default.LinksTextColor = _originalWindowForeColor;
            Settings.Default.WindowBackColor = _originalWindowColor;
            // Persists the restored colors; the fore color is stored under LinksTextColor.
            Settings.Default.Save();

            // Reset the comboBoxColors.Text
            if (!string.IsNullOrEmpty(WindowBackColor.ToKnownColor().ToString()))
                comboBoxColors.Text = _originalWindowColor.ToKnownColor().ToString();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set the original colors of the main Interface, and the 
        /// default font size of the main window.
        /// </summary>
        protected internal void SetOriginalColors(Color[] values, float fontSize)
        {
            // A null array leaves everything unchanged. Fewer than two colors keeps the previous
            // originals, and any entries after the second are ignored.
            if (values == null) return;

            if (values.Length >= 2)
            {
                // First (0) is Window.BackColor
                // Second (1) is Window.ForeColor
                _originalWindowColor = values[0];
                _originalWindowForeColor = values[1];
            }
            // Only sizes in (0, 16] are accepted. For example, 20 is dropped and the field keeps
            // its earlier value, which starts at 0.
            if ((fontSize > 0) && (fontSize <= 16))
                _defaultFontSize = fontSize;
        }

        #endregion

        /// <summary>
        /// The designer's components container is released only on an explicit dispose. The base
        /// class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Background Color starts checked. The DropDownList style limits input to listed names. OK
        /// and Cancel set DialogResult and are wired as the Accept and Cancel buttons, so Enter and
        /// Escape close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.labelHeader = new System.Windows.Forms.Label();
            this.linkLabelRestore = new System.Windows.Forms.LinkLabel();
            this.radioMainScreenText = new System.Windows.Forms.RadioButton();
            this.radioMainScreen = new System.Windows.Forms.RadioButton();
            this.labelAvailableColors = new System.Windows.Forms.Label();
            this.comboBoxColors = new System.Windows.Forms.ComboBox();
            this.panelTextForeColor = new System.Windows.Forms.Panel();
            this.panelWindowBackColorPreview = new System.Windows.Forms.Panel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Tahoma", 13F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Location = new System.Drawing.Point(2, 2);
            this.labelHeader.Margin = new System.Windows.Forms.Padding(3, 0, 3, 9);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(342, 48);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "EncryptIt Options and Settings";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelRestore
            // 
            this.linkLabelRestore.AutoSize = true;
            this.linkLabelRestore.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelRestore.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelRestore.Location = new System.Drawing.Point(12, 283);
            this.linkLabelRestore.Name = "linkLabelRestore";
            this.linkLabelRestore.Size = new System.Drawing.Size(192, 17);
            this.linkLabelRestore.TabIndex = 5;
            this.linkLabelRestore.TabStop = true;
            this.linkLabelRestore.Text = "Restore Original Color Scheme";
            this.linkLabelRestore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRestore_LinkClicked);
            // 
            // radioMainScreenText
            // 
            this.radioMainScreenText.AutoSize = true;
            this.radioMainScreenText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMainScreenText.Location = new System.Drawing.Point(198, 62);
            this.radioMainScreenText.Name = "radioMainScreenText";
            this.radioMainScreenText.Size = new System.Drawing.Size(136, 21);
            this.radioMainScreenText.TabIndex = 10;
            this.radioMainScreenText.Text = "Button &Text Color";
            this.radioMainScreenText.UseVisualStyleBackColor = true;
            this.radioMainScreenText.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckChanged);
            // 
            // radioMainScreen
            // 
            this.radioMainScreen.AutoSize = true;
            this.radioMainScreen.Checked = true;
            this.radioMainScreen.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMainScreen.Location = new System.Drawing.Point(15, 62);
            this.radioMainScreen.Name = "radioMainScreen";
            this.radioMainScreen.Size = new System.Drawing.Size(136, 21);
            this.radioMainScreen.TabIndex = 6;
            this.radioMainScreen.TabStop = true;
            this.radioMainScreen.Text = "&Background Color";
            this.radioMainScreen.UseVisualStyleBackColor = true;
            this.radioMainScreen.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckChanged);
            // 
            // labelAvailableColors
            // 
            this.labelAvailableColors.AutoSize = true;
            this.labelAvailableColors.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelAvailableColors.Location = new System.Drawing.Point(12, 184);
            this.labelAvailableColors.Name = "labelAvailableColors";
            this.labelAvailableColors.Size = new System.Drawing.Size(46, 17);
            this.labelAvailableColors.TabIndex = 1;
            this.labelAvailableColors.Text = "&Colors";
            // 
            // comboBoxColors
            // 
            this.comboBoxColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColors.FormattingEnabled = true;
            this.comboBoxColors.Location = new System.Drawing.Point(15, 204);
            this.comboBoxColors.Name = "comboBoxColors";
            this.comboBoxColors.Size = new System.Drawing.Size(319, 24);
            this.comboBoxColors.TabIndex = 2;
            this.comboBoxColors.SelectedIndexChanged += new System.EventHandler(this.comboBoxColors_SelectedIndexChanged);
            // 
            // panelTextForeColor
            // 
            this.panelTextForeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTextForeColor.Location = new System.Drawing.Point(243, 96);
            this.panelTextForeColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTextForeColor.Name = "panelTextForeColor";
            this.panelTextForeColor.Size = new System.Drawing.Size(47, 49);
            this.panelTextForeColor.TabIndex = 11;
            // 
            // panelWindowBackColorPreview
            // 
            this.panelWindowBackColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelWindowBackColorPreview.Location = new System.Drawing.Point(60, 96);
            this.panelWindowBackColorPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelWindowBackColorPreview.Name = "panelWindowBackColorPreview";
            this.panelWindowBackColorPreview.Size = new System.Drawing.Size(47, 49);
            this.panelWindowBackColorPreview.TabIndex = 7;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(259, 320);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 15;
            this.buttonOk.Text = "&Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(178, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // OptionForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SlateGray;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 350);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.linkLabelRestore);
            this.Controls.Add(this.radioMainScreenText);
            this.Controls.Add(this.radioMainScreen);
            this.Controls.Add(this.labelAvailableColors);
            this.Controls.Add(this.comboBoxColors);
            this.Controls.Add(this.panelTextForeColor);
            this.Controls.Add(this.panelWindowBackColorPreview);
            this.Controls.Add(this.labelHeader);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EncryptIt Options";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
