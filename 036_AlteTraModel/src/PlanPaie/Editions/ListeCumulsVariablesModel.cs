/*
 * Defines the metadata for ListeCumulsVariables entries as an abstract factory. Its constructor
 * binds nine UbiProperty descriptors to the factory. Seven are Required, while Libelle and
 * PlanPaie are not. The four collection properties name their element domains by strings of the
 * registration-key form. The descriptors mirror ListeCumulsRubriquesModel, except that
 * IListeCumulsVariables_Variables replaces the rubrique element domain and TypeCumul and
 * MoisInitialisation appear in swapped order. List creation goes through the NewCollection
 * override, and object creation throws at this level.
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
    /// Proxy for ListeCumulsVariables
    /// </summary>
    /// <remarks>Do not modify this class because it will automatically be regenerated (use split class modifications)</remarks>
    public  abstract class ListeCumulsVariablesModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
    
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.LibelleProperty
        /// </summary>
        public readonly UbiProperty LibelleProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.ListeVariablesAdditionneesProperty
        /// </summary>
        public readonly UbiProperty ListeVariablesAdditionneesProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.ListeVariablesSoustraitesProperty
        /// </summary>
        public readonly UbiProperty ListeVariablesSoustraitesProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.ListeSousCumulsAdditionnesProperty
        /// </summary>
        public readonly UbiProperty ListeSousCumulsAdditionnesProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.ListeSousCumulsSoustraitsProperty
        /// </summary>
        public readonly UbiProperty ListeSousCumulsSoustraitsProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.MoisInitialisationProperty
        /// </summary>
        public readonly UbiProperty MoisInitialisationProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.TypeCumulProperty
        /// </summary>
        public readonly UbiProperty TypeCumulProperty;
               
        /// <summary>
        /// UbiProperty ListeCumulsVariablesModel.PlanPaieProperty
        /// </summary>
        public readonly UbiProperty PlanPaieProperty;
               
        /// <summary>
        /// Constructor of ListeCumulsVariablesModel
        /// </summary>
        protected ListeCumulsVariablesModel(String name, Type type) : base( name, type)
        {
            // The descriptors are created with this as owner inside the constructor because the
            // fields are readonly. Code gets the three-argument string domain plus Required, while
            // Libelle uses the five-argument form without the flag.
            this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
            this.LibelleProperty = new UbiProperty( this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // ListeVariablesAdditionnees and ListeVariablesSoustraites share the element-domain
            // name IListeCumulsVariables_Variables. Both change together if that string is edited.
            this.ListeVariablesAdditionneesProperty = new UbiProperty( this, "ListeVariablesAdditionnees", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables_Variables")), UbiProperty.Flags.Required);
            this.ListeVariablesSoustraitesProperty = new UbiProperty( this, "ListeVariablesSoustraites", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables_Variables")), UbiProperty.Flags.Required);
            // The sub-cumulative lists name the same IListeCumuls_SousCumuls domain as the
            // matching properties in ListeCumulsRubriquesModel.
            this.ListeSousCumulsAdditionnesProperty = new UbiProperty( this, "ListeSousCumulsAdditionnes", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls")), UbiProperty.Flags.Required);
            this.ListeSousCumulsSoustraitsProperty = new UbiProperty( this, "ListeSousCumulsSoustraits", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls")), UbiProperty.Flags.Required);
            // MoisInitialisation is created before TypeCumul here, the reverse of
            // ListeCumulsRubriquesModel. Both use enum domains from MoisEnum and TypeScaleEnum and
            // are Required.
            this.MoisInitialisationProperty = new UbiProperty( this, "MoisInitialisation", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.MoisEnum), false), UbiProperty.Flags.Required);
            this.TypeCumulProperty = new UbiProperty( this, "TypeCumul", UbiCSharpEnum.Domain.MakeDomain( typeof( AlteTra.Model.PlanPaie.TypeScaleEnum), false), UbiProperty.Flags.Required);
            // PlanPaie is text built like Libelle rather than a link to another model.
            this.PlanPaieProperty = new UbiProperty( this, "PlanPaie", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The hook runs last, so every descriptor field is already set when it executes.
            this.ConstructorUserCode();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables
        /// </summary>
        public UbiList<AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables> NewCollection()
        {
          // The result of base.NewCollection is cast to the typed list. This holds only when that
          // call yields the UbiList of IListeCumulsVariables built by the override below;
          // otherwise it throws InvalidCastException.
          return ( UbiList<AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables>) base.NewCollection();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables
        /// </summary>
        public override UbiCollection NewCollection( Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            // Builds the typed list with this factory as owner and hands over contents, sort
            // expressions, sort bits, restricting values and the read-only flag as received.
            return new UbiList<AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        protected override String GetDefaultRegistrationKey()
        {
            // Returns the full name of the IListeCumulsVariables interface, in the same string
            // form used for the thunks above.
            return "AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables";
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent)
        {
            // Supplies null for the manager and dispatches virtually to the two-argument overload.
            return this.CreateObject( parent, null);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager)
        {
            // Unless a subclass overrides this method, every object creation through this factory
            // ends here.
            throw new UbiException( "Invalid call on model layer");
        }
        /// <summary>
        /// Empty private hook, invoked once at the end of the constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
  
    }
    
 } 
