namespace LeerlingDossier
{
    /// <summary>
    /// De beveiligingsgegevens van het geladen dossier; Storage zet ze bij het laden.
    /// </summary>
    public static class Beveiliging
    {
        private static BeveiligingInfo info;

        public static BeveiligingInfo Info
        {
            get
            {
                if (info == null)
                    info = BeveiligingInfo.Generate();
                return info;
            }
            set { info = value; }
        }
    }
}
