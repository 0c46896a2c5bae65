/*
 * Asks for the dossier password in a modal dialog. The typed text is hashed and DossierStorage
 * checks the hash; only on a match is the hash stored and the dialog closed with OK. A wrong
 * password shows a message and leaves the dialog open for another try, and Annuleren closes it
 * with Cancel through CancelButton.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier
{
    /// <summary>
    /// Vraagt het wachtwoord van het dossier; een onjuist wachtwoord mag opnieuw worden geprobeerd.
    /// </summary>
    public class Login : Form
    {
        private IContainer components;
        private Label lblWachtwoord;
        private TextBox txtWachtwoord;
        private Button btnOK;
        private Button btnAnnuleren;

        public Login()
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
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnuleren = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 18);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.TabIndex = 0;
            this.lblWachtwoord.Text = "Wachtwoord:";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Location = new System.Drawing.Point(95, 15);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(180, 20);
            this.txtWachtwoord.TabIndex = 1;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(119, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnnuleren
            // 
            this.btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuleren.Location = new System.Drawing.Point(200, 50);
            this.btnAnnuleren.Name = "btnAnnuleren";
            this.btnAnnuleren.Size = new System.Drawing.Size(75, 23);
            this.btnAnnuleren.TabIndex = 3;
            this.btnAnnuleren.Text = "Annuleren";
            this.btnAnnuleren.UseVisualStyleBackColor = true;
            // 
            // Login
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnuleren;
            this.ClientSize = new System.Drawing.Size(290, 85);
            this.Controls.Add(this.btnAnnuleren);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.lblWachtwoord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inloggen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// OK als het juiste wachtwoord is gegeven, Cancel bij Annuleren.
        /// </summary>
        public DialogResult ShowLogin()
        {
            return this.ShowDialog();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string hash = Crypto.GetPasswordHash(txtWachtwoord.Text);
            if (DossierStorage.CheckDossierPassword(hash))
            {
                // Load, LoadTemp, Save and SaveTemp all pass Dossier.PasswordHash to
                // DossierStorage, so it has to hold the checked hash before the dossier is loaded.
                Dossier.PasswordHash = hash;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Het wachtwoord is onjuist.", "Inloggen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Selecting the wrong text lets the user type over it at once.
                txtWachtwoord.SelectAll();
                txtWachtwoord.Focus();
            }
        }
    }
}
