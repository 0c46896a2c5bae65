/*
 * Edits one intervention period between two test moments as an auto-sizing, top-down stack: a
 * period heading, a weeks field, free-text goals, three activity editors and a home-support field.
 * Setting PeriodeVan or PeriodeNaar redraws the heading at once, and the heading stays empty until
 * both are present. InterventiePeriode moves the Interventie both ways: setting it fills the
 * fields from the object, and reading it writes the current field contents back into that same
 * object and returns it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LeerlingDossier.UI.SubControl
{
    /// <summary>
    /// Invoer van één interventieperiode, tussen twee toetsmomenten (gebruikt door s06 en s07).
    /// </summary>
    public class OnderbouwingHardnekkigheidBase : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel panelFlow;
        private Label lblPeriode;
        private Label lblAantalWeken;
        public TextBox txtAantalWeken;
        private Label lblDoelen;
        public TextBox txtDoelen;
        public InterventieActiviteitenControl begeleidingActiviteit1;
        public InterventieActiviteitenControl begeleidingActiviteit2;
        public InterventieActiviteitenControl begeleidingActiviteit3;
        private Label lblOndersteuningThuis;
        public TextBox txtOndersteuningThuis;

        private ToetsPeriode periodeVan;
        private ToetsPeriode periodeNaar;
        /// <summary>
        /// Holds the object given to the setter, so the getter updates that instance instead of
        /// making a new one.
        /// </summary>
        private Interventie interventie;

        public OnderbouwingHardnekkigheidBase()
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
            this.panelFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPeriode = new System.Windows.Forms.Label();
            this.lblAantalWeken = new System.Windows.Forms.Label();
            this.txtAantalWeken = new System.Windows.Forms.TextBox();
            this.lblDoelen = new System.Windows.Forms.Label();
            this.txtDoelen = new System.Windows.Forms.TextBox();
            this.begeleidingActiviteit1 = new LeerlingDossier.UI.SubControl.InterventieActiviteitenControl();
            this.begeleidingActiviteit2 = new LeerlingDossier.UI.SubControl.InterventieActiviteitenControl();
            this.begeleidingActiviteit3 = new LeerlingDossier.UI.SubControl.InterventieActiviteitenControl();
            this.lblOndersteuningThuis = new System.Windows.Forms.Label();
            this.txtOndersteuningThuis = new System.Windows.Forms.TextBox();
            this.panelFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFlow
            // 
            this.panelFlow.AutoSize = true;
            this.panelFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFlow.Controls.Add(this.lblPeriode);
            this.panelFlow.Controls.Add(this.lblAantalWeken);
            this.panelFlow.Controls.Add(this.txtAantalWeken);
            this.panelFlow.Controls.Add(this.lblDoelen);
            this.panelFlow.Controls.Add(this.txtDoelen);
            this.panelFlow.Controls.Add(this.begeleidingActiviteit1);
            this.panelFlow.Controls.Add(this.begeleidingActiviteit2);
            this.panelFlow.Controls.Add(this.begeleidingActiviteit3);
            this.panelFlow.Controls.Add(this.lblOndersteuningThuis);
            this.panelFlow.Controls.Add(this.txtOndersteuningThuis);
            this.panelFlow.Location = new System.Drawing.Point(0, 0);
            this.panelFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFlow.Name = "panelFlow";
            this.panelFlow.TabIndex = 0;
            this.panelFlow.WrapContents = false;
            // 
            // lblPeriode
            // 
            this.lblPeriode.AutoSize = true;
            this.lblPeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.lblPeriode.Name = "lblPeriode";
            this.lblPeriode.TabIndex = 0;
            // 
            // lblAantalWeken
            // 
            this.lblAantalWeken.AutoSize = true;
            this.lblAantalWeken.Name = "lblAantalWeken";
            this.lblAantalWeken.TabIndex = 1;
            this.lblAantalWeken.Text = "Aantal weken effectieve interventie:";
            // 
            // txtAantalWeken
            // 
            this.txtAantalWeken.MaxLength = 3;
            this.txtAantalWeken.Name = "txtAantalWeken";
            this.txtAantalWeken.Size = new System.Drawing.Size(50, 20);
            this.txtAantalWeken.TabIndex = 2;
            this.txtAantalWeken.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAantalWeken_KeyPress);
            // 
            // lblDoelen
            // 
            this.lblDoelen.AutoSize = true;
            this.lblDoelen.Name = "lblDoelen";
            this.lblDoelen.TabIndex = 3;
            this.lblDoelen.Text = "Doelen interventieperiode:";
            // 
            // txtDoelen
            // 
            this.txtDoelen.Multiline = true;
            this.txtDoelen.Name = "txtDoelen";
            this.txtDoelen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDoelen.Size = new System.Drawing.Size(560, 60);
            this.txtDoelen.TabIndex = 4;
            // 
            // begeleidingActiviteit1
            // 
            this.begeleidingActiviteit1.Caption = "Verlengde instructie en begeleide inoefening in de groep";
            this.begeleidingActiviteit1.Name = "begeleidingActiviteit1";
            this.begeleidingActiviteit1.TabIndex = 5;
            // 
            // begeleidingActiviteit2
            // 
            this.begeleidingActiviteit2.Caption = "Intensieve begeleiding";
            this.begeleidingActiviteit2.Name = "begeleidingActiviteit2";
            this.begeleidingActiviteit2.TabIndex = 6;
            // 
            // begeleidingActiviteit3
            // 
            this.begeleidingActiviteit3.Caption = "Begeleiding door externen";
            this.begeleidingActiviteit3.Name = "begeleidingActiviteit3";
            this.begeleidingActiviteit3.TabIndex = 7;
            this.begeleidingActiviteit3.VrijeInvoer = true;
            // 
            // lblOndersteuningThuis
            // 
            this.lblOndersteuningThuis.AutoSize = true;
            this.lblOndersteuningThuis.Name = "lblOndersteuningThuis";
            this.lblOndersteuningThuis.TabIndex = 8;
            this.lblOndersteuningThuis.Text = "Ondersteuning thuis:";
            // 
            // txtOndersteuningThuis
            // 
            this.txtOndersteuningThuis.Multiline = true;
            this.txtOndersteuningThuis.Name = "txtOndersteuningThuis";
            this.txtOndersteuningThuis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOndersteuningThuis.Size = new System.Drawing.Size(560, 60);
            this.txtOndersteuningThuis.TabIndex = 9;
            // 
            // OnderbouwingHardnekkigheidBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelFlow);
            this.Name = "OnderbouwingHardnekkigheidBase";
            this.Size = new System.Drawing.Size(578, 348);
            this.panelFlow.ResumeLayout(false);
            this.panelFlow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Het toetsmoment waarna de periode begint.
        /// </summary>
        public ToetsPeriode PeriodeVan
        {
            get { return periodeVan; }
            set
            {
                periodeVan = value;
                toonPeriode();
            }
        }

        /// <summary>
        /// Het toetsmoment waarmee de periode eindigt.
        /// </summary>
        public ToetsPeriode PeriodeNaar
        {
            get { return periodeNaar; }
            set
            {
                periodeNaar = value;
                toonPeriode();
            }
        }

        /// <summary>
        /// De interventie met wat de velden bevatten.
        /// </summary>
        public Interventie InterventiePeriode
        {
            get
            {
                // If the getter is read before any value was set, a new Interventie is created and
                // kept, so later reads return that same object.
                if (interventie == null)
                    interventie = new Interventie();

                int weken;
                // With MaxLength 3 the text has at most three characters and cannot overflow an
                // int; anything that does not parse, such as an empty field, becomes 0.
                interventie.AantalWeken = int.TryParse(txtAantalWeken.Text, out weken) ? weken : 0;
                interventie.Doelen = txtDoelen.Text;
                interventie.OndersteuningThuis = txtOndersteuningThuis.Text;
                interventie.VerlengdeInstructie = begeleidingActiviteit1.Activiteiten;
                interventie.IntensieveBegeleiding = begeleidingActiviteit2.Activiteiten;
                interventie.BegeleidingDoorExternen = begeleidingActiviteit3.Activiteiten;
                return interventie;
            }
            set
            {
                // A null value becomes a fresh Interventie, so the assignments below always have
                // an object to read from and the getter later has one to fill.
                interventie = value == null ? new Interventie() : value;

                // 0 is shown as an empty field, and the getter turns an empty field back into 0,
                // so "not filled in" and 0 round-trip the same way.
                txtAantalWeken.Text = interventie.AantalWeken == 0 ? string.Empty : interventie.AantalWeken.ToString();
                txtDoelen.Text = interventie.Doelen;
                txtOndersteuningThuis.Text = interventie.OndersteuningThuis;
                begeleidingActiviteit1.Activiteiten = interventie.VerlengdeInstructie;
                begeleidingActiviteit2.Activiteiten = interventie.IntensieveBegeleiding;
                begeleidingActiviteit3.Activiteiten = interventie.BegeleidingDoorExternen;
            }
        }

        /// <summary>
        /// "Van &lt;maand&gt; &lt;jaar&gt; t/m &lt;maand&gt; &lt;jaar&gt;": van de laatste maand van het eerste
        /// toetsmoment tot de eerste maand van het volgende, zoals het overzicht het toont.
        /// </summary>
        private void toonPeriode()
        {
            if (periodeVan == null || periodeNaar == null)
            {
                lblPeriode.Text = string.Empty;
                return;
            }
            // Each month is paired with the school year of its own moment, so a period that
            // crosses into the next school year shows two different years.
            lblPeriode.Text = string.Format("Van {0} {1} t/m {2} {3}", UIHelper.MaandToString(periodeVan.PeriodeMaandEinde), periodeVan.SchoolJaar,
                UIHelper.MaandToString(periodeNaar.PeriodeMaandStart), periodeNaar.SchoolJaar);
        }

        /// <summary>
        /// Setting Handled drops the key, so only digits and control keys such as Backspace reach
        /// the box; signs and decimal separators cannot be typed.
        /// </summary>
        private void txtAantalWeken_KeyPress(object sender, KeyPressEventArgs e)
        {
            // alleen hele weken
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
