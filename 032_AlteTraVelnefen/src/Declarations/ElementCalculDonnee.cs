/*
 * Presents one element of a data calculation as a single serializable object over up to five
 * association slots: cumul, cumul variable, rubrique, variable and sub-calculation. Most getters
 * test the slots in a fixed order and answer from the first one that is set; setters such as Sens
 * and Nature instead write to every slot that is set. The object an association points to is read
 * lazily and kept in a private cache field. The Code setter resolves a new target through the
 * parent's main manager and updates both that cache and the association's id. The constructor's
 * parent supplies the main manager and the owning calculation.
 */
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Declarations
{
    [Serializable]
    public class ElementCalculDonnee : PaieSerializableObject, IElementCalculDonnee
    {
        /// <summary>
        /// Association slots are plain settable fields; the dispatching getters below test the
        /// cumul slot first, then cumul variable, rubrique, variable and sub-calculation.
        /// </summary>
        private IAssociationCalculDonneeCumul _associationCalculDonneeCumul;

        /// <summary>
        /// Shared factory that the private constructor hands to the base class; the new modifier
        /// hides a static of the same name inherited from the base.
        /// </summary>
        public new static readonly Factory FACTORY = new Factory();

        private IAssociationCalculDonneeRubrique _associationCalculDonneeRubrique;
        private IAssociationCalculDonneeVariable _associationCalculDonneeVariable;
        private IAssociationCalculDonneeCumulVariable _associationCalculDonneeCumulVariable;
        private IAssociationCalculDonneeSousCalculDonnee _associationCalculDonneeSousCalculDonnee;
        /// <summary>
        /// Taken from the parent by cast, so it is null when the parent is not an ICalculDonnee;
        /// CodeCalcul and LibelleCalcul read it without a null check, so they need such a parent.
        /// </summary>
        private readonly ICalculDonnee _calculDonnee;
        /// <summary>
        /// Comes from the parent's MainManager, not from the mainManager argument; the Code setter
        /// uses it for every lookup, so it must be set before Code is assigned.
        /// </summary>
        private readonly IPaieMainManager _paieMainManager;
        /// <summary>
        /// Cache fields for the linked targets; the internal properties fill them on first read and
        /// the Code setter replaces them.
        /// </summary>
        private ICumul _cumul;
        private ICumulVariable _cumulVariable;
        private IRubrique _rubrique;
        private IVariable _variable;
        private ICalculDonnee _sousCalculDonnee;

        /// <summary>
        /// Registers the type under "IElementCalculDonnee" and builds instances for a given parent
        /// during deserialization or creation.
        /// </summary>
        public sealed class Factory : ElementCalculDonneeModel
        {
            private Factory(bool generatedConstructor)
                : base("IElementCalculDonnee", typeof(ElementCalculDonnee))
            { }
            public Factory() : this(true)
            { }
            public override UbiSerializableObject CreateObject(object parent)
            {
                // A null main manager is passed here, but the public constructor still derives
                // _paieMainManager from the parent.
                return new ElementCalculDonnee(parent, null);
            }
            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new ElementCalculDonnee(parent, mainManager);
            }
        }

        /// <summary>
        /// Binds the shared FACTORY; the public constructor chains through this one before it reads
        /// the parent.
        /// </summary>
        private ElementCalculDonnee(object parent, UbiMainManager mainManager, bool generatedConstructor)
            : base(FACTORY, parent, mainManager)
        {
        }
        /// <summary>
        /// For subclasses that bring their own factory model; it does not set _paieMainManager or
        /// _calculDonnee, so both stay null on that path.
        /// </summary>
        protected ElementCalculDonnee(ElementCalculDonneeModel factory, object parent, UbiMainManager mainManager)
            : base(factory, parent, mainManager)
        {
        }

        public IAssociationCalculDonneeCumul AssociationCalculDonneeCumul
        {
            get => _associationCalculDonneeCumul;
            set => _associationCalculDonneeCumul = value;
        }
        public IAssociationCalculDonneeRubrique AssociationCalculDonneeRubrique
        {
            get => _associationCalculDonneeRubrique;
            set => _associationCalculDonneeRubrique = value;
        }
        public IAssociationCalculDonneeVariable AssociationCalculDonneeVariable
        {
            get => _associationCalculDonneeVariable;
            set => _associationCalculDonneeVariable = value;
        }
        public IAssociationCalculDonneeCumulVariable AssociationCalculDonneeCumulVariable
        {
            get => _associationCalculDonneeCumulVariable;
            set => _associationCalculDonneeCumulVariable = value;
        }
        public IAssociationCalculDonneeSousCalculDonnee AssociationCalculDonneeSousCalculDonnee
        {
            get => _associationCalculDonneeSousCalculDonnee;
            set => _associationCalculDonneeSousCalculDonnee = value;
        }

        public ElementCalculDonnee(object parent, UbiMainManager mainManager)
            : this(parent, mainManager, true)
        {
            // The as-casts give null instead of throwing when the parent lacks the interface.
            _paieMainManager = (parent as IPaieTransactable)?.MainManager;
            _calculDonnee = parent as ICalculDonnee;
        }

        public ElementCalculDonnee(object parent)
            : this(parent, null)
        {
        }

        /// <summary>
        /// Each accessor caches what its association returns on first read. A null result is not
        /// cached, so it is read again next time. The association must be set, which is why Libelle
        /// and Code test it before calling.
        /// </summary>
        internal ICumul Cumul => _cumul ?? (_cumul = AssociationCalculDonneeCumul.Cumul);
        internal ICumulVariable CumulVariable => _cumulVariable ?? (_cumulVariable = AssociationCalculDonneeCumulVariable.CumulVariable);
        internal IRubrique Rubrique => _rubrique ?? (_rubrique = AssociationCalculDonneeRubrique.Rubrique);
        internal IVariable Variable => _variable ?? (_variable = AssociationCalculDonneeVariable.Variable);
        internal ICalculDonnee SousCalculDonnee => _sousCalculDonnee ?? (_sousCalculDonnee = AssociationCalculDonneeSousCalculDonnee.SousCalculDonnee);

        public string CodeCalcul => _calculDonnee.Code;
        public string LibelleCalcul => _calculDonnee.Libelle;


        /// <summary>
        /// Uses the same priority order as the other dispatching getters and returns null when no
        /// slot is set or the target is missing.
        /// </summary>
        public string Libelle
        {
            get
            {
                if (AssociationCalculDonneeCumul != null) return Cumul?.Libelle;
                if (AssociationCalculDonneeCumulVariable != null) return CumulVariable?.Libelle;
                if (AssociationCalculDonneeRubrique != null) return Rubrique?.Libelle;
                if (AssociationCalculDonneeVariable != null) return Variable?.Libelle;
                return AssociationCalculDonneeSousCalculDonnee != null ? SousCalculDonnee?.Libelle : null;
            }
        }

        /// <summary>
        /// The getter takes the first set slot and falls back to Ajout when none is set; the setter
        /// writes the value to every slot that is set.
        /// </summary>
        public AjoutEnum Sens
        {
            get
            {
                if (AssociationCalculDonneeCumul != null) return AssociationCalculDonneeCumul.Sens;
                if (AssociationCalculDonneeCumulVariable != null) return AssociationCalculDonneeCumulVariable.Sens;
                if (AssociationCalculDonneeRubrique != null) return AssociationCalculDonneeRubrique.Sens;
                if (AssociationCalculDonneeVariable != null) return AssociationCalculDonneeVariable.Sens;
                return AssociationCalculDonneeSousCalculDonnee != null
                    ? AssociationCalculDonneeSousCalculDonnee.Sens
                    : AjoutEnum.Ajout;
            }
            set {
                if (AssociationCalculDonneeCumul != null) AssociationCalculDonneeCumul.Sens = value;
                if (AssociationCalculDonneeCumulVariable != null) AssociationCalculDonneeCumulVariable.Sens = value;
                if (AssociationCalculDonneeRubrique != null) AssociationCalculDonneeRubrique.Sens = value;
                if (AssociationCalculDonneeVariable != null) AssociationCalculDonneeVariable.Sens = value;
                if (AssociationCalculDonneeSousCalculDonnee != null) AssociationCalculDonneeSousCalculDonnee.Sens = value;
            }
        }

        /// <summary>
        /// Applies only to the rubrique slot; the setter silently ignores a null value or a missing
        /// rubrique association.
        /// </summary>
        public TypeElementCalculDonneeEnum? ElementRubrique
        {
            get => AssociationCalculDonneeRubrique?.Element;
            set
            {
                if (AssociationCalculDonneeRubrique != null && value != null)
                    AssociationCalculDonneeRubrique.Element = (TypeElementCalculDonneeEnum) value;
            }
        }
        /// <summary>
        /// Built only for cumul and rubrique slots; other kinds give null. For a cumul, the text is
        /// the Sens label, then " Montant cumul \" ", then code " - " label, then a closing quote.
        /// This reads through the association directly, not through the cache.
        /// </summary>
        public string Label
        {
            get
            {
                return AssociationCalculDonneeCumul != null ? (PaieUbiquisHelper.GetLabelFromEnum(Sens) + " Montant cumul \" " + AssociationCalculDonneeCumul.Cumul.Code + " - " + AssociationCalculDonneeCumul.Cumul.Libelle + "\"")
                    : AssociationCalculDonneeRubrique != null ? (PaieUbiquisHelper.GetLabelFromEnum(Sens) + " " + PaieUbiquisHelper.GetLabelFromEnum((TypeElementCalculDonneeEnum) ElementRubrique) + " rubrique \" " + AssociationCalculDonneeRubrique.Rubrique.Code + " - " + AssociationCalculDonneeRubrique.Rubrique.Libelle + "\"")
                    : null;
            }
        }
        /// <summary>
        /// Variables are identified by their unique alias, and the other kinds by their code.
        /// </summary>
        public string Code
        {
            get
            {
                if (AssociationCalculDonneeCumul != null) return Cumul?.Code;
                if (AssociationCalculDonneeCumulVariable != null) return CumulVariable?.Code;
                if (AssociationCalculDonneeRubrique != null) return Rubrique?.Code;
                if (AssociationCalculDonneeVariable != null) return Variable?.AliasUnique;
                return AssociationCalculDonneeSousCalculDonnee != null ? SousCalculDonnee?.Code : null;
            }
            // For each set slot, looks up the new target by value: variables by unique alias,
            // sub-calculations through the declarations manager, and the rest through the plan
            // paie manager. A value that finds nothing leaves that slot unchanged without any
            // error.
            set
            {
                if (AssociationCalculDonneeCumul != null)
                {
                    var cumul = _paieMainManager.PlanPaieManager.GetCumulBySK(value);
                    if (cumul != null)
                    {
                        // The cache and the association id are updated together, so Cumul returns
                        // the new target at once without reading the association again.
                        _cumul = cumul;
                        AssociationCalculDonneeCumul.IdCumul = _cumul.InstanceId;
                    }
                }
                if (AssociationCalculDonneeCumulVariable != null)
                { 
                    var cumulVariable = _paieMainManager.PlanPaieManager.GetCumulVariableBySK(value);
                    if (cumulVariable != null)
                    {
                        _cumulVariable = cumulVariable;
                        AssociationCalculDonneeCumulVariable.IdCumulVariable = _cumulVariable.InstanceId;
                    }
                }
                if (AssociationCalculDonneeRubrique != null) 
                { 
                    var rubrique = _paieMainManager.PlanPaieManager.GetRubriqueBySK(value);
                    if (rubrique != null)
                    {
                        _rubrique = rubrique;
                        AssociationCalculDonneeRubrique.IdRubrique = _rubrique.InstanceId;
                    }
                }
                if (AssociationCalculDonneeVariable != null)
                {
                    var variable = _paieMainManager.PlanPaieManager.GetVariableByAliasUnique(value);
                    if (variable != null)
                    {
                        _variable = variable;
                        AssociationCalculDonneeVariable.IdVariable = _variable.InstanceId;
                    }
                }
                if (AssociationCalculDonneeSousCalculDonnee != null)
                {
                    var sousCalculDonnee = _paieMainManager.DeclarationsManager.GetCalculDonneeBySK(value);
                    if (sousCalculDonnee != null)
                    {
                        _sousCalculDonnee = sousCalculDonnee;
                        AssociationCalculDonneeSousCalculDonnee.IdSousCalculDonnee = _sousCalculDonnee.InstanceId;
                    }
                }
            }
        }
        /// <summary>
        /// Cumul and cumul variable slots carry no nature, so only rubrique, variable and
        /// sub-calculation are consulted.
        /// </summary>
        public String Nature
        {
            get
            {
                if (AssociationCalculDonneeRubrique != null) return AssociationCalculDonneeRubrique.Nature;
                if (AssociationCalculDonneeVariable != null) return AssociationCalculDonneeVariable.Nature;
                return AssociationCalculDonneeSousCalculDonnee != null ? AssociationCalculDonneeSousCalculDonnee.Nature : null;
            }
            set
            {
                if (AssociationCalculDonneeRubrique != null) AssociationCalculDonneeRubrique.Nature = value;
                if (AssociationCalculDonneeVariable != null) AssociationCalculDonneeVariable.Nature = value;
                if (AssociationCalculDonneeSousCalculDonnee != null) AssociationCalculDonneeSousCalculDonnee.Nature = value;
            }
        }
        /// <summary>
        /// Always null, whatever slot is set.
        /// </summary>
        public String LibelleNature
        {
            get
            {
                return null;
            }
        }

        public string SensLabel
        {
            get => PaieUbiquisHelper.GetLabelFromEnum(Sens);
            // Maps the display label back to an AjoutEnum through the helper and then goes through
            // the Sens setter, so every set slot receives it.
            set => Sens = (AjoutEnum) PaieUbiquisHelper.GetEnumFromLabel(typeof(AjoutEnum), value);
        }
        public string ElementRubriqueLabel
        {
            get => PaieUbiquisHelper.GetLabelFromEnum(ElementRubrique);
            // Same round trip for the rubrique element, which only takes effect when a rubrique
            // association is present.
            set => ElementRubrique = (TypeElementCalculDonneeEnum) PaieUbiquisHelper.GetEnumFromLabel(typeof(TypeElementCalculDonneeEnum), value);
        }
        /// <summary>
        /// Plain values not tied to any association; callers fill them with calculation results and
        /// employee data.
        /// </summary>
        public UbiDate DateDebut { get; set; }
        public UbiDate DateFin { get; set; }
        public decimal ValeurCalculee { get; set; }
        public string CodeSalarie { get; set; }
        public string NomSalarie { get; set; }
        public string PrenomSalarie { get; set; }
        /// <summary>
        /// Only rubrique and variable slots can be deactivated; with neither set the getter returns
        /// false and the setter does nothing.
        /// </summary>
        public bool Desactive
        {
            get
            {
                if (AssociationCalculDonneeRubrique != null) return AssociationCalculDonneeRubrique.Desactive;
                return AssociationCalculDonneeVariable != null && AssociationCalculDonneeVariable.Desactive;
            }
            set
            {
                if (AssociationCalculDonneeRubrique != null) AssociationCalculDonneeRubrique.Desactive = value;
                if (AssociationCalculDonneeVariable != null) AssociationCalculDonneeVariable.Desactive = value;
            }
        }
        /// <summary>
        /// Null unless the rubrique slot, or else the variable slot, has origin BaseFournie. In
        /// that case it is the opposite of Desactive: a BaseFournie rubrique that is not
        /// deactivated gives true.
        /// </summary>
        public bool? Verrouille
        {
            get
            {
                if (AssociationCalculDonneeRubrique != null) return AssociationCalculDonneeRubrique.Origine != OrigineObjet.BaseFournie ? null : !AssociationCalculDonneeRubrique.Desactive;
                return AssociationCalculDonneeVariable != null
                    ? AssociationCalculDonneeVariable.Origine != OrigineObjet.BaseFournie ? null : !AssociationCalculDonneeVariable.Desactive
                    : null;
            }
        }
        /// <summary>
        /// Same priority order as Libelle; default(OrigineObjet) when no slot is set.
        /// </summary>
        public OrigineObjet Origine
        {
            get
            {
                if (AssociationCalculDonneeCumul != null) return AssociationCalculDonneeCumul.Origine;
                if (AssociationCalculDonneeCumulVariable != null) return AssociationCalculDonneeCumulVariable.Origine;
                if (AssociationCalculDonneeRubrique != null) return AssociationCalculDonneeRubrique.Origine;
                if (AssociationCalculDonneeVariable != null) return AssociationCalculDonneeVariable.Origine;
                return AssociationCalculDonneeSousCalculDonnee != null ? AssociationCalculDonneeSousCalculDonnee.Origine : default(OrigineObjet);
            }
        }
    }
}
