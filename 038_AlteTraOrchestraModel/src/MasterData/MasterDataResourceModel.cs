/*
 * Metadata for a stored reference-data file. It declares the stored columns with their domains and
 * a secondary key on Filename, and makes collections of this type come out typed as
 * UbiList<IMasterDataResource>.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.MasterData
{
	/// <summary>
	/// A stored reference-data file of the central store, one row per file name.
	/// </summary>
	[Serializable]
	public abstract class MasterDataResourceModel : PaieOrchestraTransactableModel
	{
		public readonly UbiProperty FilenameProperty;
		public readonly UbiProperty RawDataProperty;
		public readonly UbiProperty ResourceTimestampProperty;
		public readonly UbiProperty DsVersionProperty;

		protected MasterDataResourceModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "MasterDataResource")
		{
			// Filename is mandatory, at most 255 characters, uses CmpRaw comparison, and is the
			// only column of the secondary key.
			FilenameProperty = new UbiProperty(this, "Filename", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);
			// RawData is a memo domain, so the content is not limited to the string lengths used
			// elsewhere.
			RawDataProperty = new UbiProperty(this, "RawData", UbiMemo.Domain.Make(true));
			ResourceTimestampProperty = new UbiProperty(this, "ResourceTimestamp", UbiTimestamp.DefaultDomain);
			DsVersionProperty = new UbiProperty(this, "DsVersion", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Unique on the file name, which the manager's collection reads.
			MakeSecondaryKey(new UbiProperty[] { FilenameProperty }, true);
			// The table name equals the external name passed to the base constructor.
			TableName = "MasterDataResource";
		}

		public UbiList<IMasterDataResource> NewCollection()
		{
			// The cast expects base.NewCollection to yield the list built by the override below.
			return (UbiList<IMasterDataResource>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IMasterDataResource>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// This key names the IMasterDataResource interface, the same name used in the
			// manager's collection lookup "IMasterDataResource.IdxSecondaryKey(*)".
			return "AlteTra.Orchestra.Model.MasterData.IMasterDataResource";
		}
	}
}
