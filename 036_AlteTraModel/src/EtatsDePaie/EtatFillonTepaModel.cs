using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.EtatsDePaie
{
	/// <summary>
	/// Abstract part of EtatFillonTepaModel class.
	/// </summary>
	[Serializable]
	public abstract class EtatFillonTepaModel : AlteTra.Model.Main.PaieTransactableModel
	{
		
		#region public UbiProperty DebutPeriodeProperty
		///<summary>
		/// Accessor for DebutPeriode property.
		///</summary>
		public readonly UbiProperty DebutPeriodeProperty;

		
		#endregion //public UbiProperty DebutPeriodeProperty
		
		#region public UbiProperty FinPeriodeProperty
		///<summary>
		/// Accessor for FinPeriode property.
		///</summary>
		public readonly UbiProperty FinPeriodeProperty;

		
		#endregion //public UbiProperty FinPeriodeProperty
		
		#region public UbiProperty FichierPdfProperty
		///<summary>
		/// Accessor for FichierPdf property.
		///</summary>
		public readonly UbiProperty FichierPdfProperty;

		
		#endregion //public UbiProperty FichierPdfProperty
		
		#region public UbiProperty TypeEtatFillonTepaProperty
		///<summary>
		/// Accessor for TypeEtatFillonTepa property.
		///</summary>
		public readonly UbiProperty TypeEtatFillonTepaProperty;

		
		#endregion //public UbiProperty TypeEtatFillonTepaProperty
		
		/// <summary>
		/// Constructor for abstract Model.
		/// </summary>
		protected EtatFillonTepaModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "EtatFillonTepa")
		{
			// Both period bounds are required because they form part of the secondary key declared
			// below.
			this.DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.NotNull);
			this.FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.NotNull);
			// The PDF is stored as a byte array and is the only optional field. It is also
			// registered below as sensitive data.
			this.FichierPdfProperty = new UbiProperty(this, "FichierPdf", UbiByteArray.Domain.Make(true));
			// The statement type comes from a C# enum and is required because it is the third
			// column of the secondary key.
			this.TypeEtatFillonTepaProperty = new UbiProperty(this, "TypeEtatFillonTepa", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.EtatsDePaie.TypeEtatFillonTepaEnum), false), UbiProperty.Flags.NotNull);
			// End date, start date and type together form the secondary key, with the end date
			// first. Passing true on this line presumably makes that combination unique, so only
			// one stored statement exists per period and type.
			this.MakeSecondaryKey(new UbiProperty[]{this.FinPeriodeProperty, this.DebutPeriodeProperty, this.TypeEtatFillonTepaProperty}, true);
			// The table name is set explicitly and matches the name passed to the base
			// constructor.
			base.TableName = "EtatFillonTepa";
			this.CanHaveFactoryPatcher = false;
			// This call comes after FichierPdfProperty is assigned, because the override adds that
			// property. If it were called earlier, a null property would be registered.
			this.AddGdprProperties();
			ConstructorUserCode();
		}
		
		/// <summary>
		/// This registers which stored fields hold personal data for the GDPR handling in the base
		/// model.
		/// </summary>
		protected override void AddGdprProperties()
		{
			// The base list is kept and this model adds to it.
			base.AddGdprProperties ();
			// Only the PDF is marked, at Level3. The dates and the type are not treated as
			// personal data.
			this.GdprProperties.Add (new AlteTra.Model.Main.GdprProperty (FichierPdfProperty, AlteTra.Model.Main.GdprLevel.Level3));
		}

		/// <summary>
		/// Create a collection of IEtatFillonTepa objects.
		/// </summary>
		public UbiList<IEtatFillonTepa> NewCollection()
		{
			// The cast depends on the overload below returning this typed list.
			return (UbiList<IEtatFillonTepa>) base.NewCollection();
		}

		/// <summary>
		/// Create a collection of IEtatFillonTepa compatible objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// The base factory calls this override, so it decides the element type of collections
			// built from this model.
			return new UbiList<IEtatFillonTepa>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Get the default registration key.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The interface name is the registration key, so renaming it breaks lookups of the
			// concrete model.
			return "AlteTra.Model.EtatsDePaie.IEtatFillonTepa";
		}

		/// <summary>
		/// Get the ResourceManager for the object.
		/// </summary>
		/// <returns>An instance of UbiResourceManager.</returns>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Localised texts for this model come from the shared EtatsDePaie string resources.
			return AlteTra.Model.EtatsDePaie.EtatsDePaieBaseStrings.ResourceManager;
		}
		
		/// <summary>
		/// Customize constructor of EtatFillonTepaModel in user domain layers.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		
	}
	
}
