/*
 * Holds the options of a DSN comparison report and of an amount analysis filter.
 * ComparateurDSNParametres works either from one loaded declaration through a DSNPaieManager or
 * from a list of stored declaration ids. In the second case it loads a technical specification
 * matching the version and nature of those declarations. The employee range set by
 * SetTrancheCodesSalaries drives IsSalarieDemande. GetAllCalculDNSs lists the selectable
 * calculations and expands enumerated headings into one entry per table value.
 * AnalyseMontantDSNParametreFiltre carries date, establishment, employee and periodicity choices,
 * counts the months of its period and tests the periodicity label.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    public class ComparateurDSNParametres
    {
        /// <summary>
        /// Needed in both modes, because GetAllCalculDNSs always reads the calculation list through
        /// its DeclarationDSNManager.
        /// </summary>
        private readonly IPaieMainManager _mainManager;
        private readonly DSNPaieManager _dsnPaieManager;

        /// <summary>
        /// Range bounds are inclusive; a null or empty value leaves that side of the range open.
        /// </summary>
        private string _codeSalarieDebut;
        private string _codeSalarieFin;
        /// <summary>
        /// Set only when built from a list of ids; with a DSNPaieManager it stays null and the
        /// manager's own specification is used instead.
        /// </summary>
        private readonly DSNCahierTechnique _dsnCahierTechnique;
        /// <summary>
        /// Taken from the loaded declaration, or from the last declaration in the id list.
        /// </summary>
        private readonly VersionDSN _versionDsn;

        public bool EstPASRAU { get; set; }

        public bool DetailPeriodes { get; set; }
        /// <summary>
        /// The per-period detail option is offered only for the PHASE1V1 version.
        /// </summary>
        public bool ChoixDetailPeriode => _versionDsn == VersionDSN.PHASE1V1;
        public bool ImprimeSeulementEcarts { get; set; } = true;
        public bool ChangePageParValeur { get; set; }
        public decimal EcartValeur { get; set; } = 1m;
        /// <summary>
        /// True only when SetCalculDSNAutresValeurs stored a non-empty list.
        /// </summary>
        public bool ImprimeAutresValeurs => AutresValeurs != null && AutresValeurs.Count > 0;
        public List<ElementCalculDSN> AutresValeurs { get; private set; }
        public string EcartString
        {
            // A null or empty string sets the threshold to zero; the getter formats the value with
            // two decimals through the same helper.
            set => EcartValeur = string.IsNullOrEmpty(value) ? 0 : DADSUDecimalHelper.StringToDecimal(value);
            get => DADSUDecimalHelper.DecimalToString(EcartValeur, 2);
        }
        public bool SelectionSalaries { get; }

        /// <summary>
        /// With a manager, the PASRAU flag and version come from its stored declaration. Otherwise
        /// every id in the list is loaded to derive the version, a common nature and the PASRAU
        /// flag, and then the technical specification is read.
        /// </summary>
        public ComparateurDSNParametres(IPaieMainManager mainManager, DSNPaieManager dsnPaieManager, List<Guid> listeDSNs, bool selectionSalaries)
        {
            _mainManager = mainManager;
            _dsnPaieManager = dsnPaieManager;
            SelectionSalaries = selectionSalaries;

            if (_dsnPaieManager != null)
            {
                // Only monthly declarations carry the PASRAU flag; for other kinds it stays false.
                if (_dsnPaieManager.Dsn.DSNStockee is IDSNMensuelle dsnStockeeMensuelle)
                {
                    EstPASRAU = dsnStockeeMensuelle.EstPASRAU;
                }

                _versionDsn = _dsnPaieManager.Dsn.DSNStockee.Version;
                _dsnCahierTechnique = null;
            }
            else
            {
                // natureDsn keeps the first nature met. When two natures differ it becomes the
                // enum default and keeps being reset to it. For example, natures A, A, B give A,
                // A, then default. If the list is empty it stays null.
                NatureDSN? natureDsn = null;
                foreach (Guid guid in listeDSNs)
                {
                    IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(guid);
                    _versionDsn = dsn.Version;
                    // On retient la version de la dernière déclaration initiale pour savoir s'il faut ramener les
                    // infos de DsnPASRAU. Etant donné qu'une version sa.1 ne change pas de PASRAU par rapport à une sa.2
                    natureDsn ??= dsn.Nature;
                    if (natureDsn != dsn.Nature)
                    {
                        natureDsn = default(NatureDSN);
                    }

                    // Once one monthly declaration is PASRAU the flag stays set. The continue
                    // comes after the version and nature tracking, so those still see every item.
                    if (EstPASRAU)
                    {
                        continue;
                    }

                    // Dans le cas d'un DSNMensuel, si EstPASRAU n'est pas vrai, on regarde si un des DSNMensuel cochés est un PASRAU
                    if (dsn is IDSNMensuelle dsnMensuelle)
                    {
                        EstPASRAU = dsnMensuelle.EstPASRAU;
                    }
                }

                // The specification matches the last version read and the common nature; Aucun is
                // used only when no declaration was read.
                _dsnCahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromVersionDSN(_versionDsn));
                _dsnCahierTechnique.LectureXMLs(null, DSNPaieHelper.NatureDSNToNatureDSN_Cahier(natureDsn ?? NatureDSN.Aucun));
            }
        }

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

        /// <summary>
        /// Only the employee code range is checked; with no bounds set every employee passes.
        /// </summary>
        public bool IsSalarieDemande(FDSNSalarie fSalarie)
        {
            if (!_isCodeSalarieDemande(fSalarie.Code))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A code equal to either bound passes, because only a comparison below the lower bound or
        /// above the upper bound rejects it.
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
        /// For heading S21.G00.51.012, nature codes comparing at or below 010 are dropped, so 005
        /// and 010 are excluded and 011 is kept; other headings keep every code.
        /// </summary>
        private bool _calculDsnAAjouter(string numero, string codeNature)
        {
            if (numero == "S21.G00.51.012")
            {
                if (string.Compare(codeNature, "010") <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The PASRAU filter follows the argument, not the EstPASRAU property. The specification
        /// comes from the manager or from the loaded specification; when neither exists the list is
        /// returned empty.
        /// </summary>
        public object GetAllCalculDNSs(bool _estPASRAU)
        {
            List<ElementCalculDSN> list = new List<ElementCalculDSN>();
            ListeSxxBases sxxBasesCahier = null;
            if (_dsnPaieManager != null)
            {
                sxxBasesCahier = _dsnPaieManager.Dsn.ListeRubriquesCahierTechnique;
            }
            else if (_dsnCahierTechnique != null)
            {
                sxxBasesCahier = _dsnCahierTechnique.ListeRubriquesCahierTechnique;
            }
            if (sxxBasesCahier != null)
            {
                UbiList<ICalculDSN> allCalculDSNs = _mainManager.DeclarationDSNManager.GetAllCalculDSNs();
                // When the S21.G00.50 group is missing from the specification, the parent test
                // below is skipped and every calculation is considered.
                var groupe1 = sxxBasesCahier.FindGroupeByNumero("S21.G00.50");
                var groupe2 = sxxBasesCahier.FindGroupeByNumero("S21.G00.56");
                foreach (ICalculDSN item in allCalculDSNs)
                {
                    if (groupe1 is null || groupe1.EstParent(item.Code))
                    {
                        if (_estPASRAU)
                        {
                            // In PASRAU mode only codes containing S21.G00.56, or containing
                            // S21.G00.50 other than S21.G00.50.004, are kept. For example,
                            // S21.G00.50.002 stays, while S21.G00.50.004 and S21.G00.51.011 are
                            // skipped.
                            if (!item.Code.Contains("S21.G00.56") && (!item.Code.Contains("S21.G00.50") || item.Code == "S21.G00.50.004"))
                            {
                                continue;
                            }
                        }
                        var sxxDonnee = sxxBasesCahier.FindDonneeByNumero(item.Code) as SxxDonnee;
                        // Calculations missing from the specification or without a parent are
                        // skipped. When the parent has a nature heading, the entry is marked
                        // enumerated and stands for the total of all types, and one entry per
                        // value of that nature's table follows it.
                        if (sxxDonnee?.Parent != null)
                        {
                            list.Add(new ElementCalculDSN(item, sxxDonnee.Parent.RubriqueNature != null));
                            if (sxxDonnee.Parent.RubriqueNature != null)
                            {
                                SxxDonnee sxxDonnee2 = (SxxDonnee)sxxBasesCahier.FindDonneeByNumero(sxxDonnee.Parent.RubriqueNature);
                                if (sxxDonnee2 != null)
                                {
                                    if (sxxDonnee2.TableAssociee != null)
                                    {
                                        foreach (SxxLigneTable valeur in sxxDonnee2.TableAssociee.Valeurs)
                                        {
                                            if (_calculDsnAAjouter(item.Code, valeur.Code))
                                            {
                                                list.Add(new ElementCalculDSN(item.Code, valeur.Code, valeur.Libelle));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// A null list and an empty list both store null, so ImprimeAutresValeurs is false in
        /// either case.
        /// </summary>
        public void SetCalculDSNAutresValeurs(List<ElementCalculDSN> autresValeurs)
        {
            if (autresValeurs == null || autresValeurs.Count == 0)
            {
                AutresValeurs = null;
                return;
            }
            AutresValeurs = autresValeurs;
        }
    }
    /// <summary>
    /// Filter of the DSN amount analysis: period, establishment and employee ranges, which amount
    /// families to include, presentation and periodicity.
    /// </summary>
    public class AnalyseMontantDSNParametreFiltre
    {
        /// <summary>
        /// Compared exactly against TextPeriodicite by the Est* methods, so the chosen periodicity
        /// text must equal one of these strings.
        /// </summary>
        private const string TexteMensuel = "Mensuelle";
        private const string TexteTrimestriel = "Trimestrielle";
        private const string TexteSemestriel = "Semestrielle";
        private const string TexteAnnuelle = "Annuelle";

        public bool DsnPASRAU { get; set; }

        public const int MaxAnneesAnalyse = 4;

        /// <summary>
        /// Counts months inclusively from DateDebut's month to DateFin's month, ignoring days.
        /// March 2022 to February 2024 gives 10 + 12 + 2 = 24. April to April of the same year
        /// gives 1. A DateFin month before DateDebut's in the same year gives 0.
        /// </summary>
        public int NbMois
        {
            get
            {
                int nbMois = 0;
                if (DateDebut.Year != DateFin.Year)
                {
                    for (int i = DateDebut.Month; i <= 12; i++)
                    {
                        nbMois++;
                    }

                    nbMois += (DateFin.Year - (DateDebut.Year + 1)) * 12;

                    for (int i = 1; i <= DateFin.Month; i++)
                    {
                        nbMois++;
                    }
                }
                else
                {
                    for (int i = DateDebut.Month; i <= DateFin.Month; i++)
                    {
                        nbMois++;
                    }
                }
                return nbMois;
            }
        }

        public DateTime DateDebut { get; set; }

        public DateTime DateFin { get; set; }

        public string TextListeCodeEtablissements { get; set; }

        public string CodeEtablissementDebut { get; set; }

        public string CodeEtablissementFin { get; set; }

        public string CodeSalarieDebut { get; set; }

        public string CodeSalarieFin { get; set; }

        public bool Cotisations { get; set; }

        public bool Prime { get; set; }

        public bool Remuneration { get; set; }

        public bool Autres { get; set; }

        public bool Fiscales { get; set; }

        public List<string> ListeCodeEtablissements { get; set; }

        public List<Guid> ListeInstanceIdEtablissements { get; set; }

        public int IndexPresentation { get; set; }

        public string TextPresentation { get; set; }

        public int IndexPeriodicite { get; set; }

        public string TextPeriodicite { get; set; }

        /// <summary>
        /// TextPeriodicite must be set before any Est* call, since each method calls CompareTo on
        /// it.
        /// </summary>
        public bool EstMensuel()
        {
            return TextPeriodicite.CompareTo(TexteMensuel) == 0;
        }

        public bool EstTrimestriel()
        {
            return TextPeriodicite.CompareTo(TexteTrimestriel) == 0;
        }

        public bool EstSemestriel()
        {
            return TextPeriodicite.CompareTo(TexteSemestriel) == 0;
        }

        public bool EstAnnuel()
        {
            return TextPeriodicite.CompareTo(TexteAnnuelle) == 0;
        }
    }
}
