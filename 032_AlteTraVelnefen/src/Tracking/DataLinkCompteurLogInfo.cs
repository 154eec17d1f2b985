using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Tracking;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Tracking
{
    /// <summary>
    /// Contient les informations d'un compteur dans le contexte du log de tracabilité.
    /// </summary>
    public class DataLinkCompteurLogInfo : IDataLinkLogInfo
    {
        /// <summary>
        /// Obtient le libellé du compteur.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Obtient le code du compteur.
        /// </summary>
        public string UniqueCode { get; }

        /// <summary>
        /// Obtient ke nom de la propriété à logger sur le compteur
        /// </summary>
        public string PropertyName { get; }

        /// <summary>
        /// Si cette propriété est vraie, alors le compteur concerne le bulletin en cours.
        /// Sinon, il s'agit des compteurs de cumul périodique
        /// </summary>
        public bool CompteurBulletinEnCours { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="compteurBulletinEnCours">Définit si ce compteur concerne un bilan en cours ou non.</param>
        /// <param name="propertyName">Le nom de la propriété que l'on logue.</param>
        /// <param name="label">Le libellé du compteur.</param>
        /// <param name="code">Le code du compteur.</param>
        public DataLinkCompteurLogInfo(bool compteurBulletinEnCours, string propertyName, string label, string code)
        {
            UniqueCode = code;
            Label = label;
            CompteurBulletinEnCours = compteurBulletinEnCours;
            PropertyName = propertyName;
        }

        /// <summary>
        /// Indique si l'objet se rapporte au compteur.
        /// </summary>
        /// <param name="paieObject">Un objet transactionnel.</param>
        /// <param name="property">Une propriété sur l'objet.</param>
        /// <returns>La valeur de retour vaut vrai si l'objet se rapporte au compteur.</returns>
        public bool IsObject(IPaieTransactable paieObject, UbiProperty property)
        {
            // All three must match: the object is a payslip counter, its code equals UniqueCode
            // and the property is the tracked one.
            if (paieObject is IBulletinCompteur &&
                ((IBulletinCompteur)paieObject).CodeCompteur == UniqueCode &&
                PropertyName == property.Name)
            {
                var bulletin = ((IBulletinCompteur)paieObject).Bulletin;
                // The flag picks the payslip type: true matches only BulletinEnCours, false only
                // CumulPeriodique; other types are never logged.
                if (CompteurBulletinEnCours && bulletin.Type == TypeBulletinEnum.BulletinEnCours)
                    return true;

                if (CompteurBulletinEnCours == false && bulletin.Type == TypeBulletinEnum.CumulPeriodique)
                    return true;
            }

            return false;
        }

        public string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property)
        {
            // The cast is unchecked, so this must only be called on objects that IsObject
            // accepted.
            var bulletin = ((IBulletinCompteur)paieObject).Bulletin;
            // It returns the counter label only for the same type and property pair as IsObject,
            // and null otherwise.
            if (CompteurBulletinEnCours && bulletin.Type == TypeBulletinEnum.BulletinEnCours && PropertyName == property.Name)
                return Label;

            if (CompteurBulletinEnCours == false && bulletin.Type == TypeBulletinEnum.CumulPeriodique && PropertyName == property.Name)
                return Label;
            return null;
        }

        /// <summary>
        /// Informations de logs sur la dernière valeur du compteur.
        /// </summary>
        /// <param name="paieObject">L'objet où aller chercher la valeur.</param>
        /// <param name="property">La propriété du compteur concernée.</param>
        /// <param name="value">La valeur de la propriété.</param>
        /// <param name="transactionState">L'état de transaction de l'objet paramétré.</param>
        /// <returns>L'ancienne valeur du compteur.</returns>
        public object GetOldValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            // Values are logged unchanged; deletion state is not looked at.
            return value;
        }

        /// <summary>
        /// Informations de logs sur la nouvelle valeur du compteur.
        /// </summary>
        /// <param name="paieObject">L'objet où aller chercher la valeur.</param>
        /// <param name="property">La propriété du compteur concernée.</param>
        /// <param name="value">La valeur de la propriété.</param>
        /// <param name="transactionState">L'état de transaction de l'objet paramétré.</param>
        /// <returns>La nouvelle valeur du compteur.</returns>
        public object GetNewValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            return value;
        }
    }
}
