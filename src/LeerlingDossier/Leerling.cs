/*
 * Stores a pupil record with personal details, up to three test periods, interventions and an
 * observation, and works out from these fields how far each step of the dossier workflow has got.
 * ReplacePerioden puts in a new set of periods. It keeps any old period object whose period and
 * school year match, so data already entered for that period is not lost. InvoerStatus reads the
 * fields and rates each step as Disabled, Started or Completed. For steps that depend on earlier
 * ones, it calls itself. GetCopy makes a separate copy to edit without saving, but the copy shares
 * the School object.
 */
using System;
using LeerlingDossier.Data;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace LeerlingDossier
{
    [Serializable()]
    public class Leerling : LeerlingDossierBase
    {
        #region Properties

        //leerling
        public String Naam { get; set; }
        public DateTime Geboortedatum { get; set; }
        public String Groepsverloop { get; set; }
        /// <summary>
        /// GetCopy gives the copy this same School instance instead of a deserialized duplicate, so
        /// a change made to the school through a copy also shows in the original.
        /// </summary>
        public School School { get; set; }
        public String Beschrijving { get; set; }
        /// <summary>
        /// Null means the question has not been answered, and step s01 stays Started until it is
        /// set; when it is true, s01 also needs a non-blank StoornisOmschrijving.
        /// </summary>
        public Boolean? Stoornis { get; set; }
        public String StoornisOmschrijving { get; set; }

        //periode
        public ToetsPeriode Periode1 { get; set; }
        public ToetsPeriode Periode2 { get; set; }
        public ToetsPeriode Periode3 { get; set; }
        public ToetsPeriode Periode_Temp { get; set; }

        public String Message { get; set; }
        /// <summary>
        /// Only step s05 reads this. True needs the supplementary data of all three periods to be
        /// empty, false needs it all to be complete, and null never completes the step.
        /// </summary>
        public Boolean? GeenToetsgegevens { get; set; }

        /// <summary>
        /// Only an explicit true completes the matching step; null and false both leave it Started.
        /// </summary>
        public Boolean? Gereed_OnderbouwingHardnekkigheid { get; set; }
        public Boolean? Gereed_OnderbouwingHardnekkigheidPeriode2 { get; set; }
        public Boolean? Gereed_AanvullendeObservatie { get; set; }
        public Boolean? Gereed_OverzichtsFormulier { get; set; }

        public Boolean? Gereed_OnderbouwingVermoedens { get; set; }


        // Onderbouwing algemeen
        public Interventie InterventiePeriode1 { get; set; }
        public Interventie InterventiePeriode2 { get; set; }

        //Onderbouwing deelonderzoeken
        public AanvullendeObservatie Observatie { get; set; }

        //custom properties
        public String SchoolNaam
        {
            get
            {
                if (this.School == null)
                    return null;
                else
                    return this.School.Naam;
            }

        }


        #endregion

        #region gemeenschappelijk

        /// <summary>
        /// Vervangt de toetsperiode
        /// </summary>
        /// <param name="Perioden"></param>
        public void ReplacePerioden(List<ToetsPeriode> Perioden)
        {
            // The size is checked before anything is assigned, so an oversized list leaves the
            // current periods untouched.
            if (Perioden.Count > 3)
                throw new TeVeelPeriodenException("Maximaal drie toetsperioden per leerling");

            // Hold on to the previous period objects so that a new entry for the same period can
            // be swapped back for the old one below.
            ToetsPeriode per1 = this.Periode1;
            ToetsPeriode per2 = this.Periode2;
            ToetsPeriode per3 = this.Periode3;

            // Assign by position first; slots past the end of the list become null, so an empty
            // list clears all three periods.
            this.Periode1 = Perioden.Count > 0 ? Perioden[0] : null;
            this.Periode2 = Perioden.Count > 1 ? Perioden[1] : null;
            this.Periode3 = Perioden.Count > 2 ? Perioden[2] : null;

            // An old period with the same Periode and SchoolJaar replaces the new object in this
            // slot, so whatever was stored on it is kept, but Groep comes from the new entry. The
            // three checks run in order, so if more than one old period matches, the last one
            // wins. Example: old A, B, C with new list [B', C', D] gives slots B, C, D, where B
            // and C take the Groep of B' and C'.
            if (this.Periode1 != null)
            {
                if (per1 != null && this.Periode1.Periode == per1.Periode && this.Periode1.SchoolJaar == per1.SchoolJaar)
                {
                    this.Periode1 = per1;
                    this.Periode1.Groep = Perioden[0].Groep;
                }
                if (per2 != null && this.Periode1.Periode == per2.Periode && this.Periode1.SchoolJaar == per2.SchoolJaar)
                {
                    this.Periode1 = per2;
                    this.Periode1.Groep = Perioden[0].Groep;
                }
                if (per3 != null && this.Periode1.Periode == per3.Periode && this.Periode1.SchoolJaar == per3.SchoolJaar)
                {
                    this.Periode1 = per3;
                    this.Periode1.Groep = Perioden[0].Groep;
                }
            }
            // Same matching for the second slot. Perioden[1] is always a valid index here, because
            // Periode2 is non-null only when the list had at least two entries.
            if (this.Periode2 != null)
            {
                if (per1 != null && this.Periode2.Periode == per1.Periode && this.Periode2.SchoolJaar == per1.SchoolJaar)
                {
                    this.Periode2 = per1;
                    this.Periode2.Groep = Perioden[1].Groep;
                }
                if (per2 != null && this.Periode2.Periode == per2.Periode && this.Periode2.SchoolJaar == per2.SchoolJaar)
                {
                    this.Periode2 = per2;
                    this.Periode2.Groep = Perioden[1].Groep;
                }
                if (per3 != null && this.Periode2.Periode == per3.Periode && this.Periode2.SchoolJaar == per3.SchoolJaar)
                {
                    this.Periode2 = per3;
                    this.Periode2.Groep = Perioden[1].Groep;
                }
            }
            if (this.Periode3 != null)
            {
                if (per1 != null && this.Periode3.Periode == per1.Periode && this.Periode3.SchoolJaar == per1.SchoolJaar)
                {
                    this.Periode3 = per1;
                    this.Periode3.Groep = Perioden[2].Groep;
                }
                if (per2 != null && this.Periode3.Periode == per2.Periode && this.Periode3.SchoolJaar == per2.SchoolJaar)
                {
                    this.Periode3 = per2;
                    this.Periode3.Groep = Perioden[2].Groep;
                }
                if (per3 != null && this.Periode3.Periode == per3.Periode && this.Periode3.SchoolJaar == per3.SchoolJaar)
                {
                    this.Periode3 = per3;
                    this.Periode3.Groep = Perioden[2].Groep;
                }
            }
        }

        /// <summary>
        /// check of datum in de toekomst
        /// </summary>
        /// <param name="Perioden"></param>
        private void validateToetsdatum(List<ToetsPeriode> Perioden)
        {
            // check of er datum in de toekomst is
            foreach (ToetsPeriode per in Perioden)
            {
                // A period starting later than the current local time sets the warning; Message is
                // never cleared here, so an earlier warning remains.
                if (per.StartDatum > DateTime.Now)
                {
                    Message = "Let op! Er liggen één of meer periodes in de toekomst. Wilt u toch doorgaan?";
                }
            }

        }

        /// <summary>
        /// Geeft de invoerstatus terug van de meegegeven activiteit
        /// </summary>
        /// <param name="Activity"></param>
        /// <returns></returns>
        public ActivityStatus InvoerStatus(DossierActivity Activity)
        {
            if (this == null)
                return ActivityStatus.Disabled;

            // de deelactiviteiten zijn alleen beschikbaar bij correcte toetsgegevens
            if (Activity >= DossierActivity.s04_OnderbouwingAchterstand && (this.Naam == null || this.Naam.Trim() == String.Empty || this.InvoerStatus(DossierActivity.s03_Toetsgegevens) != ActivityStatus.Completed))
                return ActivityStatus.Disabled;

            // Steps from s04 on only get past the gate above when s03 is Completed, which needs
            // all three periods set, so those cases can use Periode1 to Periode3 without null
            // checks. The gate compares enum values, so it relies on later steps having higher
            // values.
            switch (Activity)
            {
                case DossierActivity.s01_LeerlingInvoer:
                    // Completed needs every nested condition: a school, a non-blank name and group
                    // history, an answered Stoornis with a description when it is true, and a
                    // complete School. If any one fails, the result is Started.
                    if (this.School != null)
                        if (this.Naam != null && this.Naam.Trim() != String.Empty)
                            if (this.Groepsverloop != null && this.Groepsverloop.Trim() != String.Empty)
                                if (this.Stoornis != null)
                                    if (this.Stoornis == false || (StoornisOmschrijving != null && StoornisOmschrijving.Trim() != String.Empty))
                                        if (this.School != null && this.School.IsComplete)
                                            return ActivityStatus.Completed;

                    return ActivityStatus.Started;
                case DossierActivity.s02_Beschrijving:
                    if (this.Beschrijving != null && this.Beschrijving.Trim() != String.Empty)
                        return ActivityStatus.Completed;

                    return ActivityStatus.Started;
                case DossierActivity.s03_Toetsgegevens:
                    if (this.Periode1 != null && this.Periode2 != null && this.Periode3 != null)
                        return ActivityStatus.Completed;

                    return ActivityStatus.Started;
                // A missing or incomplete OnderbouwingAchterstand on any one of the three periods
                // keeps the step Started.
                case DossierActivity.s04_OnderbouwingAchterstand:
                    if (this.Periode1.OnderbouwingAchterstand == null || this.Periode2.OnderbouwingAchterstand == null || this.Periode3.OnderbouwingAchterstand == null ||
                        !this.Periode1.OnderbouwingAchterstand.IsComplete || !this.Periode2.OnderbouwingAchterstand.IsComplete || !this.Periode3.OnderbouwingAchterstand.IsComplete)
                        return ActivityStatus.Started;
                    else
                        return ActivityStatus.Completed;
                // There are two ways to complete. Either all periods have complete supplementary
                // data and GeenToetsgegevens is explicitly false, or all have it empty and
                // GeenToetsgegevens is explicitly true. Mixed states, or null, stay Started.
                case DossierActivity.s05_OnderbouwingAchterstandAanvullend:
                    if ((this.Periode1.IsAanvullendComplete && this.Periode2.IsAanvullendComplete && this.Periode3.IsAanvullendComplete && this.GeenToetsgegevens != null && this.GeenToetsgegevens == false) ||
                        (this.Periode1.IsAanvullendLeeg && this.Periode2.IsAanvullendLeeg && this.Periode3.IsAanvullendLeeg && this.GeenToetsgegevens != null && this.GeenToetsgegevens == true))
                        return ActivityStatus.Completed;
                    else
                        return ActivityStatus.Started;
                // Steps s06 to s08 depend only on their own Gereed flag, because the Periode1 test
                // already holds after the gate.
                case DossierActivity.s06_OnderbouwingHardnekkigheid:
                    if (this.Periode1 != null && this.Gereed_OnderbouwingHardnekkigheid != null && this.Gereed_OnderbouwingHardnekkigheid == true)
                        return ActivityStatus.Completed;
                    else
                        return ActivityStatus.Started;
                case DossierActivity.s07_OnderbouwingHardnekkigheidPeriode2:
                    if (this.Periode1 != null && this.Gereed_OnderbouwingHardnekkigheidPeriode2 != null && this.Gereed_OnderbouwingHardnekkigheidPeriode2 == true)
                        return ActivityStatus.Completed;
                    else
                        return ActivityStatus.Started;
                case DossierActivity.s08_AanvullendeObservatie:
                    if (this.Periode1 != null && this.Gereed_AanvullendeObservatie != null && this.Gereed_AanvullendeObservatie == true)
                        return ActivityStatus.Completed;
                    else
                        return ActivityStatus.Started;
                // Once its flag is true, the overview stays Completed. Otherwise it is Disabled
                // while any of s04 to s08 is not Completed, each checked through a recursive call,
                // and Started when all five are done.
                case DossierActivity.s98_OverzichtsFormulier:
                    if (this.Gereed_OverzichtsFormulier != null && this.Gereed_OverzichtsFormulier == true)
                        return ActivityStatus.Completed;
                    else if (this.InvoerStatus(DossierActivity.s04_OnderbouwingAchterstand) != ActivityStatus.Completed ||
                        this.InvoerStatus(DossierActivity.s05_OnderbouwingAchterstandAanvullend) != ActivityStatus.Completed ||
                        this.InvoerStatus(DossierActivity.s06_OnderbouwingHardnekkigheid) != ActivityStatus.Completed ||
                        this.InvoerStatus(DossierActivity.s07_OnderbouwingHardnekkigheidPeriode2) != ActivityStatus.Completed ||
                        this.InvoerStatus(DossierActivity.s08_AanvullendeObservatie) != ActivityStatus.Completed)
                        return ActivityStatus.Disabled;
                    else
                        return ActivityStatus.Started;
                default:
                    return ActivityStatus.Started;
            }
        }
        #endregion

        /// <summary>
        /// copie van deze instantie voor wijzigen zonder opslaan
        /// </summary>
        /// <returns></returns>
        public Leerling GetCopy()
        {
            // Deep copy made by serializing into memory and reading the data back. It throws if
            // any object reachable from this instance is not serializable.
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            formatter.Serialize(ms, this);
            // Rewind the stream, or Deserialize would start reading at the end of the written
            // data.
            ms.Position = 0;

            Leerling ret = (Leerling)formatter.Deserialize(ms);
            ret.School = this.School;

            return ret;
        }
    }

    [Serializable()]
    public class Leerlingen : List<Leerling>
    {
    }

    public class TeVeelPeriodenException : Exception
    {
        /// <summary>
        /// Thrown by ReplacePerioden when more than three periods are given.
        /// </summary>
        public TeVeelPeriodenException(String Message)
            : base(Message)
        { }
    }


}
