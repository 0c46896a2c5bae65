/*
 * Shows and edits the first intervention period of the active leerling inside one embedded
 * sub-control, below a title label. ShowLeerlingData gives the leerling an Interventie for period
 * 1 if it has none, then passes Periode1, Periode2 and that Interventie to the sub-control.
 * UpdateLeerlingData copies the sub-control's Interventie back. SetComplete and FocusInvalidField
 * check the same fields in the same order: week count, goals, three guidance activities and home
 * support. SetComplete stores its result on the active leerling held by the Dossier singleton.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LeerlingDossier.Data;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// User control s06 Onderbouwing hardnekkigheid (eerste interventieperiode)
    /// </summary>
    public class s06OnderbouwingHardnekkigheid : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private LeerlingDossier.UI.SubControl.OnderbouwingHardnekkigheidBase onderbouwingHardnekkigheidBase;

        /// <summary>
        /// Constructor
        /// </summary>
        public s06OnderbouwingHardnekkigheid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ruimt gebruikte resources op.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sub-control is anchored on all four sides, so it stretches with this control. Its
        /// three period properties stay null until ShowLeerlingData sets them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.onderbouwingHardnekkigheidBase = new LeerlingDossier.UI.SubControl.OnderbouwingHardnekkigheidBase();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.DarkGray;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(468, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Onderbouwing hardnekkigheid (eerste interventieperiode)";
            // 
            // onderbouwingHardnekkigheidBase
            // 
            this.onderbouwingHardnekkigheidBase.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.onderbouwingHardnekkigheidBase.AutoSize = true;
            this.onderbouwingHardnekkigheidBase.InterventiePeriode = null;
            this.onderbouwingHardnekkigheidBase.Location = new Point(7, 23);
            this.onderbouwingHardnekkigheidBase.Name = "onderbouwingHardnekkigheidBase";
            this.onderbouwingHardnekkigheidBase.PeriodeNaar = null;
            this.onderbouwingHardnekkigheidBase.PeriodeVan = null;
            this.onderbouwingHardnekkigheidBase.Size = new Size(578, 348);
            this.onderbouwingHardnekkigheidBase.TabIndex = 8;
            // 
            // s06OnderbouwingHardnekkigheid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.onderbouwingHardnekkigheidBase);
            this.Controls.Add(this.label3);
            this.Name = "s06OnderbouwingHardnekkigheid";
            this.Size = new Size(588, 374);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Geeft de activity die dit usercontrol representeert.
        /// </summary>
        public override DossierActivity Activity
        {
            // Returns a fixed value that identifies this control as step s06.
            get { return DossierActivity.s06_OnderbouwingHardnekkigheid; }
        }


        /// <summary>
        /// Geeft focus aan onvolledig veld
        /// </summary>
        public override void FocusInvalidField()
        {
            // Only the first empty field in this order gets focus. If every check passes, nothing
            // is focused.
            if (onderbouwingHardnekkigheidBase.txtAantalWeken == null || onderbouwingHardnekkigheidBase.txtAantalWeken.Text.Length == 0)
            {
                onderbouwingHardnekkigheidBase.txtAantalWeken.Focus();
            }
            else if (onderbouwingHardnekkigheidBase.txtDoelen == null || onderbouwingHardnekkigheidBase.txtDoelen.Text.Length == 0)
            {
                onderbouwingHardnekkigheidBase.txtDoelen.Focus();
            }
            else if (!onderbouwingHardnekkigheidBase.begeleidingActiviteit1.IsComplete(true))
            {
                // Activities 1 and 2 are tested with true and activity 3 with false. These are the
                // same arguments SetComplete uses, so focus lands on a field that made SetComplete
                // report incomplete.
                onderbouwingHardnekkigheidBase.begeleidingActiviteit1.FocusInvalidField(true);
            }
            else if (!onderbouwingHardnekkigheidBase.begeleidingActiviteit2.IsComplete(true))
            {
                onderbouwingHardnekkigheidBase.begeleidingActiviteit2.FocusInvalidField(true);
            }
            else if (!onderbouwingHardnekkigheidBase.begeleidingActiviteit3.IsComplete(false))
            {
                onderbouwingHardnekkigheidBase.begeleidingActiviteit3.FocusInvalidField(false);
            }
            else if (onderbouwingHardnekkigheidBase.txtOndersteuningThuis == null || onderbouwingHardnekkigheidBase.txtOndersteuningThuis.Text.Length == 0)
            {
                onderbouwingHardnekkigheidBase.txtOndersteuningThuis.Focus();
            }
        }


        /// <summary>
        /// Toont gegevens van de actieve leerling
        /// </summary>
        /// <param name="L"></param>
        public override void ShowLeerlingData(Leerling L)
        {
            // Creating an empty Interventie here means the sub-control gets an object even for a
            // new leerling. The leerling keeps this object even if UpdateLeerlingData is never
            // called.
            if (L.InterventiePeriode1 == null)
            {
                L.InterventiePeriode1 = new Interventie();
            }
            onderbouwingHardnekkigheidBase.PeriodeVan = L.Periode1;
            onderbouwingHardnekkigheidBase.PeriodeNaar = L.Periode2;
            onderbouwingHardnekkigheidBase.InterventiePeriode = L.InterventiePeriode1;
        }

        /// <summary>
        /// Actualiseer gegevens van de actieve leerling
        /// </summary>
        /// <param name="L"></param>
        public override void UpdateLeerlingData(Leerling L)
        {
            // The sub-control's Interventie is assigned back. If the sub-control still holds the
            // object passed in by ShowLeerlingData, this is the same instance.
            L.InterventiePeriode1 = onderbouwingHardnekkigheidBase.InterventiePeriode;
        }

        /// <summary>
        /// Essentiele velden zijn allemaal ingevuld, s06 is compleet.
        /// </summary>
        public override void SetComplete()
        {
            // Starts true, and each failed check only sets it to false, so all checks run. For
            // example, with the goals empty and everything else filled in, the result is false.
            bool complete = true;

            // Aantal weken
            if (onderbouwingHardnekkigheidBase.txtAantalWeken == null || onderbouwingHardnekkigheidBase.txtAantalWeken.Text.Length == 0)
            {
                complete = false;
            }

            // Doelen
            if (onderbouwingHardnekkigheidBase.txtDoelen == null || onderbouwingHardnekkigheidBase.txtDoelen.Text.Length == 0)
            {
                complete = false;
            }

            // Begeleidingsactiviteiten
            if (!onderbouwingHardnekkigheidBase.begeleidingActiviteit1.IsComplete(true) ||
                !onderbouwingHardnekkigheidBase.begeleidingActiviteit2.IsComplete(true) ||
                !onderbouwingHardnekkigheidBase.begeleidingActiviteit3.IsComplete(false))
            {
                complete = false;
            }

            // Ondersteuning thuis
            if (onderbouwingHardnekkigheidBase.txtOndersteuningThuis == null || onderbouwingHardnekkigheidBase.txtOndersteuningThuis.Text.Length == 0)
            {
                complete = false;
            }

            // Registreer als compleet.
            Dossier.Instance.ActiveLeerling.Gereed_OnderbouwingHardnekkigheid = complete;
        }
    }
}
