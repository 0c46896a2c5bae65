/*
 * Holds one intervention plan: its length in weeks, its goals, its home support and three lists of
 * activities. The constructor puts one blank InterventieActiviteit in each list, so a new plan's
 * lists report Ingevuld true (Count is 1) while IsComplete stays false until that activity is
 * filled in.
 */
using System;

namespace LeerlingDossier
{
    [Serializable]
    public class Interventie : LeerlingDossierBase
    {
        #region Constructor

        public Interventie()
        {
            VerlengdeInstructie = new InterventieActiviteitList();
            IntensieveBegeleiding = new InterventieActiviteitList();
            BegeleidingDoorExternen = new InterventieActiviteitList();

            VerlengdeInstructie.Add(new InterventieActiviteit());
            IntensieveBegeleiding.Add(new InterventieActiviteit());
            BegeleidingDoorExternen.Add(new InterventieActiviteit());
        }

        #endregion

        #region Public properties

        public int AantalWeken
        {
            get;
            set;
        }

        public string Doelen
        {
            get;
            set;
        }

        public string OndersteuningThuis
        {
            get;
            set;
        }

        /// <summary>
        /// Settable, so a caller can replace the list built in the constructor.
        /// </summary>
        public InterventieActiviteitList VerlengdeInstructie
        {
            get;
            set;
        }

        public InterventieActiviteitList IntensieveBegeleiding
        {
            get;
            set;
        }

        public InterventieActiviteitList BegeleidingDoorExternen
        {
            get;
            set;
        }

        #endregion
    }
}
