/*
 * Turns data rows into établissement import records through three helpers built on
 * DonneeImportHelper. The établissement helper creates its record through the import manager in
 * CreeDonnee and keeps it in a field. AjouteSousObjet then sends child rows by table name: address
 * and variable rows go to new helpers that carry the parent's code, and a "Variables" row goes to
 * RemplitSousObjets. The ordre counter is passed by reference through every nested call.
 */
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using System.Data;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Importe un établissement.
    /// </summary>
    internal class EtablissementImportHelper : DonneeImportHelper
    {
        #region Attributes

        /// <summary>
        /// Set by CreeDonnee and typed as its interface, so that AjouteSousObjet can read Code when
        /// it builds child helpers.
        /// </summary>
        private IEtablissementImport _etablissementImport;

        #endregion Attributes

        #region Constructors

        internal EtablissementImportHelper(IImport import) : base(import)
        {
        }

        #endregion Constructors

        #region Protected methods

        /// <exclude />
        protected override DonneeImportObject CreeDonnee()
        {
            // Kept in the field as well as returned, because child rows need this record's code
            // later.
            this._etablissementImport = this.MainManager.ImportPaieManager.CreateEtablissementImport();
            return (DonneeImportObject)this._etablissementImport;
        }

        /// <exclude />
        protected override void AjouteSousObjet(DataRow row, ref int ordre)
        {
            switch (row.Table.TableName)
            {
                // Each child helper gets the same import and the parent's code, which ties the
                // child record to this établissement.
                case "Adresse":
                    var adresseImportHelper = new EtablissementAdresseImportHelper(this.Donnee.Import, this._etablissementImport.Code);
                    // ordre is passed by reference, so any change the child helper makes carries
                    // on to later rows.
                    adresseImportHelper.Importe(row, ref ordre);
                    break;

                case "Variable":
                    var variableImportHelper = new EtablissementDonneeExterneImportHelper(this.Donnee.Import, this._etablissementImport.Code);
                    variableImportHelper.Importe(row, ref ordre);
                    break;

                // A "Variables" row creates no record here; its rows are handed to
                // RemplitSousObjets.
                case "Variables":
                    RemplitSousObjets(row, ref ordre);
                    break;

                // Rows from any other table add nothing.
                default:
                    break;
            }
        }

        #endregion Protected methods
    }

    /// <summary>
    /// Builds the address record of an établissement, tied to its parent by the code given to the
    /// constructor.
    /// </summary>
    internal class EtablissementAdresseImportHelper : DonneeImportHelper
    {
        #region Attributes

        private IEtablissementAdresseImport _etablissementAdresseImport;

        #endregion Attributes

        #region Constructors

        internal EtablissementAdresseImportHelper(IImport import, string codeEtablissement) : base(import)
        {
            this._etablissementAdresseImport.CodeEtablissement = codeEtablissement;
        }

        #endregion Constructors

        #region Protected methods

        /// <exclude />
        protected override DonneeImportObject CreeDonnee()
        {
            this._etablissementAdresseImport = this.MainManager.ImportPaieManager.CreateEtablissementAdresseImport();
            return (DonneeImportObject)this._etablissementAdresseImport;
        }

        #endregion Protected methods
    }

    /// <summary>
    /// Builds the external data record of an établissement in the same way as the address helper.
    /// </summary>
    internal class EtablissementDonneeExterneImportHelper : DonneeImportHelper
    {
        #region Attributes

        private IEtablissementDonneeExterneImport _etablissementDonneeExterneImport;

        #endregion Attributes

        #region Constructors

        internal EtablissementDonneeExterneImportHelper(IImport import, string codeEtablissement) : base(import)
        {
            this._etablissementDonneeExterneImport.CodeEtablissement = codeEtablissement;
        }

        #endregion Constructors

        #region Protected methods

        /// <exclude />
        protected override DonneeImportObject CreeDonnee()
        {
            this._etablissementDonneeExterneImport = this.MainManager.ImportPaieManager.CreateEtablissementDonneeExterneImport();
            return (DonneeImportObject)this._etablissementDonneeExterneImport;
        }

        #endregion Protected methods
    }
}
