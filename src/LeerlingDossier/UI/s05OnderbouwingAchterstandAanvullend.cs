/*
 * Lists eight additional skill categories, each as a PeriodenToetsControl, in a top-down flow
 * panel under a "no additional test data" check box. The check box and the categories exclude each
 * other through the two CheckedChanged handlers. ShowLeerlingData hands the Leerling to every
 * category control, which edits tests in that Leerling's periods. UpdateLeerlingData therefore
 * stores only the check box. FocusInvalidField reads ptc.Leerling, so ShowLeerlingData must have
 * run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;
using LeerlingDossier.UI.SubControl;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// User control s05 Aanvullende toetsgegevens: toetsen per aanvullende vaardigheid, of geen.
    /// </summary>
    public class s05OnderbouwingAchterstandAanvullend : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private FlowLayoutPanel panelFlow;
        private CheckBox chkGeenToetsgegevens;
        private PeriodenToetsControl[] categorieen;

        public s05OnderbouwingAchterstandAanvullend()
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
            this.panelFlow = new FlowLayoutPanel();
            this.chkGeenToetsgegevens = new CheckBox();
            this.panelFlow.SuspendLayout();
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
            this.label3.Text = "Aanvullende toetsgegevens";
            // 
            // chkGeenToetsgegevens
            // 
            this.chkGeenToetsgegevens.AutoSize = true;
            this.chkGeenToetsgegevens.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkGeenToetsgegevens.Margin = new Padding(3, 3, 3, 10);
            this.chkGeenToetsgegevens.Name = "chkGeenToetsgegevens";
            this.chkGeenToetsgegevens.TabIndex = 0;
            this.chkGeenToetsgegevens.Text = "Geen aanvullende toetsgegevens";
            this.chkGeenToetsgegevens.UseVisualStyleBackColor = true;
            this.chkGeenToetsgegevens.CheckedChanged += new EventHandler(this.chkGeenToetsgegevens_CheckedChanged);
            // 
            // panelFlow: per vaardigheid de categorie, de keuzelijst en het opschrift
            // 
            this.panelFlow.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.panelFlow.AutoScroll = true;
            this.panelFlow.FlowDirection = FlowDirection.TopDown;
            this.panelFlow.Location = new Point(0, 28);
            this.panelFlow.Name = "panelFlow";
            this.panelFlow.Size = new Size(680, 450);
            this.panelFlow.TabIndex = 1;
            this.panelFlow.WrapContents = false;
            this.panelFlow.Controls.Add(this.chkGeenToetsgegevens);
            this.categorieen = new PeriodenToetsControl[]
            {
                categorie(ToetsCategorie.FonologischeVaardigheden, LijstDataItem.BeginnendeGeletterdheid_FonologischBewustzijn, "Fonologische vaardigheden"),
                categorie(ToetsCategorie.KoppelingGrafeemFoneem, LijstDataItem.BeginnendeGeletterdheid_ProductieveLetterkennis, "Koppeling grafeem-foneem"),
                categorie(ToetsCategorie.KoppelingFoneemGrafeem, LijstDataItem.GeletterdheidManipuleren, "Koppeling foneem-grafeem"),
                categorie(ToetsCategorie.TekstLezen, LijstDataItem.TechnischLezen, "Tekst lezen"),
                categorie(ToetsCategorie.BegrijpendLezen, LijstDataItem.LezenBegrijpend, "Begrijpend lezen"),
                categorie(ToetsCategorie.BegrijpendLuisteren, LijstDataItem.Luisteren, "Begrijpend luisteren"),
                categorie(ToetsCategorie.Woordenschat, LijstDataItem.Woordenschat, "Woordenschat"),
                categorie(ToetsCategorie.AndersNl, LijstDataItem.ToetsenAnders, "Anders, namelijk")
            };
            // 
            // s05OnderbouwingAchterstandAanvullend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelFlow);
            this.Controls.Add(this.label3);
            this.Name = "s05OnderbouwingAchterstandAanvullend";
            this.Size = new Size(680, 482);
            this.panelFlow.ResumeLayout(false);
            this.panelFlow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each control is added to panelFlow after the check box, so the flow shows the check box
        /// and then the categories in array order. Its name uses the enum name, e.g.
        /// "ptcTekstLezen".
        /// </summary>
        private PeriodenToetsControl categorie(ToetsCategorie Categorie, LijstDataItem Lijst, string Caption)
        {
            PeriodenToetsControl ptc = new PeriodenToetsControl();
            ptc.Name = "ptc" + Categorie;
            ptc.ToetsCategorie = Categorie;
            ptc.ToetsLijst = Lijst;
            ptc.Caption = Caption;
            ptc.CheckedChanged += new EventHandler(this.categorie_CheckedChanged);
            this.panelFlow.Controls.Add(ptc);
            return ptc;
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s05_OnderbouwingAchterstandAanvullend; }
        }

        /// <summary>
        /// Focus op de eerste aangekruiste vaardigheid met onvolledige toetsen, of op "geen" als
        /// er niets is gekozen.
        /// </summary>
        public override void FocusInvalidField()
        {
            bool gekozen = chkGeenToetsgegevens.Checked;
            foreach (PeriodenToetsControl ptc in categorieen)
            {
                if (!ptc.Checked)
                    continue;
                // Any checked category counts as an answer, whether or not its tests are complete.
                gekozen = true;
                ToetsCategorie c = ptc.ToetsCategorie;
                // Dereferences Periode1 to Periode3, so each must be non-null whenever a category
                // is checked. A category is invalid when its test list is incomplete in any one of
                // the three periods.
                if (!ptc.Leerling.Periode1.GetToetsList(c).IsComplete || !ptc.Leerling.Periode2.GetToetsList(c).IsComplete || !ptc.Leerling.Periode3.GetToetsList(c).IsComplete)
                {
                    ptc.FocusInvalidField();
                    return;
                }
            }
            // Reached only when no checked category is incomplete; focus goes to the check box
            // only if nothing at all was chosen.
            if (!gekozen)
                chkGeenToetsgegevens.Focus();
        }

        public override void ShowLeerlingData(Leerling L)
        {
            foreach (PeriodenToetsControl ptc in categorieen)
                ptc.Leerling = L;
            // The Leerling is assigned first. Setting the check box to true then runs its handler,
            // which unchecks every category.
            chkGeenToetsgegevens.Checked = L.GeenToetsgegevens == true;
        }

        public override void UpdateLeerlingData(Leerling L)
        {
            // de toetsen zelf staan al in de toetsperioden van de leerling
            L.GeenToetsgegevens = chkGeenToetsgegevens.Checked;
        }

        private void chkGeenToetsgegevens_CheckedChanged(object sender, EventArgs e)
        {
            if (chkGeenToetsgegevens.Checked)
            {
                // Each category then raises CheckedChanged with Checked false, which
                // categorie_CheckedChanged ignores, so the two handlers do not loop.
                foreach (PeriodenToetsControl ptc in categorieen)
                    ptc.Checked = false;
            }
        }

        private void categorie_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a category leaves the check box as it is. Checking one clears the check
            // box, whose handler does nothing on false.
            if (((PeriodenToetsControl)sender).Checked)
                chkGeenToetsgegevens.Checked = false;
        }
    }
}
