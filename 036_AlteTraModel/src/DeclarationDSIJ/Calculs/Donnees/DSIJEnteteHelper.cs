using System;
using System.Collections;

using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
#pragma warning disable 1591
    /// <summary>
    /// Classe DSIJEnteteHelper
    /// </summary>
    [Serializable()]
    internal class DSIJEnteteHelper : DSIJHelper
    {
        AttestationDeSalaire _entete;
        Hashtable _enteteParametres;
        IDSIJ _dsijStockee;

        /// <summary>
        /// Constructeur DSIJEnteteHelper
        /// </summary>
        /// <param name="dsijPaieManager">dsijPaieManager</param>
        /// <param name="dsijStockee">dsijStockee</param>
        /// <param name="entete">entete</param>
        /// <param name="parametres">parametres</param>
        public DSIJEnteteHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, AttestationDeSalaire entete, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, parametres)
        {
            _entete = entete;
            // Keeps only the parameters that apply to this header class, taken from the full
            // parameter table.
            _enteteParametres = DSIJPaieHelper.GetParametresClasseDSIJ(parametres, _entete);
            _dsijStockee = dsijStockee;
        }

        #region Méthodes publiques

        /// <summary>
        /// Charger les données de la classe
        /// </summary>
        public override void Load()
        {
            // Fills the identifier with 35 '9' characters, used as a placeholder rather than a
            // real identifier.
            _entete.Identifiant = String.Empty.PadRight(35, '9');
            // Stamps the header with today's date at load time, not with any date taken from the
            // declaration.
            _entete.Date = System.DateTime.Today;

            // Only corrective declarations set Info, to "4". For any other action Info keeps
            // whatever value it already had.
            if (_dsijStockee.Action == TypeActionDSIJ.Rectificative)
                _entete.Info = "4";
        }

        /// <summary>
        /// Sauvegarde les données de la classe
        /// </summary>
        public override void Save()
        {
        }
        #endregion
    }
#pragma warning restore 1591
}
