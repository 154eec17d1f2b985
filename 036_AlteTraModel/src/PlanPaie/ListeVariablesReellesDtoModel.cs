/*
 * Describes, as a factory, a DTO whose single property Liste holds a collection of
 * IVariableReelleDto elements. Construction registers that property and then calls an empty hook
 * for hand-written code. Collection requests produce typed UbiList objects. Object creation is
 * refused by throwing, and the one-argument overload forwards to the throwing one.
 */
#region Generated models

namespace AlteTra.Model.PlanPaie
{
    using System;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    
    public abstract class ListeVariablesReellesDtoModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        public readonly UbiProperty ListeProperty;
        
        protected ListeVariablesReellesDtoModel(string name, Type type)
            : base(name, type)
        {
            // MakeDomain wraps an element domain resolved from the interface name text, so that
            // string must stay equal to IVariableReelleDto's full name.
            this.ListeProperty = new UbiProperty(this, "Liste", Valdera.Kernel.Collections.UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariableReelleDto")));
			// Called last in the constructor, once ListeProperty is set.
			this.ConstructorUserCode();
        }
        /// <summary>
        /// Return a new (empty) collection of class ListeVariablesReellesDto
        /// </summary>
        /// <returns>A new (empty) collection of class ListeVariablesReellesDto</returns>
        public UbiList<IListeVariablesReellesDto> NewCollection() { return (UbiList<IListeVariablesReellesDto>) base.NewCollection();}
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Forwards contents, sort expressions, sort bits, restricting values and the read-only
            // flag unchanged, with this factory as the first argument.
            return new UbiList<IListeVariablesReellesDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Register me as the default implementation factory of my interface.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {return "AlteTra.Model.PlanPaie.IListeVariablesReellesDto";}
        
        public override UbiSerializableObject CreateObject(object parent)
        {
            return this.CreateObject(parent, null);
        }
        
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// Reached from both CreateObject overloads unless a subclass overrides this one.
			throw new UbiException("Invalid call on model layer");
		}
        
        #region User code - ListeVariablesReellesDto
          private void ConstructorUserCode() {
            
          }
        #endregion
    }
}
#endregion Generated models
