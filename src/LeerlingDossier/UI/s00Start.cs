/*
 * Start page listing every student of the Dossier singleton, sorted by name, with the active
 * student shown bold and selected. New, Open and Delete change Dossier.Instance.Leerlingen or
 * ActiveLeerling and then go through maakActief, which redraws the list and calls UpdateActivity.
 * New and Open first ask the hosting Main form to handle unsaved changes and stop if it returns
 * false. Export and import write or read a single student file with the current password hash, and
 * the password group replaces that hash and saves the dossier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// User control s00 Leerlingdossier: de leerlingen van het dossier, uitwisselen van een
    /// leerling via een bestand en het wachtwoord van het dossier.
    /// </summary>
    public class s00Start : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private ListView lvLeerlingen;
        private ColumnHeader colNaam;
        private ColumnHeader colGeboortedatum;
        private ColumnHeader colGroepsverloop;
        private Button btnNieuw;
        private Button btnOpenen;
        private Button btnVerwijderen;
        private Button btnExporteren;
        private Button btnImporteren;
        private GroupBox grpWachtwoord;
        private Label label1;
        private Label label2;
        private TextBox txtWachtwoord1;
        private TextBox txtWachtwoord2;
        private Button btnWachtwoord;
        private Label lblWachtwoordMelding;

        public s00Start()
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
        /// Shared factory for the five action buttons in the right-hand column: all sit at x 470
        /// with size 110 by 25, and only name, text, vertical position and click handler differ.
        /// </summary>
        private static Button knop(string Naam, string Text, int Y, EventHandler Click)
        {
            Button btn = new Button() { Name = Naam, Text = Text, Location = new Point(470, Y), Size = new Size(110, 25), UseVisualStyleBackColor = true };
            btn.Click += Click;
            return btn;
        }

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.lvLeerlingen = new ListView();
            this.colNaam = new ColumnHeader();
            this.colGeboortedatum = new ColumnHeader();
            this.colGroepsverloop = new ColumnHeader();
            this.btnNieuw = knop("btnNieuw", "Nieuw", 30, this.btnNieuw_Click);
            this.btnOpenen = knop("btnOpenen", "Openen", 60, this.btnOpenen_Click);
            this.btnVerwijderen = knop("btnVerwijderen", "Verwijderen", 90, this.btnVerwijderen_Click);
            this.btnExporteren = knop("btnExporteren", "Exporteren...", 140, this.btnExporteren_Click);
            this.btnImporteren = knop("btnImporteren", "Importeren...", 170, this.btnImporteren_Click);
            this.grpWachtwoord = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtWachtwoord1 = new TextBox();
            this.txtWachtwoord2 = new TextBox();
            this.btnWachtwoord = new Button();
            this.lblWachtwoordMelding = new Label();
            this.grpWachtwoord.SuspendLayout();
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
            this.label3.Text = "Leerlingdossier";
            // 
            // lvLeerlingen
            // 
            this.lvLeerlingen.Columns.AddRange(new ColumnHeader[] { this.colNaam, this.colGeboortedatum, this.colGroepsverloop });
            this.lvLeerlingen.FullRowSelect = true;
            this.lvLeerlingen.HideSelection = false;
            this.lvLeerlingen.Location = new Point(7, 30);
            this.lvLeerlingen.MultiSelect = false;
            this.lvLeerlingen.Name = "lvLeerlingen";
            this.lvLeerlingen.Size = new Size(450, 250);
            this.lvLeerlingen.TabIndex = 1;
            this.lvLeerlingen.View = View.Details;
            this.lvLeerlingen.DoubleClick += new EventHandler(this.btnOpenen_Click);
            this.colNaam.Text = "Naam";
            this.colNaam.Width = 220;
            this.colGeboortedatum.Text = "Geboortedatum";
            this.colGeboortedatum.Width = 100;
            this.colGroepsverloop.Text = "Groepsverloop";
            this.colGroepsverloop.Width = 120;
            // 
            // grpWachtwoord
            // 
            this.grpWachtwoord.Controls.Add(this.label1);
            this.grpWachtwoord.Controls.Add(this.txtWachtwoord1);
            this.grpWachtwoord.Controls.Add(this.label2);
            this.grpWachtwoord.Controls.Add(this.txtWachtwoord2);
            this.grpWachtwoord.Controls.Add(this.btnWachtwoord);
            this.grpWachtwoord.Controls.Add(this.lblWachtwoordMelding);
            this.grpWachtwoord.Location = new Point(7, 295);
            this.grpWachtwoord.Name = "grpWachtwoord";
            this.grpWachtwoord.Size = new Size(450, 130);
            this.grpWachtwoord.TabIndex = 7;
            this.grpWachtwoord.TabStop = false;
            this.grpWachtwoord.Text = "Wachtwoord van het dossier";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 25);
            this.label1.Text = "Nieuw wachtwoord:";
            this.txtWachtwoord1.Location = new Point(150, 22);
            this.txtWachtwoord1.Name = "txtWachtwoord1";
            this.txtWachtwoord1.Size = new Size(180, 20);
            this.txtWachtwoord1.UseSystemPasswordChar = true;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 51);
            this.label2.Text = "Herhaal wachtwoord:";
            this.txtWachtwoord2.Location = new Point(150, 48);
            this.txtWachtwoord2.Name = "txtWachtwoord2";
            this.txtWachtwoord2.Size = new Size(180, 20);
            this.txtWachtwoord2.UseSystemPasswordChar = true;
            this.btnWachtwoord.Location = new Point(150, 74);
            this.btnWachtwoord.Name = "btnWachtwoord";
            this.btnWachtwoord.Size = new Size(180, 25);
            this.btnWachtwoord.Text = "Wachtwoord instellen";
            this.btnWachtwoord.UseVisualStyleBackColor = true;
            this.btnWachtwoord.Click += new EventHandler(this.btnWachtwoord_Click);
            this.lblWachtwoordMelding.AutoSize = true;
            this.lblWachtwoordMelding.Location = new Point(10, 106);
            this.lblWachtwoordMelding.Name = "lblWachtwoordMelding";
            // 
            // s00Start
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] { this.label3, this.lvLeerlingen, this.btnNieuw, this.btnOpenen, this.btnVerwijderen,
                this.btnExporteren, this.btnImporteren, this.grpWachtwoord });
            this.Name = "s00Start";
            this.Size = new Size(588, 440);
            this.grpWachtwoord.ResumeLayout(false);
            this.grpWachtwoord.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s00_Start; }
        }

        /// <summary>
        /// The passed student is ignored and the list is rebuilt from the dossier, because this
        /// page shows all students, not one.
        /// </summary>
        public override void ShowLeerlingData(Leerling L)
        {
            toonLeerlingen();
        }

        /// <summary>
        /// De leerlingen op naam gesorteerd; de actieve leerling vet en geselecteerd.
        /// </summary>
        private void toonLeerlingen()
        {
            // Sorting a copy leaves the order of Dossier.Instance.Leerlingen itself unchanged.
            List<Leerling> leerlingen = new List<Leerling>(Dossier.Instance.Leerlingen);
            leerlingen.Sort(new SortComparer<Leerling>(TypeDescriptor.GetProperties(typeof(Leerling))["Naam"], ListSortDirection.Ascending));

            lvLeerlingen.Items.Clear();
            foreach (Leerling L in leerlingen)
            {
                // A student without a name shows "(nieuwe leerling)", and an unset birth date
                // (DateTime.MinValue) shows an empty cell, so new students still get a readable
                // row.
                ListViewItem item = new ListViewItem(new string[] { string.IsNullOrEmpty(L.Naam) ? "(nieuwe leerling)" : L.Naam,
                    L.Geboortedatum == DateTime.MinValue ? string.Empty : L.Geboortedatum.ToShortDateString(), L.Groepsverloop });
                // The Leerling instance is kept in Tag, and geselecteerd reads it back, so the
                // handlers act on the same object that sits in the dossier list.
                item.Tag = L;
                // Students are compared by reference, so two with equal data stay distinct and
                // only the active instance is marked.
                if (ReferenceEquals(L, Dossier.Instance.ActiveLeerling))
                {
                    item.Font = new Font(lvLeerlingen.Font, FontStyle.Bold);
                    item.Selected = true;
                }
                lvLeerlingen.Items.Add(item);
            }
        }

        private Leerling geselecteerd
        {
            // Returns null when nothing is selected; because MultiSelect is off, at most one item
            // can be selected.
            get { return lvLeerlingen.SelectedItems.Count == 0 ? null : (Leerling)lvLeerlingen.SelectedItems[0].Tag; }
        }

        private Main main
        {
            // The cast requires this control to sit on a Main form; New and Open rely on it to
            // call WijzigingenAfhandelen.
            get { return (Main)FindForm(); }
        }

        private void maakActief(Leerling L)
        {
            // The active student is set before the redraw, so toonLeerlingen already marks the new
            // one in bold.
            Dossier.Instance.ActiveLeerling = L;
            toonLeerlingen();
            UpdateActivity();
        }

        /// <summary>
        /// Een nieuwe leerling met de school van het dossier, na de vraag of wijzigingen van de
        /// actieve leerling moeten worden opgeslagen.
        /// </summary>
        private void btnNieuw_Click(object sender, EventArgs e)
        {
            // A false result from WijzigingenAfhandelen cancels the action and leaves the current
            // student active.
            if (!main.WijzigingenAfhandelen())
                return;
            Leerling L = new Leerling() { School = Dossier.Instance.School };
            Dossier.Instance.Leerlingen.Add(L);
            maakActief(L);
        }

        private void btnOpenen_Click(object sender, EventArgs e)
        {
            Leerling L = geselecteerd;
            // Double-clicking the list also lands here. An empty selection, or the student who is
            // already active, does nothing, and thanks to short-circuit evaluation
            // WijzigingenAfhandelen is only asked when a different student is chosen.
            if (L != null && !ReferenceEquals(L, Dossier.Instance.ActiveLeerling) && main.WijzigingenAfhandelen())
                maakActief(L);
        }

        private void btnVerwijderen_Click(object sender, EventArgs e)
        {
            Leerling L = geselecteerd;
            if (L == null || MessageBox.Show("Weet u zeker dat u de gegevens van " + L.Naam + " wilt verwijderen?", "Verwijderen",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Removing by reference deletes exactly this instance, even if another student has the
            // same name or data, and the dossier is saved right away.
            Dossier.Instance.Leerlingen.RemoveAll(x => ReferenceEquals(x, L));
            Dossier.Save();
            // If the deleted student was the active one, no student is active afterwards;
            // otherwise the current active student is passed again, only to redraw the list.
            maakActief(ReferenceEquals(L, Dossier.Instance.ActiveLeerling) ? null : Dossier.Instance.ActiveLeerling);
        }

        private void btnExporteren_Click(object sender, EventArgs e)
        {
            Leerling L = geselecteerd;
            if (L == null)
                return;

            SaveFileDialog dlg = new SaveFileDialog() { Filter = "Leerlinggegevens (*.bin)|*.bin", FileName = L.Naam };
            if (dlg.ShowDialog() == DialogResult.OK)
                DossierStorage.SaveLeerling(L, dlg.FileName, Dossier.PasswordHash);
        }

        /// <summary>
        /// Een geïmporteerde leerling deelt de school van het dossier en wordt direct opgeslagen.
        /// </summary>
        private void btnImporteren_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "Leerlinggegevens (*.bin)|*.bin" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // Any exception from loading, adding or saving gets the same message and leaves
                // ActiveLeerling unchanged; if Save throws, the student has already been added to
                // the list.
                Leerling L = DossierStorage.LoadLeerling(dlg.FileName, Dossier.PasswordHash);
                // The School stored in the file is replaced by the dossier's School, as is done
                // for a new student.
                L.School = Dossier.Instance.School;
                Dossier.Instance.Leerlingen.Add(L);
                Dossier.Save();
                toonLeerlingen();
            }
            catch (Exception)
            {
                MessageBox.Show("Het bestand kan niet worden ingelezen.", "Importeren", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Het nieuwe wachtwoord moet twee keer gelijk zijn ingetypt; daarna wordt het dossier
        /// ermee opgeslagen. Een leeg wachtwoord betekent geen wachtwoord.
        /// </summary>
        private void btnWachtwoord_Click(object sender, EventArgs e)
        {
            // When the two entries differ, nothing is changed and both boxes keep their text so
            // the user can correct them.
            if (txtWachtwoord1.Text != txtWachtwoord2.Text)
            {
                lblWachtwoordMelding.Text = "De wachtwoorden zijn niet gelijk.";
                return;
            }

            // The hash replaces Dossier.PasswordHash before Save, so the dossier is written with
            // the new value and later exports use it as well.
            Dossier.PasswordHash = Crypto.GetPasswordHash(txtWachtwoord1.Text);
            Dossier.Save();
            // Both boxes are cleared only after a successful change, so the typed password does
            // not stay in the form.
            txtWachtwoord1.Text = txtWachtwoord2.Text = string.Empty;
            lblWachtwoordMelding.Text = "Het wachtwoord is ingesteld.";
        }
    }
}
