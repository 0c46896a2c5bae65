using System;
using System.Windows.Forms;

using LeerlingDossier;
using LeerlingDossier.Data;

namespace LeerlingDossier.UI
{
    /// <summary>
    /// Basis UserControl voor de verschillende schermen, op basis van het object type
    /// kan worden bepaald voor welk scherm het scherm in wordt gebruikt.
    /// </summary>
    public class BaseUserControl : UserControl
    {
        private ActivityHandler dg;
        public BaseUserControl()
        {
            string name = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            int devenvIndex = name.IndexOf("devenv");
        }
        /// <summary>
        /// The base returns None; every screen overrides this to name its own dossier step, which
        /// is what UpdateActivity reports.
        /// </summary>
        public virtual DossierActivity Activity
        {
            get
            {
                return DossierActivity.None;
            }
        }
        /// <summary>
        /// Custom add and remove swap the delegate with a compare-and-exchange loop, so two
        /// subscribers added at the same moment are both kept; each retry rebuilds the combined
        /// delegate from the latest stored value.
        /// </summary>
        public event ActivityHandler ActivityUpdate
        {
            add
            {
                ActivityHandler tmp = dg;
                ActivityHandler save;
                do
                {
                    save = tmp;
                    tmp = System.Threading.Interlocked.CompareExchange<ActivityHandler>(ref dg, (ActivityHandler)save + value, save);
                } while (tmp != save);
            }
            remove
            {
                ActivityHandler tmp = dg;
                ActivityHandler save;
                do
                {
                    save = tmp;
                    tmp = System.Threading.Interlocked.CompareExchange<ActivityHandler>(ref dg, (ActivityHandler)save - value, save);
                } while (tmp != save);
            }
        }
        /// <summary>
        /// Tells subscribers which step this screen belongs to; with no subscribers nothing
        /// happens.
        /// </summary>
        protected void UpdateActivity()
        {
            if (dg != null)
            {
                dg(Activity);
            }
        }
        /// <summary>
        /// Een verplicht veld is niet ingevuld, stel focus in op het eerste verplichte veld wat niet is
        /// ingevuld.
        /// </summary>
        public virtual void FocusInvalidField()
        {
        }
        /// <summary>
        /// Bedoeld om de gegevens van een leerling op de user control te tonen.
        /// </summary>
        public virtual void ShowLeerlingData(Leerling L)
        {
            // Toon leerling data op scherm
        }
        public virtual void UpdateLeerlingData(Leerling L)
        {
            // Neem scherm gegeven over in leerling object
        }
        /// <summary>
        /// Overrides check the required fields and store the result as the ready flag of their
        /// step.
        /// </summary>
        public virtual void SetComplete()
        {
            // Indien alles is ingvuld, dan kan stap als gereed kunnen worden gemarkeerd
        }
    }
}
