/*
 * Loads a serialized BeveiligingInfo from an embedded assembly resource with BinaryFormatter and
 * exposes its stored password hash read-only; a nested binder limits deserialization to this one
 * type.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.IO;

namespace LeerlingDossier
{
    [Serializable]
    public class BeveiligingInfo
    {
        /// <summary>
        /// Set only by deserialization in Generate, since the class offers no setter; a freshly
        /// constructed instance keeps the empty string.
        /// </summary>
        private string dossierPassword = string.Empty;
      

        public BeveiligingInfo()
        {
        }

        public string DossierPasswordHash
        {
            get { return dossierPassword; }
        }        

        public static BeveiligingInfo Generate()
        {
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LeerlingDossier.Resources.Info.bin");
            stream.Position = 0;
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new BeveiligingInfoBinder();
            BeveiligingInfo beveiliging = (BeveiligingInfo)formatter.Deserialize(stream);
            stream.Close();
            return beveiliging;
        }

        private sealed class BeveiligingInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matches on the full type name alone and ignores assemblyName; every other type
                // in the stream throws SerializationException, which aborts Deserialize.
                if (typeName == typeof(BeveiligingInfo).FullName)
                    return typeof(BeveiligingInfo);
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
