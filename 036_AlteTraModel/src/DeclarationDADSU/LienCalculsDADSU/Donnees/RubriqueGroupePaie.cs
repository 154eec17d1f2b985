/*
 * Represents one group of the declaration tree that is tied to a payroll object. It holds the
 * identifiers read back from the cache (instance id, parent, period, key, order) beside the live
 * ones. It also keeps a small "key=value;..." info string, which today carries only the
 * Fillon/CICE benefit code; GetInfosComplementaires writes that string and
 * InitInfosComplementaires reads it back. Both constructors run the base constructor first, then
 * InitRubriqueGroupePaie, and Load later copies the cached values. Employee loading, hierarchy and
 * partial loading go to DADSUPaie when Dadsu is one, and to the base class otherwise.
 */
using System;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    [Serializable]
    public class RubriqueGroupePaie : RubriqueGroupe
    {
        /// <summary>
        /// Used both to write and to parse the info string, so the same key is needed for a round
        /// trip.
        /// </summary>
        private const string _infosBeneficieFillonCice = "BeneficieFillonCice";

        /// <summary>
        /// Null for groups that do not come from the cache; StockeSuppression records a deletion
        /// only when it is set.
        /// </summary>
        private Guid? _instanceId;
        private RubriqueGroupe _groupeV01Xnn;

        #region Accesseurs

        /// <summary>
        /// Null when Dadsu is not a DADSUPaie. GetHierarchie and the partial-loading overrides test
        /// this to choose the base behaviour.
        /// </summary>
        internal DADSUPaie DadsuPaie => Dadsu as DADSUPaie;
        internal IDADSU DadsuStockee { get; private set; } 

        internal UbiDate UbiDebutPeriode => UbiDate.FromNullableDateTime(DebutPeriode);
        internal UbiDate UbiFinPeriode => UbiDate.FromNullableDateTime(FinPeriode);


        public Guid? IdObjetPaie
        {
            get; private set;
        }

        public string CleForChargementPartiel
        {
            get; private set;
        }

        public string CodeRubriquePaie
        {
            get; private set;
        }

        public BeneficieFillonCiceEnum BeneficieFillonCice
        {
            get; set;
        }

        /// <summary>
        /// NonRenseigne is an alias of Indetermine (0), so both mean "no value", and neither is
        /// written to the info string.
        /// </summary>
        public enum BeneficieFillonCiceEnum : short
        {
            Indetermine = 0,
            Fillon = 1,
            Cice = 2,
            Aucun = 3,
            FillonEtCice = 4,
            NonRenseigne = Indetermine,
            Defaut = 5,
        }

        /// <summary>
        /// Example: "2" gives Cice. Empty or non-numeric text gives Indetermine. A numeric value
        /// with no named member, such as "9", is cast as it is, without a range check.
        /// </summary>
        private void DecodeBeneficieFillonCice(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (short.TryParse(value, out var intValue))
                {
                    BeneficieFillonCice = (BeneficieFillonCiceEnum)intValue;
                    return;
                }
            }
            BeneficieFillonCice = BeneficieFillonCiceEnum.Indetermine;
        }

        /// <summary>
        /// Example: FillonEtCice gives "4"; Indetermine gives null.
        /// </summary>
        private string CodeBeneficieFillonCice()
        {
            if (BeneficieFillonCice == BeneficieFillonCiceEnum.Indetermine) return null;
            return Convert.ToString((short) BeneficieFillonCice);
        }

        /// <summary>
        /// Empty values are skipped. The first pair has no separator. For example, null plus
        /// ("BeneficieFillonCice","4") gives "BeneficieFillonCice=4", and a later pair is appended
        /// as ";key=value".
        /// </summary>
        private void AddKeyValue(ref string result, string key, string value)
        {
            if(string.IsNullOrEmpty(value))
            {
                return;
            }
            if(result == null)
            {
                result = key + "=" + value;
            }
            else
            {
                result = result + ";" + key + "=" + value;
            }
        }

        /// <summary>
        /// Returns null when the benefit is undetermined; otherwise it returns
        /// "BeneficieFillonCice=&lt;code&gt;", which InitInfosComplementaires can parse back.
        /// </summary>
        public string GetInfosComplementaires()
        {
            string result = null;

            if(BeneficieFillonCice != BeneficieFillonCiceEnum.Indetermine)
            {
                AddKeyValue(ref result, _infosBeneficieFillonCice, CodeBeneficieFillonCice());
            }

            return result;
        }

        public string InfosComplementairesLues
        {
            get; private set;
        }

        /// <summary>
        /// Entries are split on ';' and then on '='. Pieces without exactly one '=', or with
        /// another key, are ignored, and the last matching pair wins. A non-empty string with no
        /// matching pair leaves BeneficieFillonCice unchanged.
        /// </summary>
        private void InitInfosComplementaires(string infosComplementaires)
        {
            if (string.IsNullOrEmpty(infosComplementaires))
            {
                BeneficieFillonCice = BeneficieFillonCiceEnum.Indetermine;
            }
            else
            {
                var infos = infosComplementaires.Split(';');

                foreach (var str in infos)
                {
                    var valeurs = str.Split('=');

                    if (valeurs.Length == 2 && valeurs[0] == _infosBeneficieFillonCice)
                    {
                        DecodeBeneficieFillonCice(valeurs[1]);
                    }
                }
            }

            // ReSharper disable once InvertIf
            if (Numero == "S40.G30.40")
            {
                // This group registers itself on its activity period as that period's
                // SMIC/Fillon/CICE group. The step runs whether or not any info string was given.
                var salariePeriodeActivite = Dadsu.FindSalariePeriodeActivite(this);
                if (salariePeriodeActivite != null)
                {
                    salariePeriodeActivite.GroupeSmicFillonCICE = this;
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs after the base constructor, so Numero and Dadsu are already set when
        /// InitInfosComplementaires uses them for the lookup.
        /// </summary>
        private void InitRubriqueGroupePaie(IDADSU dadsuStockee, Guid? idObjetPaie, string cle, string codeRubriquePaie, string infosComplementaires)
        {
            CleForChargementPartiel = cle;
            CodeRubriquePaie = codeRubriquePaie;
            IdObjetPaie = idObjetPaie;
            DadsuStockee = dadsuStockee;
            InitInfosComplementaires(infosComplementaires);
        }

        /// <summary>
        /// Passes null code and info string, so BeneficieFillonCice starts as Indetermine.
        /// </summary>
        public RubriqueGroupePaie(DADSUPaie_Old dadsu, IDADSU dadsuStockee, Guid? idObjetPaie,
            RubriqueGroupe parent, SxxBase rubriqueCahierTechnique,
            DateTime? debutPeriode, DateTime? finPeriode, string cle)
            : base(dadsu, parent, rubriqueCahierTechnique, debutPeriode, finPeriode)
        {
            InitRubriqueGroupePaie(dadsuStockee, idObjetPaie, cle, null, null);
        }

        public RubriqueGroupePaie(DADSUPaie dadsu, IDADSU dadsuStockee, Guid? idObjetPaie,
            RubriqueGroupe parent, SxxBase rubriqueCahierTechnique,
            DateTime? debutPeriode, DateTime? finPeriode, string cle, string codeRubriquePaie, string infosComplementaires)
            : base(dadsu, parent, rubriqueCahierTechnique, debutPeriode, finPeriode)
        {
            InitRubriqueGroupePaie(dadsuStockee, idObjetPaie, cle, codeRubriquePaie, infosComplementaires);
        }

        protected override void LoadSalarie()
        {
            DadsuPaie.LoadSalarie(this);
        }

        public override bool GroupeEstInterdit()
        {
            if (GroupeEstInterditPourSalarieEntreeDecembreDecalagePaie()) return true;

            return false;
        }

        /// <summary>
        /// The listed group numbers are never forbidden, and a group with no employee is not
        /// forbidden either. With a matching activity period, the group is forbidden when that
        /// period's code is "05". Without one, it is forbidden only if the employee has at least
        /// one period and every period has code "05". Examples: codes "05","05" give true;
        /// "05","01" give false; no periods give false.
        /// </summary>
        private bool GroupeEstInterditPourSalarieEntreeDecembreDecalagePaie()
        {
            if (Numero == "S30.G01.00"
                || Numero == "S30.G01.00.008"
                || Numero == "S65.G40.05"
                || Numero == "S40.G01.00"
                || Numero == "S40.G10.00"
                || Numero == "S40.G10.05")
            {
                return false;
            }

            // On récupère le salarié concerné
            var salarie = Dadsu.FindSalarie(this);
            if (salarie == null) return false;

            var periodeActivite = Dadsu.FindSalariePeriodeActivite(this);
            if (periodeActivite != null)
            {
                if (periodeActivite.CodeDecalagePaie == "05")
                {
                    return true;
                }
            }
            else
            {
                bool? resultat = null;

                foreach (var periode in salarie.PeriodesActivite)
                {
                    if (periode.CodeDecalagePaie != "05")
                    {
                        resultat = false;
                        break;
                    }
                    resultat = true;
                }

                if (resultat == true)
                {
                    return true;
                }
            }

            return false;
        }

        public override void StockeSuppression()
        {
            // --- Si la rubrique est anterieure à la cache, on a un identifiant assigné.
            // --- Dans ce cas, sa suppression est stockée pour que le mapping de colonnes soit construit
            // --- dans le modèle
            if (InstanceId != null)
                Dadsu.RubriquesSupprimees.Add((Guid)InstanceId);
        }

        #region Gestion des ID

        /// <summary>
        /// Parent must be a RubriqueGroupePaie when present; otherwise the as-cast gives null and
        /// reading InstanceId throws.
        /// </summary>
        public Guid? IdParent => Parent != null ? (Parent as RubriqueGroupePaie).InstanceId : null;
        public Guid? InstanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }

        /// <summary>
        /// The values read from the cache by Load are kept apart from the live parent, period and
        /// key.
        /// </summary>
        public Guid? IdParentLu { get; private set; }
        public UbiDate DebutPeriodeLue { get; private set; }
        public UbiDate FinPeriodeLue { get; private set; }
        public string CleLue { get; private set; }
        // The order stored for a group is its index among the groups of its number.
        public int IndiceLu { get; private set; }

        /// <summary>
        /// A null cache entry leaves everything unchanged. Load sets InfosComplementairesLues but
        /// does not call InitInfosComplementaires, so BeneficieFillonCice is not decoded from it
        /// here.
        /// </summary>
        public void Load(DADSURubriqueCached rubriqueCached)
        {
            if (rubriqueCached != null)
            {
                _instanceId = rubriqueCached.InstanceId;
                IdParentLu = rubriqueCached.IdParentLu;
                DebutPeriodeLue = rubriqueCached.DebutPeriodeLue;
                FinPeriodeLue = rubriqueCached.FinPeriodeLue;
                InfosComplementairesLues = rubriqueCached.InfosComplementairesLues;
                CleLue = rubriqueCached.CleLue;
                IndiceLu = rubriqueCached.OrdreLu;
            }
        }
        #endregion

        /// <summary>
        /// Returns null whenever Dadsu is a DADSUPaie; the base hierarchy is used only otherwise.
        /// </summary>
        public override string GetHierarchie()
        {
            // Le DADSU V.0.1 gère maintenant les N0 de hiérarchie
            if (DadsuPaie != null) return null;

            return base.GetHierarchie();
        }

        #region ChargementPartiel
        /// <summary>
        /// Without a DADSUPaie, partial loading uses the base class logic; with one, DADSUPaie
        /// loads the group and its result is returned.
        /// </summary>
        public override bool LoadChargementPartiel()
        {
            if (DadsuPaie == null)
            {
                return base.LoadChargementPartiel();
            }

            return DadsuPaie.LoadGroupeChargementPartiel(this);
        }

        /// <summary>
        /// Uses the same split as loading, so a group is unloaded by the same side that loaded it.
        /// </summary>
        public override void UnloadChargementPartiel(bool garderErreurs, bool garderGroupes)
        {
            if (DadsuPaie == null)
            {
                base.UnloadChargementPartiel(garderErreurs, garderGroupes);
            }
            else
            {
                DadsuPaie.UnLoadGroupeChargementPartiel(this, garderErreurs, garderGroupes);
            }
        }
        #endregion

        public RubriqueGroupe GroupeV01Xnn
        {
            get => _groupeV01Xnn;
            set { _groupeV01Xnn = value; }
        }

    }
}
