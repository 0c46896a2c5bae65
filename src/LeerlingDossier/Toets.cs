/*
 * Holds one administered test with its version, date, examiner, raw score and Niveu.
 */
using System;

namespace LeerlingDossier
{
    [Serializable]
    public class Toets : LeerlingDossierBase
    {
        public string ToetsVersie { get; set; }
        public DateTime AfnameDatum { get; set; }
        public string AfgenomenDoor { get; set; }
        public string RuweScore { get; set; }
        public string Niveu { get; set; }

        /// <summary>
        /// Geeft aan indien de waarden van de toets zijn ingevuld
        /// </summary>
        public bool IsComplete
        {
            get{
                // An unset AfnameDatum stays DateTime.MinValue; each string must be non-null and
                // hold more than whitespace, so a RuweScore of "  " makes the test incomplete.
                return (AfnameDatum != DateTime.MinValue && ToetsVersie != null && ToetsVersie.Trim() != string.Empty 
                    && AfgenomenDoor != null && AfgenomenDoor.Trim() != string.Empty && RuweScore != null
                    && RuweScore.Trim() != string.Empty && Niveu != null && Niveu.Trim() != string.Empty);
            }
        }
    }
}
