/*
 * Shows and edits a pupil's supplementary observation and background data on one dossier screen.
 * Five section checkboxes each reveal a detail panel, and a "geen aanvullende gegevens" checkbox
 * works as their opposite. ShowLeerlingData fills the controls from L.Observatie and works out
 * each section's tick from whether its stored values are filled. UpdateLeerlingData writes the
 * controls back and blanks the values of unticked sections. SetComplete ticks "geen" when no
 * section is ticked and marks the active pupil's activity as done.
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
    ///     Aanvullende observatie- en achtergrondgegevens leerling
    /// </summary>
    public class s08AanvullendeObservatie : BaseUserControl
    {
        /// <summary>
        ///     Aanvullende observatie- en achtergrondgegevens leerling
        /// </summary>
        public s08AanvullendeObservatie()
            : base()
        {
            // Builds the controls and wires the CheckedChanged handlers; every detail panel starts
            // hidden and is shown only through chkCheckedChanged.
            InitializeComponent();
        }

        /// <summary>
        ///     Activiteit op welke dit scherm betrekking heeft na opslaan gegevens
        /// </summary>
        public override DossierActivity Activity
        {
            get { return DossierActivity.s08_AanvullendeObservatie; }
        }

        /// <summary>
        ///     Set focus op ongeldig veld
        /// </summary>
        public override void FocusInvalidField()
        {
        }

        /// <summary>
        ///     Toont leerling gegevens
        /// </summary>
        /// <param name="L"></param>
        public override void ShowLeerlingData(Leerling L)
        {
            // Creates an empty observation when missing so the reads below have an object; the
            // passed pupil is changed even though this method only displays.
            if (L.Observatie == null)
                L.Observatie = new AanvullendeObservatie();

            ctLeesSchrijfplezier.InputText = L.Observatie.LeesSchrijfplezier;
            ctTaakgerichtheid.InputText = L.Observatie.Taakgerichtheid;
            ctZelfstandigLezen.InputText = L.Observatie.ZelfstandigLezen;
            ctZelfreflectie.InputText = L.Observatie.Zelfreflectie;
            ctZelfvertrouwen.InputText = L.Observatie.Zelfvertrouwen;
            ctGeheugen.InputText = L.Observatie.Geheugen;
            // The section counts as filled when any of the six texts is non-empty, e.g. only
            // Geheugen filled gives true. Setting Checked fires chkCheckedChanged, which shows
            // panelTaakWerkhouding and unticks "geen".
            chkTaakWerkhouding.Checked = (ctLeesSchrijfplezier.InputText != string.Empty) || (ctTaakgerichtheid.InputText != string.Empty) || (ctZelfstandigLezen.InputText != string.Empty) || (ctZelfreflectie.InputText != string.Empty) || (ctZelfvertrouwen.InputText != string.Empty) || (ctGeheugen.InputText != string.Empty);

            txtStrategiegebruik.Text = L.Observatie.Strategiegebruik;
            chkStrategiegebruik.Checked = (L.Observatie.Strategiegebruik != string.Empty);

            txtFamiliegegevens.Text = L.Observatie.Familiegegevens;
            chkFamiliegegevens.Checked = (L.Observatie.Familiegegevens != string.Empty);

            txtTaalontwikkeling.Text = L.Observatie.Taalontwikkeling;
            chkSignaleringslijstObservaties.Checked = L.Observatie.SignaleringslijstObservaties;
            chkToetsresultaten.Checked = L.Observatie.Toetsresultaten;
            // This section is also ticked when its text is empty but either kleuter flag is set,
            // which mirrors how UpdateLeerlingData stores it.
            chkGegevensTaalontwikkeling.Checked = (L.Observatie.Taalontwikkeling != string.Empty) || L.Observatie.SignaleringslijstObservaties || L.Observatie.Toetsresultaten;

            txtOverigeBijzonderheden.Text = L.Observatie.OverigeBijzonderheden;
            chkOverigeBijzonderheden.Checked = (L.Observatie.OverigeBijzonderheden != string.Empty);

            // Set last on purpose: if the stored flag is true, the handler then unticks all five
            // sections and hides their panels, overriding the ticks derived above.
            chkGeenAanvullendeGegevens.Checked = L.Observatie.GeenAanvullendeObservatie;
        }

        /// <summary>
        ///     Update leerling gegevens
        /// </summary>
        /// <param name="L"></param>
        public override void UpdateLeerlingData(Leerling L)
        {
            if (L.Observatie == null)
                L.Observatie = new AanvullendeObservatie();

            // An unticked section saves empty values, so text left in a hidden panel is dropped,
            // and a later ShowLeerlingData derives that section as unticked again.
            L.Observatie.LeesSchrijfplezier = chkTaakWerkhouding.Checked ? ctLeesSchrijfplezier.InputText : string.Empty;
            L.Observatie.Taakgerichtheid = chkTaakWerkhouding.Checked ? ctTaakgerichtheid.InputText : string.Empty;
            L.Observatie.ZelfstandigLezen = chkTaakWerkhouding.Checked ? ctZelfstandigLezen.InputText : string.Empty;
            L.Observatie.Zelfreflectie = chkTaakWerkhouding.Checked ? ctZelfreflectie.InputText : string.Empty;
            L.Observatie.Zelfvertrouwen = chkTaakWerkhouding.Checked ? ctZelfvertrouwen.InputText : string.Empty;
            L.Observatie.Geheugen = chkTaakWerkhouding.Checked ? ctGeheugen.InputText : string.Empty;

            L.Observatie.Strategiegebruik = chkStrategiegebruik.Checked ? txtStrategiegebruik.Text : string.Empty;

            L.Observatie.Familiegegevens = chkFamiliegegevens.Checked ? txtFamiliegegevens.Text : string.Empty;

            L.Observatie.Taalontwikkeling = chkGegevensTaalontwikkeling.Checked ? txtTaalontwikkeling.Text : string.Empty;
            L.Observatie.SignaleringslijstObservaties = chkGegevensTaalontwikkeling.Checked ? chkSignaleringslijstObservaties.Checked : false;
            L.Observatie.Toetsresultaten = chkGegevensTaalontwikkeling.Checked ? chkToetsresultaten.Checked : false;

            L.Observatie.OverigeBijzonderheden = chkOverigeBijzonderheden.Checked ? txtOverigeBijzonderheden.Text : string.Empty;

            L.Observatie.GeenAanvullendeObservatie = chkGeenAanvullendeGegevens.Checked;
        }

        /// <summary>
        ///     Bereken of activiteit gereed is en zet in DossierStatus
        /// </summary>
        public override void SetComplete()
        {
            // This changes only the checkbox; the stored GeenAanvullendeObservatie follows it only
            // when UpdateLeerlingData runs afterwards.
            if (!chkTaakWerkhouding.Checked
                && !chkStrategiegebruik.Checked
                && !chkFamiliegegevens.Checked
                && !chkGegevensTaalontwikkeling.Checked
                && !chkOverigeBijzonderheden.Checked)
            {
                chkGeenAanvullendeGegevens.Checked = true;
            }

            // Set in both cases, on the shared active pupil rather than on a passed Leerling.
            Dossier.Instance.ActiveLeerling.Gereed_AanvullendeObservatie = true;
        }

        /// <summary>
        ///     Wijziging in checked waarde van de control
        /// </summary>
        private void chkCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by the five section checkboxes and the two kleuter checkboxes. The panel
                // is found by name, so "chkFamiliegegevens" looks up "panelFamiliegegevens" in
                // panelFlow. For chkToetsresultaten no such panel exists, the lookup gives null
                // and only the "geen" rule below applies.
                CheckBox chk = (CheckBox) sender;
                if (chk != null)
                {
                    Panel pnl = (Panel) panelFlow.Controls[chk.Name.Replace("chk", "panel")];
                    if (pnl != null)
                    {
                        pnl.Visible = chk.Checked;
                        // Lets the panel resize to fit its content once it is shown.
                        pnl.AutoSize = true;
                    }

                    // Ticking any box clears "geen", while unticking leaves it alone, so the two
                    // handlers do not trigger each other in a loop.
                    if (chk.Checked)
                        chkGeenAanvullendeGegevens.Checked = false;
                }
            }
            catch (ApplicationException aex)
            {
                MessageBox.Show(aex.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }

        /// <summary>
        ///     Indien aangevinkt dan controles uitvinken
        /// </summary>
        private void chkGeenAanvullendeGegevens_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each section that changes to unticked fires chkCheckedChanged, which hides its
                // panel. The kleuter checkboxes keep their state but are saved as false while
                // their section is unticked.
                if (chkGeenAanvullendeGegevens.Checked)
                {
                    chkTaakWerkhouding.Checked =
                        chkStrategiegebruik.Checked =
                        chkFamiliegegevens.Checked =
                        chkGegevensTaalontwikkeling.Checked =
                        chkOverigeBijzonderheden.Checked = false;
                }
            }
            catch (ApplicationException aex)
            {
                MessageBox.Show(aex.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }

        /// <summary>
        ///     Opruimen...
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container on explicit disposal, then lets the base class
            // release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Layout van het component
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkGeenAanvullendeGegevens = new System.Windows.Forms.CheckBox();
            this.panelOverigeBijzonderheden = new System.Windows.Forms.Panel();
            this.txtOverigeBijzonderheden = new System.Windows.Forms.TextBox();
            this.chkOverigeBijzonderheden = new System.Windows.Forms.CheckBox();
            this.panelGegevensTaalontwikkeling = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTaalontwikkeling = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkToetsresultaten = new System.Windows.Forms.CheckBox();
            this.chkSignaleringslijstObservaties = new System.Windows.Forms.CheckBox();
            this.chkGegevensTaalontwikkeling = new System.Windows.Forms.CheckBox();
            this.panelFamiliegegevens = new System.Windows.Forms.Panel();
            this.txtFamiliegegevens = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkFamiliegegevens = new System.Windows.Forms.CheckBox();
            this.panelStrategiegebruik = new System.Windows.Forms.Panel();
            this.txtStrategiegebruik = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkStrategiegebruik = new System.Windows.Forms.CheckBox();
            this.chkTaakWerkhouding = new System.Windows.Forms.CheckBox();
            this.panelFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTaakWerkhouding = new System.Windows.Forms.FlowLayoutPanel();
            this.ctLeesSchrijfplezier = new LeerlingDossier.UI.SubControl.CheckText();
            this.ctTaakgerichtheid = new LeerlingDossier.UI.SubControl.CheckText();
            this.ctZelfstandigLezen = new LeerlingDossier.UI.SubControl.CheckText();
            this.ctZelfreflectie = new LeerlingDossier.UI.SubControl.CheckText();
            this.ctZelfvertrouwen = new LeerlingDossier.UI.SubControl.CheckText();
            this.ctGeheugen = new LeerlingDossier.UI.SubControl.CheckText();
            this.panelOverigeBijzonderheden.SuspendLayout();
            this.panelGegevensTaalontwikkeling.SuspendLayout();
            this.panelFamiliegegevens.SuspendLayout();
            this.panelStrategiegebruik.SuspendLayout();
            this.panelFlow.SuspendLayout();
            this.panelTaakWerkhouding.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DarkGray;
            this.label3.Location = new System.Drawing.Point(5, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(468, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Aanvullende observatie- en achtergrondgegevens leerling";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 59);
            this.label1.TabIndex = 9;
            this.label1.Text = "Welke observatie- of achtergrondgegevens van de leerling zijn verder van belang v" +
                "oor de onderbouwing van (ernstige) dyslectie?";
            // 
            // chkGeenAanvullendeGegevens
            // 
            this.chkGeenAanvullendeGegevens.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGeenAanvullendeGegevens.Location = new System.Drawing.Point(3, 778);
            this.chkGeenAanvullendeGegevens.Name = "chkGeenAanvullendeGegevens";
            this.chkGeenAanvullendeGegevens.Size = new System.Drawing.Size(429, 20);
            this.chkGeenAanvullendeGegevens.TabIndex = 22;
            this.chkGeenAanvullendeGegevens.Text = "Geen aanvullende gegevens beschikbaar";
            this.chkGeenAanvullendeGegevens.UseVisualStyleBackColor = true;
            this.chkGeenAanvullendeGegevens.CheckedChanged += new System.EventHandler(this.chkGeenAanvullendeGegevens_CheckedChanged);
            // 
            // panelOverigeBijzonderheden
            // 
            this.panelOverigeBijzonderheden.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelOverigeBijzonderheden.Controls.Add(this.txtOverigeBijzonderheden);
            this.panelOverigeBijzonderheden.Location = new System.Drawing.Point(3, 712);
            this.panelOverigeBijzonderheden.Name = "panelOverigeBijzonderheden";
            this.panelOverigeBijzonderheden.Padding = new System.Windows.Forms.Padding(5);
            this.panelOverigeBijzonderheden.Size = new System.Drawing.Size(482, 60);
            this.panelOverigeBijzonderheden.TabIndex = 20;
            this.panelOverigeBijzonderheden.Visible = false;
            // 
            // txtOverigeBijzonderheden
            // 
            this.txtOverigeBijzonderheden.Location = new System.Drawing.Point(7, 7);
            this.txtOverigeBijzonderheden.MaxLength = 1024;
            this.txtOverigeBijzonderheden.Multiline = true;
            this.txtOverigeBijzonderheden.Name = "txtOverigeBijzonderheden";
            this.txtOverigeBijzonderheden.Size = new System.Drawing.Size(462, 44);
            this.txtOverigeBijzonderheden.TabIndex = 21;
            // 
            // chkOverigeBijzonderheden
            // 
            this.chkOverigeBijzonderheden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOverigeBijzonderheden.Location = new System.Drawing.Point(3, 686);
            this.chkOverigeBijzonderheden.Name = "chkOverigeBijzonderheden";
            this.chkOverigeBijzonderheden.Size = new System.Drawing.Size(429, 20);
            this.chkOverigeBijzonderheden.TabIndex = 19;
            this.chkOverigeBijzonderheden.Text = "Overige bijzonderheden";
            this.chkOverigeBijzonderheden.UseVisualStyleBackColor = true;
            this.chkOverigeBijzonderheden.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // panelGegevensTaalontwikkeling
            // 
            this.panelGegevensTaalontwikkeling.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelGegevensTaalontwikkeling.Controls.Add(this.label7);
            this.panelGegevensTaalontwikkeling.Controls.Add(this.txtTaalontwikkeling);
            this.panelGegevensTaalontwikkeling.Controls.Add(this.label8);
            this.panelGegevensTaalontwikkeling.Controls.Add(this.chkToetsresultaten);
            this.panelGegevensTaalontwikkeling.Controls.Add(this.chkSignaleringslijstObservaties);
            this.panelGegevensTaalontwikkeling.Location = new System.Drawing.Point(3, 501);
            this.panelGegevensTaalontwikkeling.Name = "panelGegevensTaalontwikkeling";
            this.panelGegevensTaalontwikkeling.Padding = new System.Windows.Forms.Padding(5);
            this.panelGegevensTaalontwikkeling.Size = new System.Drawing.Size(482, 179);
            this.panelGegevensTaalontwikkeling.TabIndex = 15;
            this.panelGegevensTaalontwikkeling.Visible = false;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(421, 40);
            this.label7.TabIndex = 12;
            this.label7.Text = "De taalontwikkeling van deze leerling vertoonde in  groep 1 en 2 de volgende bijz" +
                "onderheden:";
            // 
            // txtTaalontwikkeling
            // 
            this.txtTaalontwikkeling.Location = new System.Drawing.Point(7, 46);
            this.txtTaalontwikkeling.MaxLength = 1024;
            this.txtTaalontwikkeling.Multiline = true;
            this.txtTaalontwikkeling.Name = "txtTaalontwikkeling";
            this.txtTaalontwikkeling.Size = new System.Drawing.Size(462, 44);
            this.txtTaalontwikkeling.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(4, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(395, 16);
            this.label8.TabIndex = 12;
            this.label8.Text = "Ik voeg aan dit leerlingdossier de volgende kleutergegevens toe:";
            // 
            // chkToetsresultaten
            // 
            this.chkToetsresultaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkToetsresultaten.Location = new System.Drawing.Point(12, 151);
            this.chkToetsresultaten.Name = "chkToetsresultaten";
            this.chkToetsresultaten.Size = new System.Drawing.Size(429, 20);
            this.chkToetsresultaten.TabIndex = 18;
            this.chkToetsresultaten.Text = "Toetsresultaten";
            this.chkToetsresultaten.UseVisualStyleBackColor = true;
            this.chkToetsresultaten.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // chkSignaleringslijstObservaties
            // 
            this.chkSignaleringslijstObservaties.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSignaleringslijstObservaties.Location = new System.Drawing.Point(12, 125);
            this.chkSignaleringslijstObservaties.Name = "chkSignaleringslijstObservaties";
            this.chkSignaleringslijstObservaties.Size = new System.Drawing.Size(429, 20);
            this.chkSignaleringslijstObservaties.TabIndex = 17;
            this.chkSignaleringslijstObservaties.Text = "Signaleringslijst/observaties";
            this.chkSignaleringslijstObservaties.UseVisualStyleBackColor = true;
            this.chkSignaleringslijstObservaties.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // chkGegevensTaalontwikkeling
            // 
            this.chkGegevensTaalontwikkeling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGegevensTaalontwikkeling.Location = new System.Drawing.Point(3, 475);
            this.chkGegevensTaalontwikkeling.Name = "chkGegevensTaalontwikkeling";
            this.chkGegevensTaalontwikkeling.Size = new System.Drawing.Size(429, 20);
            this.chkGegevensTaalontwikkeling.TabIndex = 14;
            this.chkGegevensTaalontwikkeling.Text = "Gegevens taalontwikkeling in groep 1 en 2";
            this.chkGegevensTaalontwikkeling.UseVisualStyleBackColor = true;
            this.chkGegevensTaalontwikkeling.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // panelFamiliegegevens
            // 
            this.panelFamiliegegevens.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelFamiliegegevens.Controls.Add(this.txtFamiliegegevens);
            this.panelFamiliegegevens.Controls.Add(this.label5);
            this.panelFamiliegegevens.Location = new System.Drawing.Point(3, 395);
            this.panelFamiliegegevens.Name = "panelFamiliegegevens";
            this.panelFamiliegegevens.Padding = new System.Windows.Forms.Padding(5);
            this.panelFamiliegegevens.Size = new System.Drawing.Size(482, 74);
            this.panelFamiliegegevens.TabIndex = 12;
            this.panelFamiliegegevens.Visible = false;
            // 
            // txtFamiliegegevens
            // 
            this.txtFamiliegegevens.Location = new System.Drawing.Point(7, 22);
            this.txtFamiliegegevens.MaxLength = 1024;
            this.txtFamiliegegevens.Multiline = true;
            this.txtFamiliegegevens.Name = "txtFamiliegegevens";
            this.txtFamiliegegevens.Size = new System.Drawing.Size(462, 44);
            this.txtFamiliegegevens.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(421, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "De volgende lees- en/of spellingproblemen komen in de familie voor: ";
            // 
            // chkFamiliegegevens
            // 
            this.chkFamiliegegevens.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFamiliegegevens.Location = new System.Drawing.Point(3, 369);
            this.chkFamiliegegevens.Name = "chkFamiliegegevens";
            this.chkFamiliegegevens.Size = new System.Drawing.Size(429, 20);
            this.chkFamiliegegevens.TabIndex = 11;
            this.chkFamiliegegevens.Text = "Familiegegevens";
            this.chkFamiliegegevens.UseVisualStyleBackColor = true;
            this.chkFamiliegegevens.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // panelStrategiegebruik
            // 
            this.panelStrategiegebruik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelStrategiegebruik.Controls.Add(this.txtStrategiegebruik);
            this.panelStrategiegebruik.Controls.Add(this.label2);
            this.panelStrategiegebruik.Location = new System.Drawing.Point(3, 277);
            this.panelStrategiegebruik.Name = "panelStrategiegebruik";
            this.panelStrategiegebruik.Padding = new System.Windows.Forms.Padding(5);
            this.panelStrategiegebruik.Size = new System.Drawing.Size(482, 86);
            this.panelStrategiegebruik.TabIndex = 9;
            this.panelStrategiegebruik.Visible = false;
            // 
            // txtStrategiegebruik
            // 
            this.txtStrategiegebruik.Location = new System.Drawing.Point(7, 29);
            this.txtStrategiegebruik.MaxLength = 1024;
            this.txtStrategiegebruik.Multiline = true;
            this.txtStrategiegebruik.Name = "txtStrategiegebruik";
            this.txtStrategiegebruik.Size = new System.Drawing.Size(462, 44);
            this.txtStrategiegebruik.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(411, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "De leerling gebruikt de volgende strategieën bij lezen en/of spellen: ";
            // 
            // chkStrategiegebruik
            // 
            this.chkStrategiegebruik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStrategiegebruik.Location = new System.Drawing.Point(3, 251);
            this.chkStrategiegebruik.Name = "chkStrategiegebruik";
            this.chkStrategiegebruik.Size = new System.Drawing.Size(429, 20);
            this.chkStrategiegebruik.TabIndex = 8;
            this.chkStrategiegebruik.Text = "Strategiegebruik";
            this.chkStrategiegebruik.UseVisualStyleBackColor = true;
            this.chkStrategiegebruik.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // chkTaakWerkhouding
            // 
            this.chkTaakWerkhouding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTaakWerkhouding.Location = new System.Drawing.Point(3, 3);
            this.chkTaakWerkhouding.Name = "chkTaakWerkhouding";
            this.chkTaakWerkhouding.Size = new System.Drawing.Size(279, 20);
            this.chkTaakWerkhouding.TabIndex = 1;
            this.chkTaakWerkhouding.Text = "Taak-/werkhouding en aanpakgedrag";
            this.chkTaakWerkhouding.UseVisualStyleBackColor = true;
            this.chkTaakWerkhouding.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // panelFlow
            // 
            this.panelFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelFlow.AutoScroll = true;
            this.panelFlow.Controls.Add(this.chkTaakWerkhouding);
            this.panelFlow.Controls.Add(this.panelTaakWerkhouding);
            this.panelFlow.Controls.Add(this.chkStrategiegebruik);
            this.panelFlow.Controls.Add(this.panelStrategiegebruik);
            this.panelFlow.Controls.Add(this.chkFamiliegegevens);
            this.panelFlow.Controls.Add(this.panelFamiliegegevens);
            this.panelFlow.Controls.Add(this.chkGegevensTaalontwikkeling);
            this.panelFlow.Controls.Add(this.panelGegevensTaalontwikkeling);
            this.panelFlow.Controls.Add(this.chkOverigeBijzonderheden);
            this.panelFlow.Controls.Add(this.panelOverigeBijzonderheden);
            this.panelFlow.Controls.Add(this.chkGeenAanvullendeGegevens);
            this.panelFlow.Location = new System.Drawing.Point(9, 100);
            this.panelFlow.Name = "panelFlow";
            this.panelFlow.Size = new System.Drawing.Size(509, 581);
            this.panelFlow.TabIndex = 11;
            // 
            // panelTaakWerkhouding
            // 
            this.panelTaakWerkhouding.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTaakWerkhouding.Controls.Add(this.ctLeesSchrijfplezier);
            this.panelTaakWerkhouding.Controls.Add(this.ctTaakgerichtheid);
            this.panelTaakWerkhouding.Controls.Add(this.ctZelfstandigLezen);
            this.panelTaakWerkhouding.Controls.Add(this.ctZelfreflectie);
            this.panelTaakWerkhouding.Controls.Add(this.ctZelfvertrouwen);
            this.panelTaakWerkhouding.Controls.Add(this.ctGeheugen);
            this.panelTaakWerkhouding.Location = new System.Drawing.Point(3, 29);
            this.panelTaakWerkhouding.Name = "panelTaakWerkhouding";
            this.panelTaakWerkhouding.Padding = new System.Windows.Forms.Padding(5);
            this.panelTaakWerkhouding.Size = new System.Drawing.Size(482, 216);
            this.panelTaakWerkhouding.TabIndex = 2;
            this.panelTaakWerkhouding.Visible = false;
            // 
            // ctLeesSchrijfplezier
            // 
            this.ctLeesSchrijfplezier.AutoSize = true;
            this.ctLeesSchrijfplezier.Caption = "lees/schrijfplezier en motivatie";
            this.ctLeesSchrijfplezier.InputText = "";
            this.ctLeesSchrijfplezier.Location = new System.Drawing.Point(8, 8);
            this.ctLeesSchrijfplezier.Name = "ctLeesSchrijfplezier";
            this.ctLeesSchrijfplezier.Size = new System.Drawing.Size(461, 28);
            this.ctLeesSchrijfplezier.TabIndex = 2;
            // 
            // ctTaakgerichtheid
            // 
            this.ctTaakgerichtheid.AutoSize = true;
            this.ctTaakgerichtheid.Caption = "taakgerichtheid en concentratie (bij lezen en schrijven)";
            this.ctTaakgerichtheid.InputText = "";
            this.ctTaakgerichtheid.Location = new System.Drawing.Point(8, 42);
            this.ctTaakgerichtheid.Name = "ctTaakgerichtheid";
            this.ctTaakgerichtheid.Size = new System.Drawing.Size(461, 28);
            this.ctTaakgerichtheid.TabIndex = 3;
            // 
            // ctZelfstandigLezen
            // 
            this.ctZelfstandigLezen.AutoSize = true;
            this.ctZelfstandigLezen.Caption = "zelfstandig lezen";
            this.ctZelfstandigLezen.InputText = "";
            this.ctZelfstandigLezen.Location = new System.Drawing.Point(8, 76);
            this.ctZelfstandigLezen.Name = "ctZelfstandigLezen";
            this.ctZelfstandigLezen.Size = new System.Drawing.Size(461, 28);
            this.ctZelfstandigLezen.TabIndex = 4;
            // 
            // ctZelfreflectie
            // 
            this.ctZelfreflectie.AutoSize = true;
            this.ctZelfreflectie.Caption = "zelfreflectie en zelfverbetering";
            this.ctZelfreflectie.InputText = "";
            this.ctZelfreflectie.Location = new System.Drawing.Point(8, 110);
            this.ctZelfreflectie.Name = "ctZelfreflectie";
            this.ctZelfreflectie.Size = new System.Drawing.Size(461, 28);
            this.ctZelfreflectie.TabIndex = 5;
            // 
            // ctZelfvertrouwen
            // 
            this.ctZelfvertrouwen.AutoSize = true;
            this.ctZelfvertrouwen.Caption = "zelfvertrouwen";
            this.ctZelfvertrouwen.InputText = "";
            this.ctZelfvertrouwen.Location = new System.Drawing.Point(8, 144);
            this.ctZelfvertrouwen.Name = "ctZelfvertrouwen";
            this.ctZelfvertrouwen.Size = new System.Drawing.Size(461, 28);
            this.ctZelfvertrouwen.TabIndex = 6;
            // 
            // ctGeheugen
            // 
            this.ctGeheugen.AutoSize = true;
            this.ctGeheugen.Caption = "geheugen";
            this.ctGeheugen.InputText = "";
            this.ctGeheugen.Location = new System.Drawing.Point(8, 178);
            this.ctGeheugen.Name = "ctGeheugen";
            this.ctGeheugen.Size = new System.Drawing.Size(461, 28);
            this.ctGeheugen.TabIndex = 7;
            // 
            // s08AanvullendeObservatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFlow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "s08AanvullendeObservatie";
            this.Size = new System.Drawing.Size(827, 684);
            this.panelOverigeBijzonderheden.ResumeLayout(false);
            this.panelOverigeBijzonderheden.PerformLayout();
            this.panelGegevensTaalontwikkeling.ResumeLayout(false);
            this.panelGegevensTaalontwikkeling.PerformLayout();
            this.panelFamiliegegevens.ResumeLayout(false);
            this.panelFamiliegegevens.PerformLayout();
            this.panelStrategiegebruik.ResumeLayout(false);
            this.panelStrategiegebruik.PerformLayout();
            this.panelFlow.ResumeLayout(false);
            this.panelTaakWerkhouding.ResumeLayout(false);
            this.panelTaakWerkhouding.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Opposite of the five section checkboxes: ticking it unticks them, and ticking any of
        /// them unticks it.
        /// </summary>
        private CheckBox chkGeenAanvullendeGegevens;
        private Panel panelOverigeBijzonderheden;
        private CheckBox chkOverigeBijzonderheden;
        private Panel panelGegevensTaalontwikkeling;
        private CheckBox chkGegevensTaalontwikkeling;
        private Panel panelFamiliegegevens;
        private CheckBox chkFamiliegegevens;
        private Panel panelStrategiegebruik;
        private CheckBox chkStrategiegebruik;
        private CheckBox chkTaakWerkhouding;
        /// <summary>
        /// chkCheckedChanged searches this control's direct children by name, so each section panel
        /// must sit here, named "panel" plus its checkbox's suffix.
        /// </summary>
        private FlowLayoutPanel panelFlow;
        /// <summary>
        /// A FlowLayoutPanel derives from Panel, so the Panel cast in chkCheckedChanged also works
        /// for this section.
        /// </summary>
        private FlowLayoutPanel panelTaakWerkhouding;
        private TextBox txtStrategiegebruik;
        private Label label2;
        /// <summary>
        /// The six InputText values are saved only while chkTaakWerkhouding is ticked.
        /// </summary>
        private CheckText ctLeesSchrijfplezier;
        private CheckText ctTaakgerichtheid;
        private CheckText ctZelfstandigLezen;
        private CheckText ctZelfreflectie;
        private CheckText ctZelfvertrouwen;
        private CheckText ctGeheugen;
        private TextBox txtFamiliegegevens;
        private Label label5;
        private Label label7;
        private TextBox txtTaalontwikkeling;
        private Label label8;
        /// <summary>
        /// This checkbox and the next share chkCheckedChanged but have no matching panel, so
        /// ticking them only clears "geen".
        /// </summary>
        private CheckBox chkToetsresultaten;
        private CheckBox chkSignaleringslijstObservaties;
        private TextBox txtOverigeBijzonderheden;
    }
}
