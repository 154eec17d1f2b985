using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using System.Resources;
using AlteTra.Model.PlanPaie;


namespace AlteTra.Model.ImportPaie
{
	/// <summary>
	/// Source class for the collection BulletinRubriqueImport
	/// </summary>
	[Serializable()]
	public abstract class BulletinRubriqueImportModel : DonneeImportModel
	{

		#region UbiProperty definitions

		/// <summary>
		/// UbiProperty codeRubrique
		/// </summary>
		public readonly UbiProperty CodeRubriqueProperty;
		/// <summary>
		/// UbiProperty base
		/// </summary>
		public readonly UbiProperty BaseProperty;
		/// <summary>
		/// UbiProperty tauxSalarial
		/// </summary>
		public readonly UbiProperty TauxSalarialProperty;
		/// <summary>
		/// UbiProperty valeurSalariale
		/// </summary>
		public readonly UbiProperty ValeurSalarialeProperty;
		/// <summary>
		/// UbiProperty tauxPatronal
		/// </summary>
		public readonly UbiProperty TauxPatronalProperty;
		/// <summary>
		/// UbiProperty sensRubrique
		/// </summary>
		public readonly UbiProperty SensRubriqueProperty;
		/// <summary>
		/// UbiProperty valeurPatronale
		/// </summary>
		public readonly UbiProperty ValeurPatronaleProperty;
		/// <summary>
		/// UbiProperty libelleRubrique
		/// </summary>
		public readonly UbiProperty LibelleRubriqueProperty;
		/// <summary>
		/// UbiProperty typeRubrique
		/// </summary>
		public readonly UbiProperty TypeRubriqueProperty;
		/// <summary>
		/// UbiProperty idBulletinImport
		/// </summary>
		public readonly UbiProperty IdBulletinImportProperty;
		#endregion

		#region Constructors

		/// <summary>
		/// Ubiquis constructor. Don't use.
		/// </summary>
		/// <param name="world">world</param>
		/// <param name="type">type</param>
		/// <param name="name">name</param>
		protected BulletinRubriqueImportModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "BulletinRubriqueImport")
		{
			// Rubric code: at most 15 characters, exact comparison; it also carries the raw flag
			// value 256, which the named Flags members used elsewhere do not cover.
			CodeRubriqueProperty = new UbiProperty(this,
												"CodeRubrique",
												UbiString.Domain.Make(15,
												UbiString.Domain.CmpEnum.PreciseCmp,
												UbiString.Domain.CharConstraintEnum.Unrestricted,
												false, true),
												UbiProperty.Flags.ReadOnly);
			// The base uses its own decimal domain; rates use 10 digits and values 20, all with 5
			// decimals.
			BaseProperty = new UbiProperty(this, "Base", UbiDecimal.Domain.Make(20, 5, true, "DecimalBase"));
			TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiDecimal.Domain.Make(10, 5, true, "DecimalTaux"));
			ValeurSalarialeProperty = new UbiProperty(this, "ValeurSalariale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiDecimal.Domain.Make(10, 5, true, "DecimalTaux"));
			// The true argument, which DSIJRevenu's TypeRevenu passes as false, is set here for
			// both enums SensRubrique and TypeRubrique.
			SensRubriqueProperty = new UbiProperty(this,
													"SensRubrique",
													UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.SensEnum), true));
			ValeurPatronaleProperty = new UbiProperty(this, "ValeurPatronale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			LibelleRubriqueProperty = new UbiProperty(this,
												"LibelleRubrique",
												UbiString.Domain.Make(100,
												UbiString.Domain.CmpEnum.PreciseCmp,
												UbiString.Domain.CharConstraintEnum.Unrestricted,
												false, true));
			TypeRubriqueProperty = new UbiProperty(this,
													"TypeRubrique",
													UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeRubriqueEnum), true));
			// Every imported line must carry the id of its imported payslip.
			IdBulletinImportProperty = new UbiProperty(this, "IdBulletinImport", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			TableName = "BulletinRubriqueImport";
			_constructorUserCode();
		}
		#endregion

		#region Generation collections

		/// <summary>
		/// Gets a new empty collection of typed IBulletinRubriqueImport.
		/// </summary>
		/// <returns>Empty collection of IBulletinRubriqueImport.</returns>
		public UbiList<IBulletinRubriqueImport> NewCollection()
		{
			// Retypes the list built by the override below.
			return (UbiList<IBulletinRubriqueImport>)(object)base.NewCollection();
		}

		/// <summary>
		/// Gets a new typed collection of typed IBulletinRubriqueImport, filled in with contents.
		/// </summary>
		/// <param name="contents">collection contents prototype</param>
		/// <param name="sortExpressions">collection sort expressions</param>
		/// <param name="sortBits">bit flags defining sorting order and null handling</param>
		/// <param name="restrictingValues">collection restrictingValues</param>
		/// <param name="readOnly">collection readOnly flag</param>
		/// <returns>collection of IBulletinRubriqueImport containing contents.</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IBulletinRubriqueImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region BulletinRubriqueImport Registration.

		/// <summary>
		/// Gets the default BulletinRubriqueImport registration key.
		/// </summary>
		/// <returns>Default registration key for BulletinRubriqueImport typed interface.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// Must match the typed interface's full name for registration lookups.
			return "AlteTra.Model.ImportPaie.IBulletinRubriqueImport";
		}
		#endregion

		#region Resources

		/// <summary>
		/// Retrieve the BulletinRubriqueImport resource manager.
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
