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
    /// Proxy for ListeProfilsModeles
    /// </summary>
    /// <remarks>Do not modify this class because it will automatically be regenerated (use split class modifications)</remarks>
    public  abstract class ListeProfilsModelesModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
    
        /// <summary>
        /// UbiProperty ListeProfilsModelesModel.CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;
               
        /// <summary>
        /// UbiProperty ListeProfilsModelesModel.LibelleProperty
        /// </summary>
        public readonly UbiProperty LibelleProperty;
               
        /// <summary>
        /// UbiProperty ListeProfilsModelesModel.ConditionAffectationProperty
        /// </summary>
        public readonly UbiProperty ConditionAffectationProperty;
               
        /// <summary>
        /// UbiProperty ListeProfilsModelesModel.ListeRubriquesProperty
        /// </summary>
        public readonly UbiProperty ListeRubriquesProperty;
               
        /// <summary>
        /// Constructor of ListeProfilsModelesModel
        /// </summary>
        protected ListeProfilsModelesModel(String name, Type type) : base( name, type)
        {
            // Code is Required, at most 40 characters.
            this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
            this.LibelleProperty = new UbiProperty( this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Optional condition text of up to 1024 characters; a profile carries only an
            // assignment condition, while each of its rubriques also has an application condition.
            this.ConditionAffectationProperty = new UbiProperty( this, "ConditionAffectation", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Resolves by name to the factory whose registration key is
            // IListeProfilsModeles_Rubriques, so each profile owns a Required list of those
            // rubrique entries.
            this.ListeRubriquesProperty = new UbiProperty( this, "ListeRubriques", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques")), UbiProperty.Flags.Required);
            // Runs once every property field is assigned.
            this.ConstructorUserCode();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles
        /// </summary>
        public UbiList<AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles> NewCollection()
        {
          // Depends on the override below returning a UbiList of IListeProfilsModeles.
          return ( UbiList<AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles>) base.NewCollection();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles
        /// </summary>
        public override UbiCollection NewCollection( Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        protected override String GetDefaultRegistrationKey()
        {
            // Must match any thunk that names this factory.
            return "AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles";
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent)
        {
            // Forwards with a null manager, ending in the same exception.
            return this.CreateObject( parent, null);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager)
        {
            // Concrete subclasses must override; the model layer never instantiates.
            throw new UbiException( "Invalid call on model layer");
        }
        private void ConstructorUserCode()
        {
        }
  
    }
    
 } 
