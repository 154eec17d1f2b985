using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Manager pour les modèles d'Import des Données
    /// </summary>
    internal class ImportModelManagerHelper
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe ImportModelManagerHelper.
        /// </summary>
        public ImportModelManagerHelper()
        {
        }
        /// <summary>
        /// Retourne La liste des Modèles DPAE
        /// </summary>
        /// <param name="subType">DPAE</param>
        /// <returns></returns>
        public static UbiList<IPreference> GetImportModels(string subType)
        {
            // Only preferences of kind PAIE_Import are listed; the subType string narrows them to
            // one family of import templates.
            return PaieSettings.GetPreferences(TypePreference.PAIE_Import, subType);
        }

        #region gestion des Préférences
        /// <summary>
        /// cloner une préférence
        /// </summary>
        /// <param name="pref2Duplicate">Préférence à cloner</param>
        /// <returns></returns>
        public static IPreference ClonePreference(IPreference pref2Duplicate)
        {
            // The suffix is appended with no separator, so a template labelled "Modele" yields
            // "ModeleCopie"; cloning twice stacks the suffix.
            string newLabel = pref2Duplicate.Label + "Copie";
            return _ClonePreference(pref2Duplicate, newLabel);
        }
        /// <summary>
        /// Créer une préférence à partir d'une autre
        /// </summary>
        /// <param name="pref2Duplicate">Préférence Initiale</param>
        /// <param name="newLabel">Nouveau Label</param>
        /// <returns></returns>
        public static IPreference FillPreferenceFrom(IPreference pref2Duplicate, string newLabel)
        {
            return _ClonePreference(pref2Duplicate, newLabel);
        }
        /// <summary>
        /// Crée une préférence vide
        /// </summary>
        /// <param name="newLabel"></param>
        /// <param name="typePreference"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static IPreference CreateEmptyPreference(string newLabel, TypePreference typePreference, string subType, Valdera.Kernel.Meta.UbiSerializableObject serializableObject)
        {
            IAdministrationManager admManager = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager;
            using (new UbiTransactionScope(PaieDesktopManager.CurrentOrchestraMainManager, true))
            {
                // The new preference is built inside a transaction scope but nothing here saves
                // it; the caller keeps it and persists it later through SaveImportModels.
                IPreference pref = admManager.CreatePreference();
                pref.Label = newLabel;
                pref.TypeEnum = typePreference;
                pref.SubType = subType;
                // serializableObject must not be null, since its XML form becomes the stored
                // Value.
                pref.Value = serializableObject.ToXmlString();
                return pref;
            }
        }
        /// <summary>
        /// Clone une préférence
        /// </summary>
        /// <param name="pref2Duplicate"></param>
        /// <param name="newLabel"></param>
        /// <returns></returns>
        private static IPreference _ClonePreference(IPreference pref2Duplicate, string newLabel)
        {
            IAdministrationManager admManager = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager;
            using (new UbiTransactionScope(PaieDesktopManager.CurrentOrchestraMainManager, true))
            {
                // A fresh preference is created rather than copying the source, so the clone gets
                // its own identity while Type, SubType and Value are copied.
                IPreference pref = admManager.CreatePreference();
                pref.Label = newLabel;
                pref.TypeEnum = pref2Duplicate.TypeEnum;
                pref.SubType = pref2Duplicate.SubType;
                // Value is assigned by reference; for a string this shares the same XML text with
                // no further copy needed.
                pref.Value = pref2Duplicate.Value;
                return pref;
            }
        }
        /// <summary>
        /// Enregistrer les modèles d'Import des données
        /// </summary>
        /// <param name="importModelsList"></param>
        /// <returns></returns>
        public static bool SaveImportModels(UbiList<IPreference> importModelsList)
        {
            foreach (IPreference pref in importModelsList)
            {
                // The type is always forced to PAIE_Import whatever TypeEnum the preference
                // carries, and Key decides whether an existing entry is updated or a new one
                // created.
                PaieSettings.CreateOrUpdatePreference(pref.Key, pref.Label, TypePreference.PAIE_Import, pref.SubType, PaieSettings.GetPreferenceObjValue(pref));
            }

            // Always returns true; a failure inside CreateOrUpdatePreference can only surface as
            // an exception. An empty list saves nothing and still returns true.
            return true;
        }
        #endregion gestion des Préférences

    }
}
