/*
 * Holds the school data that is serialized with the dossier. IsComplete reports whether all eight
 * fields are filled.
 */
using System;

namespace LeerlingDossier
{
    [Serializable]
    public class School : LeerlingDossierBase
    {
        public string Naam { get; set; }
        public string Adres { get; set; }
        public string Postcode { get; set; }
        public string Plaats { get; set; }
        public string Telefoonnummer { get; set; }
        public string BRIN { get; set; }
        public string ContactPersoon { get; set; }
        public string NaamDirecteur { get; set; }

        /// <summary>
        /// Geeft aan of alle schoolgegevens zijn ingevuld
        /// </summary>
        public bool IsComplete
        {
            get
            {
                foreach (string waarde in new string[] { Naam, Adres, Postcode, Plaats, Telefoonnummer, BRIN, ContactPersoon, NaamDirecteur })
                {
                    // Whitespace counts as empty, so a field holding only spaces leaves the school
                    // incomplete.
                    if (waarde == null || waarde.Trim() == string.Empty)
                        return false;
                }
                return true;
            }
        }
    }
}
