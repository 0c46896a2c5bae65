/*
 * Generic list base whose Equals and GetHashCode work element by element, with each pair of
 * elements compared in order through object.Equals.
 */
using System;
using System.Collections.Generic;

namespace LeerlingDossier
{
    [Serializable]
    public class LeerlingDossierBaseList<T> : List<T>
    {
        public LeerlingDossierBaseList()
        { }


        public override bool Equals(object obj)
        {
            // A plain List<T> is rejected, since IsSubclassOf is false for the type itself; only
            // derived list types such as ToetsList can match.
            if (obj == null || !obj.GetType().IsSubclassOf(typeof(List<T>)))
                return false;

            List<T> l = (List<T>)obj;

            if (this.Count != l.Count)
                return false;

            for (int i = 0; i < Count; i++)
			{
                if (!object.Equals(this[i], l[i]))
                    return false;
			}
            return true;
        }

        public override int GetHashCode()
        {
            // uit de elementen, zoals Equals, zodat gelijke lijsten dezelfde hash hebben
            int hash = 17;
            foreach (T item in this)
                hash = hash * 31 + (item == null ? 0 : item.GetHashCode());
            return hash;
        }
    }
}
