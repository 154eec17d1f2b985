/*
 * Holds the options of a report of business-rule checks on DSN declarations: which checks to run,
 * the employee code range, and whether checks without error are printed. Like the comparison
 * parameters, it is built from either one loaded declaration through a DSNPaieManager or a list of
 * declaration ids, and the employee list comes from the matching source. The catalogue of
 * available checks is built on first read, cached, and used to look up labels.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    [Serializable]
    public class ControlesMetiersDSNParametres
    {
        private readonly IPaieMainManager _mainManager;
        private readonly DSNPaieManager _dsnPaieManager;
        private IDSNAncetre _dsn;
        private List<Guid> _listeDSNs;

        /// <summary>
        /// Immutable description of one check; the scope text it shows depends only on the
        /// inter-declaration flag.
        /// </summary>
        public struct ControleMetier
        {
            public ControlesMetiersDSNParametres.ControleMetierEnum TypeControleMetier => _typeControleMetier;
            public string Libelle => _libelle;
            public string TypeControleDeclaration => _interDeclarations ? "Inter-déclarations" : "Mono-déclaration";

            private readonly ControleMetierEnum _typeControleMetier;
            private readonly string _libelle;

            private readonly bool _interDeclarations;

            public ControleMetier(ControlesMetiersDSNParametres.ControleMetierEnum typeControleMetier, string libelle, bool interDeclarations)
            {
                _typeControleMetier = typeControleMetier;
                _libelle = libelle;
                _interDeclarations = interDeclarations;
            }
        }
        /// <summary>
        /// ControleMetierContrats has no entry in the catalogue below, so GetLibelleControleMetier
        /// returns null for it.
        /// </summary>
        public enum ControleMetierEnum
        {
            ControleMetierPeriodesPaie,
            ControleMetierPrimes,
            ControleMetierSignalements,
            ControleMetierDureeTravail,
            ControleMetierContrats,
            ControleMetierSalaries,
            ControleMetierDeclarations
        }


        private List<ControleMetier> _controlesMetiersDisponibles;
        /// <summary>
        /// Built once and cached. Every entry is created with interDeclarations false, so each one
        /// reports Mono-déclaration.
        /// </summary>
        public List<ControleMetier> ControlesMetiersDisponibles
        {
            get
            {
                if (_controlesMetiersDisponibles != null)
                {
                    return _controlesMetiersDisponibles;
                }

                _controlesMetiersDisponibles = new List<ControleMetier>();
                _controlesMetiersDisponibles.Add(new ControleMetier(ControleMetierEnum.ControleMetierPeriodesPaie, "Contrôle des périodes de paie", false));
                _controlesMetiersDisponibles.Add(new ControleMetier(ControleMetierEnum.ControleMetierPrimes, "Contrôle des périodes de rattachement des primes", false));
                _controlesMetiersDisponibles.Add(new ControleMetier(ControleMetierEnum.ControleMetierSignalements, "Contrôle des signalements", false));
                _controlesMetiersDisponibles.Add(new ControleMetier(ControleMetierEnum.ControleMetierDureeTravail, "Contrôle des durées de travail", false));
                _controlesMetiersDisponibles.Add(new ControleMetier(ControleMetierEnum.ControleMetierSalaries, "Contrôle des salariés", false));
                _controlesMetiersDisponibles.Add(new ControleMetier(ControleMetierEnum.ControleMetierDeclarations, "Contrôle des déclarations", false));
                return _controlesMetiersDisponibles;
            }
        }

        private string _codeSalarieDebut;
        private string _codeSalarieFin;


        private List<ControleMetierEnum> _controlesMetiersATraiter;
        /// <summary>
        /// The setter copies the given list, so later changes to the caller's list have no effect;
        /// the getter returns null until a list is set.
        /// </summary>
        public List<ControleMetierEnum> ControlesMetiersATraiter
        {
            get { return _controlesMetiersATraiter; }
            set { _controlesMetiersATraiter = new List<ControleMetierEnum>(value); }
        }

        public bool SelectionSalaries { get; }

        private bool _imprimeControleSansErreur = false;
        public bool ImprimeControleSansErreur
        {
            get
            {
                return _imprimeControleSansErreur;
            }
            set
            {
                _imprimeControleSansErreur = value;
            }
        }

        /// <summary>
        /// Keeps either the stored declaration of the manager or the id list, never both; the other
        /// field stays null.
        /// </summary>
        public ControlesMetiersDSNParametres(IPaieMainManager mainManager, DSNPaieManager dsnPaieManager, List<Guid> listeDSNs, bool selectionSalaries)
        {
            _mainManager = mainManager;
            _dsnPaieManager = dsnPaieManager;
            SelectionSalaries = selectionSalaries;

            if (_dsnPaieManager != null)
            {
                _dsn = _dsnPaieManager.Dsn.DSNStockee;
            }
            else
            {
                _listeDSNs = listeDSNs;
            }
        }

        /// <summary>
        /// Uses the loaded declaration's employees when a manager was given, otherwise all
        /// employees from the payroll queries.
        /// </summary>
        public object GetAllSalaries()
        {
            if (_dsnPaieManager != null)
            {
                return _dsnPaieManager.Dsn.GetAllSalaries();
            }
            else
            {
                return PaieQueriesHelper.GetAllSalaries(_mainManager);
            }
        }

        public void SetTrancheCodesSalaries(string codeSalarieDebut, string codeSalarieFin)
        {
            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
        }

        public bool IsSalarieDemande(FDSNSalarie fSalarie)
        {
            if (!_isCodeSalarieDemande(fSalarie.Code))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bounds are inclusive; a null or empty bound leaves that side open, so with no bounds
        /// every code passes.
        /// </summary>
        private bool _isCodeSalarieDemande(string code)
        {
            if (!string.IsNullOrEmpty(_codeSalarieDebut))
            {
                if (PaieOutils.CompareNullableProperty(code, _codeSalarieDebut) < 0)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(_codeSalarieFin))
            {
                if (PaieOutils.CompareNullableProperty(code, _codeSalarieFin) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Linear search over the catalogue that returns the first matching label, or null when the
        /// kind has no entry.
        /// </summary>
        public string GetLibelleControleMetier(ControleMetierEnum typeControleMetier)
        {
            foreach (ControleMetier controleMetier in ControlesMetiersDisponibles)
            {
                if (controleMetier.TypeControleMetier == typeControleMetier)
                {
                    return controleMetier.Libelle;
                }
            }
            return null;
        }
    }
}
