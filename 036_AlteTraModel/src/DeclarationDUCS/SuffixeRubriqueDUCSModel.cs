/*
 * Declares the suffix rows tied to a pay item, stored in table SuffixeRubriqueDUCS. Each row
 * carries the inherited boolean flags, plus a mandatory IdRubrique. The pay-item object is
 * resolved from that Id and exposed as a read-only property. The secondary key is on IdRubrique
 * alone.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.DeclarationDUCS
{
	[Serializable]
	public abstract class SuffixeRubriqueDUCSModel : SuffixeDUCSModel
	{		
		public readonly UbiProperty IdRubriqueProperty;
		public readonly UbiProperty RubriqueProperty;

		protected SuffixeRubriqueDUCSModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SuffixeRubriqueDUCS")
		{
			this.IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Found by primary-key lookup on IdRubrique and flagged ReadOnly. To change the link,
			// change IdRubrique.
			this.RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.ReadOnly);
		
			// Unlike the format-code suffix, InstanceId is not part of this key.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdRubriqueProperty }, true);
		
			this.IdRubriqueProperty.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			
			this.TableName = "SuffixeRubriqueDUCS";
			base.CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}
		
		/// <summary>
		/// Goes through UbiDomain rather than base, because SuffixeDUCSModel's hiding method would
		/// cast to UbiList&lt;ISuffixeDUCS&gt;, which is not this list type.
		/// </summary>
		public new UbiList<ISuffixeRubriqueDUCS> NewCollection()
		{
			return (UbiList<ISuffixeRubriqueDUCS>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISuffixeRubriqueDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS";
		}

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDUCSBaseStrings.ResourceManager;
        }
		#region Code utilisateur
		private void ConstructorUserCode()
		{			
		}
		#endregion		
	}
}
