/*
 * Screen step for the substantiation of persistence in the second intervention period. It wraps an
 * OnderbouwingHardnekkigheidBase and connects it to the Leerling. ShowLeerlingData passes Periode2
 * and Periode3 as its date range, along with the pupil's InterventiePeriode2 object.
 * UpdateLeerlingData copies the sub-control's InterventiePeriode back. FocusInvalidField and
 * SetComplete apply the same completeness rules: the week count and goals must be filled in, and
 * home support is required only when none of the three guidance activities reports complete.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;
using LeerlingDossier.UI;

namespace LeerlingDossier.UI
{
    public class s07OnderbouwingHardnekkigheidP2 : BaseUserControl
    {
        #region Windows Form Designer generated code

        private IContainer components;
        private Label label3;
        private LeerlingDossier.UI.SubControl.OnderbouwingHardnekkigheidBase onderbouwingHardnekkigheidBase;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.onderbouwingHardnekkigheidBase = new LeerlingDossier.UI.SubControl.OnderbouwingHardnekkigheidBase();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DarkGray;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(475, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Onderbouwing hardnekkigheid (tweede interventieperiode)";
            // 
            // onderbouwingHardnekkigheidBase
            // 
            this.onderbouwingHardnekkigheidBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onderbouwingHardnekkigheidBase.AutoSize = true;
            this.onderbouwingHardnekkigheidBase.InterventiePeriode = null;
            this.onderbouwingHardnekkigheidBase.Location = new System.Drawing.Point(3, 23);
            this.onderbouwingHardnekkigheidBase.Name = "onderbouwingHardnekkigheidBase";
            this.onderbouwingHardnekkigheidBase.PeriodeNaar = null;
            this.onderbouwingHardnekkigheidBase.PeriodeVan = null;
            this.onderbouwingHardnekkigheidBase.Size = new System.Drawing.Size(605, 481);
            this.onderbouwingHardnekkigheidBase.TabIndex = 9;
            // 
            // s07OnderbouwingHardnekkigheidP2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.onderbouwingHardnekkigheidBase);
            this.Controls.Add(this.label3);
            this.Name = "s07OnderbouwingHardnekkigheidP2";
            this.Size = new System.Drawing.Size(611, 507);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Constructors

        public s07OnderbouwingHardnekkigheidP2()
        {
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Identifies this screen to the code that handles ActivityUpdate and
        /// BaseUserControl.UpdateActivity.
        /// </summary>
        public override DossierActivity Activity
        {
            get
            {
                return DossierActivity.s07_OnderbouwingHardnekkigheidPeriode2;
            }
        }
        /// <summary>
        /// Focuses only the first missing required field, checked in the same order as SetComplete.
        /// </summary>
        public override void FocusInvalidField()
        {
            if (this.onderbouwingHardnekkigheidBase.txtAantalWeken == null || this.onderbouwingHardnekkigheidBase.txtAantalWeken.Text.Length == 0)
            {
                this.onderbouwingHardnekkigheidBase.txtAantalWeken.Focus();
            }
            else if (this.onderbouwingHardnekkigheidBase.txtDoelen == null || this.onderbouwingHardnekkigheidBase.txtDoelen.Text.Length == 0)
            {
                this.onderbouwingHardnekkigheidBase.txtDoelen.Focus();
            }
            else if (!this.onderbouwingHardnekkigheidBase.begeleidingActiviteit1.IsComplete(true) &&
                !this.onderbouwingHardnekkigheidBase.begeleidingActiviteit2.IsComplete(true) &&
                !this.onderbouwingHardnekkigheidBase.begeleidingActiviteit3.IsComplete(false))
            {
                if (this.onderbouwingHardnekkigheidBase.txtOndersteuningThuis == null || this.onderbouwingHardnekkigheidBase.txtOndersteuningThuis.Text.Length == 0)
                {
                    this.onderbouwingHardnekkigheidBase.txtOndersteuningThuis.Focus();
                }
            }
        }
        public override void ShowLeerlingData(Leerling L)
        {
            // S07 Sectie Onderbouwing hardnekkigheid P2


            if (L.InterventiePeriode2 == null)
            {
                // An empty Interventie is created on the Leerling itself, so the sub-control gets
                // an object even for a pupil with no data for this period yet.
                L.InterventiePeriode2 = new Interventie();
            }

            // The second period runs from Periode2 up to Periode3.
            this.onderbouwingHardnekkigheidBase.PeriodeVan = L.Periode2;
            this.onderbouwingHardnekkigheidBase.PeriodeNaar = L.Periode3;
            this.onderbouwingHardnekkigheidBase.InterventiePeriode = L.InterventiePeriode2;

        }
        public override void UpdateLeerlingData(Leerling L)
        {
            // S07 Sectie Onderbouwing hardnekkigheid P2
            L.InterventiePeriode2 = this.onderbouwingHardnekkigheidBase.InterventiePeriode;
        }
        public override void SetComplete()
        {
            // Starts as true, and each failed rule sets it to false, so one check cannot undo
            // another.
            bool GereedOnderbouwingHardnekkigheidPeriode2 = true;

            if (this.onderbouwingHardnekkigheidBase.txtAantalWeken == null || this.onderbouwingHardnekkigheidBase.txtAantalWeken.Text.Length == 0)
            {
                GereedOnderbouwingHardnekkigheidPeriode2 = false;
            }
            if (this.onderbouwingHardnekkigheidBase.txtDoelen == null || this.onderbouwingHardnekkigheidBase.txtDoelen.Text.Length == 0)
            {
                GereedOnderbouwingHardnekkigheidPeriode2 = false;
            }
            if (!this.onderbouwingHardnekkigheidBase.begeleidingActiviteit1.IsComplete(true) &&
                !this.onderbouwingHardnekkigheidBase.begeleidingActiviteit2.IsComplete(true) &&
                !this.onderbouwingHardnekkigheidBase.begeleidingActiviteit3.IsComplete(false))
            {
                if (this.onderbouwingHardnekkigheidBase.txtOndersteuningThuis == null || this.onderbouwingHardnekkigheidBase.txtOndersteuningThuis.Text.Length == 0)
                {
                    GereedOnderbouwingHardnekkigheidPeriode2 = false;
                }
            }

            // The flag goes to Dossier.Instance.ActiveLeerling rather than a Leerling passed in,
            // so that pupil must be the one currently shown.
            Dossier.Instance.ActiveLeerling.Gereed_OnderbouwingHardnekkigheidPeriode2 = GereedOnderbouwingHardnekkigheidPeriode2;
        }
    }
}
