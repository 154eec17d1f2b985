/*
 * Exposes one row of the IListeSalariesValeurs model to data binding. The constructor hands the
 * model object to the base DTO, and every property reads it back through
 * ListeSalariesValeursInstance and forwards to the member of the same name. Getters cope with a
 * missing model by returning empty strings or zero. Setters write straight through with no such
 * check, so they need a model object to be present.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Main;
    using AlteTra.Model.Salaries.Editions;
    using Valdera.Kernel.DataBinding;

    /// <summary>
    /// Registers the DTO under the IListeSalariesValeurs factory name, the same interface type the
    /// constructor accepts.
    /// </summary>
    [UbiDataBindingFactoryName("IListeSalariesValeurs")]
    public class ListeSalariesValeursBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The argument is cast to PaieSerializableObject for the base constructor, so an
        /// implementation of the interface that does not derive from it fails here with
        /// InvalidCastException.
        /// </summary>
        public ListeSalariesValeursBindingDto(IListeSalariesValeurs iListeSalariesValeurs)
            :base((PaieSerializableObject)iListeSalariesValeurs)
        {
        }

        private IListeSalariesValeurs ListeSalariesValeursInstance
        {
            get
            {
                // This is a hard cast of ModelDto, so a model of another type throws instead of
                // giving null; a null ModelDto still yields null, which the getters handle.
                return (IListeSalariesValeurs)ModelDto;
            }
        }

        public string Matricule
        {
            // The null-conditional plus ?? turns both a missing model and a null Matricule into an
            // empty string; Nom and Prenom follow the same pattern.
            get { return ListeSalariesValeursInstance?.Matricule ?? ""; }
            set { ListeSalariesValeursInstance.Matricule = value; }
        }
        public string Nom
        {
            get { return ListeSalariesValeursInstance?.Nom ?? ""; }
            set { ListeSalariesValeursInstance.Nom = value; }
        }
        public string Prenom
        {
            get { return ListeSalariesValeursInstance?.Prenom ?? ""; }
            set { ListeSalariesValeursInstance.Prenom = value; }
        }
        public decimal Valeur1
        {
            // Decimal values fall back to 0 when no model is present; Valeur1 to Valeur8 all
            // behave alike apart from the member they forward to.
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur1; }
            set { ListeSalariesValeursInstance.Valeur1 = value; }
        }
        public decimal Valeur2
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur2; }
            set { ListeSalariesValeursInstance.Valeur2 = value; }
        }
        public decimal Valeur7
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur7; }
            set { ListeSalariesValeursInstance.Valeur7 = value; }
        }
        public decimal Valeur8
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur8; }
            set { ListeSalariesValeursInstance.Valeur8 = value; }
        }
        public decimal Valeur3
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur3; }
            set { ListeSalariesValeursInstance.Valeur3 = value; }
        }
        public decimal Valeur6
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur6; }
            set { ListeSalariesValeursInstance.Valeur6 = value; }
        }
        public decimal Valeur4
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur4; }
            set { ListeSalariesValeursInstance.Valeur4 = value; }
        }
        public decimal Valeur5
        {
            get { return ListeSalariesValeursInstance == null ? 0 : ListeSalariesValeursInstance.Valeur5; }
            set { ListeSalariesValeursInstance.Valeur5 = value; }
        }
    }
}
