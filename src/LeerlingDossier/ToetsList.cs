using System;

namespace LeerlingDossier
{
    [Serializable]
    public class ToetsList : LeerlingDossierBaseList<Toets>
    {
        public string Titel { get; set; }

        /// <summary>
        /// Geeft aan indien de waarden van de toetslijst zijn ingevuld
        /// </summary>
        public bool IsComplete
        {
            get
            {
                // An empty list is never complete.
                bool complete = false;
                if (Count > 0)
                {
                    complete = true;
                    //Loop door alle testen in de toetslijst en geef aan of deze compleet zijn 
                    for (int i = 0; i < Count && complete != false; complete = this[i].IsComplete, i++) ;
                }
                return complete;
            }
        }
    }
}
