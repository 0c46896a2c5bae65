/*
 * Shows a pupil's test data for three test moments, one PeriodeToetsenControl each, stacked in a
 * scrolling flow panel under a bold heading. ShowLeerlingData gives each panel one of the pupil's
 * three periods and its OnderbouwingAchterstand list, and UpdateLeerlingData writes those lists
 * back. FocusInvalidField sends focus to the first panel whose list is missing or incomplete.
 */
using LeerlingDossier.Data;
using LeerlingDossier.UI.SubControl;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LeerlingDossier.UI
{
    public class s04OnderbouwingAchterstand : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        private FlowLayoutPanel flowLayoutPanel1;
        private PeriodeToetsenControl toetsInfoControl1;
        private Panel panel1;
        private PeriodeToetsenControl toetsInfoControl2;
        private PeriodeToetsenControl toetsInfoControl3;

        public s04OnderbouwingAchterstand()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(s04OnderbouwingAchterstand));
            label3 = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            toetsInfoControl1 = new PeriodeToetsenControl();
            toetsInfoControl2 = new PeriodeToetsenControl();
            toetsInfoControl3 = new PeriodeToetsenControl();
            panel1 = new Panel();
            flowLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.DarkGray;
            label3.Location = new Point(3, 9);
            label3.Name = "label3";
            label3.Size = new Size(566, 20);
            label3.TabIndex = 8;
            label3.Text = "Onderbouwing achterstand / toetsgegevens woorden lezen en spellen";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Controls.Add(toetsInfoControl1);
            flowLayoutPanel1.Controls.Add(toetsInfoControl2);
            flowLayoutPanel1.Controls.Add(toetsInfoControl3);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(618, 482);
            flowLayoutPanel1.TabIndex = 6;
            // 
            // toetsInfoControl1
            // 
            toetsInfoControl1.AutoSize = true;
            toetsInfoControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            toetsInfoControl1.BackColor = SystemColors.Control;
            toetsInfoControl1.Caption = "Toetsmoment 1:";
            toetsInfoControl1.Dock = DockStyle.Top;
            toetsInfoControl1.Location = new Point(3, 3);
            toetsInfoControl1.Name = "toetsInfoControl1";
            toetsInfoControl1.Periode = null;
            toetsInfoControl1.Size = new Size(631, 114);
            toetsInfoControl1.TabIndex = 4;
            toetsInfoControl1.Toetsen = (ToetsList)resources.GetObject("toetsInfoControl1.Toetsen");
            toetsInfoControl1.ToetsLijst = LijstDataItem.ToetsenAlgemeen;
            // 
            // toetsInfoControl2
            // 
            toetsInfoControl2.AutoSize = true;
            toetsInfoControl2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            toetsInfoControl2.BackColor = SystemColors.Control;
            toetsInfoControl2.Caption = "Toetsmoment 2:";
            toetsInfoControl2.Dock = DockStyle.Top;
            toetsInfoControl2.Location = new Point(3, 123);
            toetsInfoControl2.Name = "toetsInfoControl2";
            toetsInfoControl2.Periode = null;
            toetsInfoControl2.Size = new Size(631, 114);
            toetsInfoControl2.TabIndex = 6;
            toetsInfoControl2.Toetsen = (ToetsList)resources.GetObject("toetsInfoControl2.Toetsen");
            toetsInfoControl2.ToetsLijst = LijstDataItem.ToetsenAlgemeen;
            // 
            // toetsInfoControl3
            // 
            toetsInfoControl3.AutoSize = true;
            toetsInfoControl3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            toetsInfoControl3.BackColor = SystemColors.Control;
            toetsInfoControl3.Caption = "Toetsmoment 3:";
            toetsInfoControl3.Dock = DockStyle.Top;
            toetsInfoControl3.Location = new Point(3, 243);
            toetsInfoControl3.Name = "toetsInfoControl3";
            toetsInfoControl3.Periode = null;
            toetsInfoControl3.Size = new Size(631, 114);
            toetsInfoControl3.TabIndex = 8;
            toetsInfoControl3.Toetsen = (ToetsList)resources.GetObject("toetsInfoControl3.Toetsen");
            toetsInfoControl3.ToetsLijst = LijstDataItem.ToetsenAlgemeen;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(618, 482);
            panel1.TabIndex = 10;
            // 
            // s04OnderbouwingAchterstand
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(panel1);
            this.Controls.Add(label3);
            this.Name = "s04OnderbouwingAchterstand";
            this.Size = new Size(618, 482);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Checks the panels in the order 1, 2, 3 and focuses only the first one with a null or
        /// incomplete list; if all three are complete, nothing gets focus.
        /// </summary>
        public override void FocusInvalidField()
        {
            if (toetsInfoControl1.Toetsen is null || !toetsInfoControl1.Toetsen.IsComplete)
                toetsInfoControl1.FocusInvalidField();
            else if (toetsInfoControl2.Toetsen is null || !toetsInfoControl2.Toetsen.IsComplete)
                toetsInfoControl2.FocusInvalidField();
            else if (toetsInfoControl3.Toetsen is null || !toetsInfoControl3.Toetsen.IsComplete)
                toetsInfoControl3.FocusInvalidField();
        }

        /// <summary>
        /// Reads L.Periode1 to L.Periode3 without null checks, so L and each of its periods must
        /// exist.
        /// </summary>
        public override void ShowLeerlingData(Leerling L)
        {
            toetsInfoControl1.Periode = L.Periode1;
            toetsInfoControl1.Toetsen = L.Periode1.OnderbouwingAchterstand;
            toetsInfoControl2.Periode = L.Periode2;
            toetsInfoControl2.Toetsen = L.Periode2.OnderbouwingAchterstand;
            toetsInfoControl3.Periode = L.Periode3;
            toetsInfoControl3.Toetsen = L.Periode3.OnderbouwingAchterstand;
        }

        /// <summary>
        /// Copies each panel's current Toetsen value, null included, into the matching period.
        /// </summary>
        public override void UpdateLeerlingData(Leerling L)
        {
            L.Periode1.OnderbouwingAchterstand = toetsInfoControl1.Toetsen;
            L.Periode2.OnderbouwingAchterstand = toetsInfoControl2.Toetsen;
            L.Periode3.OnderbouwingAchterstand = toetsInfoControl3.Toetsen;
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s04_OnderbouwingAchterstand; }
        }
    }
}
