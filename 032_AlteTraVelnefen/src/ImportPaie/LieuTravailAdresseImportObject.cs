/*
 * Imports the address of a work place. It is a sealed subclass of the abstract address import that
 * adds a `CodeLieuTravail` field and supplies the factory, context and find or create steps the
 * base leaves out. `TrouvePaieObject` returns the parent's `Adresse` when the parent is an
 * `ILieuTravail`. `CreatePaieObject` makes a new `ITiersAdresse` linked to the parent's
 * `InstanceId`. The inherited `RemplitPaieObject` then copies the address fields.
 * `VerifiePrimaryKey` always returns true, so no imported field is required.
 */
#pragma warning disable 108 // disable the warning about 'new' reserved word.
#pragma warning disable 1591 // Disable the "missing comment" warning
using ENT_LOC = global::AlteTra.Model.ImportPaie.LieuTravailAdresseImportModel; 
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Model = AlteTra.Model;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Concrete implementation of the <see cref="AlteTra.Model.ImportPaie.ILieuTravailAdresseImportModel" />
	/// </summary>
	[Serializable]
	public sealed partial class LieuTravailAdresseImportObject : AdresseImportObject, global::AlteTra.Model.ImportPaie.ILieuTravailAdresseImport
	{
		#region Nested Classes
		[Serializable]
		public sealed partial class Factory : global::AlteTra.Model.ImportPaie.LieuTravailAdresseImportModel
		{
			internal Factory(global::AlteTra.Model.Main.PaieModel model) : base(model, typeof(LieuTravailAdresseImportObject), "ILieuTravailAdresseImport")
			{
				#region Constructor User Code #3
				#endregion

				// Sets the `Context` that the abstract base factory lacks; the base's
				// `_getFactoryContext` cast also resolves to this object.
				Context = new LieuTravailAdresseImportObject.Factory.FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// The constructor is private, so the factory is the only creator.
				return new LieuTravailAdresseImportObject(this, mainMng);
			}

			public sealed partial class FactoryContext : AdresseImportObject.Factory.FactoryContext
			{
				#region FactoryContext Constructor User Code
				#endregion

				/// <summary>
				/// Passing a `LieuTravailAdresseImportModel` to the base context constructor
				/// compiles, so that model converts to `AdresseImportModel`.
				/// </summary>
				internal FactoryContext(global::AlteTra.Model.ImportPaie.LieuTravailAdresseImportModel model) : base(model)
				{
					_factoryContextConstructorUserCode();
				}

				#region Model
				/// <summary>
				/// Returns the meta-data information for this class type. 
				/// This information can then be used to manipulate the object using reflection.
				/// </summary>
				public new global::AlteTra.Model.ImportPaie.LieuTravailAdresseImportModel Model
				{
					get { return (global::AlteTra.Model.ImportPaie.LieuTravailAdresseImportModel)base.Model; }
				}
				#endregion

				partial void _factoryContextConstructorUserCode();
			}
		}
		#endregion Nested Classes

		#region Constructors

		private LieuTravailAdresseImportObject(global::AlteTra.Model.ImportPaie.LieuTravailAdresseImportModel model, UbiMainManager mainMng) : base(model, mainMng)
		{
			_constructorUserCode();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Code lieu de travail
		/// </summary>
		public string CodeLieuTravail
		{
			get { return StringPropertyValue(_getModel().CodeLieuTravailProperty); }
			set { SetStringPropertyValue(_getModel().CodeLieuTravailProperty, value);}
		}
		#endregion
		#region Property Handling
		/// <summary>
		/// A separate private helper from the base's: both cast the same factory, this one to the
		/// work-place model so `CodeLieuTravailProperty` is reachable.
		/// </summary>
		private ENT_LOC _getModel()
		{
			return (ENT_LOC)GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)GetFactory().Context;
		}
		#endregion // Property Handling
		#region Additional Partial Definitions
		// Define Class Additional Members Here:
		partial void _constructorUserCode();
		#endregion

		#region PaieTransactable
		/// <summary>
		/// Vérification de la clé primaire des objets importés
		/// </summary>
		/// <returns>true</returns>
		protected override bool VerifiePrimaryKey()
		{
			// No key check: every imported work-place address is accepted.
			return true;
		}
		
		/// <summary>
		/// Création de l'objet Paie. Bizarrement, l'objet est déjà crée par l'objet LieuTravail
		/// </summary>
		protected override global::AlteTra.Model.Main.IPaieTransactable CreatePaieObject(global::AlteTra.Model.Main.IPaieTransactable parent)
		{
            // The parent's `InstanceId` becomes `IdTiers`. The inherited `RemplitPaieObject` later
            // casts this object to `IAdresse` to fill it.
            global::AlteTra.Model.Outils.ITiersAdresse obj = MainManager.OutilsManager.CreateTiersAdresse();
            obj.IdTiers = parent.InstanceId;
			return obj;
		}

		/// <summary>
		/// Trouve l'objet Paie
		/// </summary>
		protected override global::AlteTra.Model.Main.IPaieTransactable TrouvePaieObject(global::AlteTra.Model.Main.IPaieTransactable parent)
		{
            // The `as` cast yields null for any other parent type, and the method then returns
            // null.
            global::AlteTra.Model.Dossier.ILieuTravail lieuTravail = parent as Model.Dossier.ILieuTravail;
            if (lieuTravail != null)
                return lieuTravail.Adresse;

            return null;
		}
		#endregion
	}
}
