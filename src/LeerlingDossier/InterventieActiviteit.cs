/*
 * Describes one activity of an intervention and reports how far it has been filled in: Ingevuld is
 * true when at least one field holds a value, IsComplete only when every field does.
 */
using System;

namespace LeerlingDossier
{
    [Serializable]
    public class InterventieActiviteit : LeerlingDossierBase
    {
        #region Public properties

        public string Activiteit
        {
            get;
            set;
        }

        public int AantalPerWeek
        {
            get;
            set;
        }

        public int AantalMinuten
        {
            get;
            set;
        }

        public string OrganisatieVorm
        {
            get;
            set;
        }

        public string Begeleider
        {
            get;
            set;
        }

        /// <summary>
        /// Text fields count only when non-null and not just whitespace, numbers only when above
        /// zero. For example, Activiteit "  " with both counts at 0 gives false, while
        /// AantalPerWeek 2 alone gives true.
        /// </summary>
        public bool Ingevuld
        {
            get
            {
                return
                    (Activiteit != null && Activiteit.Trim() != string.Empty)
                    || AantalPerWeek > 0
                    || AantalMinuten > 0
                    || (OrganisatieVorm != null && OrganisatieVorm.Trim() != string.Empty)
                    || (Begeleider != null && Begeleider.Trim() != string.Empty);
            }
        }

        public bool IsComplete
        {
            get
            {
                // Same tests joined with AND, so AantalPerWeek 2 with the other fields empty gives
                // false.
                return
                    (Activiteit != null && Activiteit.Trim() != string.Empty)
                    && AantalPerWeek > 0
                    && AantalMinuten > 0
                    && (OrganisatieVorm != null && OrganisatieVorm.Trim() != string.Empty)
                    && (Begeleider != null && Begeleider.Trim() != string.Empty);
            }
        }

        #endregion
    }
}
