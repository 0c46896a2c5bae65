/*
 * Lets the user switch a test category on or off for one student and edit its test lists for three
 * periods, each in its own PeriodeToetsenControl. Setting Leerling runs Toetsen2Controls, which
 * derives the checkbox state from whether any period holds a list for ToetsCategorie and binds the
 * periods and lists to the sub-controls. The check handler creates or removes the lists in the
 * student's periods and keeps removed ones for a later re-check. When ToetsLijst is ToetsenAnders,
 * a title box appears whose text is written to the Titel of all three lists.
 */
using System;
using System.Windows.Forms;
using LeerlingDossier.Data;

namespace LeerlingDossier.UI.SubControl
{
    public partial class PeriodenToetsControl : UserControl
    {
        /// <summary>
        /// These lists are kept while the box is unchecked, so checking it again for the same student
        /// restores the earlier entries instead of creating empty ones.
        /// </summary>
        private ToetsList l1;
        private ToetsList l2;
        private ToetsList l3;
        /// <summary>
        /// Raised with this control as sender at the end of each check change that the handler
        /// carries out.
        /// </summary>
        public EventHandler CheckedChanged;

        /// <summary>
        /// Chooses which list of each period this control edits; the Leerling setter reads it at
        /// once, so it must already be set.
        /// </summary>
        public ToetsCategorie ToetsCategorie { get; set; }

        private Leerling leerling;
        public Leerling Leerling
        {
            get { return leerling; }
            set
            {
                // The kept lists belong to the previous student.
                if (value != leerling)
                    l1 = l2 = l3 = null;
                leerling = value;
                // This runs even when the same student is assigned again, so the checkbox and
                // sub-controls are refreshed from the data.
                Toetsen2Controls();
            }
        }

        private LijstDataItem toetsLijst
        {
            get;
            set;
        }

        public LijstDataItem ToetsLijst
        {
            get { return toetsLijst; }
            set
            {
                toetsLijst = value;

                // The sub-controls get the same value, then aanpassenInvoer shows or hides the
                // title row to match it.
                toetsInfoControl1.ToetsLijst = toetsLijst;
                toetsInfoControl2.ToetsLijst = toetsLijst;
                toetsInfoControl3.ToetsLijst = toetsLijst;

                aanpassenInvoer();
            }
        }

        private void vulPerioden(Leerling L)
        {
            toetsInfoControl1.Periode = L.Periode1;
            toetsInfoControl2.Periode = L.Periode2;
            toetsInfoControl3.Periode = L.Periode3;
        }

        public String Caption
        {
            get
            {
                return linkShowToetsen.Text;
            }
            set
            {
                linkShowToetsen.Text = value;
            }
        }

        public bool Checked
        {
            get
            {
                return chkShowToetsen.Checked;
            }
            set
            {
                chkShowToetsen.Checked=value;
            }
        }

        /// <summary>
        /// Only the first period whose list is missing or incomplete gets focus, checked in order
        /// 1, 2, 3; when all are complete, nothing is focused.
        /// </summary>
        public void FocusInvalidField()
        {
            if (toetsInfoControl1.Toetsen == null || !toetsInfoControl1.Toetsen.IsComplete)
            {
                toetsInfoControl1.FocusInvalidField();
            }
            else if (toetsInfoControl2.Toetsen == null || !toetsInfoControl2.Toetsen.IsComplete)
            {
                toetsInfoControl2.FocusInvalidField();
            }
            else if (toetsInfoControl3.Toetsen == null || !toetsInfoControl3.Toetsen.IsComplete)
            {
                toetsInfoControl3.FocusInvalidField();
            }
        }

        public PeriodenToetsControl()
        {
            InitializeComponent();
        }

        protected void Toetsen2Controls()
        {
            bool showToetsen = (this.Leerling != null && (this.Leerling.Periode1.GetToetsList(this.ToetsCategorie) != null || this.Leerling.Periode2.GetToetsList(this.ToetsCategorie) != null || this.Leerling.Periode3.GetToetsList(this.ToetsCategorie) != null));
            // Setting Checked to its current value raises no CheckedChanged event, so the handler
            // is called directly to still update the panels and lists.
            if (showToetsen != chkShowToetsen.Checked)
            {
                chkShowToetsen.Checked = showToetsen;
            }
            else
            {
                chkShowToetsen_CheckedChanged(null, null);
            }

            // When showToetsen is true, the check handler has already filled any missing period
            // list, so Periode1 has a list to take the title from.
            txtVaardigheid.Text = showToetsen ? this.Leerling.Periode1.GetToetsList(this.ToetsCategorie).Titel : null;

            if (this.Leerling != null)
            {
                toetsInfoControl1.Periode = this.Leerling.Periode1;
                toetsInfoControl1.Toetsen = this.Leerling.Periode1.GetToetsList(this.ToetsCategorie);
                toetsInfoControl2.Periode = this.Leerling.Periode2;
                toetsInfoControl2.Toetsen = this.Leerling.Periode2.GetToetsList(this.ToetsCategorie);
                toetsInfoControl3.Periode = this.Leerling.Periode3;
                toetsInfoControl3.Toetsen = this.Leerling.Periode3.GetToetsList(this.ToetsCategorie);
            }
        }

        /// <summary>
        /// True while the handler refreshes through Toetsen2Controls, so the nested handler call
        /// returns at once instead of recursing.
        /// </summary>
        private bool inInit = false;
        private void chkShowToetsen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Leerling == null)
            {
                return;
            }

            if (this.inInit)
            {
                return;
            }

            try
            {
                this.linkShowToetsen.LinkBehavior = chkShowToetsen.Checked ? LinkBehavior.AlwaysUnderline : LinkBehavior.NeverUnderline;
                panelToetsmomenten.Visible = chkShowToetsen.Checked;

                this.lblInfo.Visible = false;
                this.panelDetails.Visible = true;

                if (chkShowToetsen.Checked)
                {
                    // A missing list is filled from the kept list of that period, or with a new
                    // list when none is kept.
                    if (this.Leerling.Periode1.GetToetsList(this.ToetsCategorie) == null)
                        this.Leerling.Periode1.SetToetsList(this.ToetsCategorie, this.getNewList(this.l1));
                    if (this.Leerling.Periode2.GetToetsList(this.ToetsCategorie) == null)
                        this.Leerling.Periode2.SetToetsList(this.ToetsCategorie, this.getNewList(this.l2));
                    if (this.Leerling.Periode3.GetToetsList(this.ToetsCategorie) == null)
                        this.Leerling.Periode3.SetToetsList(this.ToetsCategorie, this.getNewList(this.l3));

                    this.inInit = true;
                    this.Toetsen2Controls();          
                    inInit = false;
                }
                else
                {
                    this.l1 = this.Leerling.Periode1.GetToetsList(this.ToetsCategorie);
                    this.l2 = this.Leerling.Periode2.GetToetsList(this.ToetsCategorie);
                    this.l3 = this.Leerling.Periode3.GetToetsList(this.ToetsCategorie);

                    // Setting the lists to null is what marks the category as unused for this
                    // student, and Toetsen2Controls reads it that way.
                    this.Leerling.Periode1.SetToetsList(this.ToetsCategorie, null);
                    this.Leerling.Periode2.SetToetsList(this.ToetsCategorie, null);
                    this.Leerling.Periode3.SetToetsList(this.ToetsCategorie, null);
                }

                this.aanpassenInvoer();

                if (this.CheckedChanged != null && !inInit)
                {
                    this.CheckedChanged(this, e);
                }
            }
            catch (ApplicationException exc)
            {
                // The message of an ApplicationException is shown as is; any other exception gets
                // only a general message.
                MessageBox.Show(exc.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }


        /// <summary>
        /// Returns the kept list when there is one; otherwise it returns a new list titled with the
        /// current title box text and holding one empty Toets.
        /// </summary>
        private ToetsList getNewList(ToetsList Voorstel)
        {
            if (Voorstel != null)
                return Voorstel;

            ToetsList vak;
            vak = new ToetsList() { Titel = txtVaardigheid.Text };
            vak.Add(new Toets());
            return vak;            
        }

        private void linkShowToetsen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.chkShowToetsen.Checked)
            {
                // This works only while checked: each click swaps between the info label and the
                // details panel.
                this.lblInfo.Visible = !this.lblInfo.Visible;
                this.panelDetails.Visible = !this.lblInfo.Visible;
            }
        }

        private void aanpassenInvoer()
        {
            bool wordtIngevoerd = (this.toetsLijst == LijstDataItem.ToetsenAnders);

            this.panelVaardigheid.Visible = wordtIngevoerd && this.chkShowToetsen.Checked;
            // With the title row used, the test panel moves below it (0 + 26 = 26 at design size);
            // otherwise it takes the row's top (0).
            this.panelToetsmomenten.Top = wordtIngevoerd ? panelVaardigheid.Top + this.panelVaardigheid.Height : this.panelVaardigheid.Top;
        }

        private void txtVaardigheid_TextChanged(object sender, EventArgs e)
        {
            // Only Periode1 is checked; the writes to periods 2 and 3 rely on the check handler
            // having created all three lists together.
            if (this.Leerling != null && this.Leerling.Periode1.GetToetsList(this.ToetsCategorie) != null)
            {
                this.Leerling.Periode1.GetToetsList(this.ToetsCategorie).Titel = txtVaardigheid.Text;
                this.Leerling.Periode3.GetToetsList(this.ToetsCategorie).Titel = txtVaardigheid.Text;
                this.Leerling.Periode2.GetToetsList(this.ToetsCategorie).Titel = txtVaardigheid.Text;
            }
        }
    }
}
