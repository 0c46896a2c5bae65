/*
 * Tests for the dossier model and its storage. Each test fills Dossier.Instance or a Leerling,
 * mostly from TestHelper.CompleteLeerling, and stores or processes it. Where storage is involved,
 * FreshStart from TestBase is called before the data is read back and compared. The storage cases
 * cover a dossier without a password, 36 passwords, a temporary dossier and an unreadable file.
 * The other cases check step status, period replacement and PDF output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LeerlingDossier.Data;
using Xunit;

namespace LeerlingDossier.Tests
{
    public class DossierTests : TestBase
    {
        [Fact]
        public void DossierZonderWachtwoordOpslaanEnLaden()
        {
            Leerling L = TestHelper.CompleteLeerling();
            Dossier.Instance.Leerlingen.Add(L);
            Dossier.Save();

            // No PasswordHash was set before Save, so after FreshStart the stored dossier must
            // report no password.
            FreshStart();
            Assert.False(Dossier.HasPassword);
            Dossier.Load();

            Leerling geladen = Assert.Single(Dossier.Instance.Leerlingen);
            Assert.Equal("Jan Jansen", geladen.Naam);
            Assert.Equal("De Regenboog", geladen.School.Naam);
            Assert.Equal("12", geladen.Periode1.OnderbouwingAchterstand[0].RuweScore);
            // Equals and GetHashCode compare content: the loaded copy is a different object yet
            // equal. A School is never equal to a Leerling.
            Assert.True(L.Equals(geladen));
            Assert.Equal(L.GetHashCode(), geladen.GetHashCode());
            Assert.False(L.Equals(L.School));
        }

        /// <summary>
        /// Yields 30 plain ASCII passwords and 6 with accented or non-Latin-1-looking letters, 36
        /// cases in all, so hashing and encryption are exercised beyond ASCII.
        /// </summary>
        public static IEnumerable<object[]> Wachtwoorden()
        {
            for (int i = 0; i < 30; i++)
                yield return new object[] { "wachtwoord" + i };
            foreach (string pw in new[] { "één", "café crème", "Überprüfung", "ñandú", "çà va?", "Ærø Øst" })
                yield return new object[] { pw };
        }

        [Theory]
        [MemberData(nameof(Wachtwoorden))]
        public void DossierMetWachtwoordOpslaanEnLaden(string Wachtwoord)
        {
            string hash = Crypto.GetPasswordHash(Wachtwoord);
            Dossier.PasswordHash = hash;
            Dossier.Instance.Leerlingen.Add(TestHelper.CompleteLeerling());
            Dossier.Save();

            FreshStart();
            Assert.True(Dossier.HasPassword);
            // The stored hash must pass and the hash of the same password plus "x" must fail.
            Assert.True(DossierStorage.CheckDossierPassword(hash));
            Assert.False(DossierStorage.CheckDossierPassword(Crypto.GetPasswordHash(Wachtwoord + "x")));

            // The hash is set again after FreshStart so that Load can read the protected dossier.
            Dossier.PasswordHash = hash;
            Dossier.Load();
            Assert.Equal("Jan Jansen", Assert.Single(Dossier.Instance.Leerlingen).Naam);
        }

        [Fact]
        public void TijdelijkDossierWordtHersteld()
        {
            Dossier.Instance.Leerlingen.Add(TestHelper.CompleteLeerling());
            Dossier.Save();
            Dossier.Instance.Leerlingen[0].Naam = "Gewijzigd";
            // The change is only in the temporary copy. Save wrote the name before the change.
            Dossier.SaveTemp();

            FreshStart();
            Assert.True(Dossier.TempDossierExists);
            Dossier.LoadTemp();
            Assert.Equal("Gewijzigd", Assert.Single(Dossier.Instance.Leerlingen).Naam);

            // A regular Save must remove the temporary dossier.
            Dossier.Save();
            Assert.False(Dossier.TempDossierExists);
        }

        [Fact]
        public void OnleesbaarDossierGeeftInvalidStorageDataException()
        {
            // Writes eight arbitrary bytes to Dossier.bin, the file these calls are expected to
            // read. Both the storage call and the property must turn that into
            // InvalidStorageDataException rather than another exception.
            File.WriteAllBytes("Dossier.bin", new byte[] { 1, 2, 3, 4, 5, 0xFF, 0xFE, 42 });

            Assert.Throws<InvalidStorageDataException>(() => DossierStorage.DossierHasPassword());
            Assert.Throws<InvalidStorageDataException>(() => Dossier.HasPassword);
        }

        [Fact]
        public void InvoerStatusNieuweLeerling()
        {
            Leerling L = new Leerling();
            for (DossierActivity a = DossierActivity.s01_LeerlingInvoer; a <= DossierActivity.s98_OverzichtsFormulier; a++)
            {
                // Uses enum order: for a new pupil, s01 through s03 are Started and every later
                // step up to s98 is Disabled.
                ActivityStatus verwacht = a <= DossierActivity.s03_Toetsgegevens ? ActivityStatus.Started : ActivityStatus.Disabled;
                Assert.True(verwacht == L.InvoerStatus(a), a.ToString());
            }
        }

        [Fact]
        public void InvoerStatusCompleteLeerling()
        {
            Leerling L = TestHelper.CompleteLeerling();
            for (DossierActivity a = DossierActivity.s01_LeerlingInvoer; a <= DossierActivity.s08_AanvullendeObservatie; a++)
                Assert.True(ActivityStatus.Completed == L.InvoerStatus(a), a.ToString());
            // With s01 through s08 complete, s98 stays Started until Gereed_OverzichtsFormulier is
            // set.
            Assert.Equal(ActivityStatus.Started, L.InvoerStatus(DossierActivity.s98_OverzichtsFormulier));
            L.Gereed_OverzichtsFormulier = true;
            Assert.Equal(ActivityStatus.Completed, L.InvoerStatus(DossierActivity.s98_OverzichtsFormulier));
        }

        [Fact]
        public void ReplacePeriodenBehoudtResultatenVanBlijvendePeriode()
        {
            Leerling L = TestHelper.CompleteLeerling();
            ToetsPeriode janFeb = L.Periode2;

            // JanFeb now comes first. The ToetsPeriode object that was Periode2 must move to
            // Periode1 as the same instance, take the new Groep 4 and keep its scores. The OktNov
            // 2020 period, groep 5, starts without a list.
            L.ReplacePerioden(new List<ToetsPeriode>()
            {
                new ToetsPeriode() { Periode = JaarPeriode.periodeJanFeb, SchoolJaar = 2020, Groep = 4 },
                new ToetsPeriode() { Periode = JaarPeriode.periodeMeiJuni, SchoolJaar = 2020, Groep = 4 },
                new ToetsPeriode() { Periode = JaarPeriode.periodeOktNov, SchoolJaar = 2020, Groep = 5 }
            });

            Assert.Same(janFeb, L.Periode1);
            Assert.Equal((short)4, L.Periode1.Groep);
            Assert.Equal("12", L.Periode1.OnderbouwingAchterstand[0].RuweScore);
            Assert.NotNull(L.Periode2.OnderbouwingAchterstand);
            Assert.Null(L.Periode3.OnderbouwingAchterstand);
            Assert.Equal((short)5, L.Periode3.Groep);

            List<ToetsPeriode> vier = new List<ToetsPeriode>();
            for (int i = 0; i < 4; i++)
                vier.Add(new ToetsPeriode());
            // Four periods are more than the three slots, so ReplacePerioden throws.
            Assert.Throws<TeVeelPeriodenException>(() => L.ReplacePerioden(vier));
        }

        [Fact]
        public void ReportGenerateMaaktPdf()
        {
            Leerling L = TestHelper.CompleteLeerling();

            // Generate returns the pupil's name plus ".pdf" and marks the overview as done. The
            // first four bytes of the file identify it as a PDF.
            string bestand = Report.Generate(L);

            Assert.Equal("Jan Jansen.pdf", bestand);
            Assert.True(File.Exists(bestand));
            byte[] kop = new byte[4];
            using (FileStream fs = File.OpenRead(bestand))
                fs.Read(kop, 0, 4);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(kop));
            Assert.True(L.Gereed_OverzichtsFormulier);
        }
    }
}
