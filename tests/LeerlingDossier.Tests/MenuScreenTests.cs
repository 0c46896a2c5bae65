/*
 * Tests that drive each screen of the side menu, either as a loose user control or inside a shown
 * Main. A loose control is filled through ShowLeerlingData, its controls are found by name with
 * TestHelper.Find and edited, and UpdateLeerlingData writes them back. Inside Main, steps are
 * switched with NaarStap. After each action the tests check the Leerling, the dossier's storage or
 * the screen's controls. FreshStart from TestBase is used to read back what was stored, and files
 * such as Jan.bin and the PDF are named relative to the working directory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using LeerlingDossier.Data;
using LeerlingDossier.UI;
using LeerlingDossier.UI.SubControl;
using Xunit;

namespace LeerlingDossier.Tests
{
    /// <summary>
    /// Per scherm van het zijmenu zijn taak, via de eigen controls van het scherm en, waar de taak
    /// daar doorheen gaat, via Main. Main wordt nooit gesloten: met wijzigingen vraagt dat om opslaan.
    /// </summary>
    public class MenuScreenTests : TestBase
    {
        /// <summary>
        /// Calls Main's private menu_MenuClick through reflection, the same path a side menu click
        /// takes. If that method is renamed, GetMethod returns null and the call fails with a
        /// NullReferenceException.
        /// </summary>
        private static void NaarStap(Main M, DossierActivity Activity)
        {
            typeof(Main).GetMethod("menu_MenuClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(M, new object[] { Activity });
        }

        [Fact]
        public void S00NieuweLeerlingWordtActief()
        {
            using (Main m = new Main())
            {
                m.Show();
                // The new pupil becomes active and is the only one in the list. It has no name and
                // shares the dossier's School instance. Only the first data step is enabled.
                TestHelper.Find<Button>(m, "btnNieuw").PerformClick();

                Leerling L = Dossier.Instance.ActiveLeerling;
                Assert.Same(L, Assert.Single(Dossier.Instance.Leerlingen));
                Assert.Null(L.Naam);
                Assert.Same(Dossier.Instance.School, L.School);
                Assert.True(TestHelper.Find<MenuButton>(m, "btnLeerlingOpvoeren").Enabled);
                Assert.False(TestHelper.Find<MenuButton>(m, "btnOnderbouwingAchterstand").Enabled);

                // op naam gesorteerd, de nieuwe leerling zonder naam voorop
                Dossier.Instance.Leerlingen.Add(new Leerling() { Naam = "Bert" });
                // Bert is added before Anna, yet returning to s00 rebuilds a list sorted by name.
                // The nameless pupil is shown first as "(nieuwe leerling)".
                Dossier.Instance.Leerlingen.Add(new Leerling() { Naam = "Anna" });
                NaarStap(m, DossierActivity.s00_Start);
                ListView.ListViewItemCollection items = TestHelper.Find<ListView>(m, "lvLeerlingen").Items;
                Assert.Equal("(nieuwe leerling) Anna Bert", items[0].Text + " " + items[1].Text + " " + items[2].Text);
            }
        }

        [Fact]
        public void S00LeerlingExporterenEnImporteren()
        {
            Leerling L = TestHelper.CompleteLeerling();
            Dossier.Instance.School = L.School;
            // An exported pupil is read back with its own School copy. After it is attached to the
            // dossier's School again, it equals the original.
            DossierStorage.SaveLeerling(L, "Jan.bin", Dossier.PasswordHash);

            Leerling geladen = DossierStorage.LoadLeerling("Jan.bin", Dossier.PasswordHash);
            Assert.NotSame(L.School, geladen.School);
            geladen.School = Dossier.Instance.School;
            Assert.True(L.Equals(geladen));

            // een bestand van een dossier met een ander wachtwoord wordt geweigerd
            Assert.ThrowsAny<Exception>(() => DossierStorage.LoadLeerling("Jan.bin", Crypto.GetPasswordHash("ander dossier")));

            // een bestand met een object van een ander type wordt niet opgebouwd
            using (FileStream fs = File.Create("Vreemd.bin"))
                new BinaryFormatter().Serialize(fs, new VreemdObject());
            // The file holds a valid serialized object of a type the dossier does not use. Loading
            // must fail with InvalidStorageDataException before the object is built, so its
            // OnDeserialized callback never sets the flag.
            Assert.Throws<InvalidStorageDataException>(() => DossierStorage.LoadLeerling("Vreemd.bin", Dossier.PasswordHash));
            Assert.False(VreemdObject.Opgebouwd);
        }

        /// <summary>
        /// A serializable type that only reports, through a static flag, whether deserialization
        /// completed one of its instances.
        /// </summary>
        [Serializable]
        private class VreemdObject
        {
            /// <summary>
            /// Static, so the test can read it without getting hold of a deserialized instance.
            /// </summary>
            public static bool Opgebouwd;

            [OnDeserialized]
            private void opgebouwd(StreamingContext Context) { Opgebouwd = true; }
        }

        [Fact]
        public void S00WachtwoordInstellenEnVragen()
        {
            // The current hash is kept to show that a failed attempt changes nothing.
            string leeg = Dossier.PasswordHash;
            using (Main m = new Main())
            {
                m.Show();
                TextBox pw1 = TestHelper.Find<TextBox>(m, "txtWachtwoord1"), pw2 = TestHelper.Find<TextBox>(m, "txtWachtwoord2");
                Label melding = TestHelper.Find<Label>(m, "lblWachtwoordMelding");
                Button instellen = TestHelper.Find<Button>(m, "btnWachtwoord");

                pw1.Text = "geheim";
                pw2.Text = "geheem";
                instellen.PerformClick();
                Assert.Contains("niet gelijk", melding.Text);
                // Two different entries give a message, leave the hash unchanged and leave the
                // dossier in its initial state.
                Assert.Equal(leeg, Dossier.PasswordHash);
                Assert.True(Dossier.IsInitial);

                pw2.Text = "geheim";
                instellen.PerformClick();
                Assert.Contains("ingesteld", melding.Text);
            }

            // Setting a password is expected to reach storage: after FreshStart the dossier has a
            // password, and only the hash of "geheim" is accepted.
            FreshStart();
            Assert.True(Dossier.HasPassword);
            Assert.True(DossierStorage.CheckDossierPassword(Crypto.GetPasswordHash("geheim")));
            Assert.False(DossierStorage.CheckDossierPassword(Crypto.GetPasswordHash("geheem")));
        }

        [Fact]
        public void S01LeerlingEnSchool()
        {
            Leerling L = new Leerling() { School = new School() };
            s01LeerlingInvoer scherm = new s01LeerlingInvoer();
            scherm.ShowLeerlingData(L);
            // A new pupil with no Stoornis value shows neither radio button checked.
            Assert.False(TestHelper.Find<RadioButton>(scherm, "rbStoornisJa").Checked);
            Assert.False(TestHelper.Find<RadioButton>(scherm, "rbStoornisNee").Checked);

            TestHelper.Find<TextBox>(scherm, "txtNaam").Text = "Piet Pieters";
            TestHelper.Find<TextBox>(scherm, "txtGroepsverloop").Text = "1, 2, 3";
            TestHelper.Find<RadioButton>(scherm, "rbStoornisNee").Checked = true;
            // Text box names are "txt" plus the School property name. The one exception is
            // SchoolNaam, which maps to Naam, as in the check below. Each field gets its own name
            // plus "!".
            string[] vakken = { "SchoolNaam", "Adres", "Postcode", "Plaats", "Telefoonnummer", "BRIN", "ContactPersoon", "NaamDirecteur" };
            foreach (string v in vakken)
                TestHelper.Find<TextBox>(scherm, "txt" + v).Text = v + "!";
            scherm.UpdateLeerlingData(L);

            Assert.Equal(ActivityStatus.Completed, L.InvoerStatus(DossierActivity.s01_LeerlingInvoer));
            Assert.Equal("Piet Pieters", L.Naam);
            Assert.Equal("1, 2, 3", L.Groepsverloop);
            Assert.False(L.Stoornis);
            foreach (string v in vakken)
                Assert.Equal(v + "!", typeof(School).GetProperty(v == "SchoolNaam" ? "Naam" : v).GetValue(L.School));

            // Choosing Ja sets Stoornis, and the test expects s01 to drop back to Started.
            TestHelper.Find<RadioButton>(scherm, "rbStoornisJa").Checked = true;
            scherm.UpdateLeerlingData(L);
            Assert.True(L.Stoornis);
            Assert.Equal(ActivityStatus.Started, L.InvoerStatus(DossierActivity.s01_LeerlingInvoer));

            // A pupil without a birth date gets today's date, not the date of the pupil shown before.
            L.Geboortedatum = new DateTime(2015, 3, 4);
            scherm.ShowLeerlingData(L);
            Leerling nieuw = new Leerling() { School = L.School };
            scherm.ShowLeerlingData(nieuw);
            scherm.UpdateLeerlingData(nieuw);
            Assert.Equal(DateTime.Today, nieuw.Geboortedatum);
        }

        [Fact]
        public void S02Beschrijving()
        {
            Leerling L = new Leerling() { Beschrijving = "Spelt fonetisch." };
            s02Beschrijving scherm = new s02Beschrijving();
            scherm.ShowLeerlingData(L);
            TextBox txt = TestHelper.Find<TextBox>(scherm, "txtBeschrijving");
            Assert.Equal("Spelt fonetisch.", txt.Text);

            // Text of only a space counts as not filled in, so s02 stays Started.
            txt.Text = " ";
            scherm.UpdateLeerlingData(L);
            Assert.Equal(ActivityStatus.Started, L.InvoerStatus(DossierActivity.s02_Beschrijving));

            txt.Text = "Leest traag.";
            scherm.UpdateLeerlingData(L);
            Assert.Equal("Leest traag.", L.Beschrijving);
            Assert.Equal(ActivityStatus.Completed, L.InvoerStatus(DossierActivity.s02_Beschrijving));
        }

        [Fact]
        public void S03Toetsmomenten()
        {
            Leerling L = new Leerling() { Naam = "Piet" };
            s03Toetsgegevens scherm = new s03Toetsgegevens();
            scherm.ShowLeerlingData(L);
            JaarPeriode[] perioden = { JaarPeriode.periodeOktNov, JaarPeriode.periodeJanFeb, JaarPeriode.periodeMeiJuni };
            for (int i = 1; i <= 3; i++)
            {
                // The combo index is the JaarPeriode value cast to int, so the list order must
                // follow the enum. Moment 1 uses 2019, the other moments 2020, and all use groep
                // 3.
                TestHelper.Find<ComboBox>(scherm, "cboPeriode" + i).SelectedIndex = (int)perioden[i - 1];
                TestHelper.Find<NumericUpDown>(scherm, "nudJaar" + i).Value = i == 1 ? 2019 : 2020;
                TestHelper.Find<NumericUpDown>(scherm, "nudGroep" + i).Value = 3;
            }
            scherm.UpdateLeerlingData(L);
            ToetsPeriode[] gekozen = { L.Periode1, L.Periode2, L.Periode3 };
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(perioden[i], gekozen[i].Periode);
                Assert.Equal(i == 0 ? 2019 : 2020, gekozen[i].SchoolJaar);
                Assert.Equal(3, gekozen[i].Groep);
            }
            Assert.Equal(ActivityStatus.Completed, L.InvoerStatus(DossierActivity.s03_Toetsgegevens));
            // Completing s03 enables the next step.
            Assert.NotEqual(ActivityStatus.Disabled, L.InvoerStatus(DossierActivity.s04_OnderbouwingAchterstand));

            // opnieuw getoond; alleen de groep van moment 1 gewijzigd behoudt de toetsen van dat moment
            ToetsList toetsen = new ToetsList();
            // A known list is attached so the test can check by identity that a group change alone
            // keeps the moment's tests.
            L.Periode1.OnderbouwingAchterstand = toetsen;
            scherm = new s03Toetsgegevens();
            scherm.ShowLeerlingData(L);
            Assert.Equal((int)JaarPeriode.periodeOktNov, TestHelper.Find<ComboBox>(scherm, "cboPeriode1").SelectedIndex);
            Assert.Equal(2020, TestHelper.Find<NumericUpDown>(scherm, "nudJaar3").Value);
            Assert.Equal(3, TestHelper.Find<NumericUpDown>(scherm, "nudGroep2").Value);
            TestHelper.Find<NumericUpDown>(scherm, "nudGroep1").Value = 4;
            scherm.UpdateLeerlingData(L);
            Assert.Same(toetsen, L.Periode1.OnderbouwingAchterstand);
            Assert.Equal(4, L.Periode1.Groep);

            // Clearing the period of moment 3 removes Periode3 and puts s03 back to Started.
            TestHelper.Find<ComboBox>(scherm, "cboPeriode3").SelectedIndex = -1;
            scherm.UpdateLeerlingData(L);
            Assert.Null(L.Periode3);
            Assert.Equal(ActivityStatus.Started, L.InvoerStatus(DossierActivity.s03_Toetsgegevens));
        }

        [Fact]
        public void S05GeenOfAanvullendeToetsgegevens()
        {
            Leerling L = TestHelper.CompleteLeerling();
            // GeenToetsgegevens is nullable. Null shows as an unchecked box.
            L.GeenToetsgegevens = null;
            s05OnderbouwingAchterstandAanvullend scherm = new s05OnderbouwingAchterstandAanvullend();
            scherm.ShowLeerlingData(L);
            CheckBox geen = TestHelper.Find<CheckBox>(scherm, "chkGeenToetsgegevens");
            Assert.False(geen.Checked);

            geen.Checked = true;
            scherm.UpdateLeerlingData(L);
            Assert.True(L.GeenToetsgegevens);
            Assert.Equal(ActivityStatus.Completed, L.InvoerStatus(DossierActivity.s05_OnderbouwingAchterstandAanvullend));

            // Checking a test control unchecks chkGeenToetsgegevens. The step is Started while the
            // new tests are empty.
            TestHelper.Find<PeriodenToetsControl>(scherm, "ptcTekstLezen").Checked = true;
            Assert.False(geen.Checked);
            scherm.UpdateLeerlingData(L);
            Assert.False(L.GeenToetsgegevens);
            Assert.Equal(ActivityStatus.Started, L.InvoerStatus(DossierActivity.s05_OnderbouwingAchterstandAanvullend));

            foreach (ToetsPeriode p in new[] { L.Periode1, L.Periode2, L.Periode3 })
            {
                // Checking creates exactly one Toets per period. Filling its fields makes the step
                // Completed without another UpdateLeerlingData call, so InvoerStatus reads the
                // Toets objects directly.
                Toets t = Assert.Single(p.TekstLezen);
                t.ToetsVersie = "AVI"; t.AfnameDatum = p.StartDatum; t.AfgenomenDoor = "leerkracht"; t.RuweScore = "30"; t.Niveu = "C";
            }
            Assert.Equal(ActivityStatus.Completed, L.InvoerStatus(DossierActivity.s05_OnderbouwingAchterstandAanvullend));

            // een andere leerling met alleen op moment 1 een lijst krijgt niet de uitgevinkte lijsten van L
            ToetsList lijst2 = L.Periode2.TekstLezen;
            TestHelper.Find<PeriodenToetsControl>(scherm, "ptcTekstLezen").Checked = false;
            Leerling B = TestHelper.CompleteLeerling();
            B.GeenToetsgegevens = false;
            B.Periode1.TekstLezen = new ToetsList() { new Toets() };
            scherm.ShowLeerlingData(B);
            Assert.NotSame(lijst2, B.Periode2.TekstLezen);
        }

        [Fact]
        public void S98OverzichtAlsPdf()
        {
            Dossier.Instance.ActiveLeerling = TestHelper.CompleteLeerling();
            s98OverzichtsFormulier scherm = new s98OverzichtsFormulier();
            // The control sits in a shown form because PerformClick only raises Click on a button
            // that can be selected, which needs it to be visible.
            using (Form f = new Form() { ShowInTaskbar = false })
            {
                f.Controls.Add(scherm);
                f.Show();
                scherm.ShowLeerlingData(Dossier.Instance.ActiveLeerling);
                TestHelper.Find<Button>(scherm, "btnOverzicht").PerformClick();

                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes("Jan Jansen.pdf"), 0, 4));
                // The label must hold the absolute path of the PDF written in the working
                // directory.
                Assert.Contains(Path.GetFullPath("Jan Jansen.pdf"), TestHelper.Find<Label>(scherm, "lblBestand").Text);
            }
        }

        [Fact]
        public void MainBewaartSchermBijAndereStap()
        {
            Leerling L = new Leerling() { School = Dossier.Instance.School };
            Dossier.Instance.Leerlingen.Add(L);
            Dossier.Instance.ActiveLeerling = L;
            using (Main m = new Main())
            {
                m.Show();
                // The name is only typed in s01. Moving to s02 must write it to L and save a
                // temporary dossier, readable with the same hash.
                NaarStap(m, DossierActivity.s01_LeerlingInvoer);
                TestHelper.Find<TextBox>(m, "txtNaam").Text = "Piet";
                NaarStap(m, DossierActivity.s02_Beschrijving);

                Assert.NotNull(TestHelper.Find<TextBox>(m, "txtBeschrijving"));
                Assert.Equal("Piet", L.Naam);
                Assert.True(Dossier.TempDossierExists);
                Assert.Equal("Piet", Assert.Single(DossierStorage.LoadTempDossier(Dossier.PasswordHash).Leerlingen).Naam);
            }
        }

        [Fact]
        public void MainToontEenAndereLeerlingZonderDeVorigeTeWijzigen()
        {
            Leerling A = TestHelper.CompleteLeerling();
            Leerling B = TestHelper.CompleteLeerling();
            B.InterventiePeriode1 = new Interventie() { AantalWeken = 8, Doelen = "doelen van B", OndersteuningThuis = "voorlezen" };
            Dossier.Instance.Leerlingen.AddRange(new[] { A, B });
            Dossier.Instance.ActiveLeerling = A;
            using (Main m = new Main())
            {
                m.Show();
                // A's s06 screen is shown and left before B becomes active. B's screen must show
                // B's goals, neither pupil's interventions may be overwritten, and A keeps
                // "periode 1".
                NaarStap(m, DossierActivity.s06_OnderbouwingHardnekkigheid);
                NaarStap(m, DossierActivity.s00_Start);
                Dossier.Instance.ActiveLeerling = B;
                NaarStap(m, DossierActivity.s06_OnderbouwingHardnekkigheid);

                Assert.Equal("doelen van B", TestHelper.Find<TextBox>(m, "txtDoelen").Text);
                Assert.Equal(new object[] { 8, "doelen van B", "voorlezen" }, new object[] { B.InterventiePeriode1.AantalWeken, B.InterventiePeriode1.Doelen, B.InterventiePeriode1.OndersteuningThuis });
                Assert.Equal("periode 1", A.InterventiePeriode1.Doelen);
            }
        }
    }
}
