using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>Factory de MoteurDeCalcul.EtatsDePaie.EtatChargesRubrique.</summary>
    public abstract class EtatChargesRubriqueModel
        : PaieSerializableObject.Factory
    {
        /// <summary>Nom de la propriété 'CodeOrganisme'.</summary>
        public readonly UbiProperty CodeOrganismeProperty;

        /// <summary>Nom de la propriété 'CodeDUCS'.</summary>
        public readonly UbiProperty CodeDUCSProperty;

        /// <summary>Nom de la propriété 'CodeRubrique'.</summary>
        public readonly UbiProperty CodeRubriqueProperty;

        /// <summary>Nom de la propriété 'Base'.</summary>
        public readonly UbiProperty BaseProperty;

        /// <summary>Nom de la propriété 'TauxSalarial'.</summary>
        public readonly UbiProperty TauxSalarialProperty;

        /// <summary>Nom de la propriété 'MontantSalarial'.</summary>
        public readonly UbiProperty MontantSalarialProperty;

        /// <summary>Nom de la propriété 'TauxPatronal'.</summary>
        public readonly UbiProperty TauxPatronalProperty;

        /// <summary>Nom de la propriété 'MontantPatronal'.</summary>
        public readonly UbiProperty MontantPatronalProperty;

        /// <summary>Nom de la propriété 'LibelleRubrique'.</summary>
        public readonly UbiProperty LibelleRubriqueProperty;

        /// <summary>Nom de la propriété 'Effectif'.</summary>
        public readonly UbiProperty EffectifProperty;

        /// <summary>Nom de la propriété 'MontantGlobal'.</summary>
        public readonly UbiProperty MontantGlobalProperty;

        /// <summary>Nom de la propriété 'TauxGlobal'.</summary>
        public readonly UbiProperty TauxGlobalProperty;

        /// <summary>Nom de la propriété 'CodeEtablissement'.</summary>
        public readonly UbiProperty CodeEtablissementProperty;

        /// <summary>Nom de la propriété 'RaisonSocialeEtablissement'.</summary>
        public readonly UbiProperty RaisonSocialeEtablissementProperty;

        /// <summary>Nom de la propriété 'RaisonSocialeOrganisme'.</summary>
        public readonly UbiProperty RaisonSocialeOrganismeProperty;

        /// <summary>Nom de la propriété 'LibelleCodeDUCS'.</summary>
        public readonly UbiProperty LibelleCodeDUCSProperty;

        /// <summary>Nom de la propriété 'DateChangementTaux'.</summary>
        public readonly UbiProperty DateChangementTauxProperty;

        /// <summary>Nom de la propriété 'Ordre'.</summary>
        public readonly UbiProperty OrdreProperty;

        /// <summary>Nom de la propriété 'Regularisation'.</summary>
        public readonly UbiProperty RegularisationProperty;

        /// <summary>Nom de la propriété 'AnnulationRegularisation'.</summary>
        public readonly UbiProperty AnnulationRegularisationProperty;

        /// <summary>Constructeur de EtatChargesRubrique.</summary>
        /// <param name="name">Nom de l'attribut correspondant à l'instance (pour le SDM).</param>
        /// <param name="type">Type CLR de la classe métier affectée.</param>
        protected EtatChargesRubriqueModel(string name, Type type)
            : base(name, type)
        {
            // Ordinal comparison with 40-character limit; the two trailing booleans are passed to
            // the string domain as its extra options, and the property gets no CanWrite flag.
            this.CodeOrganismeProperty = new UbiProperty(this, "CodeOrganisme", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CodeDUCSProperty = new UbiProperty(this, "CodeDUCS", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Unlike the organisation and DUCS codes, the heading code is writable and uses the
            // shorter domain overload.
            this.CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanWrite);
            // Amount-style values use 20 digits with 5 decimals, so up to 15 integer digits fit.
            this.BaseProperty = new UbiProperty(this, "Base", UbiDecimal.Domain.Make(20, 5, false, "DecimalBase"), UbiProperty.Flags.CanWrite);
            // Rates use 10 digits with 5 decimals, e.g. 7.30000 fits while 100000.00000 does not.
            this.TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), UbiProperty.Flags.CanWrite);
            this.MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.CanWrite);
            this.TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), UbiProperty.Flags.CanWrite);
            this.MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.CanWrite);
            this.LibelleRubriqueProperty = new UbiProperty(this, "LibelleRubrique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Headcount is a 32-bit integer.
            this.EffectifProperty = new UbiProperty(this, "Effectif", UbiInteger.Int32Domain, UbiProperty.Flags.CanWrite);
            this.MontantGlobalProperty = new UbiProperty(this, "MontantGlobal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.CanWrite);
            this.TauxGlobalProperty = new UbiProperty(this, "TauxGlobal", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), UbiProperty.Flags.CanWrite);
            this.CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.RaisonSocialeEtablissementProperty = new UbiProperty(this, "RaisonSocialeEtablissement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.RaisonSocialeOrganismeProperty = new UbiProperty(this, "RaisonSocialeOrganisme", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.LibelleCodeDUCSProperty = new UbiProperty(this, "LibelleCodeDUCS", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Ordinal, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The rate change date is read-only here, unlike the other dates in these models.
            this.DateChangementTauxProperty = new UbiProperty(this, "DateChangementTaux", UbiDate.DefaultDomain);
            // Byte domain, so the order runs 0 to 255.
            this.OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.ByteDomain, UbiProperty.Flags.CanWrite);
            // This overload passes the name twice, as property name and column name.
            this.RegularisationProperty = new UbiProperty(this, "Regularisation", "Regularisation", UbiBoolean.DefaultDomain, UbiProperty.Flags.CanWrite);
            // Same two-name overload as Regularisation.
            this.AnnulationRegularisationProperty = new UbiProperty(this, "AnnulationRegularisation", "AnnulationRegularisation", UbiBoolean.DefaultDomain, UbiProperty.Flags.CanWrite);
            // Called once every property field is assigned.
            this.ConstructorUserCode();
        }

        /// <summary>Pour invoquer NewCollection et caster la collection retournée.</summary>
        /// <returns>Une collection avec des éléments du même type.</returns>
        public UbiList<IEtatChargesRubrique> NewCollection()
        {
            // Valid only because the override below builds a UbiList of IEtatChargesRubrique.
            return (UbiList<IEtatChargesRubrique>) base.NewCollection();
        }

        /// <summary>Crée une nouvelle collection à partir du contenu donné.</summary>
        /// <param name="contents">Les objets métier qui composeront la collection.</param>
        /// <param name="sortExpressions">Les expressions de tris.</param>
        /// <param name="sortBits">Les bits de tri.</param>
        /// <param name="restrictingValues">Les valeurs de la restriction spécifiée dans les expressions de tris.</param>
        /// <param name="readOnly">Le flag de collection de lecture seule.</param>
        /// <returns>La collection créée.</returns>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Element type must stay in step with the cast in the parameterless overload.
            return new UbiList<IEtatChargesRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>Renvoie la clé d`enregistrement par défaut.</summary>
        /// <returns>La clé par défaut.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Must name the business interface that the object layer registers under.
            return "AlteTra.Model.EtatsDePaie.IEtatChargesRubrique";
        }

        /// <summary>Cette méthode n'est pas accessible depuis la couche métier</summary>
        /// <param name="parent">Le parent de l'instance que l'on veut créer.</param>
        /// <returns>L'instance métier de cette classe.</returns>
        public override UbiSerializableObject CreateObject(object parent)
        {
            // Delegates to the two-argument overload, so it always throws as well.
            return this.CreateObject(parent, null);
        }

        /// <summary>Crée une instance du type métier à partir de son parent.</summary>
        /// <param name="parent">Le parent de l'instance que l'on veut créer.</param>
        /// <param name="mainManager">Le manager principal (null sauf lors d'une désérialisation).</param>
        /// <returns>La nouvelle instance créée.</returns>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // Instances of this row type are never created from the model layer; every call to
            // this factory method fails.
            throw new UbiException("Invalid call on model layer");
        }

        /// <summary>
        ///  Méthode appelée à la fin du constructeur du Modèle desc initialiser des propriétés.
        ///  Vous ne pouvez pas ajouter de paramètre à votre méthode.
        ///  Cette méthode est appelée à la fin du constructeur du Modèle desc et à la fin du constructeur en Create
        /// </summary>
        private void ConstructorUserCode()
        {
            // Votre code d'initialisation.
        }
    }
}
