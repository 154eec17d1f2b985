using System;
using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Tracking;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Tracking
{
    /// <summary>
    /// Contient les informations d'un compteur dans le contexte du log de tracabilité.
    /// </summary>
    public class DataLinkHeritageLogInfo : IDataLinkLogInfo
    {
        public enum DataLinkHeritageLogInfoType
        {
            Variable = 0,
            Rubrique = 1,
            Compteur = 2
        }

        /// <summary>
        /// Obtient le type d'héritage de la donnée.
        /// </summary>
        public DataLinkHeritageLogInfoType DataType { get; }

        /// <summary>
        /// Obtient le code technique de la donnée, il peut s'agir du code d'un compteur, d'un cumul, de l'alias unique d'une variable justes
        /// </summary>
        public string UniqueCode { get; }

        /// <summary>
        /// valeur initiale apres le CRUD
        /// </summary>
        public object DefaultValue { get; }

        public Guid IdVariable { get; }

        public string[] Themes { get; }

        public IProfil Profil { get; }

        public long? ValeurDomaine { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="dataType">Type de la donnée.</param>
        /// <param name="code">Code de la donnée.</param>
        public DataLinkHeritageLogInfo(DataLinkHeritageLogInfoType dataType, IProfil profil, string[] themes, Guid idVariable, string code, object defaultValue, long? valeurDomaine)
        {
            DataType = dataType;
            Profil = profil;
            Themes = themes;
            IdVariable = idVariable;
            UniqueCode = code;
            DefaultValue = defaultValue;
            ValeurDomaine = valeurDomaine;
        }

        /// <summary>
        /// Indique si l'objet se rapporte au compteur.
        /// </summary>
        /// <param name="paieObject">Un objet transactionnel.</param>
        /// <param name="property">Une propriété sur l'objet.</param>
        /// <returns>La valeur de retour vaut vrai si l'objet se rapporte au compteur.</returns>
        public bool IsObject(IPaieTransactable paieObject, UbiProperty property)
        {
            #region Variables
            // Only the Variable type is handled; Rubrique and Compteur entries never match any
            // object.
            if (this.DataType == DataLinkHeritageLogInfoType.Variable)
            {
                if (paieObject is IElementProfilVariable)
                {
                    if(((IElementProfilVariable)paieObject).Variable.AliasUnique == this.UniqueCode)
                        return true;
                }
                else if (paieObject is IElementProfilVariableVersion)
                {
                    // An element version without a parent element gives null, which does not equal
                    // the code and so does not match.
                    if(((IElementProfilVariableVersion)paieObject).ElementProfilVariable?.Variable.AliasUnique == this.UniqueCode)
                        return true;
                }
            }
            #endregion
            
            return false;
        }

        public string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property)
        {
            // The property name is compared with the model constant and with the literal name, and
            // either one is accepted.
            if (property.Name == CstElementProfilVariable.EntiteModel.ValeurStockeeProperty.Name || property.Name == "ValeurStockee")
            {
                if (paieObject is IElementProfilVariable)
                {
                    if (((IElementProfilVariable)paieObject).Variable.AliasUnique == this.UniqueCode)
                        return ((IElementProfilVariable)paieObject).Variable.Libelle;
                }
                else if (paieObject is IElementProfilVariableVersion)
                {
                    if (((IElementProfilVariableVersion)paieObject).ElementProfilVariable?.Variable.AliasUnique == this.UniqueCode)
                        return ((IElementProfilVariableVersion)paieObject).ElementProfilVariable?.Variable?.Libelle;
                }
            }
            return null;
        }

        private object DisplayValue(object value)
        {
            if (value != null)
            {
                // ValeurDomaine 0 is shown as Oui/Non and 1 as a short date; null or any other
                // domain leaves the value as it is.
                if (this.ValeurDomaine == 0)
                {
                    // The value is assumed to be parseable as a boolean once turned into text.
                    bool boolVal = UbiBoolean.Parse(value.ToString());
                    if (!boolVal)
                        return "Non";
                    else
                        return "Oui";
                }
                else if (this.ValeurDomaine == 1)
                {
                    DateTime temp;
                    // Text that is not a date is logged as it stands instead of failing.
                    if (DateTime.TryParse(value.ToString(), out temp))
                        return temp.ToShortDateString();
                    return value;
                }
            }

            return value;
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
            // On deletion the old value is the default set at construction, not the value passed
            // in.
            if (transactionState == UbiBaseObject.StateEnum.Deleted)
                return DisplayValue(DefaultValue);

            return DisplayValue(value);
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
            // When the element is deleted, the new value is the real value looked up from the
            // profile at its effect date; with no result it is null.
            if (transactionState == UbiBaseObject.StateEnum.Deleted)
            {
                var valReelleDto = Profil.FrontChercheVariablesReelles(IdVariable, Themes, null, true, false, Profil.RecupereDateEffet(true), false).FirstOrDefault();
                return DisplayValue(valReelleDto?.Valeur);
            }

            return DisplayValue(value);
        }
    }
}
