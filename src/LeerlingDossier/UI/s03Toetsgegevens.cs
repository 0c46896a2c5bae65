/*
 * Builds three rows, one per test moment, each with a period drop-down, a year (2000–2100) and a
 * group (1–8). ShowLeerlingData loads Periode1 to Periode3 of the Leerling. UpdateLeerlingData
 * gathers only the rows that have a chosen period and hands them to ReplacePerioden. A combo's
 * SelectedIndex is used directly as the JaarPeriode value and back.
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
    /// User control s03 Toetsmomenten: periode, jaar en groep van de drie toetsmomenten.
    /// </summary>
    public class s03Toetsgegevens : BaseUserControl
    {
        private IContainer components;
        private Label label3;
        /// <summary>
        /// Fixed at three elements, filled in InitializeComponent. Index i belongs to test moment i
        /// + 1.
        /// </summary>
        private ComboBox[] cboPeriode = new ComboBox[3];
        private NumericUpDown[] nudJaar = new NumericUpDown[3];
        private NumericUpDown[] nudGroep = new NumericUpDown[3];

        public s03Toetsgegevens()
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
            this.label3.Text = "Toetsmomenten";
            this.Controls.Add(this.label3);
            this.Controls.Add(new Label() { AutoSize = true, Text = "Periode", Location = new Point(120, 35) });
            this.Controls.Add(new Label() { AutoSize = true, Text = "Jaar", Location = new Point(260, 35) });
            this.Controls.Add(new Label() { AutoSize = true, Text = "Groep", Location = new Point(340, 35) });
            // 
            // per toetsmoment: periode, jaar en groep
            // 
            for (int i = 0; i < 3; i++)
            {
                int y = 55 + i * 30;
                this.Controls.Add(new Label() { AutoSize = true, Text = "Toetsmoment " + (i + 1) + ":", Location = new Point(7, y + 3) });
                this.cboPeriode[i] = new ComboBox() { Name = "cboPeriode" + (i + 1), DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, y), Size = new Size(130, 21), TabIndex = 1 + i * 3 };
                foreach (JaarPeriode p in Enum.GetValues(typeof(JaarPeriode)))
                    this.cboPeriode[i].Items.Add(UIHelper.GetMaandenText(new ToetsPeriode() { Periode = p }));
                this.nudJaar[i] = new NumericUpDown() { Name = "nudJaar" + (i + 1), Minimum = 2000, Maximum = 2100, Location = new Point(260, y), Size = new Size(70, 20), TabIndex = 2 + i * 3 };
                this.nudGroep[i] = new NumericUpDown() { Name = "nudGroep" + (i + 1), Minimum = 1, Maximum = 8, Location = new Point(340, y), Size = new Size(50, 20), TabIndex = 3 + i * 3 };
                this.Controls.AddRange(new Control[] { this.cboPeriode[i], this.nudJaar[i], this.nudGroep[i] });
            }
            // 
            // s03Toetsgegevens
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "s03Toetsgegevens";
            this.Size = new Size(588, 374);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override DossierActivity Activity
        {
            get { return DossierActivity.s03_Toetsgegevens; }
        }

        public override void FocusInvalidField()
        {
            // Only the period can be unset; year and group always hold a value within their range.
            foreach (ComboBox cbo in cboPeriode)
            {
                if (cbo.SelectedIndex < 0)
                {
                    cbo.Focus();
                    return;
                }
            }
        }

        public override void ShowLeerlingData(Leerling L)
        {
            ToetsPeriode[] perioden = { L.Periode1, L.Periode2, L.Periode3 };
            for (int i = 0; i < 3; i++)
            {
                // Index -1 clears the selection for a moment that has no period.
                cboPeriode[i].SelectedIndex = perioden[i] == null ? -1 : (int)perioden[i].Periode;
                // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored year outside
                // 2000–2100.
                nudJaar[i].Value = perioden[i] == null ? DateTime.Today.Year : perioden[i].SchoolJaar;
                nudGroep[i].Value = perioden[i] == null ? nudGroep[i].Minimum : perioden[i].Groep;
            }
        }

        /// <summary>
        /// De momenten waarvan een periode is gekozen gaan naar ReplacePerioden, dat de toetsen
        /// bewaart van een moment waarvan periode en jaar gelijk blijven.
        /// </summary>
        public override void UpdateLeerlingData(Leerling L)
        {
            List<ToetsPeriode> perioden = new List<ToetsPeriode>();
            for (int i = 0; i < 3; i++)
            {
                if (cboPeriode[i].SelectedIndex >= 0)
                    perioden.Add(new ToetsPeriode() { Periode = (JaarPeriode)cboPeriode[i].SelectedIndex, SchoolJaar = (short)nudJaar[i].Value, Groep = (short)nudGroep[i].Value });
            }
            L.ReplacePerioden(perioden);
        }
    }
}
