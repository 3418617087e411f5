/*
 * A password sign-in panel hosted inside another form: it collects a password, raises SignInClick,
 * and can offer a recovery dialog. The host supplies the stored password, security question and
 * answer through properties, and reads the typed text back through UserPass. The password box
 * shows the EnterPass resource text as a placeholder. Entering the box clears that text and masks
 * input, and leaving it empty puts the placeholder back unmasked. The recovery link opens a
 * RecoverForm dialog, compares the answer given there with the stored one, and on a match shows
 * and fills in the stored password.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EncryptingData.Controls
{
    internal class LoginForm : UserControl
    {
        #region Public Events

            /// <summary>
            /// Raised by buttonSignIn_Click with this control as sender, either from the Sign In
            /// button or from a Return key release, in which case the args are the KeyEventArgs.
            /// </summary>
            public event EventHandler SignInClick;

        #endregion

        #region Public Properties

            [Browsable(false)]
            public string Password
            {
                // Returns the stored password set by the host, not what the user typed; only the
                // recovery link reveals it.
                get { return _password.Trim(); }
                set { _password = value; }
            }

            [DefaultValue(false)]
            [Browsable(true)]
            public bool AllowRecover 
            {
                get { return _allowRecover; }
                set 
                {
                    _allowRecover = value;
                    // The link's visibility follows the flag, and linkRecover_LinkClicked checks
                    // the same field, so turning the flag off disables recovery twice over.
                    linkRecover.Visible = _allowRecover;
                    Refresh();
                }
            }

            [Browsable(false)]
            public string Answer
            {
                get { return _answer.Trim(); }
                set { _answer = value; }
            }

            [Browsable(false)]
            public string Question
            {
                get { return _question.Trim(); }
                set { _question = value; }
            }

            [Browsable(false)]
            public bool AlwaysSignedIn
            {
                get { return checkBoxAlwaysSign.Checked; }
            }

            public string UserPass
            {
                // Can still return the placeholder text if the box was never edited, because the
                // designer and textBox_Leave both put a non-empty prompt there.
                get { return textBoxPass.Text.Trim(); }
            }

            [Browsable(true)]
            [DefaultValue("Enter Your Credentials Below")]
            [Category("Login Appearance")]
            public string HeaderText
            {
                get { return labelHeader.Text.Trim(); }
                set 
                { 
                    labelHeader.Text = value; 
                    // Refresh repaints the label at once instead of waiting for the next paint
                    // cycle.
                    labelHeader.Refresh();
                }
            }

            [Browsable(true)]
            [DefaultValue(true)]
            [Category("Login Appearance")]
            public bool ShowCancelButton
            {
                get { return buttonExit.Visible; }
                set
                {
                    buttonExit.Visible = value;
                    // The bottom panel is invalidated so the space left by a hidden button is
                    // redrawn.
                    panelBottom.Invalidate();
                }
            }

            [DefaultValue("Sign In")]
            [Browsable(true)]
            [Category("Login Appearance")]
            public string SignInButtonText
            {
                get { return buttonSignIn.Text.Trim(); }
                set
                {
                    buttonSignIn.Text = value;
                    panelBottom.Invalidate();
                }
            }

            [Browsable(true)]
            [Category("Login Appearance")]
            [DefaultValue(false)]
            public bool ShowConfirmPasswordFields
            {
                get { return textBoxConfirmPassword.Visible; }
                set
                {
                    textBoxConfirmPassword.Visible = value;
                    labelConfirm.Visible = value;
                    // Passing true also invalidates child controls, which is needed because the
                    // label and box sit inside panelBody.
                    Invalidate(true);
                }
            }

            #endregion

        #region Private Variables

            private string _question;
            private string _answer;
            private bool _allowRecover;
            private string _password;
            private System.ComponentModel.IContainer components;
            private Label labelHeader;
            private Panel panelBottom;
            private Button buttonExit;
            private Button buttonSignIn;
            private Panel panelBody;
            private TextBox textBoxPass;
            private Label labelPassword;
            private CheckBox checkBoxAlwaysSign;
            private LinkLabel linkRecover;
            private TextBox textBoxConfirmPassword;
            private Label labelConfirm;
            private ErrorProvider errorProviderMain;

            #endregion

        #region Constructor

            public LoginForm()
            {
                InitializeComponent();

                // Styles are set after InitializeComponent, so double buffering and user painting
                // apply to the fully built control. ResizeRedraw repaints the whole surface on
                // every resize.
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.UserPaint, true);
            }

            #endregion

        #region Private Methods

            private void buttonExit_Click(object sender, EventArgs e)
            {
                // Ends the whole application rather than only the form hosting this control.
                GC.Collect(3, GCCollectionMode.Optimized);
                Application.Exit();
            }

            private void buttonSignIn_Click(object sender, EventArgs e)
            {
                // Copying the delegate first means a handler removed between the null check and
                // the call cannot cause a null invocation.
                EventHandler tempEvent = SignInClick;
                if (tempEvent != null)
                        tempEvent(this, e);
            }

            private void LoginForm_KeyUp(object sender, KeyEventArgs e)
            {
                // Wired to both textBoxPass and the control itself. A Return over an empty or
                // all-space box is ignored, so SignInClick is not raised.
                if (e.KeyCode == Keys.Return
                    && !string.IsNullOrEmpty(textBoxPass.Text.Trim()))
                {
                    buttonSignIn_Click(this, e);
                }
            }

            private void textBox_Enter(object sender, EventArgs e)
            {
                if (sender == null)
                    return;

                // An exact type check, so a class derived from TextBox is ignored here.
                if (sender.GetType() != typeof(TextBox))
                    return;
                
                TextBox t = (TextBox)sender;
                // Dispatches on the control's Name, so only textBoxPass is handled and any other
                // box falls through.
                switch (t.Name)
                {
                    case "textBoxPass":
                        // Clears only when the text equals the placeholder exactly. A password
                        // typed earlier survives refocusing: leaving with "abc" and coming back
                        // keeps "abc".
                        if (textBoxPass.Text.Equals(EncryptingData.Properties.Resources.EnterPass))
                        {
                            textBoxPass.Text =  string.Empty;
                            // Masking starts only once the placeholder is gone, so the prompt
                            // itself stays readable.
                            textBoxPass.PasswordChar = '*';
                            textBoxPass.BackColor = Color.White;
                        }
                        break;
                }
            }

            private void textBox_Leave(object sender, EventArgs e)
            {
                if (sender == null)
                    return;

                if (sender.GetType() != typeof(TextBox))
                    return;
                
                TextBox t = (TextBox)sender;
                switch (t.Name)
                {
                    case "textBoxPass":
                        // Leaving with an empty or whitespace-only box restores the prompt. "   "
                        // trims to empty and is replaced.
                        if (textBoxPass.Text.Equals(EncryptingData.Properties.Resources.EnterPass) || string.IsNullOrEmpty(textBoxPass.Text.Trim()))
                        {
                            // A PasswordChar of '\0' turns masking off, so the restored prompt is
                            // shown as plain text.
                            textBoxPass.PasswordChar = '\0';
                            textBoxPass.BackColor = Color.WhiteSmoke;
                            textBoxPass.ForeColor = Color.DimGray;
                            textBoxPass.Text = EncryptingData.Properties.Resources.EnterPass;
                        }
                        break;
                }
            }

            protected internal void ShowError(string message)
            {
                // A null or empty message returns early, so this method never clears an error
                // already shown.
                if (string.IsNullOrEmpty(message))
                    return;

                // The error icon is attached to the password box, and the message is trimmed
                // before display.
                errorProviderMain.SetError(textBoxPass, message.Trim());
            }

            #endregion

        #region Private Event Handelers

            private void linkRecover_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                if (_allowRecover)
                {
                    // The dialog's host window is built in code and given a fixed 450 by 190 size;
                    // the RecoverForm control supplies its content.
                    Form recoverForm = new Form();
                    recoverForm.StartPosition = FormStartPosition.CenterParent;
                    recoverForm.Size = new Size(450, 190);
                    recoverForm.FormBorderStyle = FormBorderStyle.Fixed3D;
                    recoverForm.BackColor = Color.LightSteelBlue;
                    recoverForm.Icon = SystemIcons.Shield;
                    recoverForm.Text = EncryptingData.Properties.Resources.RecoverFormTitleLogin;
                    recoverForm.ShowInTaskbar = false;

                    RecoverForm recoverFormControl = new RecoverForm();
                    recoverForm.Controls.Add(recoverFormControl);
                    // The question is passed on only when non-empty, so the RecoverForm keeps its
                    // own default otherwise.
                    if (!string.IsNullOrEmpty(_question))
                        recoverFormControl.Question = _question;

                    // Modal with this control as owner, so the dialog centres on the parent.
                    if (recoverForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(recoverFormControl.Answer))
                        {
                            // Ordinal and case-insensitive against the trimmed stored answer. A
                            // stored " Blue " matches a typed "blue", but the typed answer itself
                            // is not trimmed.
                            if (recoverFormControl.Answer.Equals(_answer.Trim(), StringComparison.OrdinalIgnoreCase))
                            {
                                if (!string.IsNullOrEmpty(_password))
                                {
                                    // If the box currently shows the unmasked placeholder, masking
                                    // is switched back on before the password is written into it.
                                    if (textBoxPass.PasswordChar.Equals('\0'))
                                        textBoxPass.PasswordChar = '*';

                                    MessageBox.Show(string.Format("Your password is: {0}", _password.Trim()),
                                        Application.ProductName, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);

                                    // The password is shown in the message box above and also
                                    // placed in the box, so the user can sign in straight away.
                                    textBoxPass.Text = (_password.Trim());
                                }
                            }
                            else
                            {
                                MessageBox.Show(EncryptingData.Properties.Resources.AnswerWrong,
                                        Application.ProductName, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                                // Forms shown with ShowDialog are not disposed when closed, so
                                // every exit path disposes both the control and its host form.
                                recoverFormControl.Dispose();
                                recoverForm.Dispose();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(EncryptingData.Properties.Resources.AnswerMissing,
                                        Application.ProductName, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                            recoverFormControl.Dispose();
                            recoverForm.Dispose();
                            return;
                        }

                        // Reached after a correct answer, including the case where no stored
                        // password exists and nothing is shown.
                        recoverFormControl.Dispose();
                        recoverForm.Dispose();
                    }
                    else
                    {
                        // Closing or cancelling the dialog shows the same AnswerMissing message as
                        // submitting a blank answer.
                        MessageBox.Show(EncryptingData.Properties.Resources.AnswerMissing,
                                        Application.ProductName, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                        recoverFormControl.Dispose();
                        recoverForm.Dispose();
                    }
                }
            }

        #endregion

        #region Component Designer Generated Code

            protected override void Dispose(bool disposing)
            {
                // components owns errorProviderMain, so disposing it also releases the error
                // provider.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds three areas: a header docked top, a bottom panel with the buttons and
            /// recovery link, and a body panel that fills the rest. Docked controls are laid out in
            /// reverse order of addition, so panelBody is added first to receive the space left
            /// after the header and bottom panel. The password box, confirm fields and checkbox
            /// live in the body.
            /// </summary>
            private void InitializeComponent()
            {
                //components should be added first before error provider is created
                this.components = new System.ComponentModel.Container();

                this.labelHeader = new System.Windows.Forms.Label();
                this.panelBottom = new System.Windows.Forms.Panel();
                this.linkRecover = new System.Windows.Forms.LinkLabel();
                this.buttonExit = new System.Windows.Forms.Button();
                this.buttonSignIn = new System.Windows.Forms.Button();
                this.panelBody = new System.Windows.Forms.Panel();
                this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
                this.labelConfirm = new System.Windows.Forms.Label();
                this.checkBoxAlwaysSign = new System.Windows.Forms.CheckBox();
                this.textBoxPass = new System.Windows.Forms.TextBox();
                this.labelPassword = new System.Windows.Forms.Label();
                this.errorProviderMain = new System.Windows.Forms.ErrorProvider(this.components);
                this.panelBottom.SuspendLayout();
                this.panelBody.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).BeginInit();
                this.SuspendLayout();
                // 
                // labelHeader
                // 
                this.labelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
                this.labelHeader.Location = new System.Drawing.Point(3, 3);
                this.labelHeader.Name = "labelHeader";
                this.labelHeader.Size = new System.Drawing.Size(325, 25);
                this.labelHeader.TabIndex = 0;
                this.labelHeader.Text = "Enter Your Credentials Below";
                this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // panelBottom
                // 
                this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panelBottom.Controls.Add(this.linkRecover);
                this.panelBottom.Controls.Add(this.buttonExit);
                this.panelBottom.Controls.Add(this.buttonSignIn);
                this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.panelBottom.Location = new System.Drawing.Point(3, 229);
                this.panelBottom.Name = "panelBottom";
                this.panelBottom.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
                this.panelBottom.Size = new System.Drawing.Size(325, 35);
                this.panelBottom.TabIndex = 2;
                // 
                // linkRecover
                // 
                this.linkRecover.AutoSize = true;
                this.linkRecover.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
                this.linkRecover.LinkColor = System.Drawing.Color.RoyalBlue;
                this.linkRecover.Location = new System.Drawing.Point(11, 9);
                this.linkRecover.Name = "linkRecover";
                this.linkRecover.Size = new System.Drawing.Size(165, 14);
                this.linkRecover.TabIndex = 6;
                this.linkRecover.TabStop = true;
                this.linkRecover.Text = "Recover Forgotten Password";
                this.linkRecover.Visible = false;
                this.linkRecover.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRecover_LinkClicked);
                // 
                // buttonExit
                // 
                this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.buttonExit.Font = new System.Drawing.Font("Tahoma", 9F);
                this.buttonExit.Location = new System.Drawing.Point(182, 5);
                this.buttonExit.Name = "buttonExit";
                this.buttonExit.Size = new System.Drawing.Size(65, 23);
                this.buttonExit.TabIndex = 1;
                this.buttonExit.Text = "E&xit";
                this.buttonExit.UseVisualStyleBackColor = true;
                this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
                // 
                // buttonSignIn
                // 
                this.buttonSignIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.buttonSignIn.Font = new System.Drawing.Font("Tahoma", 9F);
                this.buttonSignIn.Location = new System.Drawing.Point(253, 5);
                this.buttonSignIn.Name = "buttonSignIn";
                this.buttonSignIn.Size = new System.Drawing.Size(65, 23);
                this.buttonSignIn.TabIndex = 0;
                this.buttonSignIn.Text = "&Sign In";
                this.buttonSignIn.UseVisualStyleBackColor = true;
                this.buttonSignIn.Click += new System.EventHandler(this.buttonSignIn_Click);
                // 
                // panelBody
                // 
                this.panelBody.BackColor = System.Drawing.Color.Gainsboro;
                this.panelBody.Controls.Add(this.textBoxConfirmPassword);
                this.panelBody.Controls.Add(this.labelConfirm);
                this.panelBody.Controls.Add(this.checkBoxAlwaysSign);
                this.panelBody.Controls.Add(this.textBoxPass);
                this.panelBody.Controls.Add(this.labelPassword);
                this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelBody.Location = new System.Drawing.Point(3, 28);
                this.panelBody.Name = "panelBody";
                this.panelBody.Padding = new System.Windows.Forms.Padding(9, 10, 7, 7);
                this.panelBody.Size = new System.Drawing.Size(325, 201);
                this.panelBody.TabIndex = 1;
                // 
                // textBoxConfirmPassword
                // 
                this.textBoxConfirmPassword.BackColor = System.Drawing.Color.WhiteSmoke;
                this.textBoxConfirmPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.textBoxConfirmPassword.ForeColor = System.Drawing.Color.DimGray;
                this.textBoxConfirmPassword.Location = new System.Drawing.Point(15, 101);
                this.textBoxConfirmPassword.MaxLength = 80;
                this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
                this.textBoxConfirmPassword.Size = new System.Drawing.Size(254, 23);
                this.textBoxConfirmPassword.TabIndex = 7;
                this.textBoxConfirmPassword.Text = "Enter Your Password";
                this.textBoxConfirmPassword.Visible = false;
                // 
                // labelConfirm
                // 
                this.labelConfirm.AutoSize = true;
                this.labelConfirm.Location = new System.Drawing.Point(12, 81);
                this.labelConfirm.Name = "labelConfirm";
                this.labelConfirm.Size = new System.Drawing.Size(118, 17);
                this.labelConfirm.TabIndex = 6;
                this.labelConfirm.Text = "&Confirm Password";
                this.labelConfirm.Visible = false;
                // 
                // checkBoxAlwaysSign
                // 
                this.checkBoxAlwaysSign.AutoSize = true;
                this.checkBoxAlwaysSign.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.checkBoxAlwaysSign.Location = new System.Drawing.Point(15, 147);
                this.checkBoxAlwaysSign.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
                this.checkBoxAlwaysSign.Name = "checkBoxAlwaysSign";
                this.checkBoxAlwaysSign.Size = new System.Drawing.Size(243, 18);
                this.checkBoxAlwaysSign.TabIndex = 5;
                this.checkBoxAlwaysSign.Text = "&Always Signed In. (Not Recommended)";
                this.checkBoxAlwaysSign.UseVisualStyleBackColor = true;
                // 
                // textBoxPass
                // 
                this.textBoxPass.BackColor = System.Drawing.Color.WhiteSmoke;
                this.textBoxPass.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.textBoxPass.ForeColor = System.Drawing.Color.DimGray;
                this.textBoxPass.Location = new System.Drawing.Point(15, 44);
                this.textBoxPass.MaxLength = 80;
                this.textBoxPass.Name = "textBoxPass";
                this.textBoxPass.Size = new System.Drawing.Size(254, 23);
                this.textBoxPass.TabIndex = 4;
                this.textBoxPass.Text = "Enter Your Password";
                this.textBoxPass.Leave += new System.EventHandler(this.textBox_Leave);
                this.textBoxPass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LoginForm_KeyUp);
                this.textBoxPass.Enter += new System.EventHandler(this.textBox_Enter);
                // 
                // labelPassword
                // 
                this.labelPassword.AutoSize = true;
                this.labelPassword.Location = new System.Drawing.Point(12, 24);
                this.labelPassword.Name = "labelPassword";
                this.labelPassword.Size = new System.Drawing.Size(66, 17);
                this.labelPassword.TabIndex = 3;
                this.labelPassword.Text = "&Password";
                // 
                // errorProviderMain
                // 
                this.errorProviderMain.ContainerControl = this;
                // 
                // LoginForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.White;
                this.Controls.Add(this.panelBody);
                this.Controls.Add(this.panelBottom);
                this.Controls.Add(this.labelHeader);
                this.Font = new System.Drawing.Font("Tahoma", 10F);
                this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.Name = "LoginForm";
                this.Padding = new System.Windows.Forms.Padding(3);
                this.Size = new System.Drawing.Size(331, 267);
                this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LoginForm_KeyUp);
                this.panelBottom.ResumeLayout(false);
                this.panelBottom.PerformLayout();
                this.panelBody.ResumeLayout(false);
                this.panelBody.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).EndInit();
                this.ResumeLayout(false);

            }

            #endregion
    }
}
