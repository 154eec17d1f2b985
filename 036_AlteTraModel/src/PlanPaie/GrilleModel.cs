/*
 * Describes the Grille entity to the Valdera metamodel. The constructor creates one UbiProperty
 * per field and binds each to this model: plain columns (Code, Libelle, Description, EstFiscal), a
 * stored variant value, calculated results for the horizontal and vertical lookups, references
 * resolved by type name, and the Versions composition. It then declares the secondary key on Code,
 * sets the table name and runs an empty hook last. The two NewCollection overloads give callers
 * lists typed as IGrille, and the registration key and resource manager tie the model to its
 * interface name and the PlanPaie strings.
 */
namespace AlteTra.Model.PlanPaie
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Script;
    using AlteTra.Model.Main;

    /// <summary>
    /// Classe abstraite de base pour UbiGrille métamodèle.
    /// </summary>
    [Serializable()]
    public abstract class GrilleModel : PaieTransactableModel
    {
        /// <summary>Identifiant statique de propriété. UbiProperty Code(String(40)[Ui|Char]).</summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Libelle(String(100)[Char|Null]).</summary>
        public readonly UbiProperty LibelleProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurDomaine(Variant.RawValue[Null]).Attaché.</summary>
        public readonly UbiProperty ValeurDomaineProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurStockee(Variant.Raw(*)[HasDomain|Null]).Attaché.</summary>
        public readonly UbiProperty ValeurStockeeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Valeur(Variant.Value(ValeurDomaine,ValeurStockee)[Ui|OnDemand|ResultOnly]).</summary>
        public readonly UbiProperty ValeurProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty VersionEnCours(Reference.IGrilleVersion[OnDemand|Reference|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty VersionEnCoursProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurTesteeHorizontaleDomaine(Variant.RawValue[Null|OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty ValeurTesteeHorizontaleDomaineProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurTesteeHorizontaleStockee(Variant.Raw(*)[Null|OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty ValeurTesteeHorizontaleStockeeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurTesteeHorizontale(Variant.Value(ValeurTesteeHorizontaleDomaine,ValeurTesteeHorizontaleStockee)[Null|OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty ValeurTesteeHorizontaleProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty OperateurHorizontal(CSharpEnum[FilterMode|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty OperateurHorizontalProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty OperateurVertical(CSharpEnum[FilterMode|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty OperateurVerticalProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurTesteeVerticaleDomaine(Variant.RawValue[Null|OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty ValeurTesteeVerticaleDomaineProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurTesteeVerticaleStockee(Variant.Raw(*)[Null|OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty ValeurTesteeVerticaleStockeeProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty ValeurTesteeVerticale(Variant.Value(ValeurTesteeVerticaleDomaine,ValeurTesteeVerticaleStockee)[Null|OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty ValeurTesteeVerticaleProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty GrilleTrancheHorizontale(IGrilleTranche[OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty GrilleTrancheHorizontaleProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty GrilleTrancheVerticale(IGrilleTranche[OnDemand|ResultOnly]).Calculé.</summary>
        public readonly UbiProperty GrilleTrancheVerticaleProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Description(UbiMemo[Null|ScriptAssociationOnly|Ui(Memo)]).</summary>
        public readonly UbiProperty DescriptionProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty EstFiscal(Boolean[Ui|Opposite]).</summary>
        public readonly UbiProperty EstFiscalProperty;
        /// <summary>Identifiant statique de propriété. UbiProperty Versions(IGrilleVersion.IdxSecondaryKey(InstanceId,*)[Composition]).</summary>
        public readonly UbiProperty VersionsProperty;

        /// <summary>Construction de UbiGrille.</summary>
        protected GrilleModel(UbiBaseWorld world, System.Type type, String name) : base(world, type, name, "Grille")
        {
            // Code is mandatory and capped at 40 characters. It is also the only column of the
            // secondary key declared below, so the key relies on this field being assigned first.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);
            // Libelle allows 100 characters against Code's 40. Its domain call adds two trailing
            // arguments (false, true) that the Code call leaves out, and the summary lists this
            // column as nullable.
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Char, UbiString.Domain.CharConstraintEnum.None, false, true));
            // ValeurDomaine holds the domain descriptor that types the raw stored value. Valeur
            // reads both this field and ValeurStockee, so both must be assigned before it.
            ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.EditMandatory);
            ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
            // Valeur is built from ValeurStockee and ValeurDomaine, passed in that order, and is
            // marked Volatile and as a result. If this line moved above the two it reads, they
            // would still be null when passed.
            ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.Volatile);
            ValeurProperty.SetIsResult();
            // The IGrilleVersion domain is given as a UbiDomainThunk holding the interface's full
            // name, so this string must match that name exactly. GrilleTrancheHorizontale and
            // GrilleTrancheVerticale reach IGrilleTranche the same way.
            VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGrilleVersion"), UbiProperty.Flags.Volatile);
            VersionEnCoursProperty.SetIsResult();
            // The horizontal lookup repeats the Valeur pattern with a domain descriptor, a raw
            // value sized 8000 and a combined variant. All three are Volatile and marked as
            // results, and the combined property comes after its two parts.
            ValeurTesteeHorizontaleDomaineProperty = new UbiProperty(this, "ValeurTesteeHorizontaleDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.Volatile);
            ValeurTesteeHorizontaleDomaineProperty.SetIsResult();
            ValeurTesteeHorizontaleStockeeProperty = new UbiProperty(this, "ValeurTesteeHorizontaleStockee", UbiVariant.RawValueDomain.Make(8000), UbiProperty.Flags.Volatile);
            ValeurTesteeHorizontaleStockeeProperty.SetIsResult();
            ValeurTesteeHorizontaleProperty = new UbiProperty(this, "ValeurTesteeHorizontale", UbiVariant.Domain.Make(this, ValeurTesteeHorizontaleStockeeProperty, ValeurTesteeHorizontaleDomaineProperty), UbiProperty.Flags.Volatile);
            ValeurTesteeHorizontaleProperty.SetIsResult();
            // Both operators use a domain built from TypeOperateurEnum, and both take the same
            // numeric flag value. The vertical one is set up exactly like the horizontal one.
            OperateurHorizontalProperty = new UbiProperty(this, "OperateurHorizontal", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeOperateurEnum), false), (UbiProperty.Flags)3L);
            OperateurHorizontalProperty.SetIsResult();
            OperateurVerticalProperty = new UbiProperty(this, "OperateurVertical", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeOperateurEnum), false), (UbiProperty.Flags)3L);
            OperateurVerticalProperty.SetIsResult();
            // The vertical lookup mirrors the horizontal triple above, in the same order, because
            // the combined property needs its two parts already assigned.
            ValeurTesteeVerticaleDomaineProperty = new UbiProperty(this, "ValeurTesteeVerticaleDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.Volatile);
            ValeurTesteeVerticaleDomaineProperty.SetIsResult();
            ValeurTesteeVerticaleStockeeProperty = new UbiProperty(this, "ValeurTesteeVerticaleStockee", UbiVariant.RawValueDomain.Make(8000), UbiProperty.Flags.Volatile);
            ValeurTesteeVerticaleStockeeProperty.SetIsResult();
            ValeurTesteeVerticaleProperty = new UbiProperty(this, "ValeurTesteeVerticale", UbiVariant.Domain.Make(this, ValeurTesteeVerticaleStockeeProperty, ValeurTesteeVerticaleDomaineProperty), UbiProperty.Flags.Volatile);
            ValeurTesteeVerticaleProperty.SetIsResult();
            // The two tranche references share the same thunk type name and flag value. They
            // differ only in name, and each is marked as a result.
            GrilleTrancheHorizontaleProperty = new UbiProperty(this, "GrilleTrancheHorizontale", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGrilleTranche"), (UbiProperty.Flags)259L);
            GrilleTrancheHorizontaleProperty.SetIsResult();
            GrilleTrancheVerticaleProperty = new UbiProperty(this, "GrilleTrancheVerticale", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGrilleTranche"), (UbiProperty.Flags)259L);
            GrilleTrancheVerticaleProperty.SetIsResult();
            // Description uses the memo domain, and the summary marks it nullable.
            DescriptionProperty = new UbiProperty(this, "Description", UbiMemo.Domain.Make(true));
            // EstFiscal is a mandatory boolean.
            EstFiscalProperty = new UbiProperty(this, "EstFiscal", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            // Versions gathers IGrilleVersion rows through their secondary key, which starts with
            // InstanceId, and is flagged Vital. The summary calls it a composition, so the
            // versions belong to their grid.
            VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IGrilleVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Vital);
            // Only Code makes up the secondary key. This works together with Code being mandatory
            // at its declaration.
            this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty }, true);
            // The table name repeats the entity name passed to the base constructor.
            this.TableName = "Grille";
            this.CanHaveFactoryPatcher = true;

            // The hook is called last so it sees every property and the key already set up. It is
            // empty at present.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public UbiList<IGrille> NewCollection()
        {
            // The result of the base call is cast directly, so this throws InvalidCastException if
            // the base returns anything other than a UbiList<IGrille>.
            return (UbiList<IGrille>) base.NewCollection();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every argument is passed through unchanged, and this model is given as the owner, so
            // the list's items are typed as IGrille.
            return new UbiList<IGrille>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne le nom de registration par défaut.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.PlanPaie.IGrille"; }

        /// <summary>
        /// Retourne le ResourceManager permettant d'accéder aux ressources de visualisation.
        /// </summary>
        public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }

        /// <summary>
        /// The hook has no body, so the constructor currently adds nothing after its generated
        /// setup.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
