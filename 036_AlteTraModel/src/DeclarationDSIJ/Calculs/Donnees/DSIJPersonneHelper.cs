using System;
using System.Collections;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    /// <summary>
    ///   helper au traitement du nom
    /// </summary>
    [Serializable]
    internal abstract class DSIJPersonneHelper : DSIJHelper
    {
        /// <summary>
        /// personne physique DSIJ
        /// </summary>
        private Class_Pphysique _pphysique;

        /// <summary>
        /// parametres de la personne
        /// </summary>
        private Hashtable _personneParametres;

        /// <summary>
        /// personne Paie
        /// </summary>
        private IPersonne _personne;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dsijPaieManager">manager Paie</param>
        /// <param name="dsijStockee">DSIJStockee</param>
        /// <param name="pphysique">Pphysique</param>
        /// <param name="personne">personne</param>
        /// <param name="parametres">parametres</param>
        public DSIJPersonneHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Class_Pphysique pphysique, IPersonne personne, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, parametres)
        {
            // Assigned before the lookup below, which reads the parameters for this physical
            // person.
            _pphysique = pphysique;
            _personne = personne;
            _personneParametres = DSIJPaieHelper.GetParametresClasseDSIJ(parametres, _pphysique);
        }

        #region Getter/Setter

        /// <summary>
        /// type de donnee de la civilite DSIJ
        /// </summary>
        protected abstract object _getCivilite_DSIJ();

        /// <summary>
        /// affecter la valeur de la civilite DSIJ
        /// </summary>
        /// <param name = "valeur">valeur </param>
        protected abstract void _setCivilite_DSIJ(object valeur);

        /// <summary>
        /// donnees Pphysique Nom DSIJ
        /// </summary>
        /// <returns> valeur string </returns>
        protected abstract object _getNomNaissance_DSIJ();

        /// <summary>
        /// affecter la valeur de Pphysique Nom DSIJ
        /// </summary>
        /// <param name = "valeur">string </param>
        protected abstract void _setNomNaissance_DSIJ(object valeur);

        /// <summary>
        /// donnees Pphysique Nom Paie
        /// </summary>
        /// <returns> valeur string </returns>
        protected abstract object _getNomNaissance_Paie();

        /// <summary>
        /// affecter la valeur de Pphysique Nom Paie
        /// </summary>
        /// <param name = "valeur"> string </param>
        protected abstract void _setNomNaissance_Paie(object valeur);

        /// <summary>
        /// donnees Pphysique Prenom DSIJ
        /// </summary>
        /// <returns> valeur string </returns>
        protected abstract object _getPrenom_DSIJ();

        /// <summary>
        /// affecter la valeur de Pphysique Prenom DSIJ
        /// </summary>
        /// <param name = "valeur"> string </param>
        protected abstract void _setPrenom_DSIJ(object valeur);

        /// <summary>
        /// type de donnee de NomUsage DSIJ
        /// </summary>
        /// <returns> valeur string </returns>
        protected abstract object _getNomUsage_DSIJ();

        /// <summary>
        /// affecter la valeur de Pphysique NomUsage DSIJ
        /// </summary>
        /// <param name = "valeur">valeur </param>
        protected abstract void _setNomUsage_DSIJ(object valeur);

        /// <summary>
        /// type de donnee de la civilite Paie
        /// </summary>
        /// <returns> valeur string </returns>
        private object _getCivilite_Paie()
        {
            if (_personne == null)
            {
                return null;
            }
            // Assumes the civility table exists; a missing table throws here, because this getter
            // has no try block.
            Table tableCivilite = DSIJPaieManager.ListeTables.FindTableByNom(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Table.Civilite);
            // Converts the payroll civility enum into the declaration code through the civility
            // table.
            return tableCivilite.CodePaieToCode(PaieUbiquisHelper.EnumToString(_personne.Civilite));
        }

        /// <summary>
        /// affecter la valeur de la donnee de la civilite Paie
        /// </summary>
        /// <param name = "valeur">valeur </param>
        private void _setCivilite_Paie(object valeur)
        {
            // Any failure, such as an unknown code or an enum conversion error, is swallowed, so
            // the payroll civility stays unchanged.
            try
            {
                if (_personne == null)
                {
                    return;
                }
                Table tableCivilite = DSIJPaieManager.ListeTables.FindTableByNom(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Table.Civilite);
                _personne.Civilite = (CiviliteEnum)PaieUbiquisHelper.StringToEnum(typeof(CiviliteEnum), tableCivilite.CodeToCodePaie((string)valeur));
            }
            catch
            {
            }
        }

        /// <summary>
        /// prenom de la personne Paie
        /// </summary>
        /// <returns> valeur string </returns>
        private object _getPrenom_Paie()
        {
            if (_personne == null)
            {
                return null;
            }
            return _personne.Prenom;
        }

        /// <summary>
        /// affecter la valeur du prenom de la personne Paie
        /// </summary>
        /// <param name = "valeur"> string </param>
        private void _setPrenom_Paie(object valeur)
        {
            if (_personne == null)
            {
                return;
            }
            _personne.Prenom = (string)valeur;
        }

        /// <summary>
        /// type de donnees Salarie Nom Paie
        /// </summary>
        /// <returns> valeur string </returns>
        protected virtual object _getNomUsage_Paie()
        {
            if (_personne == null)
            {
                return null;
            }
            return _personne.Nom;
        }

        /// <summary>
        /// affecter la valeur du salarie NomPaie Paie
        /// </summary>
        /// <param name = "valeur"> string </param>
        protected virtual void _setNomUsage_Paie(object valeur)
        {
            if (_personne == null)
            {
                return;
            }
            _personne.Nom = (string)valeur;
        }
        #endregion

        #region Public

        /// <summary>
        /// Lit les valeurs recuperees depuis Paie et les mets dans DSIJ
        /// </summary>
        public override void Load()
        {
            // Civility and the three name fields take part.
            _pphysique.Nom.Civilite = Load_AsString(_pphysique.Nom.Civilite, _getCivilite_Paie, _getCivilite_DSIJ);
            _pphysique.Nom.Famille = Load_AsString(_pphysique.Nom.Famille, _getNomNaissance_Paie, _getNomNaissance_DSIJ);
            _pphysique.Nom.Prenom = Load_AsString(_pphysique.Nom.Prenom, _getPrenom_Paie, _getPrenom_DSIJ);
            // Usage name is read from the payroll Nom, not from the birth name.
            _pphysique.Nom.Usage = Load_AsString(_pphysique.Nom.Usage, _getNomUsage_Paie, _getNomUsage_DSIJ);
        }

        /// <summary>
        /// Sauvegarde les valeur DSIJ dans la paie
        /// </summary>
        public override void Save()
        {
            // Save receives both getters, presumably to compare the payroll and declaration values
            // before writing either side.
            Save(_pphysique.Nom.Civilite, _getCivilite_Paie, _getCivilite_DSIJ, _setCivilite_Paie, _setCivilite_DSIJ);
            Save(_pphysique.Nom.Famille, _getNomNaissance_Paie, _getNomNaissance_DSIJ, _setNomNaissance_Paie, _setNomNaissance_DSIJ);
            Save(_pphysique.Nom.Prenom, _getPrenom_Paie, _getPrenom_DSIJ, _setPrenom_Paie, _setPrenom_DSIJ);
            Save(_pphysique.Nom.Usage, _getNomUsage_Paie, _getNomUsage_DSIJ, _setNomUsage_Paie, _setNomUsage_DSIJ);
        }
        #endregion
    }
}
