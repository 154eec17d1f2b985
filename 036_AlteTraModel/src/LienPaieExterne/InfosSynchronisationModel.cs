/*
 * Describes the metadata of the synchronisation record stored in table InfosSynchronisation: the
 * pay folder it belongs to, when the last synchronisation ran, and the last business date sent.
 * The constructor declares the properties, fixes the table name and disables factory patching. The
 * collection and registration overrides tie the model to its IInfosSynchronisation interface and
 * to the shared external-pay resource strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.LienPaieExterne
{
	[Serializable]	
	public abstract class InfosSynchronisationModel : PaieTransactableModel
	{

		public readonly UbiProperty IdDossierPaieProperty;
		public readonly UbiProperty DateDerniereSynchroProperty;
		public readonly UbiProperty DerniereDateMetierEnvoyeeProperty;

		protected InfosSynchronisationModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "InfosSynchronisation") 
		{

			IdDossierPaieProperty = new UbiProperty(this, "IdDossierPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.Persistent);
			DateDerniereSynchroProperty = new UbiProperty(this, "DateDerniereSynchro", UbiTimestamp.NotNullableDomain, UbiProperty.Flags.Persistent);
			// Created without UbiProperty.Flags.Persistent, unlike the two properties above, and
			// with a date domain rather than the non-nullable timestamp domain.
			DerniereDateMetierEnvoyeeProperty = new UbiProperty(this, "DerniereDateMetierEnvoyee", UbiDate.DefaultDomain);

			TableName="InfosSynchronisation";

			CanHaveFactoryPatcher =false;
			ConstructorUserCode();
		}


		/// <summary>
		/// Casts the base result to UbiList&lt;IInfosSynchronisation&gt;, the type the override
		/// below creates; both must name the same element type for the cast to succeed.
		/// </summary>
		public UbiList<IInfosSynchronisation> NewCollection()
		{
			return (UbiList<IInfosSynchronisation>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IInfosSynchronisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.LienPaieExterne.IInfosSynchronisation";
		}

		public override ResourceManager GetResourceManager()
		{
			return LienPaieExterneBaseStrings.ResourceManager;
		} 

		private void ConstructorUserCode()
		{
		}

	}
}
