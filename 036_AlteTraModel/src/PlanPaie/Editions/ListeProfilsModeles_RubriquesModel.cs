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
    /// Proxy for ListeProfilsModeles_Rubriques
    /// </summary>
    /// <remarks>Do not modify this class because it will automatically be regenerated (use split class modifications)</remarks>
    public  abstract class ListeProfilsModeles_RubriquesModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
    
        /// <summary>
        /// UbiProperty ListeProfilsModeles_RubriquesModel.CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;
               
        /// <summary>
        /// UbiProperty ListeProfilsModeles_RubriquesModel.LibelleProperty
        /// </summary>
        public readonly UbiProperty LibelleProperty;
               
        /// <summary>
        /// UbiProperty ListeProfilsModeles_RubriquesModel.ConditionAffectationProperty
        /// </summary>
        public readonly UbiProperty ConditionAffectationProperty;
               
        /// <summary>
        /// UbiProperty ListeProfilsModeles_RubriquesModel.ConditionApplicationProperty
        /// </summary>
        public readonly UbiProperty ConditionApplicationProperty;
               
        /// <summary>
        /// Constructor of ListeProfilsModeles_RubriquesModel
        /// </summary>
        protected ListeProfilsModeles_RubriquesModel(String name, Type type) : base( name, type)
        {
            // Code is Required, at most 40 characters.
            this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
            this.LibelleProperty = new UbiProperty( this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Assignment condition is free text of up to 1024 characters and is optional.
            this.ConditionAffectationProperty = new UbiProperty( this, "ConditionAffectation", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Application condition has the same 1024-character optional shape as the assignment
            // condition, and the two are kept separately per rubrique.
            this.ConditionApplicationProperty = new UbiProperty( this, "ConditionApplication", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.Cmp, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Runs after all four properties are set.
            this.ConstructorUserCode();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques
        /// </summary>
        public UbiList<AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques> NewCollection()
        {
          // Valid only while the override below builds a UbiList of
          // IListeProfilsModeles_Rubriques.
          return ( UbiList<AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques>) base.NewCollection();
        }
        /// <summary>
        /// NewCollection of type List of AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques
        /// </summary>
        public override UbiCollection NewCollection( Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        protected override String GetDefaultRegistrationKey()
        {
            // ListeProfilsModelesModel resolves its ListeRubriques domain through a thunk with
            // exactly this string, so the two must change together.
            return "AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles_Rubriques";
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent)
        {
            // Passes a null manager and so reaches the throwing overload.
            return this.CreateObject( parent, null);
        }
        /// <summary>
        /// Do not use: for internal use only
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager)
        {
            // The model layer does not create objects; subclasses must override.
            throw new UbiException( "Invalid call on model layer");
        }
        private void ConstructorUserCode()
        {
        }
  
    }
    
 } 
