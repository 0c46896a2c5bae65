using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;


namespace LeerlingDossier.Data
{
    /// <summary>
    /// On-disk envelope for one saved object. InfoData is encrypted with the user's password.
    /// StorageData is encrypted with the DossierPasswordHash held inside InfoData. CryptoHash is
    /// the encrypted ToString() of the saved object, and CheckDossierPassword expects it to decrypt
    /// to the Dossier type name.
    /// </summary>
    [Serializable()]
    public class storageStreamData
    {
        public String VersionNr;
        public Boolean IsCrypted;
        public String CryptoHash;
        public byte[] InfoData;
        public byte[] StorageData;
    }

    [Serializable()]
    public class InvalidStorageDataException : System.ApplicationException
    {
        public InvalidStorageDataException() { }
        public InvalidStorageDataException(string message) : base(message) { }
        public InvalidStorageDataException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Serialization constructor, so the exception can itself pass through BinaryFormatter.
        /// </summary>
        protected InvalidStorageDataException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// !!Algemene Storage class !!
    /// </summary>
    static class Storage
    {
        #region publicMethods

        /// <summary>
        /// Gets a T from the file.
        /// Password is optional
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="FileName"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static T LoadFromFile<T>(string FileName, String Password)
        {
            // Reads the envelope, then tries the new format and falls back to the pre-1.2 format.
            // Beveiliging.Info is replaced as a side effect on every successful load.
            T ret = default(T);
            storageStreamData data = null;

            // Any failure to open or read the envelope, including a missing file, becomes
            // InvalidStorageDataException and the cause is dropped. Program.Main catches exactly
            // this type.
            try
            {
                data = LoadStorageObjectFromDisk(FileName);
            }
            catch
            {
                throw new InvalidStorageDataException();
            }

            // nieuw formaat
            try
            {
                Beveiliging.Info = BinaryDataToObject<BeveiligingInfo>(data.InfoData, Password);
                ret = BinaryDataToObject<T>(data.StorageData, Beveiliging.Info.DossierPasswordHash);
            }
            catch
            {
                // Oud formaat Pre 1.2
                ret = BinaryDataToObject<T>(data.StorageData, Password);
                // This is reached after any failure in the new-format path, including a wrong
                // password. Old files have StorageData encrypted directly with the password, so
                // fresh security info is generated here and the next save writes the new format.
                // If this read also fails, its exception reaches the caller.
                Beveiliging.Info = BeveiligingInfo.Generate();
            }


            return ret;
        }

        /// <summary>
        /// Saves an T in a file
        /// Password is optional 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="FileName"></param>
        /// <param name="Password"></param>
        public static void SaveToFile<T>(T data, string FileName, String Password)
        {
            storageStreamData saveData = new storageStreamData();

            saveData.VersionNr = HelperClass.GetVersionString();
            // The dossier counts as unprotected for both a raw empty password and the hash of an
            // empty password, so callers may pass either.
            saveData.IsCrypted = (Password != String.Empty && Password != Crypto.GetPasswordHash(String.Empty));
            // This is the value CheckDossierPassword decrypts later to test a password without
            // touching StorageData.
            saveData.CryptoHash = Crypto.EnCrypt(data.ToString(), Password);
            // Relies on Beveiliging.Info having been set by a load or by Generate. Only InfoData
            // uses the password; the payload key is taken from Info.
            saveData.InfoData = ObjectToBinaryData(Beveiliging.Info, Password);
            saveData.StorageData = ObjectToBinaryData(data, Beveiliging.Info.DossierPasswordHash);

            SaveStorageObjectToDisk(saveData, FileName);
        }


        #endregion

        #region Helper methods

        /// <summary>
        /// Lees saveData object van schijf
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static storageStreamData LoadStorageObjectFromDisk(String FileName)
        {
            storageStreamData result = null;

            // FileMode.Open throws when the file is missing; callers map that to
            // InvalidStorageDataException.
            FileStream fs = new FileStream(FileName, FileMode.Open);
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // Every type read from disk goes through StorageBinder.
                formatter.Binder = new StorageBinder();
                result = (storageStreamData)formatter.Deserialize(fs);
            }
            finally
            {
                fs.Close();
            }

            return result;

        }

        /// <summary>
        /// Sla storage object op schijf
        /// </summary>
        /// <param name="SaveObject"></param>
        /// <param name="FileName"></param>
        public static void SaveStorageObjectToDisk(storageStreamData SaveObject, String FileName)
        {
            SaveObjectToDisk<storageStreamData>(SaveObject, FileName);
        }

        /// <summary>
        /// Sla generic object op schijf.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SaveObject"></param>
        /// <param name="FileName"></param>
        public static void SaveObjectToDisk<T>(T SaveObject, String FileName)
        {
            FileStream fs = new FileStream(FileName, FileMode.OpenOrCreate);
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fs, SaveObject);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Zet een object om naar een binaire array
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SaveObject"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static byte[] ObjectToBinaryData<T>(T SaveObject, String Password)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            byte[] result = null;

            try
            {
                // FlushFinalBlock writes the padded last block. ToArray is read only after it, so
                // the output is complete and decryptable.
                CryptoStream cs = Crypto.EnCrypt(ms, Password);
                formatter.Serialize(cs, SaveObject);
                cs.FlushFinalBlock();
                result = ms.ToArray();
            }
            catch
            {
                throw;
            }
            finally
            {
                ms.Close();
            }

            return result;
        }

        /// <summary>
        /// zet een binaire stream om naar een object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="DataArray"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static T BinaryDataToObject<T>(byte[] DataArray, String Password)
        {
            // Callers detect a wrong password or an old format only through an exception thrown
            // here.
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new StorageBinder();
            T result = default(T);
            MemoryStream ms = new MemoryStream(DataArray);
            Stream cs = Crypto.DeCrypt(ms, Password);
            try
            {
                result = (T)formatter.Deserialize(cs);
            }
            finally
            {
                ms.Close();
            }
            return result;
        }

        /// <summary>
        /// Laat bij het lezen alleen de typen van dit programma toe, met de eenvoudige typen, arrays,
        /// lijsten en nullables daarvan.
        /// </summary>
        private sealed class StorageBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves only by simple assembly name, so version and culture in assemblyName are
            /// ignored. Only this program's assembly and the core library are searched. An unknown
            /// name or a disallowed type throws and aborts the whole deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string naam = new AssemblyName(assemblyName).Name;
                Assembly assembly = naam == typeof(Storage).Assembly.GetName().Name ? typeof(Storage).Assembly : naam == typeof(object).Assembly.GetName().Name ? typeof(object).Assembly : null;
                Type type = assembly == null ? null : assembly.GetType(typeName);
                if (type != null && isToegestaan(type))
                    return type;
                throw new SerializationException("Type not allowed: " + typeName);
            }

            private static bool isToegestaan(Type T)
            {
                // Arrays are judged by their element type, so int[][] recurses down to int.
                if (T.IsArray)
                    return isToegestaan(T.GetElementType());
                // The generic definition must come from this assembly or be List<> or Nullable<>,
                // and every type argument is checked recursively. For example,
                // List<Nullable<DateTime>> passes but Dictionary<string,int> is rejected.
                if (T.IsGenericType)
                    return (T.Assembly == typeof(Storage).Assembly || T.GetGenericTypeDefinition() == typeof(List<>) || T.GetGenericTypeDefinition() == typeof(Nullable<>)) && Array.TrueForAll(T.GetGenericArguments(), isToegestaan);
                // decimal is not primitive, so a decimal member is rejected. Enums pass only when
                // declared in this assembly.
                return T.Assembly == typeof(Storage).Assembly || T.IsPrimitive || T == typeof(string) || T == typeof(DateTime);
            }
        }

        #endregion
    }


    /// <summary>
    /// !!Storage class voor het Dossier object!!
    /// </summary>
    static class DossierStorage
    {
        #region private constants

        /// <summary>
        /// Relative names, resolved against the current working directory.
        /// </summary>
        static private String dossierFile = "Dossier.bin";
        static private String dossierTempFile = "~Dossier.bin";


        /// <summary>
        /// Envelope cached by DossierHasPassword and CheckDossierPassword, so LoadDossier can
        /// decrypt it without reading the file again.
        /// </summary>
        static private storageStreamData data = null;

        #endregion

        #region privateMethods

        private static void initDossier()
        {
            // Only the envelope is read, which needs no password.
            try
            {
                // probeer het bestand te lezen, Het maakt niet uit of het bestand crypted is of niet
                data = Storage.LoadStorageObjectFromDisk(dossierFile);
            }
            catch
            {
                throw new InvalidStorageDataException();
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Check of het dossier een password heeft
        /// </summary>
        /// <returns></returns>
        public static bool DossierHasPassword()
        {
            // A missing dossier reports no password instead of throwing.
            if (!DossierExists())
                return false;

            else
            {
                if (data == null)
                    initDossier();

                return data.IsCrypted;
            }
        }

        /// <summary>
        /// Check of het opgegeven wachtwoord correct is voor dit dossier
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static bool CheckDossierPassword(string Password)
        {
            // Every failure, including a missing file or a wrong password, gives false rather than
            // an exception.
            try
            {
                if (data == null)
                    initDossier();

                String DeCryptTest = LeerlingDossier.Data.Crypto.DeCrypt(data.CryptoHash, Password);
                return (DeCryptTest == typeof(Dossier).ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Laad het dossier van schijf.
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static Dossier LoadDossier(string Password)
        {
            // With a cached envelope this repeats the same new/old-format fallback as
            // Storage.LoadFromFile.
            Dossier ret = null;

            if (data == null)
            {
                ret = Storage.LoadFromFile<Dossier>(dossierFile, Password);
            }
            else
            {
                // nieuw formaat
                try
                {
                    Beveiliging.Info = Storage.BinaryDataToObject<BeveiligingInfo>(data.InfoData, Password);
                    ret = Storage.BinaryDataToObject<Dossier>(data.StorageData, Beveiliging.Info.DossierPasswordHash);
                }
                catch
                {
                    // Oud formaat Pre 1.2
                    ret = Storage.BinaryDataToObject<Dossier>(data.StorageData, Password);
                    Beveiliging.Info = BeveiligingInfo.Generate();
                }
            }
            return ret;
        }

        public static Dossier LoadTempDossier(string Password)
        {
            return Storage.LoadFromFile<Dossier>(dossierTempFile, Password);
        }


        /// <summary>
        /// Sla het dossier op.
        /// </summary>
        /// <param name="D"></param>
        /// <param name="Password"></param>
        public static void SaveDossier(Dossier D, string Password)
        {
            Storage.SaveToFile<Dossier>(D, dossierFile, Password);
        }

        public static void SaveTempDossier(Dossier D, string Password)
        {
            Storage.SaveToFile<Dossier>(D, dossierTempFile, Password);
        }

        public static Leerling LoadLeerling(string FileName, string Password)
        {
            return Storage.LoadFromFile<Leerling>(FileName, Password);
        }

        public static void SaveLeerling(Leerling L, string FileName, string Password)
        {
            Storage.SaveToFile<Leerling>(L, FileName, Password);
        }


        /// <summary>
        /// Verwijder het tijdelijke dossier van schijf.
        /// </summary>
        public static void RemoveTempDossier()
        {
            // File.Delete does not throw when the file does not exist.
            System.IO.File.Delete(dossierTempFile);
        }

        /// <summary>
        /// Check of het dossier bestaat
        /// </summary>
        /// <returns></returns>
        public static bool DossierExists()
        {
            return System.IO.File.Exists(dossierFile);
        }

        /// <summary>
        /// Check of het tijdelijke dossier bestaat.
        /// </summary>
        /// <returns></returns>
        public static bool TempDossierExists()
        {
            return System.IO.File.Exists(dossierTempFile);
        }
        #endregion
    }
}
