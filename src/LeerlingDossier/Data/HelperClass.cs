using System.Reflection;

namespace LeerlingDossier.Data
{
    static class HelperClass
    {
        /// <summary>
        /// Versie van het programma, zoals die in het opgeslagen bestand wordt vastgelegd.
        /// </summary>
        public static string GetVersionString()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
