namespace LeerlingDossier
{
    public static class UIHelper
    {
        private static readonly string[] maanden = { "januari", "februari", "maart", "april", "mei", "juni",
            "juli", "augustus", "september", "oktober", "november", "december" };

        /// <summary>
        /// Naam van de maand, 1 is januari.
        /// </summary>
        public static string MaandToString(int Maand)
        {
            return maanden[Maand - 1];
        }

        /// <summary>
        /// De maanden van de periode, bijvoorbeeld "januari/februari" of "april".
        /// </summary>
        public static string GetMaandenText(ToetsPeriode P)
        {
            if (P.PeriodeMaandStart == P.PeriodeMaandEinde)
                return MaandToString(P.PeriodeMaandStart);
            return MaandToString(P.PeriodeMaandStart) + "/" + MaandToString(P.PeriodeMaandEinde);
        }

        /// <summary>
        /// Maanden, jaar en groep van de toetsperiode, bijvoorbeeld "januari/februari 2020, groep 3".
        /// </summary>
        public static string GetPeriodeText(ToetsPeriode P)
        {
            return GetMaandenText(P) + " " + P.SchoolJaar + ", groep " + P.Groep;
        }
    }
}
