/*
 * Defines the metadata for ListeCumulsRubriques entries as an abstract factory. Its constructor
 * builds nine UbiProperty descriptors bound to the factory. Seven carry the Required flag, while
 * Libelle and PlanPaie use the five-argument string domain without it. Four of the properties are
 * collections whose element domains are named by strings of the same form as the key
 * GetDefaultRegistrationKey returns. Typed lists come from the overridden NewCollection. Both
 * CreateObject overloads end in an exception unless a subclass overrides the two-argument form.
 */
using System;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie.Editions
{
    /// <summary>
    /// Proxy for ListeCumulsRubriques
    /// </summary>
    /// <remarks>Do not modify this class because it will automatically be regenerated (use split class modifications)</remarks>
    public  abstract class ListeCumulsRubriquesModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
    
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.LibelleProperty
        /// </summary>
        public readonly UbiProperty LibelleProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.ListeRubriquesAdditionneesProperty
        /// </summary>
        public readonly UbiProperty ListeRubriquesAdditionneesProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.ListeRubriquesSoustraitesProperty
        /// </summary>
        public readonly UbiProperty ListeRubriquesSoustraitesProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.ListeSousCumulsAdditionnesProperty
        /// </summary>
        public readonly UbiProperty ListeSousCumulsAdditionnesProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.ListeSousCumulsSoustraitsProperty
        /// </summary>
        public readonly UbiProperty ListeSousCumulsSoustraitsProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.TypeCumulProperty
        /// </summary>
        public readonly UbiProperty TypeCumulProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.MoisInitialisationProperty
        /// </summary>
        public readonly UbiProperty MoisInitialisationProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsRubriquesModel.PlanPaieProperty
        /// </summary>
        public readonly UbiProperty PlanPaieProperty;
               
        /// <summary>
        /// Constructor of ListeCumulsRubriquesModel
        /// </summary>
        protected ListeCumulsRubriquesModel(String name, Type type) : base( name, type)
        {
            // Each descriptor gets this as its first argument, which ties it to this factory
            // instance. The fields are readonly, so the constructor is the only place they can be
            // assigned.
            this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
            this.LibelleProperty = new UbiProperty( this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // ListeRubriquesAdditionnees and ListeRubriquesSoustraites name the same element
            // domain through a UbiDomainThunk string rather than a type. Editing that string
            // changes what both collections hold.
            this.ListeRubriquesAdditionneesProperty = new UbiProperty( this, "ListeRubriquesAdditionnees", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques_Rubriques")), UbiProperty.Flags.Required);
            this.ListeRubriquesSoustraitesProperty = new UbiProperty( this, "ListeRubriquesSoustraites", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques_Rubriques")), UbiProperty.Flags.Required);
            // Both sub-cumulative lists name IListeCumuls_SousCumuls, the same element domain that
            // ListeCumulsVariablesModel uses. A change to that shared domain affects both models.
            this.ListeSousCumulsAdditionnesProperty = new UbiProperty( this, "ListeSousCumulsAdditionnes", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls")), UbiProperty.Flags.Required);
            this.ListeSousCumulsSoustraitsProperty = new UbiProperty( this, "ListeSousCumulsSoustraits", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls")), UbiProperty.Flags.Required);
            // These enum domains are built from the C# enum types passed to typeof. TypeCumul
            // takes its values from TypeScaleEnum, and MoisInitialisation takes them from
            // MoisEnum.
            this.TypeCumulProperty = new UbiProperty( this, "TypeCumul", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.TypeScaleEnum), false), UbiProperty.Flags.Required);
            this.MoisInitialisationProperty = new UbiProperty( this, "MoisInitialisation", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.MoisEnum), false), UbiProperty.Flags.Required);
            // PlanPaie is a plain string domain built with the same arguments as Libelle, not a
            // reference to another model.
            this.PlanPaieProperty = new UbiProperty( this, "PlanPaie", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // This runs after every descriptor is assigned, so code placed in the hook can read
            // all nine fields.
            this.ConstructorUserCode();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques
        /// </summary>
        public UbiList<AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques> NewCollection()
        {
          // The cast succeeds only if the base method returns a UbiList of IListeCumulsRubriques,
          // such as the list the override below builds. Any other collection type throws
          // InvalidCastException here.
          return ( UbiList<AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques>) base.NewCollection();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques
        /// </summary>
        public override UbiCollection NewCollection( Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            // Every argument is forwarded unchanged, with this as the owning factory. Sorting,
            // restriction and read-only handling therefore belong to UbiList.
            return new UbiList<AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        protected override String GetDefaultRegistrationKey()
        {
            // The key is the full name of the I-prefixed interface in this namespace, not of this
            // class.
            return "AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques";
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent)
        {
            // Passes a null manager to the two-argument overload. Because that call is virtual, a
            // subclass override of it is reached instead of the exception below.
            return this.CreateObject( parent, null);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager)
        {
            // Any call that reaches this implementation fails, so this factory cannot produce
            // instances by itself.
            throw new UbiException( "Invalid call on model layer");
        }
        /// <summary>
        /// Empty private hook called at the end of the constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
  
    }
    
 } 
