/*
 * Supplies fixed lists of choice strings, keyed by LijstDataItem, from one static dictionary that
 * is built on the first call to GetLijst. GetLijst creates the dictionary and has vulLijstData
 * fill it once. From then on it only looks keys up, and answers with an empty array for any key
 * that was never added. Most lists end in the free-text choice "Anders nl...", while the
 * Interventie list holds only three organisation forms. Callers get the stored array itself rather
 * than a copy, so writing into a returned array changes what every later call for that key
 * returns.
 */
using System.Collections.Generic;

namespace LeerlingDossier.Data
{
    /// <summary>
    /// Being static, the lists exist once per application domain and stay filled for its whole
    /// lifetime after the first lookup.
    /// </summary>
    static class LijstData
    {
        #region Private fields

        /// <summary>
        /// Stays null until the first GetLijst call; the null test in GetLijst is the only thing
        /// that tells whether vulLijstData has run yet.
        /// </summary>
        private static Dictionary<LijstDataItem, string[]> lijstData;

        #endregion

        #region Public methods

        /// <summary>
        /// Returns the list for Lijst, building all lists first if needed. An unknown key gives a
        /// zero-length array instead of null or an exception, so callers can loop over the result
        /// without checks. For example, GetLijst(LijstDataItem.Interventie) returns "klassikaal",
        /// "subgroep" and "individueel" in that order.
        /// </summary>
        public static string[] GetLijst(LijstDataItem Lijst)
        {
            if (lijstData == null)
            {
                // The field is assigned before vulLijstData runs because that method adds straight
                // into it; if filling throws partway, the field is already non-null, so later
                // calls skip filling and see only the lists added before the failure.
                lijstData = new Dictionary<LijstDataItem, string[]>();
                vulLijstData();
            }
            // Checking ContainsKey first avoids the KeyNotFoundException the indexer throws for a
            // key with no list.
            if (lijstData.ContainsKey(Lijst))
            {
                return lijstData[Lijst];
            }
            else
            {
                // A new empty array is made on each miss, so missing keys never share an array
                // with each other or with a stored list.
                return new string[0];
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Must run only once, on an empty dictionary: Dictionary.Add throws ArgumentException for
        /// a key already present, so calling it a second time, or adding two lists under one key,
        /// fails.
        /// </summary>
        private static void vulLijstData()
        {
            // Three choices, the last being the same free-text "Anders nl..." entry that the test
            // lists below end with.
            lijstData.Add(LijstDataItem.AfgenomenDoor, new string[]
                                                        {
                                                            "leerkracht",
                                                            "ib’er / rt’er",
                                                            "Anders nl..."
                                                        });

            // The longest list here; its entries reach callers in exactly the order written, since
            // GetLijst returns the array as stored.
            lijstData.Add(
                LijstDataItem.ToetsenAlgemeen,
                new string[]
                    {
                        "EMT (Pearson)",
                        "DMT kaart 1 (Cito)",
                        "DMT kaart 2 (Cito)",
                        "DMT kaart 3 (Cito)",
                        "DMT totaal (Cito)",
                        "Klepel (Pearson)",
                        "PI-dictee (Pearson)",
                        "Screeningsinstrument Dyslexie: Woordleestoets (Cito)",
                        "Technisch Lezen 345678 (678 Onderwijs Advisering)",
                        "Screeningsinstrument Dyslexie: Spellingtoets (Cito)",
                        "Spelling Groep 3 (Cito)",
                        "Spelling Groep 4 (Cito)",
                        "Spelling Groep 5 (Cito)",
                        "Spelling Groep 6 (Cito)",
                        "Spelling Groep 7 (Cito)",
                        "Spelling Groep 8 (Cito)",
                        "Spellingtest voor de basisschool (Pearson)",
                        "SVS-1 (Cito)",
                        "SVS-2 (Cito)",
                        "SVS-3 (Cito)",
                        "Anders nl..."
                    });

            lijstData.Add(LijstDataItem.BeginnendeGeletterdheid_FonologischBewustzijn,
                          new string[]
                              {
                                  "Audant, toets voor auditieve analyse (DTLAS)",
                                  "Audisynt, toets voor auditieve synthese (DTLAS)",
                                  "Beginnende geletterdheid, toetspakket voor groep 3: Synthesetoets 3 (CPS)",
                                  "Screeningsinstrument Beginnende geletterdheid: Fonologisch bewustzijn (Cito)",
                                  "Toets voor Auditieve Analyse (Cito)",
                                  "Toets voor Auditieve Synthese (Cito)",
                                  "Anders nl..."
                              });

            lijstData.Add(LijstDataItem.BeginnendeGeletterdheid_ProductieveLetterkennis,
                          new string[]
                              {
                                  "Grafementoets (Herfstsignalering Expertisecentrum Nederlands)",
                                  "Grafementoets (Cito)",
                                  "Letters benoemen (DTLAS)",
                                  "Screeningsinstrument Beginnende geletterdheid: Productieve letterkennis (Cito)",
                                  "Anders nl..."
                              });

            lijstData.Add(LijstDataItem.GeletterdheidManipuleren,
                          new string[]
                              {
                                  "Fonemendictee (Herfstsignalering Expertisecentrum Nederlands)",
                                  "Fonemendictee (Cito)",
                                  "Letterdictee (DTLAS)",
                                  "Screeningsinstrument Beginnende geletterdheid / Receptieve letterkennis (Cito)",
                                  "Anders nl..."
                              });

            // A test name may appear under more than one key, as "Technisch Lezen 345678" does
            // here and in ToetsenAlgemeen. Each key holds its own separate array.
            lijstData.Add(LijstDataItem.TechnischLezen,
                          new string[]
                              {
                                  "AVI (Cito)",
                                  "AVI toetspakket (KPC Groep)",
                                  "Leestechniek & Leestempo (Cito)",
                                  "Technisch lezen Groep 3 (Cito)",
                                  "Technisch lezen Groep 4 (Cito)",
                                  "Technisch lezen Groep 5 (Cito)",
                                  "Technisch lezen Groep 6 (Cito)",
                                  "Technisch lezen Groep 7 (Cito)",
                                  "Technisch lezen Groep 8 (Cito)",
                                  "Schoolvaardigheidstoets Technisch Lezen (Boom)",
                                  "Technisch Lezen 345678 (678 Onderwijs Advisering)",
                                  "Woorden lezen en Tekst lezen (Herfstsignalering Expertisecentrum Nederlands)",
                                  "Anders nl..."
                              });

            lijstData.Add(LijstDataItem.LezenBegrijpend,
                          new string[]
                              {
                                  "Begrijpend Lezen 345678 (678 Onderwijs Advisering)",
                                  "Begrijpend Lezen Groep 3 (Cito)",
                                  "Begrijpend Lezen Groep 4 (Cito)",
                                  "Begrijpend Lezen Groep 5 (Cito)",
                                  "Begrijpend Lezen Groep 6 (Cito)",
                                  "Begrijpend Lezen Groep 7 (Cito)",
                                  "Begrijpend Lezen Groep 8 (Cito)",
                                  "Toetsen Begrijpend Lezen (Cito)",
                                  "TAK Tekstbegrip (Cito)",
                                  "Anders nl..."
                              });

            lijstData.Add(LijstDataItem.Luisteren,
                          new string[]
                              {
                                  "Luisteren 1 (Cito)",
                                  "Luisteren 2 (Cito)",
                                  "Luisteren 3 (Cito)",
                                  "Anders nl..."
                              });

            lijstData.Add(LijstDataItem.Woordenschat,
                          new string[]
                              {
                                  "Leeswoordenschat (Cito)",
                                  "TAK Woordomschrijving (Cito)",
                                  "Woordenschat Groep 3 (Cito)",
                                  "Woordenschat Groep 4 (Cito)",
                                  "Woordenschat Groep 5 (Cito)",
                                  "Woordenschat Groep 6 (Cito)",
                                  "Woordenschat Groep 7 (Cito)",
                                  "Woordenschat Groep 8 (Cito)",
                                  "Anders nl..."
                              });

            // The only list without a trailing "Anders nl..." entry, so callers offering it get
            // just these three fixed choices.
            lijstData.Add(LijstDataItem.Interventie,
                          new string[]
                              {
                                  "klassikaal",
                                  "subgroep",
                                  "individueel"
                              });
        }

        #endregion
    }
}
