/*
 * Groups the test lists of one pupil for one group, school year and period of the year, and turns
 * that period into calendar bounds. GetToetsList and SetToetsList map a ToetsCategorie onto the
 * nine list properties, while IsAanvullendLeeg and IsAanvullendComplete look only at the eight
 * lists other than OnderbouwingAchterstand. PeriodeMaandStart and PeriodeMaandEinde translate
 * Periode into months, which StartDatum, EindDatum and BinnenPeriode combine with SchoolJaar as
 * the calendar year.
 */
using System;
using LeerlingDossier.Data;

namespace LeerlingDossier
{
    [Serializable]
    public class ToetsPeriode : LeerlingDossierBase
    {
        public short Groep { get; set; }
        /// <summary>
        /// Used directly as the calendar year in every date property, so it must lie in 1 to 9999
        /// for DateTime; both JanFeb and OktNov land in this same year.
        /// </summary>
        public short SchoolJaar { get; set; }
        public JaarPeriode Periode { get; set; }
        /// <summary>
        /// Each list may be null, meaning that category holds no tests; the completeness checks
        /// treat null as absent, not as incomplete.
        /// </summary>
        public ToetsList OnderbouwingAchterstand { get; set; }
        public ToetsList FonologischeVaardigheden { get; set; }
        public ToetsList KoppelingGrafeemFoneem { get; set; }
        public ToetsList KoppelingFoneemGrafeem { get; set; }
        public ToetsList TekstLezen { get; set; }
        public ToetsList BegrijpendLezen { get; set; }
        public ToetsList BegrijpendLuisteren { get; set; }
        public ToetsList Woordenschat { get; set; }
        public ToetsList AndersNl { get; set; }

        /// <summary>
        /// Returns the stored reference itself, so changes made through the result alter this
        /// period's list.
        /// </summary>
        public ToetsList GetToetsList(ToetsCategorie C)
        {
            switch (C)
            {
                case ToetsCategorie.OnderbouwingAchterstand:
                    return OnderbouwingAchterstand;
                case ToetsCategorie.FonologischeVaardigheden:
                    return FonologischeVaardigheden;
                case ToetsCategorie.KoppelingGrafeemFoneem:
                    return KoppelingGrafeemFoneem;
                case ToetsCategorie.KoppelingFoneemGrafeem:
                    return KoppelingFoneemGrafeem;
                case ToetsCategorie.TekstLezen:
                    return TekstLezen;
                case ToetsCategorie.BegrijpendLezen:
                    return BegrijpendLezen;
                case ToetsCategorie.BegrijpendLuisteren:
                    return BegrijpendLuisteren;
                case ToetsCategorie.Woordenschat:
                    return Woordenschat;
                case ToetsCategorie.AndersNl:
                    return AndersNl;
            }

            // A category without a case, such as a value outside the enum, yields null, as does a
            // category whose list was never set.
            return null;
        }

        public void SetToetsList(ToetsCategorie C, ToetsList L)
        {
            // An unmatched category is silently ignored, so the call leaves every list unchanged.
            switch (C)
            {
                case ToetsCategorie.OnderbouwingAchterstand:
                    OnderbouwingAchterstand = L;
                    break;
                case ToetsCategorie.FonologischeVaardigheden:
                    FonologischeVaardigheden = L;
                    break;
                case ToetsCategorie.KoppelingGrafeemFoneem:
                    KoppelingGrafeemFoneem = L;
                    break;
                case ToetsCategorie.KoppelingFoneemGrafeem:
                    KoppelingFoneemGrafeem = L;
                    break;
                case ToetsCategorie.TekstLezen:
                    TekstLezen = L;
                    break;
                case ToetsCategorie.BegrijpendLezen:
                    BegrijpendLezen = L;
                    break;
                case ToetsCategorie.BegrijpendLuisteren:
                    BegrijpendLuisteren = L;
                    break;
                case ToetsCategorie.Woordenschat:
                    Woordenschat = L;
                    break;
                case ToetsCategorie.AndersNl:
                    AndersNl = L;
                    break;
            }
        }

        

        /// <summary>
        /// Geeft aan of de ToetsPeriode op het gebied van de aanvullende testen leeg is.
        /// </summary>
        public bool IsAanvullendLeeg
        {
            get
            {
                // OnderbouwingAchterstand is not part of this check, so a period holding only that
                // list still counts as empty.
                if (FonologischeVaardigheden == null && KoppelingGrafeemFoneem == null && KoppelingFoneemGrafeem == null && TekstLezen == null && BegrijpendLezen == null && BegrijpendLuisteren == null && Woordenschat == null && AndersNl == null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Geeft aan of de ToetsPeriode op het gebied van de aanvullende testen compleet is.
        /// </summary>
        public bool IsAanvullendComplete
        {
            get
            {
                bool complete = true;
                // Counts the non-null lists so that a period with no supplementary lists is not
                // reported complete.
                int somToetsLijsten = 0;

                if (FonologischeVaardigheden != null)
                {
                    // Once one list is incomplete the remaining IsComplete checks are skipped, but
                    // the counting still runs for each list.
                    if (complete)
                        if (!FonologischeVaardigheden.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (KoppelingGrafeemFoneem != null)
                {
                    if (complete)
                        if (!KoppelingGrafeemFoneem.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (KoppelingFoneemGrafeem != null)
                {
                    if (complete)
                        if (!KoppelingFoneemGrafeem.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (TekstLezen != null)
                {
                    if (complete)
                        if (!TekstLezen.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (BegrijpendLezen != null)
                {
                    if (complete)
                        if (!BegrijpendLezen.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (BegrijpendLuisteren != null)
                {
                    if (complete)
                        if (!BegrijpendLuisteren.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (Woordenschat!= null)
                {
                    if (complete)
                        if (!Woordenschat.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }
                if (AndersNl!= null)
                {
                    if (complete)
                        if (!AndersNl.IsComplete)
                            complete = false;
                    somToetsLijsten++;
                }

                // For example, a complete TekstLezen with all others null gives true; add an empty
                // Woordenschat and ToetsList.IsComplete returns false for Count 0, so the result
                // is false.
                return (complete && somToetsLijsten > 0);
            }
        }

        public int PeriodeMaandStart
        {
            get
            {
                // Periods map to their first month: April 4, JanFeb 1, MeiJuni 5, OktNov 10.
                switch (Periode)
                {
                    case JaarPeriode.periodeApril:
                        return 4;

                    case JaarPeriode.periodeJanFeb:
                        return 1;

                    case JaarPeriode.periodeMeiJuni:
                        return 5;

                    case JaarPeriode.periodeOktNov:
                        return 10;
                    // Any other Periode gives month 0, and new DateTime then throws
                    // ArgumentOutOfRangeException in StartDatum, EindDatum and BinnenPeriode.
                    default:
                        return 0;
                }
            }
        }

        public int PeriodeMaandEinde
        {
            get
            {
                // The same periods mapped to their last month, so April is a one-month period
                // starting and ending in month 4.
                switch (Periode)
                {
                    case JaarPeriode.periodeApril:
                        return 4;

                    case JaarPeriode.periodeJanFeb:
                        return 2;

                    case JaarPeriode.periodeMeiJuni:
                        return 6;

                    case JaarPeriode.periodeOktNov:
                        return 11;
                    default:
                        return 0;
                }
            }
        }

        public DateTime StartDatum
        {
            get
            {
                // Midnight on the first day of the first month; periodeMeiJuni, for example, gives
                // the first of May of SchoolJaar.
                return new DateTime(SchoolJaar, PeriodeMaandStart, 1);
            }
        }

        public DateTime EindDatum
        {
            get
            {
                // Laatste maand van periode
                DateTime d = new DateTime(SchoolJaar, PeriodeMaandEinde, 1);
                // Eerste maand van de volgende periode
                d = d.AddMonths(1);
                // Laatste tijdstip van de laatste dag, vanwege DateTime.Compare
                d = d.AddMilliseconds(-1);

                // For periodeOktNov the steps give the first of November, then the first of
                // December, then 30 November 23:59:59.999.
                return d;
            }
        }

        public bool BinnenPeriode(DateTime TestDatum)
        {
            // Rebuilds the same bounds as StartDatum and EindDatum without calling them.
            DateTime start = new DateTime(SchoolJaar, PeriodeMaandStart, 1);

            // Eerste maand van de volgende periode
            DateTime eind = new DateTime(SchoolJaar, PeriodeMaandEinde, 1).AddMonths(1);
            // Laatste tijdstip van de laatste dag, vanwege DateTime.Compare
            eind = eind.AddMilliseconds(-1);

            // The start is inclusive and the end comparison strict, so for periodeApril a
            // TestDatum on 15 April passes while one on 1 May fails.
            return (TestDatum >= start && TestDatum < eind);
        }

    }
}
