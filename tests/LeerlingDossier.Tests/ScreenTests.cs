/*
 * Drives four dossier screens through the cycle a user would follow. A pupil is made active in
 * Dossier.Instance, the screen loads it with ShowLeerlingData and is placed on a shown form. The
 * screen is then read back with UpdateLeerlingData and judged with SetComplete. Each test inherits
 * TestBase, so it starts in an empty temporary folder with freshly reset static state. Controls
 * inside a screen are reached by name through TestHelper.Find. The assertions compare against the
 * fixed values of TestHelper.CompleteLeerling.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LeerlingDossier.Data;
using LeerlingDossier.UI;
using LeerlingDossier.UI.SubControl;
using Xunit;

namespace LeerlingDossier.Tests
{
    public class ScreenTests : TestBase
    {
        /// <summary>
        /// Zet het scherm op een getoond formulier, zodat controls een handle en hun Load krijgen.
        /// </summary>
        private static Form Toon(Control Scherm)
        {
            // AutoValidate.Disable stops the form from validating implicitly when focus moves, so
            // text set by a test is not held back by a Validating handler; ShowInTaskbar false
            // keeps the form out of the taskbar.
            Form f = new Form() { AutoValidate = AutoValidate.Disable, ShowInTaskbar = false };
            f.Controls.Add(Scherm);
            // Show is needed because handle creation and Load only happen once the control sits on
            // a shown form; the caller disposes the form, and with it the screen.
            f.Show();
            return f;
        }

        /// <summary>
        /// Starts from a complete pupil but clears both intervention periods and their completion
        /// flags, so the hardnekkigheid screens begin from an unset state; the pupil is made active
        /// before any screen is created.
        /// </summary>
        private static Leerling LeerlingMetPerioden()
        {
            Leerling L = TestHelper.CompleteLeerling();
            L.InterventiePeriode1 = null;
            L.InterventiePeriode2 = null;
            L.Gereed_OnderbouwingHardnekkigheid = null;
            L.Gereed_OnderbouwingHardnekkigheidPeriode2 = null;
            Dossier.Instance.ActiveLeerling = L;
            return L;
        }

        [Fact]
        public void S04ToontEnBewaartToetsen()
        {
            Leerling L = TestHelper.CompleteLeerling();
            Dossier.Instance.ActiveLeerling = L;
            s04OnderbouwingAchterstand scherm = new s04OnderbouwingAchterstand();
            // Data is loaded before the form is shown, the same order used in every test here.
            scherm.ShowLeerlingData(L);
            using (Form f = Toon(scherm))
            {
                // Assert.Same requires the control to hold the pupil's own ToetsList instance
                // rather than a copy.
                Assert.Same(L.Periode1.OnderbouwingAchterstand, TestHelper.Find<PeriodeToetsenControl>(scherm, "toetsInfoControl1").Toetsen);

                // de toetskeuze van s04 biedt de algemene toetsenlijst
                ComboBox cboToets = TestHelper.Find<ComboBox>(scherm, "cboToets");
                Assert.Contains("EMT (Pearson)", cboToets.Items.Cast<object>());
                // The stored test from TestHelper.Periode is an EMT (Pearson) taken by leerkracht;
                // the choice list must hold that version but not the examiner's name.
                Assert.DoesNotContain("leerkracht", cboToets.Items.Cast<object>());
                Assert.Equal("EMT (Pearson)", L.Periode1.OnderbouwingAchterstand[0].ToetsVersie);

                // A fresh pupil with empty periods as target shows that UpdateLeerlingData writes
                // all three period lists and hands over the same list objects, not copies.
                Leerling doel = new Leerling() { Periode1 = new ToetsPeriode(), Periode2 = new ToetsPeriode(), Periode3 = new ToetsPeriode() };
                scherm.UpdateLeerlingData(doel);
                Assert.Same(L.Periode1.OnderbouwingAchterstand, doel.Periode1.OnderbouwingAchterstand);
                Assert.Same(L.Periode2.OnderbouwingAchterstand, doel.Periode2.OnderbouwingAchterstand);
                Assert.Same(L.Periode3.OnderbouwingAchterstand, doel.Periode3.OnderbouwingAchterstand);
            }
        }

        [Fact]
        public void S06EersteInterventieperiode()
        {
            Leerling L = LeerlingMetPerioden();
            s06OnderbouwingHardnekkigheid scherm = new s06OnderbouwingHardnekkigheid();
            scherm.ShowLeerlingData(L);
            using (Form f = Toon(scherm))
            {
                // The test expects showing the screen to create the first intervention period,
                // still empty: zero weeks and an incomplete first activity list, so SetComplete
                // yields false.
                Assert.NotNull(L.InterventiePeriode1);
                Assert.Equal(0, L.InterventiePeriode1.AantalWeken);
                Assert.False(L.InterventiePeriode1.VerlengdeInstructie.IsComplete);
                scherm.SetComplete();
                Assert.False(L.Gereed_OnderbouwingHardnekkigheid);

                OnderbouwingHardnekkigheidBase basis = TestHelper.Find<OnderbouwingHardnekkigheidBase>(scherm, "onderbouwingHardnekkigheidBase");
                basis.txtAantalWeken.Text = "10";
                basis.txtDoelen.Text = "Vlot lezen op AVI M3";
                basis.txtOndersteuningThuis.Text = "Elke dag samen lezen";
                TestHelper.Vul(basis.begeleidingActiviteit1.Activiteiten[0], "klassikaal");
                TestHelper.Vul(basis.begeleidingActiviteit2.Activiteiten[0], "subgroep");
                // The third list gets no organisation form, as for begeleiding door externen in
                // TestHelper.Vul.
                TestHelper.Vul(basis.begeleidingActiviteit3.Activiteiten[0], null);

                scherm.UpdateLeerlingData(L);
                Assert.Equal(10, L.InterventiePeriode1.AantalWeken);
                Assert.Equal("Vlot lezen op AVI M3", L.InterventiePeriode1.Doelen);
                Assert.Equal("Elke dag samen lezen", L.InterventiePeriode1.OndersteuningThuis);
                // Completion turns true only after weeks, goals, home support and all three
                // activity lists are filled.
                scherm.SetComplete();
                Assert.True(L.Gereed_OnderbouwingHardnekkigheid);
            }
        }

        [Fact]
        public void S07TweedeInterventieperiodeZonderOndersteuningThuis()
        {
            // s07 vraagt ondersteuning thuis alleen als geen van de drie activiteitenlijsten compleet is
            Leerling L = LeerlingMetPerioden();
            s07OnderbouwingHardnekkigheidP2 scherm = new s07OnderbouwingHardnekkigheidP2();
            scherm.ShowLeerlingData(L);
            using (Form f = Toon(scherm))
            {
                OnderbouwingHardnekkigheidBase basis = TestHelper.Find<OnderbouwingHardnekkigheidBase>(scherm, "onderbouwingHardnekkigheidBase");
                basis.txtAantalWeken.Text = "8";
                basis.txtDoelen.Text = "Spelling verbeteren";
                TestHelper.Vul(basis.begeleidingActiviteit1.Activiteiten[0], "klassikaal");

                // Only the first activity list is filled and the home support box is never
                // touched, yet the stored value is an empty string and the period still counts as
                // complete.
                scherm.UpdateLeerlingData(L);
                Assert.Equal(8, L.InterventiePeriode2.AantalWeken);
                Assert.Equal("Spelling verbeteren", L.InterventiePeriode2.Doelen);
                Assert.Equal(string.Empty, L.InterventiePeriode2.OndersteuningThuis);
                scherm.SetComplete();
                Assert.True(L.Gereed_OnderbouwingHardnekkigheidPeriode2);
            }
        }

        [Fact]
        public void S08AanvullendeObservatie()
        {
            Leerling L = TestHelper.CompleteLeerling();
            L.Gereed_AanvullendeObservatie = null;
            // Only two observation fields are given, so the round trip below shows how unset text
            // is written back.
            L.Observatie = new AanvullendeObservatie() { LeesSchrijfplezier = "plezier", Familiegegevens = "familie" };
            Dossier.Instance.ActiveLeerling = L;
            s08AanvullendeObservatie scherm = new s08AanvullendeObservatie();
            scherm.ShowLeerlingData(L);
            using (Form f = Toon(scherm))
            {
                Assert.Equal("plezier", TestHelper.Find<CheckText>(scherm, "ctLeesSchrijfplezier").InputText);
                Assert.True(TestHelper.Find<CheckBox>(scherm, "chkTaakWerkhouding").Checked);

                // The target has no Observatie, so UpdateLeerlingData must create one.
                Leerling doel = new Leerling();
                scherm.UpdateLeerlingData(doel);
                Assert.Equal("plezier", doel.Observatie.LeesSchrijfplezier);
                Assert.Equal("familie", doel.Observatie.Familiegegevens);
                AanvullendeObservatie o = doel.Observatie;
                // Fields that were unset on the source come back as empty strings, not null.
                foreach (string leeg in new[] { o.Taakgerichtheid, o.ZelfstandigLezen, o.Zelfreflectie, o.Zelfvertrouwen, o.Geheugen, o.Strategiegebruik })
                    Assert.Equal(string.Empty, leeg);
                Assert.False(doel.Observatie.GeenAanvullendeObservatie);

                // SetComplete is asserted on L, the active pupil, not on doel, the only pupil
                // passed to UpdateLeerlingData.
                scherm.SetComplete();
                Assert.True(L.Gereed_AanvullendeObservatie);
            }
        }
    }
}
