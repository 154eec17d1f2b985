/*
 * Imports a DADS-U declaration period, with start and end dates, declaration type and periodicity,
 * and matches or creates the payroll `IDADSU` through `DeclarationDADSUManager`.
 * `VerifiePrimaryKey` accepts the import only when both dates are set. `TrouvePaieObject` searches
 * for a `Nominatif` declaration with those dates and that type. `CreatePaieObject` builds a new
 * declaration carrying the same values. `RemplitPaieObject` writes only `Periodicite`, so the
 * dates, type and message are set only when a declaration is created.
 */
#pragma warning disable 108 // disable the warning about 'new' reserved word.
#pragma warning disable 1591 // Disable the "missing comment" warning
using ENT_LOC = global::AlteTra.Model.ImportPaie.DADSUImportModel; 
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Model = AlteTra.Model;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Concrete implementation of the <see cref="AlteTra.Model.ImportPaie.IDADSUImportModel" />
	/// </summary>
	[Serializable]
	public sealed partial class DADSUImportObject : DonneeImportObject, global::AlteTra.Model.ImportPaie.IDADSUImport
	{
		#region Nested Classes
		[Serializable]
		public sealed partial class Factory : global::AlteTra.Model.ImportPaie.DADSUImportModel
		{
			/// <summary>
			/// The interface name given here identifies the imported type to the base model.
			/// </summary>
			internal Factory(global::AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUImportObject), "IDADSUImport")
			{
				#region Constructor User Code #3
				#endregion

				// A single context per factory, shared by all instances through
				// `GetFactory().Context`.
				Context = new DADSUImportObject.Factory.FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// The constructor is private, so this is the only way to build an instance.
				return new DADSUImportObject(this, mainMng);
			}

			public sealed partial class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				internal FactoryContext(global::AlteTra.Model.ImportPaie.DADSUImportModel model) : base(model)
				{
					_factoryContextConstructorUserCode();
				}

				#region Model
				/// <summary>
				/// Returns the meta-data information for this class type. 
				/// This information can then be used to manipulate the object using reflection.
				/// </summary>
				public new global::AlteTra.Model.ImportPaie.DADSUImportModel Model
				{
					get { return (global::AlteTra.Model.ImportPaie.DADSUImportModel)base.Model; }
				}
				#endregion

				#region Additional Partial Definitions
				// Define FactoryContext Class Additional Members Here:
				partial void _factoryContextConstructorUserCode();
				#endregion
			}
		}
		#endregion Nested Classes

		#region Constructors

		private DADSUImportObject(global::AlteTra.Model.ImportPaie.DADSUImportModel model, UbiMainManager mainMng) : base(model, mainMng)
		{
			_constructorUserCode();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Date de début
		/// </summary>
		public UbiDate DateDebut
		{
			get { return DatePropertyValue(_getModel().DateDebutProperty); }
			set { SetDatePropertyValue(_getModel().DateDebutProperty, value);}
		}
		
		/// <summary>
		/// Date de fin
		/// </summary>
		public UbiDate DateFin
		{
			get { return DatePropertyValue(_getModel().DateFinProperty); }
			set { SetDatePropertyValue(_getModel().DateFinProperty, value);}
		}
		
		/// <summary>
		/// Type de la déclaration
		/// </summary>
        public global::AlteTra.Model.DeclarationDADSU.TypeDeclarationDADSU TypeDeclaration
		{
            // The base store returns the enum untyped; the getter casts it back to
            // `TypeDeclarationDADSU`.
            get { return (global::AlteTra.Model.DeclarationDADSU.TypeDeclarationDADSU)EnumPropertyValue(_getModel().TypeDeclarationProperty); }
			set { SetEnumPropertyValue(_getModel().TypeDeclarationProperty, value);}
		}
		
		/// <summary>
		/// Periodicité de la Déclaration
		/// </summary>
        public global::AlteTra.Model.DeclarationDADSU.PeriodiciteDADSU Periodicite
		{
            get { return (global::AlteTra.Model.DeclarationDADSU.PeriodiciteDADSU)EnumPropertyValue(_getModel().PeriodiciteProperty); }
			set { SetEnumPropertyValue(_getModel().PeriodiciteProperty, value);}
		}
		#endregion
		#region Property Handling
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
		/// Vérifie la clé primaire des objets importés
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			// Only the two dates are checked; the type and periodicity may hold any value.
			return DateDebut != null && DateFin != null;
		}
		
		/// <summary>
		/// Création de l'objet Paie.
		/// </summary>
		protected override global::AlteTra.Model.Main.IPaieTransactable CreatePaieObject(global::AlteTra.Model.Main.IPaieTransactable parent)
		{
            // `parent` is not used: the declaration is created on its own, not attached to another
            // payroll object.
            global::AlteTra.Model.DeclarationDADSU.IDADSU obj = MainManager.DeclarationDADSUManager.CreateDADSU();
            obj.DateDebut = DateDebut;
            obj.DateFin = DateFin;
            obj.TypeDeclaration = TypeDeclaration;
            // The message is fixed to `Nominatif`, the same value `TrouvePaieObject` searches on,
            // so a declaration created here can be found later with the same key.
            obj.Message = Model.DeclarationDADSU.MessageDADSU.Nominatif;
			return obj;
		}

		/// <summary>
		/// Trouve l'objet Paie
		/// </summary>
		protected override global::AlteTra.Model.Main.IPaieTransactable TrouvePaieObject(global::AlteTra.Model.Main.IPaieTransactable parent)
		{
			// `DateFin` is passed before `DateDebut` here, and the trailing zero and null
			// arguments are fixed for every lookup. Only `Nominatif` declarations are searched.
			return MainManager.DeclarationDADSUManager.GetDADSUBySK(Model.DeclarationDADSU.MessageDADSU.Nominatif, DateFin, DateDebut, TypeDeclaration, 0, 0, 0, null, null);
		}

		/// <summary>
		/// Remplit l'objet Paie
		/// </summary>
		protected override void RemplitPaieObject()
		{
            // The cast throws if `Transactable` does not hold an `IDADSU`.
            global::AlteTra.Model.DeclarationDADSU.IDADSU obj = (global::AlteTra.Model.DeclarationDADSU.IDADSU)Transactable;
            obj.Periodicite = Periodicite;
        }
		#endregion
	}
}
