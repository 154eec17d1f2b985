using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using System.Resources;

namespace AlteTra.Model.ImportPaie
{
	/// <summary>
	/// Source class for the collection EtablissementAdresseImport
	/// </summary>
	[Serializable()]
	public abstract class EtablissementAdresseImportModel : AdresseImportModel
	{

		#region UbiProperty definitions

		/// <summary>
		/// UbiProperty codeEtablissement
		/// </summary>
		public readonly UbiProperty CodeEtablissementProperty;
		#endregion

		#region Constructors

		/// <summary>
		/// Ubiquis constructor. Don't use.
		/// </summary>
		/// <param name="world">world</param>
		/// <param name="type">type</param>
		/// <param name="name">name</param>
		protected EtablissementAdresseImportModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "EtablissementAdresseImport")
		{
			// Establishment code: at most 15 characters, exact comparison, any characters.
			CodeEtablissementProperty = new UbiProperty(this,
												"CodeEtablissement",
												UbiString.Domain.Make(15,
												UbiString.Domain.CmpEnum.PreciseCmp,
												UbiString.Domain.CharConstraintEnum.Unrestricted,
												false, true));
			// Only the table name and this code are declared here; the other address columns come
			// from the base model.
			TableName = "EtablissementAdresseImport";
			_constructorUserCode();
		}
		#endregion

		#region Generation collections

		/// <summary>
		/// Gets a new empty collection of typed IEtablissementAdresseImport.
		/// </summary>
		/// <returns>Empty collection of IEtablissementAdresseImport.</returns>
		public UbiList<IEtablissementAdresseImport> NewCollection()
		{
			// The override below builds the typed list; the cast only retypes it.
			return (UbiList<IEtablissementAdresseImport>)(object)base.NewCollection();
		}

		/// <summary>
		/// Gets a new typed collection of typed IEtablissementAdresseImport, filled in with contents.
		/// </summary>
		/// <param name="contents">collection contents prototype</param>
		/// <param name="sortExpressions">collection sort expressions</param>
		/// <param name="sortBits">bit flags defining sorting order and null handling</param>
		/// <param name="restrictingValues">collection restrictingValues</param>
		/// <param name="readOnly">collection readOnly flag</param>
		/// <returns>collection of IEtablissementAdresseImport containing contents.</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IEtablissementAdresseImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region EtablissementAdresseImport Registration.

		/// <summary>
		/// Gets the default EtablissementAdresseImport registration key.
		/// </summary>
		/// <returns>Default registration key for EtablissementAdresseImport typed interface.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// Must match the typed interface's full name for registration lookups.
			return "AlteTra.Model.ImportPaie.IEtablissementAdresseImport";
		}
		#endregion

		#region Resources

		/// <summary>
		/// Retrieve the EtablissementAdresseImport resource manager.
		/// </summary>
		/// <returns>The resource manager for all ImportPaie.Resources.*BaseStrings.</returns>

		public override ResourceManager GetResourceManager()
		{
			return ImportPaieBaseStrings.ResourceManager;
		}
		#endregion
		private void _constructorUserCode() { }
	}
}
