/*
 * Pairs a check box with a text box that is enabled only while the box is checked. InputText
 * returns the text only when the box is checked, and setting any non-empty value checks the box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LeerlingDossier.UI.SubControl
{
    /// <summary>
    /// Aankruisvak met een tekstvak: de tekst telt alleen zolang het vak is aangekruist.
    /// </summary>
    public class CheckText : UserControl
    {
        private IContainer components;
        private CheckBox chkCaption;
        private TextBox txtInput;

        public CheckText()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkCaption = new System.Windows.Forms.CheckBox();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkCaption
            // 
            this.chkCaption.Location = new System.Drawing.Point(3, 3);
            this.chkCaption.Name = "chkCaption";
            this.chkCaption.Size = new System.Drawing.Size(230, 22);
            this.chkCaption.TabIndex = 0;
            this.chkCaption.UseVisualStyleBackColor = true;
            this.chkCaption.CheckedChanged += new System.EventHandler(this.chkCaption_CheckedChanged);
            // 
            // txtInput
            // 
            this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInput.Enabled = false;
            this.txtInput.Location = new System.Drawing.Point(239, 3);
            this.txtInput.MaxLength = 250;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(219, 20);
            this.txtInput.TabIndex = 1;
            // 
            // CheckText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.chkCaption);
            this.Name = "CheckText";
            this.Size = new System.Drawing.Size(461, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public String Caption
        {
            get { return chkCaption.Text; }
            set { chkCaption.Text = value; }
        }

        /// <summary>
        /// De tekst zolang het vak is aangekruist, anders string.Empty; een tekst die niet leeg is
        /// kruist het vak aan.
        /// </summary>
        public String InputText
        {
            // Unchecking keeps the typed text in the box, so checking again shows it, but in the
            // meantime reading gives string.Empty.
            get { return chkCaption.Checked ? txtInput.Text : string.Empty; }
            set
            {
                txtInput.Text = value;
                // Setting null or empty unchecks the box, and chkCaption_CheckedChanged then
                // disables the text box.
                chkCaption.Checked = !string.IsNullOrEmpty(value);
            }
        }

        private void chkCaption_CheckedChanged(object sender, EventArgs e)
        {
            txtInput.Enabled = chkCaption.Checked;
        }
    }
}
