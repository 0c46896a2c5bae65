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
        public BaseUserControl()
        {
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
        public event ActivityHandler ActivityUpdate;
        /// <summary>
        /// Tells subscribers which step this screen belongs to; with no subscribers nothing
        /// happens.
        /// </summary>
        protected void UpdateActivity()
        {
            if (ActivityUpdate != null)
            {
                ActivityUpdate(Activity);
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
