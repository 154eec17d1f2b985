/*
 * Declares the suffix rows attached to one format code, stored in table SuffixeFormatCodeDUCS.
 * Each row carries the inherited boolean flags, plus a mandatory IdFormatCodeDUCS and the resolved
 * format object. Its secondary key (IdFormatCodeDUCS, InstanceId) is what FormatCodeDUCSModel's
 * SuffixesCodeDUCS collection searches with a wildcard on InstanceId.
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
	public abstract class SuffixeFormatCodeDUCSModel : SuffixeDUCSModel
	{		
		public readonly UbiProperty IdFormatCodeDUCSProperty;
		public readonly UbiProperty FormatCodeDUCSProperty;

		protected SuffixeFormatCodeDUCSModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SuffixeFormatCodeDUCS")
		{
			this.IdFormatCodeDUCSProperty = new UbiProperty(this, "IdFormatCodeDUCS", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Resolves the parent format through a primary-key lookup on IdFormatCodeDUCS. The
			// domain is the generic UbiBaseObject, not a typed thunk.
			this.FormatCodeDUCSProperty = new UbiProperty(this, "FormatCodeDUCS", UbiBaseObject.DefaultDomain, "IFormatCodeDUCS.IdxPrimaryKey(IdFormatCodeDUCS)", UbiProperty.Flags.Mandatory);
		
			// The parent Id is placed first in the key so that a lookup by format Id alone can
			// match all its suffixes.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdFormatCodeDUCSProperty, this.InstanceIdProperty }, true);
		
			this.IdFormatCodeDUCSProperty.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			
			this.TableName = "SuffixeFormatCodeDUCS";
			base.CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}
		
		/// <summary>
		/// Calls through UbiDomain to skip SuffixeDUCSModel's hiding method, which casts to
		/// UbiList&lt;ISuffixeDUCS&gt;. A UbiList&lt;ISuffixeFormatCodeDUCS&gt; is a different
		/// generic class type, so that cast would throw.
		/// </summary>
		public new UbiList<ISuffixeFormatCodeDUCS> NewCollection()
		{
			return (UbiList<ISuffixeFormatCodeDUCS>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISuffixeFormatCodeDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS";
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
