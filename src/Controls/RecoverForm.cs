/*
 * Shows a recovery question in a label and takes a typed answer of up to 80 characters. The OK and
 * Cancel buttons carry DialogResult values, so a click sets the result of the form that hosts this
 * control, which fills that form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EncryptingData.Controls
{
    /// <summary>
    /// Fills the password recovery dialog that LoginForm builds: it shows the recovery question
    /// and takes the answer. The buttons set the host form's DialogResult.
    /// </summary>
    internal class RecoverForm : UserControl
    {
        #region Public Properties

            [Browsable(false)]
            public string Question
            {
                // Trimmed on read, so surrounding spaces never come back. The setter stores the
                // text as given.
                get { return labelQuestion.Text.Trim(); }
                set { labelQuestion.Text = value; }
            }

            [Browsable(false)]
            public string Answer
            {
                // Read-only and trimmed: " rEX " comes back as "rEX", and the caller does any case
                // comparison.
                get { return textBoxAnswer.Text.Trim(); }
            }

            #endregion

        #region Private Variables

            private Label labelQuestion;
            private TextBox textBoxAnswer;
            private Button buttonOk;
            private Button buttonCancel;

            #endregion

        #region Constructor

            public RecoverForm()
            {
                InitializeComponent();
            }

            #endregion

        #region Component Designer Generated Code

            private void InitializeComponent()
            {
                this.labelQuestion = new System.Windows.Forms.Label();
                this.textBoxAnswer = new System.Windows.Forms.TextBox();
                this.buttonOk = new System.Windows.Forms.Button();
                this.buttonCancel = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // labelQuestion
                // 
                this.labelQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.labelQuestion.Location = new System.Drawing.Point(12, 12);
                this.labelQuestion.Name = "labelQuestion";
                this.labelQuestion.Size = new System.Drawing.Size(410, 40);
                this.labelQuestion.TabIndex = 0;
                this.labelQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // textBoxAnswer
                // 
                this.textBoxAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.textBoxAnswer.Location = new System.Drawing.Point(15, 60);
                this.textBoxAnswer.MaxLength = 80;
                this.textBoxAnswer.Name = "textBoxAnswer";
                this.textBoxAnswer.Size = new System.Drawing.Size(405, 24);
                this.textBoxAnswer.TabIndex = 1;
                // 
                // buttonOk
                // 
                this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.buttonOk.Font = new System.Drawing.Font("Tahoma", 9F);
                this.buttonOk.Location = new System.Drawing.Point(274, 114);
                this.buttonOk.Name = "buttonOk";
                this.buttonOk.Size = new System.Drawing.Size(70, 25);
                this.buttonOk.TabIndex = 2;
                this.buttonOk.Text = "&OK";
                this.buttonOk.UseVisualStyleBackColor = true;
                // 
                // buttonCancel
                // 
                this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
                this.buttonCancel.Location = new System.Drawing.Point(350, 114);
                this.buttonCancel.Name = "buttonCancel";
                this.buttonCancel.Size = new System.Drawing.Size(70, 25);
                this.buttonCancel.TabIndex = 3;
                this.buttonCancel.Text = "&Cancel";
                this.buttonCancel.UseVisualStyleBackColor = true;
                // 
                // RecoverForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.buttonCancel);
                this.Controls.Add(this.buttonOk);
                this.Controls.Add(this.textBoxAnswer);
                this.Controls.Add(this.labelQuestion);
                this.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Font = new System.Drawing.Font("Tahoma", 10F);
                this.Name = "RecoverForm";
                this.Size = new System.Drawing.Size(434, 151);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion
    }
}
