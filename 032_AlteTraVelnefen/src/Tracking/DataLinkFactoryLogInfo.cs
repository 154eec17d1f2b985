using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.Tracking;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Tracking
{
    /// <summary>
    /// Contient les informations d'une factory dans le contexte du log de tracabilité.
    /// </summary>
    public class DataLinkFactoryLogInfo : IDataLinkLogInfo
    {
        /// <summary>
        /// Obtient la factory suivie.
        /// </summary>
        public UbiBaseObject.Factory Factory { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="factory">La factory associée au DataLink</param>
        public DataLinkFactoryLogInfo(UbiBaseObject.Factory factory)
        {
            Factory = factory;
        }

        /// <summary>
        /// Indique si l'objet se rapporte à la factory.
        /// </summary>
        /// <param name="paieObject">Un objet transactionnel.</param>
        /// <param name="property">Une propriété sur l'objet.</param>
        /// <returns>La valeur de retour vaut vrai si l'objet se rapporte à la factory.</returns>
        public bool IsObject(IPaieTransactable paieObject, UbiProperty property)
        {
            // An exact factory match is tested first; subclasses are searched only when the
            // tracked factory is abstract.
            var classOfPaieObject = paieObject.GetFactory();
            if (classOfPaieObject == Factory)
                return true;

            // checker l'instance à partir de son type réel.
            if (Factory.IsAbstract)
            {
                // An abstract factory stands for all its subclasses, so an instance of any
                // concrete subclass counts as tracked.
                var subClass = Factory.GetAllSubclasses().FirstOrDefault(x => x == classOfPaieObject);
                if (subClass != null)
                    return true;
            }

            return false;
        }

        public string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property)
        {
            // Factory-tracked objects always use the property's own display name.
            return property.DisplayName;
        }

        /// <summary>
        /// Informations de logs sur la dernière valeur de la propriété.
        /// </summary>
        /// <param name="paieObject">L'objet où aller chercher la valeur.</param>
        /// <param name="property">La propriété du cumul concernée.</param>
        /// <param name="value">La valeur de la propriété.</param>
        /// <param name="transactionState">L'état de transaction de l'objet paramétré.</param>
        /// <returns>L'ancienne valeur de la propriété.</returns>
        public object GetOldValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            // not used, but mandatory
            return value;
        }

        /// <summary>
        /// Informations de logs sur la nouvelle valeur de la propriété.
        /// </summary>
        /// <param name="paieObject">L'objet où aller chercher la valeur.</param>
        /// <param name="property">La propriété du cumul concernée.</param>
        /// <param name="value">La valeur de la propriété.</param>
        /// <param name="transactionState">L'état de transaction de l'objet paramétré.</param>
        /// <returns>La nouvelle valeur de la propriété.</returns>
        public object GetNewValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            // not used, but mandatory
            return value;
        }
    }
}
