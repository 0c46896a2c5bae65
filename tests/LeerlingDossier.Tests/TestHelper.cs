/*
 * Supplies the shared groundwork for the screen tests. TestBase isolates each test in its own
 * working folder and resets the program's static state. TestHelper builds a fully filled pupil and
 * finds controls by name. The reset reaches private static fields through reflection, so it
 * depends on their names staying data and instance. Setup runs in the constructor and cleanup in
 * Dispose, which xUnit calls around every test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LeerlingDossier.Data;

// Het programma werkt met statische toestand en met bestanden in de huidige map.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LeerlingDossier.Tests
{
    /// <summary>
    /// Elke test begint in een lege tijdelijke map als huidige map, met de statische toestand
    /// van een nieuwe start van het programma.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        private readonly string oudeMap;
        private readonly string testMap;

        protected TestBase()
        {
            oudeMap = Directory.GetCurrentDirectory();
            // Guid format N gives 32 hex digits without hyphens, so each test gets its own
            // subfolder under one shared parent in the temp path.
            testMap = Path.Combine(Path.GetTempPath(), "LeerlingDossierTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(testMap);
            Directory.SetCurrentDirectory(testMap);
            FreshStart();
        }

        /// <summary>
        /// Zet de statische toestand terug zoals bij een nieuwe start van het programma.
        /// </summary>
        protected static void FreshStart()
        {
            // A static field is set by passing null as the target object; if either field name
            // changes, GetField returns null and SetValue throws a NullReferenceException.
            typeof(DossierStorage).GetField("data", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Dossier).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // The password hash is reset to the hash of an empty string, not to null.
            Dossier.PasswordHash = Crypto.GetPasswordHash(string.Empty);
            Beveiliging.Info = null;
        }

        public void Dispose()
        {
            // The working directory is moved back first, since a folder in use as the current
            // directory may not be deletable.
            Directory.SetCurrentDirectory(oudeMap);
            // Cleanup failures are swallowed so a locked file cannot fail a passing test; the
            // folder is then left behind in the temp path.
            try { Directory.Delete(testMap, true); }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }

    public static class TestHelper
    {
        /// <summary>
        /// Een leerling die alleen door zijn gegevens klaar is voor het overzichtsformulier.
        /// </summary>
        public static Leerling CompleteLeerling()
        {
            // Every completion flag is set and GeenToetsgegevens is true, so the pupil counts as
            // complete without any screen filling it.
            Leerling L = new Leerling();
            L.Naam = "Jan Jansen";
            L.Geboortedatum = new DateTime(2012, 5, 14);
            L.Groepsverloop = "1, 2, 3";
            L.Stoornis = false;
            L.School = new School()
            {
                Naam = "De Regenboog", Adres = "Schoolstraat 1", Postcode = "1234 AB", Plaats = "Utrecht",
                Telefoonnummer = "030-1234567", BRIN = "12AB", ContactPersoon = "P. de Vries", NaamDirecteur = "K. Bakker"
            };
            L.Beschrijving = "Leest traag en spelt veel woorden fout.";
            // Three successive periods across school years 2019 and 2020, each built by Periode
            // with one EMT test.
            L.Periode1 = Periode(JaarPeriode.periodeOktNov, 2019, new DateTime(2019, 10, 15));
            L.Periode2 = Periode(JaarPeriode.periodeJanFeb, 2020, new DateTime(2020, 2, 3));
            L.Periode3 = Periode(JaarPeriode.periodeMeiJuni, 2020, new DateTime(2020, 6, 8));
            L.GeenToetsgegevens = true;
            L.Gereed_OnderbouwingHardnekkigheid = true;
            L.Gereed_OnderbouwingHardnekkigheidPeriode2 = true;
            L.Gereed_AanvullendeObservatie = true;
            L.InterventiePeriode1 = CompleteInterventie("periode 1");
            L.InterventiePeriode2 = CompleteInterventie("periode 2");
            // Familiegegevens and Strategiegebruik are not set here.
            L.Observatie = new AanvullendeObservatie()
            {
                LeesSchrijfplezier = "weinig plezier", Taakgerichtheid = string.Empty, ZelfstandigLezen = string.Empty,
                Zelfreflectie = string.Empty, Zelfvertrouwen = string.Empty, Geheugen = string.Empty
            };
            return L;
        }

        public static ToetsPeriode Periode(JaarPeriode P, short Jaar, DateTime Afname)
        {
            // Every period is groep 3 and holds exactly one test, whose values ScreenTests reads
            // back.
            ToetsPeriode periode = new ToetsPeriode() { Periode = P, SchoolJaar = Jaar, Groep = 3 };
            periode.OnderbouwingAchterstand = new ToetsList();
            periode.OnderbouwingAchterstand.Add(new Toets()
            {
                ToetsVersie = "EMT (Pearson)", AfnameDatum = Afname, AfgenomenDoor = "leerkracht", RuweScore = "12", Niveu = "E"
            });
            return periode;
        }

        public static Interventie CompleteInterventie(string Doelen)
        {
            // Only entry 0 of each of the three activity lists is filled, and the external one has
            // no organisation form.
            Interventie I = new Interventie() { AantalWeken = 12, Doelen = Doelen, OndersteuningThuis = "samen lezen" };
            Vul(I.VerlengdeInstructie[0], "klassikaal");
            Vul(I.IntensieveBegeleiding[0], "subgroep");
            Vul(I.BegeleidingDoorExternen[0], null);
            return I;
        }

        /// <summary>
        /// Vult een activiteit; zonder organisatievorm zoals bij begeleiding door externen.
        /// </summary>
        public static void Vul(InterventieActiviteit A, string OrganisatieVorm)
        {
            A.Activiteit = "Leesoefening";
            A.AantalPerWeek = 3;
            A.AantalMinuten = 20;
            A.OrganisatieVorm = OrganisatieVorm;
            A.Begeleider = "leerkracht";
        }

        /// <summary>
        /// Zoekt een control met de gegeven naam ergens onder Root.
        /// </summary>
        public static T Find<T>(Control Root, string Name) where T : Control
        {
            // Depth-first in child order: each child is checked before its own children, and a
            // child with the right name but wrong type is passed over while its subtree is still
            // searched. Returns null when nothing matches, so a misspelled name surfaces as a
            // NullReferenceException or failed assertion in the caller.
            foreach (Control c in Root.Controls)
            {
                if (c.Name == Name && c is T)
                    return (T)c;
                T found = Find<T>(c, Name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
