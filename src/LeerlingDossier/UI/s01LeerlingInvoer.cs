/*
 * Builds the input page for a pupil's personal data and the school, and copies values between its
 * controls and a Leerling. Most rows are a label plus a text box made by veld. ShowLeerlingData
 * fills a missing School from Dossier.Instance.School before reading it. UpdateLeerlingData writes
 * into L.School without a null check, so it relies on that having happened for the same Leerling
 * first. The "Andere stoornis" answer has three states: yes, no, or neither radio button chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// User control s01 Leerlinggegevens: de leerling en de school die de leerlingen van het dossier delen.
    /// </summary>
    public class s01LeerlingInvoer : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private GroupBox grpLeerling;
        private GroupBox grpSchool;
        private TextBox txtNaam;
        private DateTimePicker dtmGeboortedatum;
        private TextBox txtGroepsverloop;
        private Panel panelStoornis;
        private RadioButton rbStoornisJa;
        private RadioButton rbStoornisNee;
        private TextBox txtStoornisOmschrijving;
        private TextBox txtSchoolNaam;
        private TextBox txtAdres;
        private TextBox txtPostcode;
        private TextBox txtPlaats;
        private TextBox txtTelefoonnummer;
        private TextBox txtBRIN;
        private TextBox txtContactPersoon;
        private TextBox txtNaamDirecteur;

        public s01LeerlingInvoer()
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

        /// <summary>
        /// Een label met daarnaast een invoerveld, op regel y van de groep.
        /// </summary>
        private static TextBox veld(GroupBox Groep, string Naam, string Label, int Y)
        {
            Groep.Controls.Add(new Label() { AutoSize = true, Text = Label, Location = new Point(10, Y + 3) });
            TextBox txt = new TextBox() { Name = Naam, Location = new Point(150, Y), Size = new Size(400, 20), MaxLength = 100 };
            Groep.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.grpLeerling = new GroupBox();
            this.grpSchool = new GroupBox();
            this.dtmGeboortedatum = new DateTimePicker();
            this.panelStoornis = new Panel();
            this.rbStoornisJa = new RadioButton();
            this.rbStoornisNee = new RadioButton();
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
            this.label3.Text = "Leerlinggegevens";
            // 
            // grpLeerling
            // 
            this.grpLeerling.Location = new Point(7, 28);
            this.grpLeerling.Name = "grpLeerling";
            this.grpLeerling.Size = new Size(570, 185);
            this.grpLeerling.TabIndex = 1;
            this.grpLeerling.TabStop = false;
            this.grpLeerling.Text = "Gegevens leerling";
            this.txtNaam = veld(this.grpLeerling, "txtNaam", "Naam:", 20);
            this.grpLeerling.Controls.Add(new Label() { AutoSize = true, Text = "Geboortedatum:", Location = new Point(10, 49) });
            this.dtmGeboortedatum.Format = DateTimePickerFormat.Short;
            this.dtmGeboortedatum.Location = new Point(150, 46);
            this.dtmGeboortedatum.Name = "dtmGeboortedatum";
            this.dtmGeboortedatum.Size = new Size(120, 20);
            this.grpLeerling.Controls.Add(this.dtmGeboortedatum);
            this.txtGroepsverloop = veld(this.grpLeerling, "txtGroepsverloop", "Groepsverloop:", 72);
            this.grpLeerling.Controls.Add(new Label() { AutoSize = true, Text = "Andere stoornis:", Location = new Point(10, 101) });
            // 
            // panelStoornis
            // 
            this.panelStoornis.Controls.Add(this.rbStoornisJa);
            this.panelStoornis.Controls.Add(this.rbStoornisNee);
            this.panelStoornis.Location = new Point(150, 96);
            this.panelStoornis.Name = "panelStoornis";
            this.panelStoornis.Size = new Size(200, 24);
            this.rbStoornisJa.Location = new Point(0, 2);
            this.rbStoornisJa.Size = new Size(55, 20);
            this.rbStoornisJa.Name = "rbStoornisJa";
            this.rbStoornisJa.Text = "Ja";
            this.rbStoornisJa.CheckedChanged += new EventHandler(this.rbStoornisJa_CheckedChanged);
            this.rbStoornisNee.Location = new Point(60, 2);
            this.rbStoornisNee.Size = new Size(55, 20);
            this.rbStoornisNee.Name = "rbStoornisNee";
            this.rbStoornisNee.Text = "Nee";
            this.grpLeerling.Controls.Add(this.panelStoornis);
            this.txtStoornisOmschrijving = veld(this.grpLeerling, "txtStoornisOmschrijving", "Omschrijving stoornis:", 124);
            this.txtStoornisOmschrijving.Enabled = false;
            // 
            // grpSchool
            // 
            this.grpSchool.Location = new Point(7, 220);
            this.grpSchool.Name = "grpSchool";
            this.grpSchool.Size = new Size(570, 240);
            this.grpSchool.TabIndex = 2;
            this.grpSchool.TabStop = false;
            this.grpSchool.Text = "Gegevens school";
            this.txtSchoolNaam = veld(this.grpSchool, "txtSchoolNaam", "Naam:", 20);
            this.txtAdres = veld(this.grpSchool, "txtAdres", "Adres:", 46);
            this.txtPostcode = veld(this.grpSchool, "txtPostcode", "Postcode:", 72);
            this.txtPlaats = veld(this.grpSchool, "txtPlaats", "Plaats:", 98);
            this.txtTelefoonnummer = veld(this.grpSchool, "txtTelefoonnummer", "Telefoonnummer:", 124);
            this.txtBRIN = veld(this.grpSchool, "txtBRIN", "BRIN:", 150);
            this.txtContactPersoon = veld(this.grpSchool, "txtContactPersoon", "Contactpersoon:", 176);
            this.txtNaamDirecteur = veld(this.grpSchool, "txtNaamDirecteur", "Naam directeur:", 202);
            // 
            // s01LeerlingInvoer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.grpSchool);
            this.Controls.Add(this.grpLeerling);
            this.Controls.Add(this.label3);
            this.Name = "s01LeerlingInvoer";
            this.Size = new Size(588, 470);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s01_LeerlingInvoer; }
        }

        /// <summary>
        /// Focus op het eerste lege verplichte veld, in de volgorde waarin InvoerStatus ze controleert.
        /// </summary>
        public override void FocusInvalidField()
        {
            foreach (Control c in new Control[] { txtNaam, txtGroepsverloop, rbStoornisJa, txtStoornisOmschrijving, txtSchoolNaam, txtAdres,
                txtPostcode, txtPlaats, txtTelefoonnummer, txtBRIN, txtContactPersoon, txtNaamDirecteur })
            {
                // For the radio pair, empty means neither button is checked. For a text box,
                // whitespace-only text counts as empty, and a disabled box is never empty, so the
                // description is skipped unless "Ja" is chosen.
                bool leeg = c == rbStoornisJa ? !rbStoornisJa.Checked && !rbStoornisNee.Checked : c.Enabled && c.Text.Trim() == string.Empty;
                if (leeg)
                {
                    c.Focus();
                    return;
                }
            }
        }

        public override void ShowLeerlingData(Leerling L)
        {
            if (L.School == null)
                L.School = Dossier.Instance.School;

            txtNaam.Text = L.Naam;
            // DateTime.MinValue counts as "not filled in" and shows today instead;
            // UpdateLeerlingData then stores whatever date the picker displays.
            dtmGeboortedatum.Value = L.Geboortedatum != DateTime.MinValue ? L.Geboortedatum : DateTime.Today;
            txtGroepsverloop.Text = L.Groepsverloop;
            // Setting Checked raises rbStoornisJa_CheckedChanged when the value changes, so the
            // description box's Enabled state follows the loaded answer.
            rbStoornisJa.Checked = L.Stoornis == true;
            rbStoornisNee.Checked = L.Stoornis == false;
            txtStoornisOmschrijving.Text = L.StoornisOmschrijving;

            txtSchoolNaam.Text = L.School.Naam;
            txtAdres.Text = L.School.Adres;
            txtPostcode.Text = L.School.Postcode;
            txtPlaats.Text = L.School.Plaats;
            txtTelefoonnummer.Text = L.School.Telefoonnummer;
            txtBRIN.Text = L.School.BRIN;
            txtContactPersoon.Text = L.School.ContactPersoon;
            txtNaamDirecteur.Text = L.School.NaamDirecteur;
        }

        public override void UpdateLeerlingData(Leerling L)
        {
            L.Naam = txtNaam.Text;
            // .Date drops the time of day the picker may carry.
            L.Geboortedatum = dtmGeboortedatum.Value.Date;
            L.Groepsverloop = txtGroepsverloop.Text;
            // Neither button checked stores null. The (bool?) cast lets the nested conditional
            // have a nullable result type.
            L.Stoornis = rbStoornisJa.Checked ? true : rbStoornisNee.Checked ? false : (bool?)null;
            L.StoornisOmschrijving = txtStoornisOmschrijving.Text;

            L.School.Naam = txtSchoolNaam.Text;
            L.School.Adres = txtAdres.Text;
            L.School.Postcode = txtPostcode.Text;
            L.School.Plaats = txtPlaats.Text;
            L.School.Telefoonnummer = txtTelefoonnummer.Text;
            L.School.BRIN = txtBRIN.Text;
            L.School.ContactPersoon = txtContactPersoon.Text;
            L.School.NaamDirecteur = txtNaamDirecteur.Text;
        }

        private void rbStoornisJa_CheckedChanged(object sender, EventArgs e)
        {
            txtStoornisOmschrijving.Enabled = rbStoornisJa.Checked;
        }
    }
}
