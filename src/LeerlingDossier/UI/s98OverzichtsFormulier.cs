/*
 * A user control that, on a button click, has Report.Generate write the active pupil's overview as
 * a PDF, shows that file's full path, calls UpdateActivity and then tries to open the file.
 * ShowLeerlingData only clears the path label, so a path shown for one pupil is gone when another
 * pupil is shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// User control s98 Overzicht: maakt het overzicht van de actieve leerling als pdf.
    /// </summary>
    public class s98OverzichtsFormulier : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private Label label1;
        private Button btnOverzicht;
        private Label lblBestand;

        public s98OverzichtsFormulier()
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
            this.btnOverzicht = new Button();
            this.lblBestand = new Label();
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
            this.label3.Text = "Overzicht";
            // 
            // label1
            // 
            this.label1.Location = new Point(4, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(570, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "Maak het overzicht van het leerlingdossier als pdf-bestand, om af te drukken en mee te sturen met de aanmelding.";
            // 
            // btnOverzicht
            // 
            this.btnOverzicht.Location = new Point(7, 66);
            this.btnOverzicht.Name = "btnOverzicht";
            this.btnOverzicht.Size = new Size(150, 25);
            this.btnOverzicht.TabIndex = 2;
            this.btnOverzicht.Text = "Overzicht maken";
            this.btnOverzicht.UseVisualStyleBackColor = true;
            this.btnOverzicht.Click += new EventHandler(this.btnOverzicht_Click);
            // 
            // lblBestand
            // 
            this.lblBestand.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.lblBestand.Location = new Point(4, 100);
            this.lblBestand.Name = "lblBestand";
            this.lblBestand.Size = new Size(570, 45);
            this.lblBestand.TabIndex = 3;
            // 
            // s98OverzichtsFormulier
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblBestand);
            this.Controls.Add(this.btnOverzicht);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "s98OverzichtsFormulier";
            this.Size = new Size(588, 374);
            this.ResumeLayout(false);
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s98_OverzichtsFormulier; }
        }

        public override void ShowLeerlingData(Leerling L)
        {
            lblBestand.Text = string.Empty;
        }

        private void btnOverzicht_Click(object sender, EventArgs e)
        {
            // A null result ends the handler before the label, UpdateActivity or the open call.
            // Otherwise the result is a name relative to the working directory, as in "Jan
            // Jansen.pdf", so the label shows it through GetFullPath.
            string bestand = Report.Generate(Dossier.Instance.ActiveLeerling);
            if (bestand == null)
                return;

            lblBestand.Text = "Het overzicht is opgeslagen als:\n" + Path.GetFullPath(bestand);
            UpdateActivity();
            try
            {
                // Any exception from starting the file is swallowed, so the path in the label
                // stays the only feedback.
                Process.Start(bestand);
            }
            catch (Exception)
            {
                // geen programma om pdf-bestanden te openen: de melding volstaat
            }
        }
    }
}
