using System;
using LeerlingDossier.Data;

namespace LeerlingDossier
{
    /// <summary>
    /// Het dossier van de school: de leerlingen en de school die ze delen. Wordt als geheel
    /// opgeslagen in Dossier.bin (tijdelijk in ~Dossier.bin) via DossierStorage.
    /// ToString wordt niet overschreven: de wachtwoordcontrole vergelijkt met typeof(Dossier).ToString().
    /// </summary>
    [Serializable]
    public class Dossier
    {
        private static Dossier instance;

        public Dossier()
        {
            Leerlingen = new Leerlingen();
            School = new School();
        }

        /// <summary>
        /// Het geladen dossier; een nieuw dossier zolang er niets is geladen.
        /// </summary>
        public static Dossier Instance
        {
            get
            {
                if (instance == null)
                    instance = new Dossier();
                return instance;
            }
        }

        /// <summary>
        /// Hash van het wachtwoord van het dossier; de hash van een leeg wachtwoord betekent geen wachtwoord.
        /// </summary>
        public static string PasswordHash = Crypto.GetPasswordHash(String.Empty);

        public Leerlingen Leerlingen { get; set; }
        public School School { get; set; }
        public Leerling ActiveLeerling { get; set; }

        public static bool HasPassword
        {
            get { return DossierStorage.DossierHasPassword(); }
        }

        /// <summary>
        /// Er is nog geen dossierbestand: het programma wordt voor het eerst gestart.
        /// </summary>
        public static bool IsInitial
        {
            get { return !DossierStorage.DossierExists(); }
        }

        public static bool TempDossierExists
        {
            get { return DossierStorage.TempDossierExists(); }
        }

        public static void Load()
        {
            instance = DossierStorage.LoadDossier(PasswordHash);
        }

        public static void LoadTemp()
        {
            instance = DossierStorage.LoadTempDossier(PasswordHash);
        }

        public static void Save()
        {
            DossierStorage.SaveDossier(Instance, PasswordHash);
            DossierStorage.RemoveTempDossier();
        }

        public static void SaveTemp()
        {
            DossierStorage.SaveTempDossier(Instance, PasswordHash);
        }
    }
}
