/*
 * Exposes an IListeSalariesCP model as bindable properties for reports: the employee's code,
 * surname and first name, plus eight decimal amounts. The amounts come in N and N1 pairs for
 * taken, acquired, gross and remaining. Each property reads and writes through
 * ListeSalariesCPInstance, the base ModelDto cast back to IListeSalariesCP. Getters return "" for
 * text and 0 for amounts when there is no model, while setters assign directly to it.
 */
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using PaieReportResources = AlteTra.Report.Properties.Resources;
using AlteTra.Model.Salaries.Editions;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IListeSalariesCP")]
    public class ListeSalariesCPBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The base class receives the model cast to PaieSerializableObject, so an argument that
        /// does not derive from it fails with InvalidCastException.
        /// </summary>
        public ListeSalariesCPBindingDto(IListeSalariesCP iListeSalariesCP) : base((PaieSerializableObject)iListeSalariesCP)
        {
        }

        #region Success properties

        private IListeSalariesCP ListeSalariesCPInstance
        {
            get
            {
                // This is a direct cast, not "as", so a ModelDto of another type throws here
                // instead of yielding null. Only a null ModelDto reaches the null fallbacks in the
                // getters.
                return (IListeSalariesCP)ModelDto;
            }
        }

        
        /// <summary>
        /// Code salarié.
        /// </summary>
        public string Code
        {
            get
            {
                // When there is no model, the text getters return "" so report fields show blank
                // rather than null.
                return ListeSalariesCPInstance?.Code ?? "";
            }
            set
            {
                ListeSalariesCPInstance.Code = value;
            }
        }
        
        /// <summary>
        /// Nom du salarié.
        /// </summary>
        public string Nom
        {
            get
            {
                return ListeSalariesCPInstance?.Nom ?? "";
            }
            set
            {
                ListeSalariesCPInstance.Nom = value;
            }
        }
        
        /// <summary>
        /// Prénom du salarié.
        /// </summary>
        public string Prenom
        {
            get
            {
                return ListeSalariesCPInstance?.Prenom ?? "";
            }
            set
            {
                ListeSalariesCPInstance.Prenom = value;
            }
        }
        
        /// <summary>
        /// Pris N
        /// </summary>
        public decimal PrisN
        {
            get
            {
                // The amount getters return 0 when there is no model, so a row without data cannot
                // be told apart from a real zero balance.
                return ListeSalariesCPInstance?.PrisN ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.PrisN = value;
            }
        }
        
        /// <summary>
        /// Pris N1
        /// </summary>
        public decimal PrisN1
        {
            get
            {
                return ListeSalariesCPInstance?.PrisN1 ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.PrisN1 = value;
            }
        }
        
        /// <summary>
        /// Acquis N
        /// </summary>
        public decimal AcquisN
        {
            get
            {
                // AcquisN and AcquisN1 are stored separately in the model. Nothing here derives
                // one from the other or from the Pris values.
                return ListeSalariesCPInstance?.AcquisN ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.AcquisN = value;
            }
        }
        
        /// <summary>
        /// Acquis N1
        /// </summary>
        public decimal AcquisN1
        {
            get
            {
                return ListeSalariesCPInstance?.AcquisN1 ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.AcquisN1 = value;
            }
        }
        
        /// <summary>
        /// Brut N
        /// </summary>
        public decimal BrutN
        {
            get
            {
                // BrutN and BrutN1 are read as stored in the model; no total is computed in this
                // class.
                return ListeSalariesCPInstance?.BrutN ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.BrutN = value;
            }
        }
        
        /// <summary>
        /// Brut N1
        /// </summary>
        public decimal BrutN1
        {
            get
            {
                return ListeSalariesCPInstance?.BrutN1 ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.BrutN1 = value;
            }
        }
        
        /// <summary>
        /// Reste N
        /// </summary>
        public decimal ResteN
        {
            get
            {
                // ResteN is not computed here as AcquisN minus PrisN; it comes from the model as
                // stored, so any link between them is the model's to keep.
                return ListeSalariesCPInstance?.ResteN ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.ResteN = value;
            }
        }
        
        /// <summary>
        /// Reste N1
        /// </summary>
        public decimal ResteN1
        {
            get
            {
                return ListeSalariesCPInstance?.ResteN1 ?? 0;
            }
            set
            {
                ListeSalariesCPInstance.ResteN1 = value;
            }
        }
        
        #endregion
    }
}
