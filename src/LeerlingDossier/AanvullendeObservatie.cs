/*
 * Holds one supplementary observation of a pupil as serializable text ratings, free descriptions
 * and yes/no flags; equality and hashing come from LeerlingDossierBase, which compares these
 * public properties by reflection.
 */
using System;

namespace LeerlingDossier
{
    [Serializable]
    public class AanvullendeObservatie : LeerlingDossierBase
    {
        /// <summary>
        /// Only the four description texts start as empty strings; the six rating strings stay null
        /// until set, which LeerlingDossierBase.Equals treats as a different value from an empty
        /// string.
        /// </summary>
        public AanvullendeObservatie()
        {
            Strategiegebruik = string.Empty;
            Familiegegevens = string.Empty;
            Taalontwikkeling = string.Empty;
            OverigeBijzonderheden = string.Empty;
        }

        // Beoordeling	 
        public string LeesSchrijfplezier { get; set; }
        public string Taakgerichtheid { get; set; }
        public string ZelfstandigLezen { get; set; }
        public string Zelfreflectie { get; set; }
        public string Zelfvertrouwen { get; set; }
        public string Geheugen { get; set; }
        // Omschrijving voor de beoordeling 'Strategiegebruik'
        public string Strategiegebruik { get; set; }        

        // Omschrijving voor de beoordeling 'Familiegegevens'
        public string Familiegegevens { get; set; }
        
        // Mondelinge taalontwikkeling
        public string Taalontwikkeling { get; set; }

        public bool SignaleringslijstObservaties { get; set; }

        public bool Toetsresultaten { get; set; }
        
        public string OverigeBijzonderheden { get; set; }

        public bool GeenAanvullendeObservatie { get; set; }
    }
}
