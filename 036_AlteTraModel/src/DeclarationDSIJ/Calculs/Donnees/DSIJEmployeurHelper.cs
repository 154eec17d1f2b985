/*
 * Two helpers with the same shape move declaration data between three places. The payroll
 * establishment is only read, the DSIJ part of the stored declaration is read and written, and the
 * package object is what the screen edits. Load passes the package's current value, a payroll
 * getter and a DSIJ getter to the base Load_AsString and stores its result back into the package.
 * Save passes the same value and getters, a null payroll setter and a DSIJ setter. Each helper
 * hands its address to a nested address helper, which is loaded or saved after its own fields. The
 * employer maps SIRET and company name; the attached establishment maps SIRET and the risk code
 * taken from its AT rate record.
 */
using System;
using System.Collections;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    /// <summary>
    /// Charge et sauve l'employeur de la déclaration (SIRET, raison sociale, adresse).
    /// </summary>
    [Serializable]
    internal class DSIJEmployeurHelper : DSIJHelper
    {
        /// <summary>
        /// Taken once from the stored declaration at construction; the _set methods write into this
        /// object.
        /// </summary>
        private IDSIJEmployeur _dsijEmployeur;
        private Package_Employeur _employeur;
        private IEtablissement _etablissement;
        private DSIJEmployeurAdresseHelper _employeurAdresseHelper;

        public DSIJEmployeurHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_Employeur employeur, IEtablissement etablissement, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, parametres)
        {
            _employeur = employeur;
            _etablissement = etablissement;
            _dsijEmployeur = DSIJStockee.DSIJEmployeur;
            // The package and its Pmorale must exist here; a missing establishment only passes a
            // null payroll address.
            _employeurAdresseHelper = new DSIJEmployeurAdresseHelper(dsijPaieManager, dsijStockee, _employeur.Pmorale.Adresse, _etablissement?.Adresse, parametres);
        }

        private object _getSiret_DSIJ()
        {
            return _dsijEmployeur.Siret;
        }

        private void _setSiret_DSIJ(object valeur)
        {
            // The cast accepts null but throws InvalidCastException for any non-string value.
            _dsijEmployeur.Siret = (string)valeur;
        }

        private object _getSiret_Paie()
        {
            // Null when the helper was built without an establishment.
            return _etablissement?.Siret;
        }

        private object _getRaisonSociale_DSIJ()
        {
            return _dsijEmployeur.RaisonSociale;
        }

        private void _setRaisonSociale_DSIJ(object valeur)
        {
            _dsijEmployeur.RaisonSociale = (string)valeur;
        }

        private object _getRaisonSociale_Paie()
        {
            return _etablissement?.RaisonSociale;
        }

        public override void Load()
        {
            // The package keeps the SIRET in Pmorale.Identite.
            _employeur.Pmorale.Identite = Load_AsString(_employeur.Pmorale.Identite, _getSiret_Paie, _getSiret_DSIJ);
            _employeur.Pmorale.RaisonSociale = Load_AsString(_employeur.Pmorale.RaisonSociale, _getRaisonSociale_Paie, _getRaisonSociale_DSIJ);
            // The address comes after the SIRET and company name, in both Load and Save.
            _employeurAdresseHelper.Load();
        }

        /// <summary>
        /// The payroll establishment is never written back: changes stay on the declaration.
        /// </summary>
        public override void Save()
        {
            // Same getter pairs as Load, plus a null payroll setter and the DSIJ setter for each
            // field.
            Save(_employeur.Pmorale.Identite, _getSiret_Paie, _getSiret_DSIJ, null, _setSiret_DSIJ);
            Save(_employeur.Pmorale.RaisonSociale, _getRaisonSociale_Paie, _getRaisonSociale_DSIJ, null, _setRaisonSociale_DSIJ);
            _employeurAdresseHelper.Save();
        }
    }

    /// <summary>
    /// Charge et sauve l'établissement d'attache du salarié (SIRET, code risque, adresse).
    /// </summary>
    [Serializable]
    internal class DSIJEtablissementAttacheHelper : DSIJHelper
    {
        private IDSIJEtablissementAttache _dsijEtablissementAttache;
        private Package_EtablissementAttache _etablissementAttache;
        private IEtablissement _etablissement;
        /// <summary>
        /// Source of the risk code; may be null, in which case the payroll side has no code.
        /// </summary>
        private IEtablissementTauxAT _etablissementTauxAT;
        private DSIJEtablissementAttacheAdresseHelper _etablissementAttacheAdresseHelper;

        public DSIJEtablissementAttacheHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_EtablissementAttache etablissementAttache, IEtablissement etablissement, IEtablissementTauxAT etablissementTauxAT, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, parametres)
        {
            _etablissementAttache = etablissementAttache;
            _etablissement = etablissement;
            _etablissementTauxAT = etablissementTauxAT;
            _dsijEtablissementAttache = DSIJStockee.DSIJEtablissementAttache;
            // As for the employer, the package must carry a Pmorale while the establishment may be
            // null.
            _etablissementAttacheAdresseHelper = new DSIJEtablissementAttacheAdresseHelper(dsijPaieManager, dsijStockee, _etablissementAttache.Pmorale.Adresse, _etablissement?.Adresse, parametres);
        }

        private object _getSiret_DSIJ()
        {
            return _dsijEtablissementAttache.Siret;
        }

        private void _setSiret_DSIJ(object valeur)
        {
            // Same cast rule as the other setters: null or a string, anything else throws.
            _dsijEtablissementAttache.Siret = (string)valeur;
        }

        private object _getSiret_Paie()
        {
            return _etablissement?.Siret;
        }

        private object _getCodeRisque_DSIJ()
        {
            return _dsijEtablissementAttache.CodeRisque;
        }

        private void _setCodeRisque_DSIJ(object valeur)
        {
            _dsijEtablissementAttache.CodeRisque = (string)valeur;
        }

        private object _getCodeRisque_Paie()
        {
            // Null when no AT rate record was given.
            return _etablissementTauxAT?.CodeRisque;
        }

        public override void Load()
        {
            _etablissementAttache.Pmorale.Identite = Load_AsString(_etablissementAttache.Pmorale.Identite, _getSiret_Paie, _getSiret_DSIJ);
            // The package keeps the risk code in RisqueSS.
            _etablissementAttache.RisqueSS = Load_AsString(_etablissementAttache.RisqueSS, _getCodeRisque_Paie, _getCodeRisque_DSIJ);
            _etablissementAttacheAdresseHelper.Load();
        }

        public override void Save()
        {
            // As for the employer, null is passed for the payroll setter, so neither the
            // establishment nor its rate record is written from here.
            Save(_etablissementAttache.Pmorale.Identite, _getSiret_Paie, _getSiret_DSIJ, null, _setSiret_DSIJ);
            Save(_etablissementAttache.RisqueSS, _getCodeRisque_Paie, _getCodeRisque_DSIJ, null, _setCodeRisque_DSIJ);
            _etablissementAttacheAdresseHelper.Save();
        }
    }
}
