/*
 * Gives every dossier class value equality by reflection: Equals compares all public properties
 * and public fields of the runtime type, and GetHashCode folds the public property values into one
 * number.
 */
using System;
using System.Reflection;

namespace LeerlingDossier
{
    [Serializable]
    public class LeerlingDossierBase
    {
        public LeerlingDossierBase()
        {
        }

        public override bool Equals(object obj)
        {
            // obj may be this type or a subclass of it, because properties are read from this
            // object's type; a subclass instance can equal a base instance but not the reverse.
            if (obj == null || !this.GetType().IsInstanceOfType(obj))
                return false;

            foreach (PropertyInfo p in this.GetType().GetProperties())
            {
                object valueThis = p.GetValue(this, null);
                object valueOther = p.GetValue(obj, null); 
                // Each value is compared with its own Equals, so nested lists and dossier objects
                // compare by content; null equals only null.
                if(valueThis != null)
                {
                    if (!valueThis.Equals(valueOther))
                        return false;
                }
                else if (valueThis == null && valueOther != null)
                    return false;
            }

            foreach (FieldInfo f in this.GetType().GetFields())
            {
                object valueThis = f.GetValue(this);
                object valueOther = f.GetValue(obj);
                if (valueThis != null)
                {
                    if (!valueThis.Equals(valueOther))
                        return false;
                }
                else if (valueThis == null && valueOther != null)
                    return false;
            }
            
            return true;
        }
        
        public override int GetHashCode()
        {
            // uit dezelfde waarden als Equals, zodat gelijke objecten dezelfde hash hebben
            int hash = 17;
            foreach (PropertyInfo p in this.GetType().GetProperties())
            {
                object value = p.GetValue(this, null);
                hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
            }
            return hash;
        }
    }

}
