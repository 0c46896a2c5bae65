/*
 * Edits a list of InterventieActiviteit objects with one row control per item, and rebuilds all
 * rows whenever the list, the VrijeInvoer mode or the number of items changes. Each row writes its
 * changes straight into its own activiteit, so the list is up to date without a separate save
 * step. Adding appends an empty item; a row asks for its own removal, and its position in
 * panelRijen gives the list index. Completeness and focus both use the rows' OngeldigVeld, checked
 * in display order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI.SubControl
{
    /// <summary>
    /// De activiteiten van één soort begeleiding: een rij per InterventieActiviteit, rijen toe te
    /// voegen en te verwijderen. Met VrijeInvoer (begeleiding door externen) wordt in plaats van
    /// organisatievorm en begeleider gevraagd "Door wie?", dat in Begeleider komt.
    /// </summary>
    public class InterventieActiviteitenControl : UserControl
    {
        private IContainer components;
        private Label lblCaption;
        private Button btnToevoegen;
        private FlowLayoutPanel panelRijen;
        private Label lblOrganisatievorm;
        private Label lblBegeleider;

        /// <summary>
        /// Starts empty so the control works before Activiteiten is set.
        /// </summary>
        private InterventieActiviteitList activiteiten = new InterventieActiviteitList();
        private bool vrijeInvoer;

        public InterventieActiviteitenControl()
        {
            InitializeComponent();

            // The headers are placed in code at x = 3 + offset, so 3, 189 and 265 line up with the
            // row fields at those positions.
            string[] koppen = { "Activiteit", "Per week", "Minuten" };
            int[] kolommen = { 0, 186, 262 };
            for (int i = 0; i < koppen.Length; i++)
                this.Controls.Add(new Label() { AutoSize = true, Text = koppen[i], Location = new Point(3 + kolommen[i], 28) });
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
            this.btnToevoegen = new System.Windows.Forms.Button();
            this.panelRijen = new System.Windows.Forms.FlowLayoutPanel();
            this.lblOrganisatievorm = new System.Windows.Forms.Label();
            this.lblBegeleider = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(0, 5);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TabIndex = 0;
            // 
            // btnToevoegen
            // 
            this.btnToevoegen.Location = new System.Drawing.Point(546, 0);
            this.btnToevoegen.Name = "btnToevoegen";
            this.btnToevoegen.Size = new System.Drawing.Size(23, 24);
            this.btnToevoegen.TabIndex = 1;
            this.btnToevoegen.Text = "+";
            this.btnToevoegen.UseVisualStyleBackColor = true;
            this.btnToevoegen.Click += new System.EventHandler(this.btnToevoegen_Click);
            // 
            // lblOrganisatievorm
            // 
            this.lblOrganisatievorm.AutoSize = true;
            this.lblOrganisatievorm.Location = new System.Drawing.Point(341, 28);
            this.lblOrganisatievorm.Name = "lblOrganisatievorm";
            this.lblOrganisatievorm.TabIndex = 2;
            this.lblOrganisatievorm.Text = "Organisatievorm";
            // 
            // lblBegeleider
            // 
            this.lblBegeleider.AutoSize = true;
            this.lblBegeleider.Location = new System.Drawing.Point(441, 28);
            this.lblBegeleider.Name = "lblBegeleider";
            this.lblBegeleider.TabIndex = 3;
            this.lblBegeleider.Text = "Begeleider";
            // 
            // panelRijen
            // 
            this.panelRijen.AutoSize = true;
            this.panelRijen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRijen.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelRijen.Location = new System.Drawing.Point(0, 44);
            this.panelRijen.Name = "panelRijen";
            this.panelRijen.TabIndex = 4;
            this.panelRijen.WrapContents = false;
            // 
            // InterventieActiviteitenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panelRijen);
            this.Controls.Add(this.lblBegeleider);
            this.Controls.Add(this.lblOrganisatievorm);
            this.Controls.Add(this.btnToevoegen);
            this.Controls.Add(this.lblCaption);
            this.Name = "InterventieActiviteitenControl";
            this.Size = new System.Drawing.Size(572, 75);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public String Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>
        /// Vraagt "Door wie?" (in Begeleider) in plaats van organisatievorm en begeleider.
        /// </summary>
        public bool VrijeInvoer
        {
            get { return vrijeInvoer; }
            set
            {
                vrijeInvoer = value;
                lblOrganisatievorm.Text = vrijeInvoer ? "Door wie?" : "Organisatievorm";
                lblBegeleider.Visible = !vrijeInvoer;
                toonRijen();
            }
        }

        /// <summary>
        /// The setter keeps the caller's list instance: rows edit its items, and adding or removing
        /// changes it directly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InterventieActiviteitList Activiteiten
        {
            get { return activiteiten; }
            set
            {
                activiteiten = value;
                toonRijen();
            }
        }

        /// <summary>
        /// Elke rij heeft een activiteit, beide aantallen boven nul, een begeleider en, waar
        /// gevraagd, een organisatievorm.
        /// </summary>
        public bool IsComplete(bool MetOrganisatievorm)
        {
            // An empty list is never complete, even though it has no invalid row.
            if (activiteiten.Count == 0)
                return false;
            // panelRijen only ever holds ActiviteitRij controls, so the cast in the foreach holds.
            foreach (ActiviteitRij rij in panelRijen.Controls)
            {
                if (rij.OngeldigVeld(MetOrganisatievorm) != null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Focus op het eerste onvolledige veld, in de volgorde van de kolommen.
        /// </summary>
        public void FocusInvalidField(bool MetOrganisatievorm)
        {
            foreach (ActiviteitRij rij in panelRijen.Controls)
            {
                Control veld = rij.OngeldigVeld(MetOrganisatievorm);
                if (veld != null)
                {
                    veld.Focus();
                    return;
                }
            }
        }

        private void toonRijen()
        {
            panelRijen.SuspendLayout();
            // Disposing a control removes it from panelRijen, so the loop ends once all rows are
            // gone.
            while (panelRijen.Controls.Count > 0)
                panelRijen.Controls[0].Dispose();

            foreach (InterventieActiviteit activiteit in activiteiten)
            {
                // Remove buttons show only when there is more than one row, so the last row cannot
                // be removed; the rebuild after each add or remove updates this.
                ActiviteitRij rij = new ActiviteitRij(activiteit, vrijeInvoer, activiteiten.Count > 1);
                rij.VerwijderenGevraagd += rij_VerwijderenGevraagd;
                panelRijen.Controls.Add(rij);
            }
            panelRijen.ResumeLayout();
        }

        private void btnToevoegen_Click(object sender, EventArgs e)
        {
            activiteiten.Add(new InterventieActiviteit());
            toonRijen();
        }

        private void rij_VerwijderenGevraagd(object sender, EventArgs e)
        {
            // The row index equals the list index, because toonRijen adds the rows in list order.
            activiteiten.RemoveAt(panelRijen.Controls.IndexOf((Control)sender));
            toonRijen();
        }

        /// <summary>
        /// Eén rij; elke wijziging komt direct in de activiteit terecht.
        /// </summary>
        private class ActiviteitRij : Panel
        {
            private readonly InterventieActiviteit activiteit;
            private readonly TextBox txtActiviteit = new TextBox() { Location = new Point(3, 3), Size = new Size(180, 20), MaxLength = 100 };
            private readonly NumericUpDown nudAantalPerWeek = new NumericUpDown() { Location = new Point(189, 3), Size = new Size(70, 20), Maximum = 50 };
            private readonly NumericUpDown nudAantalMinuten = new NumericUpDown() { Location = new Point(265, 3), Size = new Size(70, 20), Maximum = 600 };
            private readonly ComboBox cboOrganisatieVorm = new ComboBox() { Location = new Point(341, 3), Size = new Size(94, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            private readonly ComboBox cboBegeleider = new ComboBox() { Location = new Point(441, 3), Size = new Size(100, 21), MaxLength = 100 };
            private readonly Button btnVerwijderen = new Button() { Location = new Point(546, 2), Size = new Size(23, 23), Text = "-" };

            public EventHandler VerwijderenGevraagd;

            public ActiviteitRij(InterventieActiviteit Activiteit, bool VrijeInvoer, bool AllowRemove)
            {
                activiteit = Activiteit;
                Size = new Size(572, 28);

                txtActiviteit.Text = activiteit.Activiteit;
                // Values are clamped to 0..Maximum because NumericUpDown rejects values out of
                // range; 700 minutes shows as 600, while the activiteit keeps 700 until the field
                // is changed.
                nudAantalPerWeek.Value = Math.Max(0, Math.Min(activiteit.AantalPerWeek, nudAantalPerWeek.Maximum));
                nudAantalMinuten.Value = Math.Max(0, Math.Min(activiteit.AantalMinuten, nudAantalMinuten.Maximum));
                cboOrganisatieVorm.Items.AddRange(LijstData.GetLijst(LijstDataItem.Interventie));
                cboOrganisatieVorm.SelectedItem = activiteit.OrganisatieVorm;
                cboOrganisatieVorm.Visible = !VrijeInvoer;
                if (VrijeInvoer)
                {
                    // In Simple style the begeleider box becomes free text spanning both columns,
                    // where the hidden organisatievorm box would be.
                    cboBegeleider.DropDownStyle = ComboBoxStyle.Simple;
                    cboBegeleider.Bounds = new Rectangle(341, 3, 200, 20);
                }
                else
                {
                    // Every AfgenomenDoor entry except "Anders nl..." is offered; the box also
                    // accepts typed text.
                    foreach (string begeleider in LijstData.GetLijst(LijstDataItem.AfgenomenDoor))
                        if (begeleider != "Anders nl...")
                            cboBegeleider.Items.Add(begeleider);
                }
                cboBegeleider.Text = activiteit.Begeleider;
                btnVerwijderen.Visible = AllowRemove;

                // The handlers are attached after the fields are filled, so the initial values are
                // not written back into the activiteit.
                txtActiviteit.TextChanged += delegate { activiteit.Activiteit = txtActiviteit.Text; };
                nudAantalPerWeek.ValueChanged += delegate { activiteit.AantalPerWeek = (int)nudAantalPerWeek.Value; };
                nudAantalMinuten.ValueChanged += delegate { activiteit.AantalMinuten = (int)nudAantalMinuten.Value; };
                cboOrganisatieVorm.SelectedIndexChanged += delegate { activiteit.OrganisatieVorm = (string)cboOrganisatieVorm.SelectedItem; };
                cboBegeleider.TextChanged += delegate { activiteit.Begeleider = cboBegeleider.Text; };
                btnVerwijderen.Click += delegate { if (VerwijderenGevraagd != null) VerwijderenGevraagd(this, EventArgs.Empty); };

                Controls.AddRange(new Control[] { txtActiviteit, nudAantalPerWeek, nudAantalMinuten, cboOrganisatieVorm, cboBegeleider, btnVerwijderen });
            }

            /// <summary>
            /// Het eerste veld dat nog niet is ingevuld, of null als de rij volledig is.
            /// </summary>
            public Control OngeldigVeld(bool MetOrganisatievorm)
            {
                // Fields are checked in column order, so FocusInvalidField lands on the leftmost
                // missing one; organisatievorm counts only when MetOrganisatievorm is true, and a
                // count must be at least 1.
                if (activiteit.Activiteit == null || activiteit.Activiteit.Trim() == string.Empty)
                    return txtActiviteit;
                if (activiteit.AantalPerWeek <= 0)
                    return nudAantalPerWeek;
                if (activiteit.AantalMinuten <= 0)
                    return nudAantalMinuten;
                if (MetOrganisatievorm && (activiteit.OrganisatieVorm == null || activiteit.OrganisatieVorm.Trim() == string.Empty))
                    return cboOrganisatieVorm;
                if (activiteit.Begeleider == null || activiteit.Begeleider.Trim() == string.Empty)
                    return cboBegeleider;
                return null;
            }
        }
    }
}
