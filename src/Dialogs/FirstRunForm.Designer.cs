namespace EncryptingData.Dialogs
{
    using System.ComponentModel;
    using System.Windows.Forms;

    internal partial class FirstRunForm : Form
    {
        private IContainer components;

        private Button buttonCancel;
        private Button buttonSave;
        private ErrorProvider errorProviderMain;
        private Label labelAnswer;
        private Label labelFileLocation;
        private Label labelFolderTitle;
        private Label labelIterateValue;
        private Label labelMessage;
        private Label labelPassword;
        private Label labelPasswordConfirm;
        private Label labelPasswordTitle;
        private Label labelQuestionTitle;
        private Label labelRecoveryTitle;
        private Label labelTitle;
        private LinkLabel linkChangePath;

        private CheckBox checkAlwaysSign;

        private CheckBox checkBoxHideFolder;

        private TextBox textBoxAnswer;

        private TextBox textBoxFolderPath;

        private TextBox textBoxQuestion;

        private TextBox textBoxSalt;

        private TextBox textBoxSaltConfirm;

        private NumericUpDown numericUpDown;

        #region Constructors and Destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstRunForm));
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.labelTitle = new Label();
            this.errorProviderMain = new ErrorProvider(this.components);
            this.labelPassword = new Label();
            this.textBoxSalt = new TextBox();
            this.labelPasswordConfirm = new Label();
            this.textBoxSaltConfirm = new TextBox();
            this.linkChangePath = new LinkLabel();
            this.textBoxFolderPath = new TextBox();
            this.checkBoxHideFolder = new CheckBox();
            this.labelFileLocation = new Label();
            this.labelMessage = new Label();
            this.labelIterateValue = new Label();
            this.numericUpDown = new NumericUpDown();
            this.checkAlwaysSign = new CheckBox();
            this.textBoxQuestion = new TextBox();
            this.textBoxAnswer = new TextBox();
            this.labelAnswer = new Label();
            this.labelQuestionTitle = new Label();
            this.labelRecoveryTitle = new Label();
            this.labelFolderTitle = new Label();
            this.labelPasswordTitle = new Label();
            ((ISupportInitialize)(this.errorProviderMain)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            this.buttonSave.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonSave.DialogResult = DialogResult.OK;
            this.buttonSave.Location = new System.Drawing.Point(577, 410);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 25);
            this.buttonSave.TabIndex = 19;
            this.buttonSave.Text = "&Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(496, 410);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.labelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(7, 7);
            this.labelTitle.Margin = new Padding(3, 0, 3, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(653, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Encrypting Setup";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.errorProviderMain.ContainerControl = this;
            this.labelPassword.AutoSize = true;
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPassword.ForeColor = System.Drawing.Color.Black;
            this.labelPassword.Location = new System.Drawing.Point(15, 97);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(134, 16);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "&Application Password:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxSalt.Location = new System.Drawing.Point(211, 97);
            this.textBoxSalt.Margin = new Padding(10, 0, 0, 5);
            this.textBoxSalt.MaxLength = 80;
            this.textBoxSalt.Name = "textBoxSalt";
            this.textBoxSalt.Size = new System.Drawing.Size(277, 24);
            this.textBoxSalt.TabIndex = 3;
            this.textBoxSalt.TextChanged += new System.EventHandler(this.textBoxSaltConfirm_TextChanged);
            this.textBoxSalt.Validated += new System.EventHandler(this.textBoxSaltConfirm_TextChanged);
            this.labelPasswordConfirm.AutoSize = true;
            this.labelPasswordConfirm.BackColor = System.Drawing.Color.Transparent;
            this.labelPasswordConfirm.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPasswordConfirm.ForeColor = System.Drawing.Color.Black;
            this.labelPasswordConfirm.Location = new System.Drawing.Point(15, 129);
            this.labelPasswordConfirm.Name = "labelPasswordConfirm";
            this.labelPasswordConfirm.Size = new System.Drawing.Size(183, 16);
            this.labelPasswordConfirm.TabIndex = 4;
            this.labelPasswordConfirm.Text = "&Confirm Application Password:";
            this.labelPasswordConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxSaltConfirm.Location = new System.Drawing.Point(211, 126);
            this.textBoxSaltConfirm.Margin = new Padding(10, 0, 0, 5);
            this.textBoxSaltConfirm.MaxLength = 80;
            this.textBoxSaltConfirm.Name = "textBoxSaltConfirm";
            this.textBoxSaltConfirm.Size = new System.Drawing.Size(277, 24);
            this.textBoxSaltConfirm.TabIndex = 5;
            this.textBoxSaltConfirm.TextChanged += new System.EventHandler(this.textBoxSaltConfirm_TextChanged);
            this.textBoxSaltConfirm.Validated += new System.EventHandler(this.textBoxSaltConfirm_TextChanged);
            this.linkChangePath.AutoSize = true;
            this.linkChangePath.Font = new System.Drawing.Font("Tahoma", 9.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic))));
            this.linkChangePath.Location = new System.Drawing.Point(15, 366);
            this.linkChangePath.Name = "linkChangePath";
            this.linkChangePath.Size = new System.Drawing.Size(142, 16);
            this.linkChangePath.TabIndex = 17;
            this.linkChangePath.TabStop = true;
            this.linkChangePath.Text = "Change Folder Location";
            this.linkChangePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChangePath_LinkClicked);
            this.textBoxFolderPath.BackColor = System.Drawing.Color.White;
            this.textBoxFolderPath.Location = new System.Drawing.Point(18, 329);
            this.textBoxFolderPath.Margin = new Padding(10, 0, 0, 5);
            this.textBoxFolderPath.MaxLength = 80;
            this.textBoxFolderPath.Name = "textBoxFolderPath";
            this.textBoxFolderPath.ReadOnly = true;
            this.textBoxFolderPath.Size = new System.Drawing.Size(470, 24);
            this.textBoxFolderPath.TabIndex = 14;
            this.checkBoxHideFolder.AutoSize = true;
            this.checkBoxHideFolder.Checked = true;
            this.checkBoxHideFolder.CheckState = CheckState.Checked;
            this.checkBoxHideFolder.Font = new System.Drawing.Font("Tahoma", 9.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic))));
            this.checkBoxHideFolder.Location = new System.Drawing.Point(287, 366);
            this.checkBoxHideFolder.Name = "checkBoxHideFolder";
            this.checkBoxHideFolder.Size = new System.Drawing.Size(201, 20);
            this.checkBoxHideFolder.TabIndex = 18;
            this.checkBoxHideFolder.Text = "&Hide Personal Folder And Files";
            this.checkBoxHideFolder.UseVisualStyleBackColor = true;
            this.labelFileLocation.AutoSize = true;
            this.labelFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.labelFileLocation.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelFileLocation.ForeColor = System.Drawing.Color.Black;
            this.labelFileLocation.Location = new System.Drawing.Point(15, 304);
            this.labelFileLocation.Name = "labelFileLocation";
            this.labelFileLocation.Size = new System.Drawing.Size(188, 16);
            this.labelFileLocation.TabIndex = 13;
            this.labelFileLocation.Text = "Personal &folder and file location";
            this.labelFileLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelMessage.ForeColor = System.Drawing.Color.Black;
            this.labelMessage.Location = new System.Drawing.Point(15, 394);
            this.labelMessage.Margin = new Padding(5);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(473, 42);
            this.labelMessage.TabIndex = 21;
            this.labelIterateValue.AutoSize = true;
            this.labelIterateValue.BackColor = System.Drawing.Color.Transparent;
            this.labelIterateValue.Font = new System.Drawing.Font("Tahoma", 9.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.labelIterateValue.ForeColor = System.Drawing.Color.White;
            this.labelIterateValue.Location = new System.Drawing.Point(516, 303);
            this.labelIterateValue.Name = "labelIterateValue";
            this.labelIterateValue.Size = new System.Drawing.Size(139, 16);
            this.labelIterateValue.TabIndex = 15;
            this.labelIterateValue.Text = "Encryption Strength";
            this.labelIterateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.numericUpDown.AutoSize = true;
            this.numericUpDown.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.numericUpDown.ForeColor = System.Drawing.Color.DimGray;
            this.numericUpDown.Location = new System.Drawing.Point(516, 329);
            this.numericUpDown.Margin = new Padding(10, 5, 0, 5);
            this.numericUpDown.Maximum = new decimal(new[] {
            8,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(51, 24);
            this.numericUpDown.TabIndex = 16;
            this.numericUpDown.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new[] {
            5,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.checkAlwaysSign.AutoSize = true;
            this.checkAlwaysSign.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Italic);
            this.checkAlwaysSign.Location = new System.Drawing.Point(516, 96);
            this.checkAlwaysSign.Name = "checkAlwaysSign";
            this.checkAlwaysSign.Size = new System.Drawing.Size(129, 20);
            this.checkAlwaysSign.TabIndex = 6;
            this.checkAlwaysSign.Text = "Always &Signed In.";
            this.checkAlwaysSign.UseVisualStyleBackColor = true;
            this.textBoxQuestion.BackColor = System.Drawing.Color.Ivory;
            this.textBoxQuestion.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxQuestion.Location = new System.Drawing.Point(90, 202);
            this.textBoxQuestion.MaxLength = 120;
            this.textBoxQuestion.Multiline = true;
            this.textBoxQuestion.Name = "textBoxQuestion";
            this.textBoxQuestion.Size = new System.Drawing.Size(398, 20);
            this.textBoxQuestion.TabIndex = 9;
            this.textBoxQuestion.WordWrap = false;
            this.textBoxAnswer.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAnswer.Location = new System.Drawing.Point(90, 232);
            this.textBoxAnswer.MaxLength = 120;
            this.textBoxAnswer.Multiline = true;
            this.textBoxAnswer.Name = "textBoxAnswer";
            this.textBoxAnswer.Size = new System.Drawing.Size(398, 20);
            this.textBoxAnswer.TabIndex = 11;
            this.textBoxAnswer.WordWrap = false;
            this.textBoxAnswer.Validated += new System.EventHandler(this.textBoxSaltConfirm_TextChanged);
            this.labelAnswer.AutoSize = true;
            this.labelAnswer.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAnswer.Location = new System.Drawing.Point(15, 235);
            this.labelAnswer.Name = "labelAnswer";
            this.labelAnswer.Size = new System.Drawing.Size(56, 16);
            this.labelAnswer.TabIndex = 10;
            this.labelAnswer.Text = "Ans&wer:";
            this.labelQuestionTitle.AutoSize = true;
            this.labelQuestionTitle.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuestionTitle.Location = new System.Drawing.Point(15, 205);
            this.labelQuestionTitle.Name = "labelQuestionTitle";
            this.labelQuestionTitle.Size = new System.Drawing.Size(63, 16);
            this.labelQuestionTitle.TabIndex = 8;
            this.labelQuestionTitle.Text = "&Question:";
            this.labelRecoveryTitle.AutoSize = true;
            this.labelRecoveryTitle.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold))));
            this.labelRecoveryTitle.ForeColor = System.Drawing.Color.White;
            this.labelRecoveryTitle.Location = new System.Drawing.Point(15, 171);
            this.labelRecoveryTitle.Name = "labelRecoveryTitle";
            this.labelRecoveryTitle.Size = new System.Drawing.Size(188, 17);
            this.labelRecoveryTitle.TabIndex = 7;
            this.labelRecoveryTitle.Text = "Password Recovery Setup";
            this.labelFolderTitle.AutoSize = true;
            this.labelFolderTitle.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold))));
            this.labelFolderTitle.ForeColor = System.Drawing.Color.White;
            this.labelFolderTitle.Location = new System.Drawing.Point(15, 278);
            this.labelFolderTitle.Name = "labelFolderTitle";
            this.labelFolderTitle.Size = new System.Drawing.Size(212, 17);
            this.labelFolderTitle.TabIndex = 12;
            this.labelFolderTitle.Text = "Personal Hidden Folder Setup";
            this.labelPasswordTitle.AutoSize = true;
            this.labelPasswordTitle.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold))));
            this.labelPasswordTitle.ForeColor = System.Drawing.Color.White;
            this.labelPasswordTitle.Location = new System.Drawing.Point(15, 66);
            this.labelPasswordTitle.Name = "labelPasswordTitle";
            this.labelPasswordTitle.Size = new System.Drawing.Size(120, 17);
            this.labelPasswordTitle.TabIndex = 1;
            this.labelPasswordTitle.Text = "Password Setup";
            AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(667, 445);
            this.Controls.Add(this.labelPasswordTitle);
            this.Controls.Add(this.labelFolderTitle);
            this.Controls.Add(this.labelRecoveryTitle);
            this.Controls.Add(this.textBoxQuestion);
            this.Controls.Add(this.textBoxAnswer);
            this.Controls.Add(this.labelAnswer);
            this.Controls.Add(this.labelQuestionTitle);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.linkChangePath);
            this.Controls.Add(this.checkAlwaysSign);
            this.Controls.Add(this.textBoxFolderPath);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.checkBoxHideFolder);
            this.Controls.Add(this.labelIterateValue);
            this.Controls.Add(this.labelFileLocation);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxSalt);
            this.Controls.Add(this.labelPasswordConfirm);
            this.Controls.Add(this.textBoxSaltConfirm);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelTitle);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstRunForm";
            this.Padding = new Padding(7);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Encrypting Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirstRunForm_FormClosing);
            ((ISupportInitialize)(this.errorProviderMain)).EndInit();
            ((ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
