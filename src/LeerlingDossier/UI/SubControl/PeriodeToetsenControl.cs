/*
 * Edits the tests of one test moment, with one ToetsControl per Toets stacked under fixed column
 * headings. Periode and ToetsLijst are stored and pushed into every existing row when set, and
 * toonToetsen hands them to each row it creates, so they work whether they are set before or after
 * Toetsen. Adding and deleting change the ToetsList in place and then rebuild all rows from it, so
 * the list object passed to Toetsen is the one that ends up holding the edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI.SubControl
{
    /// <summary>
    /// De toetsen van één toetsmoment: een ToetsControl per toets en een knop om een toets toe te
    /// voegen. Elke wijziging komt direct in de toetslijst terecht.
    /// </summary>
    public class PeriodeToetsenControl : UserControl
    {
        private IContainer components;
        private Label lblCaption;
        private Label lblPeriode;
        private FlowLayoutPanel panelToetsen;
        private Button btnToevoegen;

        private ToetsPeriode periode;
        private ToetsList toetsen;
        private LijstDataItem toetsLijst;

        public PeriodeToetsenControl()
        {
            InitializeComponent();

            // Kopjes boven de kolommen van ToetsControl
            string[] koppen = { "Gebruikte toets(versie)", "Afnamedatum", "Afgenomen door", "Score", "Niveau" };
            // Offsets are added to a margin of 6, matching panelToetsen at x 6, so each heading
            // lines up with its ToetsControl column; for example, "Score" sits at 6 + 476 = 482.
            // Both arrays must stay the same length because kolommen is indexed with the bounds of
            // koppen.
            int[] kolommen = { 0, 238, 358, 476, 530 };
            for (int i = 0; i < koppen.Length; i++)
                this.Controls.Add(new Label() { AutoSize = true, Text = koppen[i], Location = new System.Drawing.Point(6 + kolommen[i], 28) });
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblPeriode = new System.Windows.Forms.Label();
            this.panelToetsen = new System.Windows.Forms.FlowLayoutPanel();
            this.btnToevoegen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(3, 5);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TabIndex = 0;
            // 
            // lblPeriode
            // 
            this.lblPeriode.AutoSize = true;
            this.lblPeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode.Location = new System.Drawing.Point(130, 5);
            this.lblPeriode.Name = "lblPeriode";
            this.lblPeriode.TabIndex = 1;
            // 
            // panelToetsen
            // 
            this.panelToetsen.AutoSize = true;
            this.panelToetsen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelToetsen.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelToetsen.Location = new System.Drawing.Point(6, 45);
            this.panelToetsen.Name = "panelToetsen";
            this.panelToetsen.TabIndex = 3;
            this.panelToetsen.WrapContents = false;
            // 
            // btnToevoegen
            // 
            this.btnToevoegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToevoegen.Location = new System.Drawing.Point(590, 2);
            this.btnToevoegen.Name = "btnToevoegen";
            this.btnToevoegen.Size = new System.Drawing.Size(23, 24);
            this.btnToevoegen.TabIndex = 4;
            this.btnToevoegen.Text = "+";
            this.btnToevoegen.UseVisualStyleBackColor = true;
            this.btnToevoegen.Click += new System.EventHandler(this.btnToevoegen_Click);
            // 
            // PeriodeToetsenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnToevoegen);
            this.Controls.Add(this.panelToetsen);
            this.Controls.Add(this.lblPeriode);
            this.Controls.Add(this.lblCaption);
            this.Name = "PeriodeToetsenControl";
            this.Size = new System.Drawing.Size(631, 114);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public String Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>
        /// De toetsperiode van dit moment; wordt aan elke toets doorgegeven.
        /// </summary>
        public ToetsPeriode Periode
        {
            get { return periode; }
            set
            {
                periode = value;
                lblPeriode.Text = periode == null ? string.Empty : UIHelper.GetPeriodeText(periode);
                // The foreach casts every child of panelToetsen to ToetsControl, so only
                // ToetsControl rows may be placed in that panel.
                foreach (ToetsControl tc in panelToetsen.Controls)
                    tc.Periode = periode;
            }
        }

        /// <summary>
        /// De keuzelijst met toetsen; wordt aan elke toets doorgegeven.
        /// </summary>
        public LijstDataItem ToetsLijst
        {
            get { return toetsLijst; }
            set
            {
                toetsLijst = value;
                foreach (ToetsControl tc in panelToetsen.Controls)
                    tc.ToetsLijst = toetsLijst;
            }
        }

        /// <summary>
        /// De toetsen van dit moment; zonder lijst begint het moment met één lege toets.
        /// </summary>
        public ToetsList Toetsen
        {
            get { return toetsen; }
            set
            {
                toetsen = value;
                // A null list is replaced by a new list holding one empty Toets, so the moment
                // always shows a row to fill in and the add and delete handlers have a list to
                // work on.
                if (toetsen == null)
                {
                    toetsen = new ToetsList();
                    toetsen.Add(new Toets());
                }
                toonToetsen();
            }
        }

        /// <summary>
        /// Focus op de eerste toets die niet volledig is ingevuld.
        /// </summary>
        public void FocusInvalidField()
        {
            foreach (ToetsControl tc in panelToetsen.Controls)
            {
                // Rows are checked in display order, which is list order, and only the first
                // incomplete one gets focus; if every row is complete, nothing is focused.
                if (!tc.Toets.IsComplete)
                {
                    tc.FocusInvalidField();
                    return;
                }
            }
        }

        private void toonToetsen()
        {
            panelToetsen.SuspendLayout();
            // Disposing a control also removes it from its parent's Controls, so index 0 keeps
            // pointing at the next old row and the loop ends when the panel is empty.
            while (panelToetsen.Controls.Count > 0)
                panelToetsen.Controls[0].Dispose();

            foreach (Toets t in toetsen)
            {
                ToetsControl tc = new ToetsControl();
                tc.MinimumSize = new System.Drawing.Size(615, 28);
                tc.ToetsLijst = toetsLijst;
                tc.Periode = periode;
                tc.Toets = t;
                // Only a list of more than one Toets gets removable rows; because every add or
                // delete rebuilds all rows, this is recomputed for each of them.
                tc.AllowRemove = toetsen.Count > 1;
                // Each row is newly created, so this subscription is never doubled, and the old
                // rows go away with the disposal above.
                tc.DeleteRequested += toets_DeleteRequested;
                panelToetsen.Controls.Add(tc);
            }
            panelToetsen.ResumeLayout();
        }

        private void btnToevoegen_Click(object sender, EventArgs e)
        {
            toetsen.Add(new Toets());
            toonToetsen();
        }

        private void toets_DeleteRequested(object sender, EventArgs e)
        {
            // A row's index in the panel equals its Toets's index in the list, because rows are
            // added in list order and every change rebuilds them all; for example, deleting the
            // third row removes toetsen[2].
            toetsen.RemoveAt(panelToetsen.Controls.IndexOf((Control)sender));
            toonToetsen();
        }
    }
}
