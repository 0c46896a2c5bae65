/*
 * Starts the Windows Forms application. If the dossier has a password, the user must log in first;
 * if login fails, the program exits. On a first run it shows a disclaimer and saves the dossier,
 * then loads the dossier, offering to restore unsaved data from the temporary file. A failure to
 * read the dossier asks the user whether to go on anyway, and any other error ends the program
 * after showing the message.
 */
using System;
using System.Windows.Forms;
using LeerlingDossier.Data;
using System.Security.Cryptography;

namespace LeerlingDossier
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two calls must come before any window is created; Windows Forms rejects
            // SetCompatibleTextRenderingDefault after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Nothing after this line runs unless login succeeds or no password is needed.
                if (checkLogin())
                {
                    checkDossierInitial();
                    loadDossier();
                }
                else
                    return;

            }
            catch (InvalidStorageDataException)
            {
                DialogResult result = MessageBox.Show("Inladen van het dossier is mislukt. Als u doorgaat worden eerder opgeslagen gegevens overschreven. \n\nWilt u toch doorgaan?",
                         "Inloggen",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Answering Yes falls through to Application.Run, so the main window opens even
                // though loading failed, which the message warns may overwrite saved data.
                if (result == DialogResult.No)
                    return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fout", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Application.Run(new Main());
        }

        private static void checkDossierInitial()
        {
            if (Dossier.IsInitial)
            {
                MessageBox.Show(@"
Het programma ‘Leerlingdossier Dyslexie’ is een hulpmiddel bij het invoeren van gegevens van het leerlingdossier voor de onderbouwing van het vermoeden van (ernstige) dyslexie. Dit programma is ontwikkeld in opdracht van het GardaRa. Voor de samenstelling van het leerlingdossier is het programma gebaseerd op de richtlijnen zoals geformuleerd in de Protocollen Leesproblemen en Dyslexie (voor het onderwijs) en het Protocol Dyslexie Diagnostiek & Behandeling (voor de gezondheidszorg).

De verantwoordelijkheid voor de kwaliteit van de ingevoerde gegevens en daarmee de kwaliteit van het leerlingdossier ligt volledig bij de gebruiker van dit programma. Het GardaRa aanvaardt geen aansprakelijkheid voor eventueel geleden schade bij afwijzing van het leerlingdossier.
Het GardaRa stelt zich evenmin aansprakelijk voor verminking of verlies van gegevens door het gebruik van dit programma.

Het programma ‘Leerlingdossier Dyslexie’ wordt exclusief via de website van het GardaRa gratis ter beschikking gesteld aan scholen. Het is niet toegestaan dit programma te dupliceren, verkopen, verhandelen noch wederverkopen voor welk doel ook.", "Disclaimer", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Saving happens before loadDossier runs, so the following load reads the file
                // this call writes.
                Dossier.Save();
            }
        }

        private static void loadDossier()
        {
            // The temporary file comes from SaveTempDossier. Either answer loads one file, and the
            // temporary file is not deleted here.
            if (Dossier.TempDossierExists)
            {
                DialogResult res;
                res = MessageBox.Show("Er is een niet opgeslagen versie van de leerling gegevens gevonden. Wilt u de gegevens herstellen?",
                     "Gegevens laden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                    Dossier.LoadTemp();
                else
                    Dossier.Load();

            }
            else
            {
                Dossier.Load();
            }
        }



        private static Boolean checkLogin()
        {
            // Starts as OK so that a dossier without a password needs no login dialog.
            DialogResult result = DialogResult.OK;

            if (Dossier.HasPassword)
            {
                Login l = new Login();
                result = l.ShowLogin();
            }

            // zonder wachtwoord or commit na wachtwoord controle
            return (result == DialogResult.OK);
        }

    }


}
