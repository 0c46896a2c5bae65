/*
 * Shows one screen per dossier step next to the side menu, and creates each screen only once so
 * later visits reuse it. A menu click first copies the open screen's input into the active
 * leerling and writes the temporary dossier, then shows the chosen screen filled with that
 * leerling's data. Every input change works out the menu state again from a trial copy of the
 * leerling, so a step unlocks as soon as the input allows it. A copy of the last saved leerling is
 * used to detect changes; on closing, the user can save, discard (restoring that copy) or cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LeerlingDossier.Data;
using LeerlingDossier.UI;
using LeerlingDossier.UI.SubControl;

namespace LeerlingDossier
{
    /// <summary>
    /// Hoofdvenster: het zijmenu, het scherm van de gekozen stap en de knop Opslaan.
    /// </summary>
    public class Main : Form
    {
        private IContainer components;
        private Menu menu;
        private Panel panelScherm;
        private Panel panelKnoppen;
        private Button btnOpslaan;

        /// <summary>
        /// Screens are cached per step, so each screen keeps its controls and event subscriptions
        /// between visits.
        /// </summary>
        private Dictionary<DossierActivity, BaseUserControl> schermen = new Dictionary<DossierActivity, BaseUserControl>();
        private BaseUserControl huidigScherm;
        // laatst opgeslagen toestand van de actieve leerling
        private Leerling opgeslagenLeerling;
        /// <summary>
        /// The leerling that opgeslagenLeerling belongs to; scherm_ActivityUpdate compares it by
        /// reference to notice that a screen has made another leerling active.
        /// </summary>
        private Leerling actieveLeerling;
        // het scherm krijgt de gegevens van de leerling: geen invoer van de gebruiker
        private bool toont;

        public Main()
        {
            InitializeComponent();
            this.Text += " " + HelperClass.GetVersionString();

            // Een hersteld tijdelijk dossier is nog niet opgeslagen
            actieveLeerling = Dossier.Instance.ActiveLeerling;
            // With a temp dossier present, no saved copy is kept, so choosing No in
            // WijzigingenAfhandelen then has nothing to restore.
            opgeslagenLeerling = (actieveLeerling == null || Dossier.TempDossierExists) ? null : actieveLeerling.GetCopy();
            toonScherm(DossierActivity.s00_Start);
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
            this.menu = new LeerlingDossier.Menu();
            this.panelScherm = new System.Windows.Forms.Panel();
            this.panelKnoppen = new System.Windows.Forms.Panel();
            this.btnOpslaan = new System.Windows.Forms.Button();
            this.panelKnoppen.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(203, 700);
            this.menu.TabIndex = 0;
            this.menu.MenuClick += new LeerlingDossier.Data.ActivityHandler(this.menu_MenuClick);
            // 
            // panelScherm
            // 
            this.panelScherm.AutoScroll = true;
            this.panelScherm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScherm.Name = "panelScherm";
            this.panelScherm.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.panelScherm.TabIndex = 1;
            // 
            // panelKnoppen
            // 
            this.panelKnoppen.Controls.Add(this.btnOpslaan);
            this.panelKnoppen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelKnoppen.Name = "panelKnoppen";
            this.panelKnoppen.Size = new System.Drawing.Size(897, 40);
            this.panelKnoppen.TabIndex = 2;
            // 
            // btnOpslaan
            // 
            this.btnOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpslaan.Location = new System.Drawing.Point(790, 8);
            this.btnOpslaan.Name = "btnOpslaan";
            this.btnOpslaan.Size = new System.Drawing.Size(95, 25);
            this.btnOpslaan.TabIndex = 0;
            this.btnOpslaan.Text = "Opslaan";
            this.btnOpslaan.UseVisualStyleBackColor = true;
            this.btnOpslaan.Click += new System.EventHandler(this.btnOpslaan_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 740);
            this.Controls.Add(this.panelScherm);
            this.Controls.Add(this.panelKnoppen);
            this.Controls.Add(this.menu);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leerlingdossier Dyslexie";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.panelKnoppen.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Any step without its own case, including None and s98_OverzichtsFormulier, gets the
        /// overview form.
        /// </summary>
        private BaseUserControl maakScherm(DossierActivity Activity)
        {
            switch (Activity)
            {
                case DossierActivity.s00_Start:
                    return new s00Start();
                case DossierActivity.s01_LeerlingInvoer:
                    return new s01LeerlingInvoer();
                case DossierActivity.s02_Beschrijving:
                    return new s02Beschrijving();
                case DossierActivity.s03_Toetsgegevens:
                    return new s03Toetsgegevens();
                case DossierActivity.s04_OnderbouwingAchterstand:
                    return new s04OnderbouwingAchterstand();
                case DossierActivity.s05_OnderbouwingAchterstandAanvullend:
                    return new s05OnderbouwingAchterstandAanvullend();
                case DossierActivity.s06_OnderbouwingHardnekkigheid:
                    return new s06OnderbouwingHardnekkigheid();
                case DossierActivity.s07_OnderbouwingHardnekkigheidPeriode2:
                    return new s07OnderbouwingHardnekkigheidP2();
                case DossierActivity.s08_AanvullendeObservatie:
                    return new s08AanvullendeObservatie();
                default:
                    return new s98OverzichtsFormulier();
            }
        }

        /// <summary>
        /// Toont het scherm van de stap met de gegevens van de actieve leerling.
        /// </summary>
        private void toonScherm(DossierActivity Activity)
        {
            BaseUserControl scherm;
            if (!schermen.TryGetValue(Activity, out scherm))
            {
                // AutoScroll, Dock and the ActivityUpdate subscription are set only once, when the
                // screen is first created.
                scherm = maakScherm(Activity);
                scherm.AutoScroll = true;
                scherm.Dock = DockStyle.Fill;
                scherm.ActivityUpdate += new ActivityHandler(this.scherm_ActivityUpdate);
                schermen.Add(Activity, scherm);
            }

            // Clear only detaches the previous screen; it stays in schermen and is shown again
            // later, not disposed.
            panelScherm.Controls.Clear();
            panelScherm.Controls.Add(scherm);
            huidigScherm = scherm;
            LeerlingDossier.Menu.CurrentActivity = Activity;

            // toont makes invoer_Changed ignore the change events that ShowLeerlingData raises
            // while it fills the fields, so loading data is not taken as user input.
            toont = true;
            scherm.ShowLeerlingData(Dossier.Instance.ActiveLeerling);
            toont = false;
            // Subscribing after the data is shown also picks up controls created while showing,
            // such as rebuilt activity rows.
            volgInvoer(scherm);
            scherm.FocusInvalidField();
            updateMenu();
        }

        /// <summary>
        /// Het menu volgt elke wijziging in een invoerveld van het scherm, zodat een volgende stap
        /// beschikbaar wordt zodra de invoer dat toelaat.
        /// </summary>
        private void volgInvoer(Control Parent)
        {
            foreach (Control c in Parent.Controls)
            {
                if (c is TextBox || c is ComboBox)
                {
                    // Removing before adding keeps exactly one subscription, even though
                    // volgInvoer runs on every visit to a cached screen.
                    c.TextChanged -= invoer_Changed;
                    c.TextChanged += invoer_Changed;
                }
                // A ComboBox also passes the test above, so one selection can raise invoer_Changed
                // twice; that only works out the menu state again.
                if (c is ComboBox)
                {
                    ((ComboBox)c).SelectedIndexChanged -= invoer_Changed;
                    ((ComboBox)c).SelectedIndexChanged += invoer_Changed;
                }
                else if (c is CheckBox)
                {
                    ((CheckBox)c).CheckedChanged -= invoer_Changed;
                    ((CheckBox)c).CheckedChanged += invoer_Changed;
                }
                else if (c is RadioButton)
                {
                    ((RadioButton)c).CheckedChanged -= invoer_Changed;
                    ((RadioButton)c).CheckedChanged += invoer_Changed;
                }
                else if (c is NumericUpDown)
                {
                    ((NumericUpDown)c).ValueChanged -= invoer_Changed;
                    ((NumericUpDown)c).ValueChanged += invoer_Changed;
                }
                // Recursion reaches fields inside nested panels and user controls such as
                // CheckText.
                volgInvoer(c);
            }
        }

        /// <summary>
        /// De status komt uit een kopie van de leerling met de invoer van het scherm, zodat een
        /// tussenstand (zoals een andere periode in s03) de leerling zelf niet verandert.
        /// </summary>
        private void invoer_Changed(object sender, EventArgs e)
        {
            // Nothing is checked on s00, and with no active leerling there is nothing to copy.
            if (toont || Dossier.Instance.ActiveLeerling == null || huidigScherm.Activity == DossierActivity.s00_Start)
                return;
            huidigScherm.SetComplete();
            Leerling proef = Dossier.Instance.ActiveLeerling.GetCopy();
            // The input goes into the copy only; the real leerling changes only when bewaarScherm
            // runs on a menu click, on save or on closing.
            huidigScherm.UpdateLeerlingData(proef);
            updateMenu(proef);
        }

        /// <summary>
        /// Neemt de invoer van het getoonde scherm over in de actieve leerling.
        /// </summary>
        private void bewaarScherm()
        {
            if (huidigScherm != null && Dossier.Instance.ActiveLeerling != null)
            {
                huidigScherm.UpdateLeerlingData(Dossier.Instance.ActiveLeerling);
                huidigScherm.SetComplete();
            }
        }

        /// <summary>
        /// Knoppen zijn beschikbaar volgens de invoerstatus van de actieve leerling; s00 altijd.
        /// </summary>
        private void updateMenu()
        {
            updateMenu(Dossier.Instance.ActiveLeerling);
        }

        private void updateMenu(Leerling L)
        {
            foreach (Control c in menu.Controls)
            {
                MenuButton button = c as MenuButton;
                if (button == null)
                    continue;

                // With no leerling, every step except s00 is disabled; otherwise InvoerStatus
                // decides the state of each button.
                ActivityStatus status = L == null ? ActivityStatus.Disabled : L.InvoerStatus(button.ButtonActivity);
                button.Enabled = button.ButtonActivity == DossierActivity.s00_Start || status != ActivityStatus.Disabled;
                button.Completed = status == ActivityStatus.Completed;
            }
            menu.SelectActivityMenu(LeerlingDossier.Menu.CurrentActivity);
        }

        /// <summary>
        /// Vraagt bij gewijzigde gegevens van de actieve leerling of die moeten worden opgeslagen.
        /// Nee zet de leerling terug naar de opgeslagen toestand. False bij Annuleren.
        /// </summary>
        internal bool WijzigingenAfhandelen()
        {
            Leerling L = Dossier.Instance.ActiveLeerling;
            if (L == null)
                return true;

            // The open screen's input is copied in first, so edits that have not been taken over
            // yet still count in the comparison.
            bewaarScherm();
            if (L.Equals(opgeslagenLeerling))
                return true;

            DialogResult res = MessageBox.Show("De gegevens van " + L.Naam + " zijn gewijzigd. Wilt u de wijzigingen opslaan?",
                "Opslaan", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                opslaan();
            }
            else if (res == DialogResult.No)
            {
                // The entry is found by reference, so exactly the list item that is the active
                // leerling gets replaced.
                int index = Dossier.Instance.Leerlingen.FindIndex(x => ReferenceEquals(x, L));
                if (opgeslagenLeerling != null && index >= 0)
                {
                    // The saved copy itself goes into the list and becomes active, and a fresh
                    // copy becomes the new saved state, so later edits do not touch the reference.
                    Dossier.Instance.Leerlingen[index] = opgeslagenLeerling;
                    Dossier.Instance.ActiveLeerling = actieveLeerling = opgeslagenLeerling;
                    opgeslagenLeerling = opgeslagenLeerling.GetCopy();
                }
                // The temp dossier holds the discarded edits, so it is removed.
                DossierStorage.RemoveTempDossier();
            }
            // Yes and No both let the caller go on; only Cancel stops it.
            return res != DialogResult.Cancel;
        }

        /// <summary>
        /// Slaat het dossier op; de invoer van het scherm is dan al overgenomen.
        /// </summary>
        private void opslaan()
        {
            // Dossier.Save also removes the temp dossier after writing.
            Dossier.Save();
            // The saved copy is refreshed only after a successful write; if Save throws,
            // btnOpslaan_Click catches it and the leerling still counts as changed.
            opgeslagenLeerling = Dossier.Instance.ActiveLeerling == null ? null : Dossier.Instance.ActiveLeerling.GetCopy();
            updateMenu();
        }

        private void menu_MenuClick(DossierActivity Activity)
        {
            // The input is taken over and written to ~Dossier.bin before switching, so the new
            // screen shows the leerling with these edits.
            bewaarScherm();
            Dossier.SaveTemp();
            toonScherm(Activity);
        }

        /// <summary>
        /// Een scherm meldt een wijziging: een andere actieve leerling krijgt een nieuwe
        /// opgeslagen toestand, en het menu wordt bijgewerkt.
        /// </summary>
        private void scherm_ActivityUpdate(DossierActivity Activity)
        {
            // Only a switch to another leerling resets the saved state; updates for the same
            // leerling keep the copy from the last save.
            if (!ReferenceEquals(actieveLeerling, Dossier.Instance.ActiveLeerling))
            {
                actieveLeerling = Dossier.Instance.ActiveLeerling;
                opgeslagenLeerling = actieveLeerling == null ? null : actieveLeerling.GetCopy();
            }
            updateMenu();
        }

        private void btnOpslaan_Click(object sender, EventArgs e)
        {
            try
            {
                bewaarScherm();
                opslaan();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Opslaan is mislukt: " + ex.Message, "Fout", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After Yes or No the temp dossier is removed; Cancel keeps the window open.
            if (WijzigingenAfhandelen())
                DossierStorage.RemoveTempDossier();
            else
                e.Cancel = true;
        }
    }
}
