/*
 * A titled list of activities that counts as filled in when it has any item, and as complete only
 * when it is non-empty and every item is complete.
 */
using System;

namespace LeerlingDossier
{
    [Serializable]
    public class InterventieActiviteitList : LeerlingDossierBaseList<InterventieActiviteit>
    {
        #region Public properties

        public string Titel
        {
            get;
            set;
        }

        #endregion

        #region Public properties

        public bool Ingevuld
        {
            get { return Count > 0; }
        }

        public bool IsComplete
        {
            get
            {
                bool result = false;
                if (Count > 0)
                {
                    result = true;
                    // Stops at the first incomplete item, leaving result false; an empty list
                    // never reaches the loop and returns false.
                    for (int i = 0; i < Count && result != false; i++)
                    {
                        result = this[i].IsComplete;
                    }
                }
                return result;
            }
        }

        #endregion
    }
}
