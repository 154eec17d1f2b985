/*
 * Defines the model-layer factory for DSNGroupeSaisie objects. The constructor builds every
 * property descriptor, and the other methods produce typed lists and a registration key. Most
 * descriptors are marked as results. Each of the five amounts is a trio: a variant property built
 * over a stored raw-value property and a domain-descriptor property. Collections come from the
 * five-argument NewCollection, which always yields an UbiList<IDSNGroupeSaisie>. This factory
 * never creates objects: both CreateObject overloads end in an UbiException, so any creation
 * request that reaches them fails.
 */
using System;
using System.Resources;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Script;

using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Main;
using Kernel = Valdera.Kernel;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Factory pour la classe DSNGroupeSaisie.
    /// </summary>
    public abstract class DSNGroupeSaisieModel
        : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        #region Définition des champs

        /// <summary>
        /// Every descriptor field is readonly and is assigned exactly once, in the constructor
        /// below; nothing else in this class sets them.
        /// </summary>
        public readonly UbiProperty RubriquesProperty;
        public readonly UbiProperty TypeGroupesProperty;
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty NatureProperty;
        public readonly UbiProperty LibelleNatureProperty;
        /// <summary>
        /// Each line groups one amount: the Domaine property holds the value's domain descriptor,
        /// the Stocke property holds the raw stored value, and the plain Montant property is the
        /// variant built from both of them.
        /// </summary>
        public readonly UbiProperty Montant1DomaineProperty, Montant1StockeProperty, Montant1Property;
        public readonly UbiProperty Montant2DomaineProperty, Montant2StockeProperty, Montant2Property;
        public readonly UbiProperty Montant3DomaineProperty, Montant3StockeProperty, Montant3Property;
        public readonly UbiProperty Montant4DomaineProperty, Montant4StockeProperty, Montant4Property;
        public readonly UbiProperty Montant5DomaineProperty, Montant5StockeProperty, Montant5Property;
        public readonly UbiProperty LabelProperty;
        public readonly UbiProperty NbMontantsProperty;
        public readonly UbiProperty LibelleMontant1Property, LibelleMontant2Property, LibelleMontant3Property, LibelleMontant4Property, LibelleMontant5Property;
        public readonly UbiProperty GroupeDSNProperty;
        public readonly UbiProperty GroupeNatureDADSUProperty;
        public readonly UbiProperty ClesEtLibelleProperty;

        #endregion

        #region Constructors

        /// <summary>
        /// constructeur pour les fonds associés aux éléments stockés
        /// </summary>
        protected DSNGroupeSaisieModel(string name, Type type)
      : base(name, type)
        {


            // The collection domain is built from a UbiDomainThunk that holds the element
            // interface's full name, not a type, so the element domain is resolved from that
            // string. The string has the same form as the key returned by
            // GetDefaultRegistrationKey.
            RubriquesProperty = new UbiProperty(this, "Rubriques", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNRubriqueSaisie")), PropList.DefaultPolicy.MakeResult(258));

            // SetIsResult follows every property created here with a MakeResult policy. The Stocke
            // and Domaine properties of the amounts get neither a policy nor SetIsResult.
            RubriquesProperty.SetIsResult();

            TypeGroupesProperty = new UbiProperty(this, "TypeGroupes", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNTypeGroupeSaisie")), PropList.DefaultPolicy.MakeResult(258));

            TypeGroupesProperty.SetIsResult();

            // All the plain string properties use identical domain arguments and the policy
            // argument 258: Numero, Libelle, Nature, LibelleNature, Label, the five LibelleMontant
            // properties and ClesEtLibelle. Changing one of them leaves it out of step with the
            // rest.
            NumeroProperty = new UbiProperty(this, "Numero", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            NumeroProperty.SetIsResult();
            LibelleProperty = new UbiProperty(this, "Libelle", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleProperty.SetIsResult();
            NatureProperty = new UbiProperty(this, "Nature", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            NatureProperty.SetIsResult();
            LibelleNatureProperty = new UbiProperty(this, "LibelleNature", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleNatureProperty.SetIsResult();

            // Montant1Domaine and Montant1Stocke must be assigned before Montant1 because
            // Montant1's variant domain is built from them. If Montant1 came first, both fields
            // would still be null when passed to UbiVariant.Domain.Make. The same order holds for
            // amounts 2 to 5.
            Montant1DomaineProperty = new UbiProperty(this, "Montant1Domaine", Kernel.Core.UbiVariant.DomainDescriptorDomain);

            // All five stored-value properties pass the same 8000 to RawValueDomain.Make, so their
            // raw storage domains are configured alike.
            Montant1StockeProperty = new UbiProperty(this, "Montant1Stocke", Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
            // The variant domain receives this factory plus its stored and descriptor properties.
            // The result policy here is MakeResult() with no argument, unlike the 258 used by the
            // strings and the 259 used by the integer and class-typed properties.
            Montant1Property = new UbiProperty(this, "Montant1", Kernel.Core.UbiVariant.Domain.Make(this, Montant1StockeProperty, Montant1DomaineProperty), PropList.DefaultPolicy.MakeResult());
            Montant1Property.SetIsResult();
            Montant2DomaineProperty = new UbiProperty(this, "Montant2Domaine", Kernel.Core.UbiVariant.DomainDescriptorDomain);

            Montant2StockeProperty = new UbiProperty(this, "Montant2Stocke", Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
            Montant2Property = new UbiProperty(this, "Montant2", Kernel.Core.UbiVariant.Domain.Make(this, Montant2StockeProperty, Montant2DomaineProperty), PropList.DefaultPolicy.MakeResult());
            Montant2Property.SetIsResult();
            Montant3DomaineProperty = new UbiProperty(this, "Montant3Domaine", Kernel.Core.UbiVariant.DomainDescriptorDomain);

            Montant3StockeProperty = new UbiProperty(this, "Montant3Stocke", Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
            Montant3Property = new UbiProperty(this, "Montant3", Kernel.Core.UbiVariant.Domain.Make(this, Montant3StockeProperty, Montant3DomaineProperty), PropList.DefaultPolicy.MakeResult());
            Montant3Property.SetIsResult();
            Montant4DomaineProperty = new UbiProperty(this, "Montant4Domaine", Kernel.Core.UbiVariant.DomainDescriptorDomain);

            Montant4StockeProperty = new UbiProperty(this, "Montant4Stocke", Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
            Montant4Property = new UbiProperty(this, "Montant4", Kernel.Core.UbiVariant.Domain.Make(this, Montant4StockeProperty, Montant4DomaineProperty), PropList.DefaultPolicy.MakeResult());
            Montant4Property.SetIsResult();
            Montant5DomaineProperty = new UbiProperty(this, "Montant5Domaine", Kernel.Core.UbiVariant.DomainDescriptorDomain);

            Montant5StockeProperty = new UbiProperty(this, "Montant5Stocke", Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
            Montant5Property = new UbiProperty(this, "Montant5", Kernel.Core.UbiVariant.Domain.Make(this, Montant5StockeProperty, Montant5DomaineProperty), PropList.DefaultPolicy.MakeResult());
            Montant5Property.SetIsResult();
            LabelProperty = new UbiProperty(this, "Label", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LabelProperty.SetIsResult();
            // NbMontants is an Int32 result with the policy argument 259, the same value used by
            // GroupeDSN and GroupeNatureDADSU.
            NbMontantsProperty = new UbiProperty(this, "NbMontants", Kernel.Core.UbiInteger.Int32Domain, PropList.DefaultPolicy.MakeResult(259));
            NbMontantsProperty.SetIsResult();
            LibelleMontant1Property = new UbiProperty(this, "LibelleMontant1", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleMontant1Property.SetIsResult();
            LibelleMontant2Property = new UbiProperty(this, "LibelleMontant2", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleMontant2Property.SetIsResult();
            LibelleMontant3Property = new UbiProperty(this, "LibelleMontant3", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleMontant3Property.SetIsResult();
            LibelleMontant4Property = new UbiProperty(this, "LibelleMontant4", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleMontant4Property.SetIsResult();
            LibelleMontant5Property = new UbiProperty(this, "LibelleMontant5", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            LibelleMontant5Property.SetIsResult();

            // GroupeDSN and GroupeNatureDADSU take their domain from a concrete class through
            // UbiDomain.ForType. Rubriques and TypeGroupes instead resolve an interface through a
            // name thunk.
            GroupeDSNProperty = new UbiProperty(this, "GroupeDSN", UbiDomain.ForType(typeof(DSNRubriqueGroupePaie)), PropList.DefaultPolicy.MakeResult(259));
            GroupeDSNProperty.SetIsResult();
            GroupeNatureDADSUProperty = new UbiProperty(this, "GroupeNatureDADSU", UbiDomain.ForType(typeof(DSNRubriqueGroupeNaturePaie)), PropList.DefaultPolicy.MakeResult(259));
            GroupeNatureDADSUProperty.SetIsResult();

            ClesEtLibelleProperty = new UbiProperty(this, "ClesEtLibelle", Kernel.Core.UbiString.Domain.Make(100, Kernel.Core.UbiString.Domain.CmpEnum.Exact, Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), PropList.DefaultPolicy.MakeResult(258));
            ClesEtLibelleProperty.SetIsResult();
            // Runs only after every descriptor has been assigned, so code placed in the hook can
            // use any of the property fields.
            ConstructorUserCode();
        }

        #endregion

        /// <summary>
        /// Renvoie une collection vide.
        /// </summary>
        public UbiList<IDSNGroupeSaisie> NewCollection()
        {
            // The cast succeeds only if the parameterless base call returns the list type built by
            // the five-argument override below. Any other collection type would raise
            // InvalidCastException here.
            return (UbiList<IDSNGroupeSaisie>)base.NewCollection();
        }

        #region Collection

        /// <summary>
        /// Crée une nouvelle collection en spécifiant les attributs.
        /// </summary>
        /// <param name="contents">Contenu de la collection.</param>
        /// <param name="sortExpressions">Expressions de tri.</param>
        /// <param name="sortBits">Bits de tri.</param>
        /// <param name="restrictingValues">Valeurs de restreinte à utiliser à la création.</param>
        /// <param name="readOnly">Indique si la collection est en lecture seule.</param>
        /// <returns>La nouvelle collection instanciée au bon type.</returns>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
       object[] restrictingValues, bool readOnly)
        {
            // Every collection built through this override is an UbiList<IDSNGroupeSaisie> bound
            // to this factory. The contents, sort expressions, sort bits, restricting values and
            // read-only flag are passed on unchanged.
            return new UbiList<IDSNGroupeSaisie>(this, contents, sortExpressions,
                                              sortBits, restrictingValues, readOnly);
        }
        #endregion

        /// <summary>
        /// Renvoie la clé d'enregistrement par défaut pour les objets métier de cette classe.
        /// </summary>
        /// <returns>Clé d'enregistrement.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Uses the same full-interface-name form as the collection thunks in the constructor,
            // for example "AlteTra.Model.DeclarationDSN.IDSNRubriqueSaisie" for the Rubriques
            // elements.
            return "AlteTra.Model.DeclarationDSN.IDSNGroupeSaisie";
        }

        /// <summary>
        /// Crée une instance de l'objet métier avec paramètres pour la persitance.
        /// Les propriétés sont restituées par un appel à CreateObject le moment venu.
        /// </summary>
        /// <param name="parent">Propriété d'association avec le parent dans la base.</param>
        /// <returns>L'objet créé.</returns>
        public override UbiSerializableObject CreateObject(object parent)
        {
            // Passes a null main manager, so this overload ends in the same exception as the
            // two-argument one.
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Crée une instance de l'objet métier avec paramètres pour la persitance.
        /// Cette méthode est appelé par les infrastructures et ne devrait pas être
        /// appeler manuellement.
        /// </summary>
        /// <param name="parent">Propriété d'association avec le parent dans la base.</param>
        /// <param name="mainManager">Main manager qui a le premier initier la création de cet objet. Parfois c'est l'objet de type MainManager lui-même et parfois c'est le Bag du MainManager et il font exactement la même chose.</param>
        /// <returns>L'objet créé.</returns>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // Both CreateObject overloads end here, so no object of this class is ever
            // instantiated through this factory; every such call fails with this message.
            throw new UbiException("Invalid call on model layer");
        }

        /// <summary>
        /// Has an empty body, so the last step of the constructor has no effect.
        /// </summary>
        private void ConstructorUserCode()
        {

        }
    }
}
