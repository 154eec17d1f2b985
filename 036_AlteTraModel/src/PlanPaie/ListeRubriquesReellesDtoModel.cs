/*
 * Defines the metadata factory for a DTO with one property, Liste, whose values are a collection
 * of IRubriqueReelleDto items. The constructor registers that property and then runs an empty hook
 * for hand-written code. Collections of this DTO come out as typed UbiList instances. Both
 * CreateObject overloads end in an exception, so instances are not created through this class
 * itself.
 */
#region Generated models

namespace AlteTra.Model.PlanPaie
{
    using System;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    
    public abstract class ListeRubriquesReellesDtoModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        public readonly UbiProperty ListeProperty;
        
        protected ListeRubriquesReellesDtoModel(string name, Type type)
            : base(name, type)
        {
            // The element type is given as the interface's full name in a string, so renaming
            // IRubriqueReelleDto without updating this text breaks the link.
            this.ListeProperty = new UbiProperty(this, "Liste", Valdera.Kernel.Collections.UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubriqueReelleDto")));
			// Runs after the property is assigned, so hook code can already read ListeProperty.
			this.ConstructorUserCode();
        }
        /// <summary>
        /// Return a new (empty) collection of class ListeRubriquesReellesDto
        /// </summary>
        /// <returns>A new (empty) collection of class ListeRubriquesReellesDto</returns>
        public UbiList<IListeRubriquesReellesDto> NewCollection() { return (UbiList<IListeRubriquesReellesDto>) base.NewCollection();}
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every argument is passed to the list constructor unchanged, with this factory as the
            // first argument.
            return new UbiList<IListeRubriquesReellesDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Register me as the default implementation factory of my interface.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {return "AlteTra.Model.PlanPaie.IListeRubriquesReellesDto";}
        
        public override UbiSerializableObject CreateObject(object parent)
        {
            // Passing null as the manager routes this overload into the one below, so it throws as
            // well.
            return this.CreateObject(parent, null);
        }
        
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			throw new UbiException("Invalid call on model layer");
		}
        
        #region User code - ListeRubriquesReellesDto
          private void ConstructorUserCode() {
            
          }
        #endregion
    }
}
#endregion Generated models
