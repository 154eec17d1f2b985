/*
 * Exposes an IListeSalaries model, handed to the constructor, as bindable string, enum and date
 * properties for reports. Each property reaches the model through ListeSalariesInstance, which
 * casts the base class's ModelDto back to IListeSalaries. Getters fall back to "", 0 or null when
 * there is no model, and setters write straight to it. IdentificationComplete joins the civility
 * label, surname, first name and code into one display string.
 */
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using PaieReportResources = AlteTra.Report.Properties.Resources;
using AlteTra.Model.Salaries.Editions;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IListeSalaries")]
    public class ListeSalariesBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The argument is cast to PaieSerializableObject for the base class, so an IListeSalaries
        /// that does not derive from it throws InvalidCastException here.
        /// </summary>
        public ListeSalariesBindingDto(IListeSalaries iListeSalaries) : base((PaieSerializableObject)iListeSalaries)
        {
        }
		
        public string IdentificationComplete
        {
            get
            {
                // The string is built as label, space, Nom, space, Prenom, then the code in
                // brackets. For example, Nom "A", Prenom "B" and Code "7" give "<label> A B (7)".
                // With no model the result is "", not a bare label.
                return (ListeSalariesInstance == null) ? "" : this.CiviliteLocalizedLabel + " " + this.ListeSalariesInstance.Nom + " " + this.ListeSalariesInstance.Prenom + " (" + this.ListeSalariesInstance.Code + ")";
            }
        }
        

        #region Success properties

        private IListeSalaries ListeSalariesInstance
        {
            get
            {
                return (IListeSalaries)ModelDto;
            }
        }

        
        /// <summary>
        /// Code salarié.
        /// </summary>
        public string Code
        {
            get
            {
                return ListeSalariesInstance?.Code ?? "";
            }
            set
            {
                ListeSalariesInstance.Code = value;
            }
        }
        
        /// <summary>
        /// Civilité - UbiEnumValue.
        /// </summary>
        public CiviliteEnum Civilite
        {
            get
            {
                // With no model this yields the enum value 0, whether or not it is a named member.
                return ListeSalariesInstance?.Civilite ?? 0;
            }
            set
            {
                ListeSalariesInstance.Civilite = value;
            }
        }
        public string CiviliteLocalizedLabel
        {
            get
            {
                // The label always comes from the kernel enum domain for the current Civilite, so
                // with no model it is the label for value 0.
                return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Civilite);
            }
        }
        
        /// <summary>
        /// Nom du salarié.
        /// </summary>
        public string Nom
        {
            get
            {
                return ListeSalariesInstance?.Nom ?? "";
            }
            set
            {
                ListeSalariesInstance.Nom = value;
            }
        }
        
        /// <summary>
        /// Prénom du salarié.
        /// </summary>
        public string Prenom
        {
            get
            {
                return ListeSalariesInstance?.Prenom ?? "";
            }
            set
            {
                ListeSalariesInstance.Prenom = value;
            }
        }
        
        /// <summary>
        /// Date du Dernier bulletin de Paie Réel
        /// </summary>
        public System.DateTime? DateDernierBulletin
        {
            get
            {
                if (ListeSalariesInstance == null)
                    return null;
                // The model's UbiDate is converted to a nullable DateTime. The setter below
                // converts back the other way.
                return UbiDate.ToNullableDateTime(ListeSalariesInstance.DateDernierBulletin);
            }
            set
            {
                ListeSalariesInstance.DateDernierBulletin = UbiDate.FromNullableDateTime(value);
            }
        }
        
        #endregion
    }
}
