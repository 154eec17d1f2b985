/*
 * Defines the metadata for records that hold an integration's access and refresh tokens, an
 * ExpiresIn integer, an issue timestamp, site, state, journal and business identifiers, a
 * HasExpired flag, a Status enum value and the last error text. The constructor creates all twelve
 * descriptors in turn, sets the table name and then calls an empty hook. It declares no index,
 * secondary key or property reference. The NewCollection pair yields UbiList<IGacIntegration>, and
 * this class does no arithmetic between ExpiresIn and IssueDate.
 */
using System;
using Valdera.Script.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Dossier
{
	[System.Serializable]
	public abstract class GacIntegrationModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// The token fields hold credential strings, so a maintainer changing persistence or
		/// display of this model handles their values as well as their metadata.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty AccessTokenProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty RefreshTokenProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ExpiresInProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SiteIdProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty StateProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty HasExpiredProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IssueDateProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty JournalIdProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty BusinessNameProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty StatusProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty LastErrorProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty JournalNameProperty;

		protected GacIntegrationModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "GacIntegration")
		{
			// AccessToken, RefreshToken, SiteId, State and LastError share a 2048-character limit
			// and identical domain arguments. JournalId, BusinessName and JournalName use 255.
			// None of these strings is flagged Mandatory; only ExpiresIn, HasExpired and Status
			// carry that flag.
			AccessTokenProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AccessToken", Valdera.Kernel.Core.UbiString.Domain.Make(2048, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			RefreshTokenProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RefreshToken", Valdera.Kernel.Core.UbiString.Domain.Make(2048, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			// ExpiresIn uses the 32-bit integer domain and is Mandatory; nothing in this class
			// relates its value to IssueDate.
			ExpiresInProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ExpiresIn", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			SiteIdProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SiteId", Valdera.Kernel.Core.UbiString.Domain.Make(2048, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			StateProperty = new Valdera.Kernel.Meta.UbiProperty(this, "State", Valdera.Kernel.Core.UbiString.Domain.Make(2048, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			// HasExpired is the only property that combines Mandatory with Value, and the only one
			// passed to SetIsResult. That call must follow the assignment, because the field is
			// null before it.
			HasExpiredProperty = new Valdera.Kernel.Meta.UbiProperty(this, "HasExpired", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory | Valdera.Kernel.Meta.UbiProperty.Flags.Value);
			HasExpiredProperty.SetIsResult();
			// IssueDate uses UbiTimestamp rather than the UbiDate domain that the association
			// model uses for its dates; it is optional.
			IssueDateProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IssueDate", Valdera.Kernel.DateTime.UbiTimestamp.DefaultDomain);
			JournalIdProperty = new Valdera.Kernel.Meta.UbiProperty(this, "JournalId", Valdera.Kernel.Core.UbiString.Domain.Make(255, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			BusinessNameProperty = new Valdera.Kernel.Meta.UbiProperty(this, "BusinessName", Valdera.Kernel.Core.UbiString.Domain.Make(255, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			// The allowed Status values come from the GacIntegrationStatus enum through
			// MakeDomain, so adding, removing or renaming enum members changes what this property
			// accepts.
			StatusProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Status", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(GacIntegrationStatus), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			LastErrorProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LastError", Valdera.Kernel.Core.UbiString.Domain.Make(2048, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			JournalNameProperty = new Valdera.Kernel.Meta.UbiProperty(this, "JournalName", Valdera.Kernel.Core.UbiString.Domain.Make(255, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));

			// Set only after every property exists, matching the order used by the other models
			// here.
			TableName = "GacIntegration";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// Hides the base NewCollection with a typed return; the cast throws InvalidCastException
		/// if the base call yields another collection type.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IGacIntegration> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IGacIntegration>) base.NewCollection();
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IGacIntegration>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// The key is the interface's full name as a literal, so renaming or moving IGacIntegration
		/// without editing this string leaves the two out of step.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.IGacIntegration";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty hook, run last in the constructor after all twelve descriptors and the table
		/// settings are in place.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
