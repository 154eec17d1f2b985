using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Tracking;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Tracking
{
    /// <summary>
    /// Contient les informations d'un cumul dans le contexte du log de tracabilité.
    /// </summary>
    public class DataLinkCumulLogInfo : IDataLinkLogInfo
    {
        /// <summary>
        /// Obtient le libellé du cumul.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Obtient le code du cumul.
        /// </summary>
        public string UniqueCode { get; }

        /// <summary>
        /// Propriété qui suivie pour le changement d'état
        /// </summary>
        public string PropertyName { get; }

        /// <summary>
        /// Si cette propriété est vraie, alors le cumul concerne la période en cours
        /// Sinon, il s'agit du cumul annuel
        /// </summary>
        public bool CumulPeriodeEnCours { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="cumulPeriodeEnCours">Définit si ce cumul concerne un bilan en cours ou non.</param>
        /// <param name="propertyName">Le nom de la propriété que l'on logue.</param>
        /// <param name="label">Le libellé du cumul.</param>
        /// <param name="code">Le code du cumul.</param>
        public DataLinkCumulLogInfo(bool cumulPeriodeEnCours, string propertyName, string label, string code)
        {
            UniqueCode = code;
            Label = label;
            CumulPeriodeEnCours = cumulPeriodeEnCours;
            PropertyName = propertyName;
        }

        /// <summary>
        /// Indique si l'objet se rapporte au cumul.
        /// </summary>
        /// <param name="paieObject">Un objet transactionnel.</param>
        /// <param name="property">Une propriété sur l'objet.</param>
        /// <returns>La valeur de retour vaut vrai si l'objet se rapporte au cumul.</returns>
        public bool IsObject(IPaieTransactable paieObject, UbiProperty property)
        {
            // Same matching rule as the counters, applied to payslip cumuls by CodeCumul.
            if (paieObject is IBulletinCumul &&
                ((IBulletinCumul)paieObject).CodeCumul == UniqueCode &&
                PropertyName == property.Name)
            {
                var bulletin = ((IBulletinCumul)paieObject).Bulletin;
                // True matches the current-period payslip, false the periodic cumul payslip.
                if (CumulPeriodeEnCours && bulletin.Type == TypeBulletinEnum.BulletinEnCours)
                    return true;

                if (CumulPeriodeEnCours == false && bulletin.Type == TypeBulletinEnum.CumulPeriodique)
                    return true;
            }

            return false;
        }

        public string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property)
        {
            // Unchecked cast: only call after IsObject has returned true for this object.
            var bulletin = ((IBulletinCumul)paieObject).Bulletin;
            if (CumulPeriodeEnCours && bulletin.Type == TypeBulletinEnum.BulletinEnCours && PropertyName == property.Name)
                return Label;

            if (CumulPeriodeEnCours == false && bulletin.Type == TypeBulletinEnum.CumulPeriodique && PropertyName == property.Name)
                return Label;
            return null;
        }

        /// <summary>
        /// Informations de logs sur la dernière valeur du cumul.
        /// </summary>
        /// <param name="paieObject">L'objet où aller chercher la valeur.</param>
        /// <param name="property">La propriété du cumul concernée.</param>
        /// <param name="value">La valeur de la propriété.</param>
        /// <param name="transactionState">L'état de transaction de l'objet paramétré.</param>
        /// <returns>L'ancienne valeur du cumul.</returns>
        public object GetOldValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            // The cumul value is logged unchanged whatever the transaction state.
            return value;
        }

        /// <summary>
        /// Informations de logs sur la nouvelle valeur du cumul.
        /// </summary>
        /// <param name="paieObject">L'objet où aller chercher la valeur.</param>
        /// <param name="property">La propriété du cumul concernée.</param>
        /// <param name="value">La valeur de la propriété.</param>
        /// <param name="transactionState">L'état de transaction de l'objet paramétré.</param>
        /// <returns>La nouvelle valeur du cumul.</returns>
        public object GetNewValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            return value;
        }
    }
}
