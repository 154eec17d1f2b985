/*
 * Defines the metadata for ListeRubriques entries as an abstract factory. Its constructor binds
 * fourteen UbiProperty descriptors to the factory and then runs an empty hook. Five of them carry
 * Required: Code, Ordre, TypeRubrique, Sens and ModeCalcul. Ordre is the only integer property,
 * while Base and the four salary and employer rate and amount properties are 1024-sized string
 * domains. NewCollection builds typed lists of IListeRubriques, and both CreateObject overloads
 * end in an exception unless a subclass overrides the two-argument one.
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
    /// Proxy for ListeRubriques
    /// </summary>
    /// <remarks>Do not modify this class because it will automatically be regenerated (use split class modifications)</remarks>
    public  abstract class ListeRubriquesModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
    
        /// <summary>
        /// UbiProperty ListeRubriquesModel.CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.OrdreProperty
        /// </summary>
        public readonly UbiProperty OrdreProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.LibelleProperty
        /// </summary>
        public readonly UbiProperty LibelleProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.TypeRubriqueProperty
        /// </summary>
        public readonly UbiProperty TypeRubriqueProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.SensProperty
        /// </summary>
        public readonly UbiProperty SensProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.ModeCalculProperty
        /// </summary>
        public readonly UbiProperty ModeCalculProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.BaseProperty
        /// </summary>
        public readonly UbiProperty BaseProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.TauxSalarialProperty
        /// </summary>
        public readonly UbiProperty TauxSalarialProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.MontantSalarialProperty
        /// </summary>
        public readonly UbiProperty MontantSalarialProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.TauxPatronalProperty
        /// </summary>
        public readonly UbiProperty TauxPatronalProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.MontantPatronalProperty
        /// </summary>
        public readonly UbiProperty MontantPatronalProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.PlanPaieProperty
        /// </summary>
        public readonly UbiProperty PlanPaieProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.CodeAssietteProperty
        /// </summary>
        public readonly UbiProperty CodeAssietteProperty;
               
        /// <summary>
        /// UbiProperty ListeRubriquesModel.CodeTrancheProperty
        /// </summary>
        public readonly UbiProperty CodeTrancheProperty;
               
        /// <summary>
        /// Constructor of ListeRubriquesModel
        /// </summary>
        protected ListeRubriquesModel(String name, Type type) : base( name, type)
        {
            // All descriptors are built here with this as owner, since readonly fields can only be
            // assigned in the constructor. Code uses the three-argument string domain and the
            // Required flag.
            this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
            // Ordre uses the shared Int64Domain, so its values are 64-bit integers. It is
            // Required.
            this.OrdreProperty = new UbiProperty( this, "Ordre", UbiInteger.Int64Domain, UbiProperty.Flags.Required);
            this.LibelleProperty = new UbiProperty( this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // TypeRubrique, Sens and ModeCalcul are each tied to their own C# enum type through
            // typeof, and all three are Required.
            this.TypeRubriqueProperty = new UbiProperty( this, "TypeRubrique", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.TypeRubriqueEnum), false), UbiProperty.Flags.Required);
            this.SensProperty = new UbiProperty( this, "Sens", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.SensEnum), false), UbiProperty.Flags.Required);
            this.ModeCalculProperty = new UbiProperty( this, "ModeCalcul", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.ModeCalculEnum), false), UbiProperty.Flags.Required);
            // Base, TauxSalarial, MontantSalarial, TauxPatronal and MontantPatronal are all string
            // domains built with 1024 and the five-argument form, not numeric domains. Code that
            // reads them gets text.
            this.BaseProperty = new UbiProperty( this, "Base", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.TauxSalarialProperty = new UbiProperty( this, "TauxSalarial", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.MontantSalarialProperty = new UbiProperty( this, "MontantSalarial", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.TauxPatronalProperty = new UbiProperty( this, "TauxPatronal", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.MontantPatronalProperty = new UbiProperty( this, "MontantPatronal", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // PlanPaie is built with the same string-domain arguments as Libelle and is optional.
            this.PlanPaieProperty = new UbiProperty( this, "PlanPaie", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // CodeAssiette and CodeTranche use 40 like Code but the five-argument form without
            // Required, so they differ from Code in both respects.
            this.CodeAssietteProperty = new UbiProperty( this, "CodeAssiette", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CodeTrancheProperty = new UbiProperty( this, "CodeTranche", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Runs after all fourteen fields are assigned.
            this.ConstructorUserCode();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeRubriques
        /// </summary>
        public UbiList<AlteTra.Model.PlanPaie.Editions.IListeRubriques> NewCollection()
        {
          // The cast holds only when base.NewCollection returns the UbiList of IListeRubriques
          // produced by the override below; any other type throws InvalidCastException.
          return ( UbiList<AlteTra.Model.PlanPaie.Editions.IListeRubriques>) base.NewCollection();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeRubriques
        /// </summary>
        public override UbiCollection NewCollection( Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            // This factory becomes the list owner, and every argument passes through untouched.
            return new UbiList<AlteTra.Model.PlanPaie.Editions.IListeRubriques>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        protected override String GetDefaultRegistrationKey()
        {
            // The key names the IListeRubriques interface, not this abstract class.
            return "AlteTra.Model.PlanPaie.Editions.IListeRubriques";
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent)
        {
            // Delegates with a null manager. Because the call is virtual, a subclass override of
            // the two-argument method is the one that runs.
            return this.CreateObject( parent, null);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager)
        {
            // Object creation is refused here, so a concrete factory must override this overload
            // to produce instances.
            throw new UbiException( "Invalid call on model layer");
        }
        /// <summary>
        /// Empty private hook that the constructor calls last.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
  
    }
    
 } 
