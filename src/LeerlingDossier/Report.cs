/*
 * Builds a PDF summary of one pupil's dossier with iTextSharp and writes it to a file named after
 * the pupil. Generate first checks that a Leerling was given and that the summary step is not
 * disabled; if either check fails it shows a message box and returns null. It then assigns the
 * four shared static fonts and collects the report's paragraphs section by section through the
 * private helpers. Only after that does it open the writer and add the paragraphs. The helpers
 * read the static fonts, so they work only after Generate has assigned them. On success the
 * summary is marked finished and the file name is returned; on any failure an error is shown and
 * null is returned.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using LeerlingDossier.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LeerlingDossier
{
    public static class Report
    {
        #region Private members

        /// <summary>
        /// Fonts shared by all helpers, held in static fields. They are null until Generate first
        /// assigns them and are reassigned on every call.
        /// </summary>
        static Font titleFont;
        static Font chapterFont;
        static Font textFont;
        static Font textFontBold;

        #endregion Private members

        #region Methods

        /// <summary>
        /// Returns the relative file name of the written PDF. It returns null when no pupil was
        /// given, when prerequisite screens are incomplete, or when writing fails, and each of
        /// these cases is reported to the user first.
        /// </summary>
        public static string Generate(Leerling L)
        {
            if(L == null)
            {
                string mes = "Er wordt geen overzicht gemaakt, omdat er geen Leerling informatie meegegeven is.\n";
                MessageBox.Show(mes, "Fout");
                return null;
            }

            // When the summary step is disabled, each prerequisite screen that is not Completed
            // adds its own line. For example, if only screens 05 and 07 are unfinished, the
            // message lists 'Aanvullende toetsgegevens' and 'Tweede interventieperiode'.
            if (L.InvoerStatus(DossierActivity.s98_OverzichtsFormulier) == ActivityStatus.Disabled)
            {
                string error = "Er wordt geen overzicht gemaakt, omdat een aantal voorgaande schermen onvoldoende zijn ingevuld:\n";
                
                if(L.InvoerStatus(DossierActivity.s04_OnderbouwingAchterstand) != ActivityStatus.Completed)
                    error += "Scherm: Onderbouwing achterstand\n";

                if(L.InvoerStatus(DossierActivity.s05_OnderbouwingAchterstandAanvullend) != ActivityStatus.Completed)
                    error += "Scherm: Aanvullende toetsgegevens\n";

                if(L.InvoerStatus(DossierActivity.s06_OnderbouwingHardnekkigheid) != ActivityStatus.Completed)
                    error += "Scherm: Eerste interventieperiode\n";

                if(L.InvoerStatus(DossierActivity.s07_OnderbouwingHardnekkigheidPeriode2) != ActivityStatus.Completed)
                    error += "Scherm: Tweede interventieperiode\n";

                if(L.InvoerStatus(DossierActivity.s08_AanvullendeObservatie) != ActivityStatus.Completed)
                    error += "Scherm: Aanvullende observatie en achtergrond\n";

                MessageBox.Show(error, "Fout");
                return null;
            }
            
            // waarschuwing als er geen School gegevens zijn
            if(L.School == null)
            {
                // A missing school only triggers a warning and generation continues. The school
                // section and the signature block are skipped further down by the same null check.
                string Warning = "Er is geen School ingevuld.\nDe Schoolgegevens en de ondertekening zal ontbreken in de pdf.";
                MessageBox.Show(Warning, "Warning");
            }
                

            // The fonts must be set before any helper below runs, because getToetsen,
            // getInterventie, getObservatie and the others read these static fields.
            titleFont = FontFactory.GetFont("Verdana", 16f, Font.BOLD);
            chapterFont = FontFactory.GetFont("Verdana", 12f, Font.BOLD);
            textFont = FontFactory.GetFont("Verdana", 10f, Font.NORMAL);
            textFontBold = FontFactory.GetFont("Verdana", 10f, Font.BOLD);

            // The pupil's name is used as the file name unchanged, so the file lands relative to
            // the current directory. An existing file with that name is overwritten because
            // FileMode.Create is used.
            string fileName = L.Naam + ".pdf";

            // Paragraphs are gathered in PL and added only after the document is opened. As a
            // result, no file is created until all content has been built.
            Document doc = new Document();

            // The margins are left, right, top and bottom in points, giving 70 pt at the sides and
            // 50 pt at the top and bottom.
            doc.SetMargins(70, 70, 50, 50);
            doc.SetPageSize(PageSize.A4);

            List<Paragraph> PL = new List<Paragraph>();

            // ****************** Begin Pagina 1 ******************
            Paragraph P;

            P = new Paragraph("Onderbouwing vermoeden (ernstige) dyslexie", titleFont);
            P.Add(new Phrase("\n\n"));
            PL.Add(P);

            // ***************** Sectie 1: Gegevens leerlingen ***************
            P = new Paragraph("Gegevens leerling", chapterFont);
            // Two-column borderless table with labels on the left and values on the right.
            PdfPTable t = GetContentTable();

            t.AddCell(new Phrase("Naam:", textFont));
            t.AddCell(new Phrase(L.Naam, textFont));

            t.AddCell(new Phrase("Geboortedatum:", textFont));
            // ToShortDateString formats the date in the current culture's short date pattern.
            t.AddCell(new Phrase(L.Geboortedatum.ToShortDateString(), textFont));

            t.AddCell(new Phrase("Groepsverloop:", textFont));
            t.AddCell(new Phrase(L.Groepsverloop, textFont));

            P.Add(t);
            PL.Add(P);
            // ***************** Einde Sectie 1 ******************

            if (L.School != null)
            {
                // ***************** Sectie 2: Gegevens school ***************
                P = new Paragraph("Gegevens school", chapterFont);
                t = GetContentTable();

                t.AddCell(new Phrase("Naam:", textFont));
                t.AddCell(new Phrase(L.SchoolNaam, textFont));

                t.AddCell(new Phrase("Adres:", textFont));
                // Address, postcode and town are joined into a single value cell as 'Adres,
                // Postcode Plaats'.
                t.AddCell(new Phrase(L.School.Adres + ", " + L.School.Postcode + " " + L.School.Plaats, textFont));

                t.AddCell(new Phrase("Telefoonnummer:", textFont));
                t.AddCell(new Phrase(L.School.Telefoonnummer, textFont));

                t.AddCell(new Phrase("BRIN:", textFont));
                t.AddCell(new Phrase(L.School.BRIN, textFont));

                t.AddCell(new Phrase("Contactpersoon:", textFont));
                t.AddCell(new Phrase(L.School.ContactPersoon, textFont));

                P.Add(t);
                P.Add(new Phrase("\n"));

                PL.Add(P);
                // ***************** Einde Sectie 2 ******************
            }

            P = new Paragraph("Omschrijving van het lees-/spellingprobleem", chapterFont);
            P.Add(new Phrase("\n" + L.Beschrijving + "\n\n", textFont));
            PL.Add(P);

            P = new Paragraph("Achterstand op het gebied van lezen en/of spellen blijkt uit:", chapterFont);
            // One table per test moment, 1 to 3, for the achterstand category. Each table is
            // labelled with the text of its period.
            P.Add(getToetsen(L.Periode1, ToetsCategorie.OnderbouwingAchterstand, 1));
            P.Add(getToetsen(L.Periode2, ToetsCategorie.OnderbouwingAchterstand, 2));
            P.Add(getToetsen(L.Periode3, ToetsCategorie.OnderbouwingAchterstand, 3));
            P.Add(new Phrase("\n"));

            PL.Add(P);

            P = new Paragraph("Achterstand blijkt verder uit:", chapterFont);

            P.Add(new Phrase("\n", textFont));
            // Each call adds a bold category title followed by the three test-moment tables for
            // that category. The helper returns null instead when the pupil is null or Periode1
            // has no list for the category.
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.FonologischeVaardigheden, "Fonologische vaardigheden"));
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.KoppelingGrafeemFoneem, "Koppeling grafeem-foneem"));
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.KoppelingFoneemGrafeem, "Koppeling foneem-grafeem"));
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.TekstLezen, "Tekst lezen"));
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.BegrijpendLezen, "Begrijpend lezen"));
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.BegrijpendLuisteren, "Begrijpend luisteren"));
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.Woordenschat, "Woordenschat"));

            // The free 'other' category takes its heading from Periode1.AndersNl and falls back to
            // an empty title when that is not set.
            P.Add(getOnderbouwingAanvullend(L, ToetsCategorie.AndersNl, L.Periode1.AndersNl == null? String.Empty : L.Periode1.AndersNl.Titel));

            PL.Add(P);

            #region Sectie 6 onderbouwing hardnekkigheid, optioneel, kan leeg zijn

            // Built separately so that its chapter heading is only added when the helper produced
            // at least one element.
            Paragraph pg = getonderbouwingHardnekkigheid(L);

            if (pg.Count > 0)
            {
                P = new Paragraph("Didactische resistentie op het gebied van lezen en/of spellen blijkt uit:", chapterFont);
                P.Add(new Phrase("\n", textFont));
                P.Add(pg);
                PL.Add(P);
            }

            #endregion

            #region Sectie 7 Aanvullende observatie en achtergrond, optioneel
            // getObservatie returns an empty paragraph when no observation field applies, and in
            // that case this heading is left out as well.
            pg = getObservatie(L.Observatie);

            if (pg.Count > 0)
            {
                P = new Paragraph("Aanvullende argumentatie:", chapterFont);
                P.Add(new Phrase("\n", textFont));
                P.Add(pg);
                PL.Add(P);
            }

            #endregion

            // ****************** Begin Pagina 2 ******************

            P = new Paragraph("Voeg de volgende documenten toe:", chapterFont);

            // Single-column bordered box with one cell per document the user must attach.
            t = GetContentRect();
            t.AddCell(new Phrase("•  Uitdraai van de gegevens uit het leerlingvolgsysteem (alle vakgebieden)\n", textFont));
            t.AddCell(new Phrase("•  Kopie van de handelingsplannen voor de betreffende interventieperiodes\n", textFont));
            t.AddCell(new Phrase("•  Kopie signalerings-/observatielijsten en/of toetsgegevens kleuterperiode", textFont));
            P.Add(t);

            P.Add(new Phrase("\n"));
            PL.Add(P);

            // The signature block needs the school's town and director name, so it is produced
            // only when a school is set.
            if (L.School != null)
            {
                #region Sectie 7 ondertekening directeur

                P = new Paragraph("Ondertekening", chapterFont);
                P.Add(getOndertekening(L.School));
                PL.Add(P);

                #endregion
            }

            try
            {
                // Creating the writer binds the document to a new file stream, so the file is
                // created or truncated here, before any content is written. An exception from here
                // onward lands in one of the catch blocks below.
                PdfWriter.GetInstance(doc, new FileStream(fileName, FileMode.Create));
                doc.Open();
                foreach(Paragraph p in PL)
                {
                    doc.Add(p);
                }
                doc.NewPage();
                doc.Close();

                // The completion flag is set only after the document has been closed without an
                // exception.
                L.Gereed_OverzichtsFormulier = true;

                return fileName;
            }
            catch (DocumentException de)
            {
                // An iTextSharp DocumentException has its own message appended to the error shown
                // to the user.
                string Mes = "Er is iets misgegaan bij het genereren van het rapport.\nMet de melding: ";
                Mes += de.Message;
                Mes += ".";
                MessageBox.Show(Mes, "Fout");
                return null;
            }
            catch
            {
                // Any other exception gets a generic hint that the file may be in use. One example
                // is an IOException raised when the PDF is still open in a viewer and cannot be
                // overwritten.
                string Mes = "Er is iets misgegaan bij het genereren van het rapport.\nControleer dat het bestand niet in gebruik is.";
                MessageBox.Show(Mes, "Fout");
                return null;
            }
        }

        /// <summary>
        /// Relative widths of 90:300 give the label column about 23% of the table width (90 of
        /// 390).
        /// </summary>
        private static PdfPTable GetContentTable()
        {
            PdfPTable t = new PdfPTable(2);
            t.HorizontalAlignment = Element.ALIGN_LEFT;
            t.DefaultCell.BorderWidth = 0f;
            t.SetWidths(new float[2] { 90, 300 });
            t.SpacingBefore = 5;
            t.SpacingAfter = 5;

            return t;
        }

        /// <summary>
        /// Single-column box with a light grey 0.3 pt border and 10 pt padding on each cell.
        /// </summary>
        private static PdfPTable GetContentRect()
        {
            PdfPTable t = new PdfPTable(1);
            t.HorizontalAlignment = Element.ALIGN_LEFT;
            t.DefaultCell.BorderWidth = 0.3f;
            t.DefaultCell.BorderColor = BaseColor.LightGray;
            t.DefaultCell.Padding = 10f;
            t.SpacingBefore = 5;
            t.SpacingAfter = 5;

            return t;
        }

        /// <summary>
        /// Produces a bold 'ToetsMoment n:' label with the period text, placed above a five-column
        /// table of tests. Both are wrapped in a one-column container with KeepTogether, so the
        /// label and its table are kept on one page when they fit.
        /// </summary>
        private static PdfPTable getToetsen(ToetsPeriode P, ToetsCategorie C, int Moment)
        {
            Phrase p = new Phrase();
            p.Add(new Chunk("ToetsMoment " + Moment.ToString() + ": ", textFontBold));
            p.Add(new Chunk(UIHelper.GetPeriodeText(P), textFont));

            PdfPTable table = new PdfPTable(5);
            table.WidthPercentage = 100;
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.DefaultCell.BorderWidth = 0.3f;
            table.DefaultCell.BorderColor = BaseColor.LightGray;

            // Relative widths 250:100:100:60:75 add up to 585, so the test-version column takes
            // about 43% of the full page width.
            table.SetWidths(new float[] { 250f, 100f, 100f, 60f, 75f });
            table.SpacingBefore = 0;
            table.SpacingAfter = 5;

            table.AddCell(new Phrase("Gebruikte toets(versie)", textFontBold));
            table.AddCell(new Phrase("Afname-datum", textFontBold));
            table.AddCell(new Phrase("Afgenomen door", textFontBold));
            table.AddCell(new Phrase("Ruwe score", textFontBold));
            table.AddCell(new Phrase("Niveau", textFontBold));

            // Adds one row of five cells per test in the category. When the list is empty, only
            // the header row remains.
            foreach (Toets T in P.GetToetsList(C))
            {
                table.AddCell(new Phrase(T.ToetsVersie, textFont));
                table.AddCell(new Phrase(T.AfnameDatum.ToShortDateString(), textFont));
                table.AddCell(new Phrase(T.AfgenomenDoor, textFont));
                table.AddCell(new Phrase(T.RuweScore, textFont));
                table.AddCell(new Phrase(T.Niveu, textFont));
            }

            // The label cell has no border and 10 pt bottom padding, which separates it visually
            // from the bordered test table below it.
            PdfPTable Container = new PdfPTable(1);
            PdfPCell cell = new PdfPCell(p);
            cell.PaddingBottom = 10;
            cell.Border = Rectangle.NO_BORDER;
            Container.HorizontalAlignment = Element.ALIGN_LEFT;
            Container.DefaultCell.BorderWidth = 0f;

            Container.AddCell(cell);
            Container.AddCell(table);
            Container.KeepTogether = true;
            Container.SpacingBefore = 1f;
            Container.SpacingAfter = 1f;

            return Container;
        }

        /// <summary>
        /// Lays out a two-column table with 'Plaats' and 'Datum' headers above the school's town
        /// and today's date. Below it, after 30 pt of spacing, comes the director's name with
        /// 'Directeur' on the next line.
        /// </summary>
        private static Paragraph getOndertekening(School S)
        {
            Paragraph p = new Paragraph();
            PdfPTable table = new PdfPTable(2);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.DefaultCell.BorderWidth = 0f;
            table.DefaultCell.PaddingLeft = 0f;

            table.SetWidths(new float[] { 150f, 100f });
            table.SpacingBefore = 0;
            // The 70 pt SpacingAfter together with the 30 pt SpacingBefore of the name paragraph
            // leaves a blank gap between the date row and the director's name.
            table.SpacingAfter = 70;

            table.AddCell(new Phrase("Plaats", textFontBold));
            table.AddCell(new Phrase("Datum", textFontBold));
            table.AddCell(new Phrase(S.Plaats, textFont));
            // The date printed is the moment of generation, not a value stored in the dossier.
            table.AddCell(new Phrase(DateTime.Now.ToShortDateString(), textFont));

            p.Add(table);

            Paragraph phrase = new Paragraph();
            phrase.SpacingBefore = 30;
            phrase.Add(new Chunk(S.NaamDirecteur + "\nDirecteur" , textFont));
            p.Add(phrase);

            return p;
        }

        /// <summary>
        /// Returns a block with a bold title and test tables for moments 1 to 3. Whether the block
        /// is produced depends only on L and on the Periode1 list; the Periode2 and Periode3 lists
        /// are not checked.
        /// </summary>
        private static Paragraph getOnderbouwingAanvullend(Leerling L, ToetsCategorie C, string Titel)
        {
            Paragraph P = new Paragraph();
            if (L != null && L.Periode1.GetToetsList(C) != null)
            {
                P.Add(new Paragraph(Titel, textFontBold));
                P.Add(getToetsen(L.Periode1, C, 1));
                P.Add(getToetsen(L.Periode2, C, 2));
                P.Add(getToetsen(L.Periode3, C, 3));
                return P;
            }
            return null;
        }

        /// <summary>
        /// Describes both intervention periods. Each period runs from the end month of one test
        /// period to the start month of the next; for example, period 1 spans Periode1's end month
        /// in its school year up to Periode2's start month in its school year.
        /// </summary>
        private static Paragraph getonderbouwingHardnekkigheid(Leerling L)
        {
            string tekst = "Van {0} {1} t/m {2} {3}\n";
            // Fills the four placeholders in order: end month, school year, start month, school
            // year. The result reads as 'Van <month> <year> t/m <month> <year>'.
            string p1 = string.Format(tekst, UIHelper.MaandToString(L.Periode1.PeriodeMaandEinde), L.Periode1.SchoolJaar, UIHelper.MaandToString(L.Periode2.PeriodeMaandStart), L.Periode2.SchoolJaar);

            tekst = "Van {0} {1} t/m {2} {3}\n";
            string p2 = string.Format(tekst, UIHelper.MaandToString(L.Periode2.PeriodeMaandEinde), L.Periode2.SchoolJaar, UIHelper.MaandToString(L.Periode3.PeriodeMaandStart), L.Periode3.SchoolJaar);

            Paragraph Tekst = new Paragraph();
            Tekst.Add(new Phrase("Onderbouwing hardnekkigheid (eerste interventieperiode)\n", textFontBold));
            Tekst.Add(new Phrase(p1 + "\n", textFontBold));
            // An AantalWeken value of 0 is printed as blank rather than '0'.
            Tekst.Add(new Phrase("Aantal weken effectieve interventie (1): " + (L.InterventiePeriode1.AantalWeken == 0 ? String.Empty : L.InterventiePeriode1.AantalWeken.ToString()) + "\n\n", textFont));

            Tekst.Add(new Phrase("Doelen interventieperiode (1):\n", textFont));
            Tekst.Add(new Phrase(L.InterventiePeriode1.Doelen + "\n\n", textFont));

            // Each intervention type appears only when its Ingevuld flag is set. External guidance
            // is passed true, which selects the four-column free-entry layout.
            if (L.InterventiePeriode1.VerlengdeInstructie.Ingevuld)
            {
                Tekst.Add(new Phrase("Verlengde instructie en begeleide inoefening in de groep (1)\n", textFontBold));
                Tekst.Add(getInterventie(L.InterventiePeriode1.VerlengdeInstructie, false));
            }

            if (L.InterventiePeriode1.IntensieveBegeleiding.Ingevuld)
            {
                Tekst.Add(new Phrase("Intensieve begeleiding (1)\n", textFontBold));
                Tekst.Add(getInterventie(L.InterventiePeriode1.IntensieveBegeleiding, false));
            }

            if (L.InterventiePeriode1.BegeleidingDoorExternen.Ingevuld)
            {
                Tekst.Add(new Phrase("Begeleiding door externen (1)\n", textFontBold));
                Tekst.Add(getInterventie(L.InterventiePeriode1.BegeleidingDoorExternen, true));
            }

            // Home support is always printed with its heading, even when the text is empty.
            Tekst.Add(new Phrase("Ondersteuning thuis (1)\n", textFontBold));
            Tekst.Add(new Phrase(L.InterventiePeriode1.OndersteuningThuis + "\n\n", textFont));

            Tekst.Add(new Phrase("Onderbouwing hardnekkigheid (tweede interventieperiode)\n", textFontBold));
            Tekst.Add(new Phrase(p2 + "\n", textFontBold));
            // As in period 1, zero weeks are shown as blank.
            Tekst.Add(new Phrase("Aantal weken effectieve interventie (2): " + (L.InterventiePeriode2.AantalWeken == 0? String.Empty : L.InterventiePeriode2.AantalWeken.ToString()) + "\n\n", textFont));

            Tekst.Add(new Phrase("Doelen interventieperiode (2):\n", textFont));
            Tekst.Add(new Phrase(L.InterventiePeriode2.Doelen + "\n\n", textFont));

            if (L.InterventiePeriode2.VerlengdeInstructie.Ingevuld)
            {
                Tekst.Add(new Phrase("Verlengde instructie en begeleide inoefening in de groep (2)\n", textFontBold));
                Tekst.Add(getInterventie(L.InterventiePeriode2.VerlengdeInstructie, false));
            }

            if (L.InterventiePeriode2.IntensieveBegeleiding.Ingevuld)
            {
                Tekst.Add(new Phrase("Intensieve begeleiding (2)\n", textFontBold));
                Tekst.Add(getInterventie(L.InterventiePeriode2.IntensieveBegeleiding, false));
            }

            if (L.InterventiePeriode2.BegeleidingDoorExternen.Ingevuld)
            {
                Tekst.Add(new Phrase("Begeleiding door externen (2)\n", textFontBold));
                Tekst.Add(getInterventie(L.InterventiePeriode2.BegeleidingDoorExternen, true));
            }

            Tekst.Add(new Phrase("Ondersteuning thuis (2)\n", textFontBold));
            Tekst.Add(new Phrase(L.InterventiePeriode2.OndersteuningThuis + "\n", textFont));
            return Tekst;
        }

        /// <summary>
        /// Renders an activity list as a table inside a one-column container with KeepTogether set.
        /// BegeleidingVrijeInvoer drops the 'Organisatievorm' column and relabels the last column
        /// 'Door wie?'.
        /// </summary>
        private static PdfPTable getInterventie(InterventieActiviteitList Interventie, bool BegeleidingVrijeInvoer)
        {
            PdfPTable TableContainer = new PdfPTable(1);
            TableContainer.KeepTogether = true;
            TableContainer.DefaultCell.BorderWidth = 0f;
            TableContainer.HorizontalAlignment = Element.ALIGN_LEFT;

            PdfPTable table = new PdfPTable(BegeleidingVrijeInvoer ? 4 : 5);
            table.WidthPercentage = 100;
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.DefaultCell.BorderWidth = 0.3f;
            table.DefaultCell.BorderColor = BaseColor.LightGray;

            // In the four-column layout the relative widths sum to 700, so the last column gets
            // about 43%. In the five-column layout they sum to 750, and organisation form and
            // supervisor get 200 and 150 of those.
            if (BegeleidingVrijeInvoer)
                table.SetWidths(new float[] { 200f, 100f, 100f, 300f });
            else
                table.SetWidths(new float[] { 200f, 100f, 100f, 200f, 150f });
            table.SpacingBefore = 0;
            table.SpacingAfter = 5;

            table.AddCell(new Phrase("Activiteit", textFontBold));
            table.AddCell(new Phrase("Aantal keer per week", textFontBold));
            table.AddCell(new Phrase("Aantal minuten per keer", textFontBold));

            if (BegeleidingVrijeInvoer)
            {
                table.AddCell(new Phrase("Door wie?", textFontBold));
            }
            else
            {
                table.AddCell(new Phrase("Organisatievorm", textFontBold));
                table.AddCell(new Phrase("Begeleider", textFontBold));
            }

            // Each row must supply exactly as many cells as the table has columns: four in
            // free-entry mode, where the organisation form is skipped, and five otherwise.
            // Begeleider always fills the final column.
            foreach (InterventieActiviteit Interventieactiviteit in Interventie)
            {
                table.AddCell(new Phrase(Interventieactiviteit.Activiteit, textFont));
                // Counts of 0 are left blank in both numeric columns.
                table.AddCell(new Phrase(Interventieactiviteit.AantalPerWeek == 0? String.Empty : Interventieactiviteit.AantalPerWeek.ToString(), textFont));
                table.AddCell(new Phrase(Interventieactiviteit.AantalMinuten == 0? String.Empty : Interventieactiviteit.AantalMinuten.ToString(), textFont));
                if (!BegeleidingVrijeInvoer)
                {
                    table.AddCell(new Phrase(Interventieactiviteit.OrganisatieVorm, textFont));
                }
                table.AddCell(new Phrase(Interventieactiviteit.Begeleider, textFont));
            }
            TableContainer.AddCell(table);

            return TableContainer;
        }

        /// <summary>
        /// Builds the observation section from filled-in fields only. When nothing applies it
        /// returns an empty paragraph, which Generate uses to leave out the 'Aanvullende
        /// argumentatie' heading.
        /// </summary>
        private static Paragraph getObservatie(AanvullendeObservatie O)
        {
            Paragraph Tekst = new Paragraph();

            // The group heading is added when any of the six fields differs from exactly empty.
            // AddIfNotEmpty trims its text, so a field holding only spaces can bring in the
            // heading without an item under it.
            if (O.LeesSchrijfplezier != string.Empty || O.Taakgerichtheid != string.Empty || O.ZelfstandigLezen != string.Empty ||
                O.Zelfreflectie != string.Empty || O.Zelfvertrouwen != string.Empty || O.Geheugen != string.Empty)
            {
                Tekst.Add(new Phrase("Taak-/werkhouding en aanpakgedrag\n", textFontBold));
                AddIfNotEmpty(Tekst, "lees/schrijfplezier en motivatie", O.LeesSchrijfplezier);
                AddIfNotEmpty(Tekst, "taakgerichtheid en concentratie (bij lezen en schrijven)", O.Taakgerichtheid);
                AddIfNotEmpty(Tekst, "zelfstandig lezen", O.ZelfstandigLezen);
                AddIfNotEmpty(Tekst, "zelfreflectie en zelfverbetering", O.Zelfreflectie);
                AddIfNotEmpty(Tekst, "zelfvertrouwen", O.Zelfvertrouwen);
                AddIfNotEmpty(Tekst, "geheugen", O.Geheugen);
            }

            if (O.Strategiegebruik != string.Empty)
            {
                Tekst.Add(new Phrase("Strategiegebruik\n", textFontBold));
                Tekst.Add(new Phrase(O.Strategiegebruik + "\n", textFont));
                Tekst.Add(new Phrase("\n", textFont));
            }

            if (O.Familiegegevens != string.Empty)
            {
                Tekst.Add(new Phrase("Familiegegevens\n", textFontBold));
                Tekst.Add(new Phrase(O.Familiegegevens + "\n", textFont));
                Tekst.Add(new Phrase("\n", textFont));
            }

            // The language-development heading appears when there is text or when either checkbox
            // is set. The Taalontwikkeling text itself is printed even when it is empty.
            if (O.Taalontwikkeling != string.Empty || O.SignaleringslijstObservaties || O.Toetsresultaten)
            {
                Tekst.Add(new Phrase("Gegevens taalontwikkeling in groep 1 en 2\n", textFontBold));
                Tekst.Add(new Phrase(O.Taalontwikkeling + "\n\n", textFont));

                // The list of kindergarten attachments is added only when at least one checkbox is
                // set, with one dash line per checked item.
                if (O.SignaleringslijstObservaties || O.Toetsresultaten)
                {
                    Tekst.Add(new Phrase("\n", textFont));
                    Tekst.Add(new Phrase("Ik voeg aan dit leerlingdossier de volgende kleutergegevens toe:\n", textFont));

                    if (O.SignaleringslijstObservaties)
                        Tekst.Add(new Phrase("- Signaleringslijst/observaties\n", textFont));

                    if (O.Toetsresultaten)
                        Tekst.Add(new Phrase("- Toetsresultaten\n", textFont));
                }
            }

            if (O.OverigeBijzonderheden != string.Empty)
            {
                Tekst.Add(new Phrase("Overige bijzonderheden\n", textFontBold));
                Tekst.Add(new Phrase(O.OverigeBijzonderheden + "\n", textFont));
            }

            return Tekst;
        }

        /// <summary>
        /// Adds a title line and the text only when the text contains more than whitespace,
        /// followed by a blank line.
        /// </summary>
        static void AddIfNotEmpty(Paragraph p, string Title, string Text)
        {
            if (Text.Trim() != string.Empty)
            {
                p.Add(new Phrase(Title + ":\n", textFont));
                p.Add(new Phrase(Text + "\n\n", textFont));
            }
        }
        #endregion
    }
}
