/*
 * Supplies an AED control edition with its declaration, declaration id, employee name and a
 * version-dependent visibility flag, reading each from the DADS-U paie manager when one was given
 * and otherwise from the N4DS view. The declaration and its id are looked up on first request and
 * kept in fields for later calls.
 */
using System;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Outils;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public class AEDForEditionAEDControle
    {
        private readonly VueN4DS _vueN4DS;
        private readonly DADSUPaieManager _dadsuPaieManager;
        /// <summary>
        /// Null until GetDadsu first runs; after that the cached declaration is returned without
        /// asking the source again.
        /// </summary>
        private IDADSU _dadsu;
        private Guid? _idDADSU;

        internal DADSUPaieManager GetDADSUPaieManager()
        {
            return _dadsuPaieManager;
        }

        internal IDADSU GetDadsu()
        {
            if (_dadsu == null)
            { 
                if (_dadsuPaieManager != null)
                    _dadsu = _dadsuPaieManager.Dadsu.DADSUStockee;
                else
                    _dadsu = _vueN4DS.GetDADSU();
            }
            return _dadsu;
        }

        internal Guid GetIdDADSU()
        {
            if (!_idDADSU.HasValue)
            {
                if (_dadsuPaieManager != null)
                    _idDADSU = _dadsuPaieManager.Dadsu.DADSUStockee.InstanceId;
                else
                    _idDADSU = _vueN4DS.IdDeclarationSuivi;
            }
            return _idDADSU.Value;
        }

        public string SalariePrenomNom
        {
            get
            {
                if (_dadsuPaieManager != null)
                {
                    var salarie = _dadsuPaieManager.Dadsu.DADSUStockee.Salarie;
                    return salarie.Prenom + " " + salarie.Nom;
                }
                else
                    return _vueN4DS.PrenomSalarie + " " + _vueN4DS.NomSalarie;
            }
        }

        /// <summary>
        /// True only for declarations whose version precedes _400, so the remaining leave days are
        /// shown just for those versions.
        /// </summary>
        public bool JoursCongesRestantsVisible
        {
            get
            {
                if (_dadsuPaieManager != null)
                    return _dadsuPaieManager.Dadsu.DADSUStockee.Version < VersionDADSU._400;
                else
                    return _vueN4DS.Version < VersionDADSU._400;
            }
        }

        /// <summary>
        /// Every member tests the paie manager first, so when both sources are passed the view is
        /// ignored.
        /// </summary>
        public AEDForEditionAEDControle(VueN4DS vueN4DS, DADSUPaieManager dadsuPaieManager)
        {
            _vueN4DS = vueN4DS;
            _dadsuPaieManager = dadsuPaieManager;
        }
    }
}
