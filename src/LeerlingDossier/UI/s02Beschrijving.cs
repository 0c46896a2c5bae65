/*
 * Shows one multiline text box for describing the reading/spelling problem and copies its text to
 * and from L.Beschrijving. FocusInvalidField moves focus to that box only while it is blank.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// User control s02 Beschrijving van het lees-/spellingprobleem
    /// </summary>
    public class s02Beschrijving : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private Label label1;
        private TextBox txtBeschrijving;

        public s02Beschrijving()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtBeschrijving = new TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.DarkGray;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "Beschrijving";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 30);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Omschrijving van het lees-/spellingprobleem:";
            // 
            // txtBeschrijving
            // 
            this.txtBeschrijving.AcceptsReturn = true;
            this.txtBeschrijving.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.txtBeschrijving.Location = new Point(7, 50);
            this.txtBeschrijving.MaxLength = 4000;
            this.txtBeschrijving.Multiline = true;
            this.txtBeschrijving.Name = "txtBeschrijving";
            this.txtBeschrijving.ScrollBars = ScrollBars.Vertical;
            this.txtBeschrijving.Size = new Size(578, 320);
            this.txtBeschrijving.TabIndex = 2;
            // 
            // s02Beschrijving
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtBeschrijving);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "s02Beschrijving";
            this.Size = new Size(588, 374);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s02_Beschrijving; }
        }

        public override void FocusInvalidField()
        {
            // Text that is only spaces or line breaks counts as blank, although UpdateLeerlingData
            // stores it untrimmed.
            if (txtBeschrijving.Text.Trim() == string.Empty)
                txtBeschrijving.Focus();
        }

        public override void ShowLeerlingData(Leerling L)
        {
            txtBeschrijving.Text = L.Beschrijving;
        }

        public override void UpdateLeerlingData(Leerling L)
        {
            L.Beschrijving = txtBeschrijving.Text;
        }
    }
}
