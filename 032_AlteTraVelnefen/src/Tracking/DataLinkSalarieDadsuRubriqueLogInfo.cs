/*
 * Logs one flag property of a single ISalarieDADSURubrique, chosen by its Numero, as a checkbox.
 * IsObject claims only a rubric with the configured Numero and property name. The value getters
 * then report Coche or NonCoche instead of the stored value, and GetPropertyDisplayName supplies
 * the fixed label. Creating a rubric is logged as a change from NonCoche to Coche. On update, a
 * null value counts as unchecked and any other value as checked.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Tracking;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;

namespace AlteTra.Velnefen.Tracking
{
    public class DataLinkSalarieDadsuRubriqueLogInfo : IDataLinkLogInfo
    {
        public string Label { get; private set; }
        public string Numero { get; private set; }
        public string PropertyName { get; private set; }
        public DataLinkSalarieDadsuRubriqueLogInfo(string numero, string label, string propertyName)
        {
            Numero = numero;
            Label = label;
            PropertyName = propertyName;
        }
 
        /// <summary>
        /// Matching needs the rubric type, the same Numero and the same property name. Numero is
        /// compared with string equality, so case and spacing must match exactly.
        /// </summary>
        public bool IsObject(IPaieTransactable paieObject, UbiProperty property)
        {
            if (paieObject is ISalarieDADSURubrique && ((ISalarieDADSURubrique)paieObject).Numero == Numero && PropertyName == property.Name)
            {
                return true;
            }
            return false;
        }
        
        public string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property)
        {
            // The direct cast assumes the object is an ISalarieDADSURubrique, as it is after
            // IsObject matched; any other type throws InvalidCastException. Returning null for
            // another Numero makes LogInfo.TrackChange skip the property.
            if (((ISalarieDADSURubrique)paieObject).Numero == Numero)
            {
                return Label;
            }
            else
                return null;
        }

        public object GetOldValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            if (((ISalarieDADSURubrique)paieObject).Numero == Numero && PropertyName == property.Name)
            {
                // On create there is no earlier value, so the old side is always NonCoche,
                // whatever value is passed.
                if (transactionState == UbiBaseObject.StateEnum.Create)
                    return LogInfo.NonCoche;
                else
                    if (value == null)
                    return LogInfo.NonCoche;
                else
                    return LogInfo.Coche;
            }
            // For any other rubric or property, the raw value passes through unchanged.
            return value;
        }

        public object GetNewValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            if (((ISalarieDADSURubrique)paieObject).Numero == Numero && PropertyName == property.Name)
            {
                // On create the new side is always Coche. With the old side fixed at NonCoche, a
                // newly created rubric always logs one change.
                if (transactionState == UbiBaseObject.StateEnum.Create)
                    return LogInfo.Coche;
                else
                    if (value == null)
                    return LogInfo.NonCoche;
                else
                    return LogInfo.Coche;
            }
            return value;
        }
    }
}
