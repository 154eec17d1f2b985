/*
 * Holds an imported postal address as string fields and copies them onto an existing payroll
 * address object. Every property reads and writes the kernel's property store, using a descriptor
 * taken from the factory after `_getModel` casts it to the address model. The class is abstract:
 * its factory refuses to create instances and builds no `Context`. Concrete subclasses supply
 * their own factory, context and find or create steps, and inherit `RemplitPaieObject` to fill the
 * shared fields. That method requires `Transactable` to already hold an object implementing
 * `IAdresse`.
 */
#pragma warning disable 108 // disable the warning about 'new' reserved word.
#pragma warning disable 1591 // Disable the "missing comment" warning
using ENT_LOC = global::AlteTra.Model.ImportPaie.AdresseImportModel; 
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Model = AlteTra.Model;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Concrete implementation of the <see cref="AlteTra.Model.ImportPaie.IAdresseImportModel" />
	/// </summary>
	[Serializable]
	public abstract partial class AdresseImportObject : DonneeImportObject, global::AlteTra.Model.ImportPaie.IAdresseImport
	{
		#region Nested Classes
		[Serializable]
		public partial class Factory : global::AlteTra.Model.ImportPaie.AdresseImportModel
		{
			/// <summary>
			/// Unlike the concrete factories, this constructor passes no interface name and assigns
			/// no `Context`, so a subclass factory must set one before `_getFactoryContext` can be
			/// used.
			/// </summary>
			internal Factory(global::AlteTra.Model.Main.PaieModel model) : base(model, typeof(AdresseImportObject))
			{
				#region Constructor User Code #3
				#endregion
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// Always throws, since the class is abstract; instances can only come from a
				// subclass factory's `NewInstance`.
				throw new UbiException("Can't create an instance of abstract class 'AdresseImportObject'");
			}

			public abstract partial class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				#region FactoryContext Constructor User Code
				#endregion

				/// <summary>
				/// Protected so that only subclass contexts, which pass their own more specific
				/// model, can build it.
				/// </summary>
				protected FactoryContext(global::AlteTra.Model.ImportPaie.AdresseImportModel model) : base(model)
				{
					_factoryContextConstructorUserCode();
				}

				#region Model
				/// <summary>
				/// Returns the meta-data information for this class type. 
				/// This information can then be used to manipulate the object using reflection.
				/// </summary>
				public new global::AlteTra.Model.ImportPaie.AdresseImportModel Model
				{
					// The cast holds because the only constructor accepts an `AdresseImportModel`
					// and hands it to the base.
					get { return (global::AlteTra.Model.ImportPaie.AdresseImportModel)base.Model; }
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

		protected AdresseImportObject(global::AlteTra.Model.ImportPaie.AdresseImportModel model, UbiMainManager mainMng) : base(model, mainMng)
		{
			_constructorUserCode();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Complément d'adresse
		/// </summary>
		public string Complement
		{
			// The descriptor is looked up through `_getModel` on every get and set, so the stored
			// value lives in the base property store, not in a field.
			get { return StringPropertyValue(_getModel().ComplementProperty); }
			set { SetStringPropertyValue(_getModel().ComplementProperty, value);}
		}
		
		/// <summary>
		/// Code postal
		/// </summary>
		public string CodePostal
		{
			get { return StringPropertyValue(_getModel().CodePostalProperty); }
			set { SetStringPropertyValue(_getModel().CodePostalProperty, value);}
		}
		
		/// <summary>
		/// Ville
		/// </summary>
		public string Ville
		{
			get { return StringPropertyValue(_getModel().VilleProperty); }
			set { SetStringPropertyValue(_getModel().VilleProperty, value);}
		}
		
		/// <summary>
		/// Bureau distributeur
		/// </summary>
		public string BureauDistributeur
		{
			get { return StringPropertyValue(_getModel().BureauDistributeurProperty); }
			set { SetStringPropertyValue(_getModel().BureauDistributeurProperty, value);}
		}
		
		/// <summary>
		/// Code Pays
		/// </summary>
		public string CodePays
		{
			get { return StringPropertyValue(_getModel().CodePaysProperty); }
			set { SetStringPropertyValue(_getModel().CodePaysProperty, value);}
		}
		
		/// <summary>
		/// Code Hexacle de la commune
		/// </summary>
		public string CodeHexacle
		{
			get { return StringPropertyValue(_getModel().CodeHexacleProperty); }
			set { SetStringPropertyValue(_getModel().CodeHexacleProperty, value);}
		}
		
		/// <summary>
		/// Code Insee de la commune
		/// </summary>
		public string CodeInseeCommune
		{
			get { return StringPropertyValue(_getModel().CodeInseeCommuneProperty); }
			set { SetStringPropertyValue(_getModel().CodeInseeCommuneProperty, value);}
		}
		
		/// <summary>
		/// Numéro de voie
		/// </summary>
		public string NumeroVoie
		{
			get { return StringPropertyValue(_getModel().NumeroVoieProperty); }
			set { SetStringPropertyValue(_getModel().NumeroVoieProperty, value);}
		}
		#endregion
		#region Property Handling
		/// <summary>
		/// Works for subclass instances too, because their factories are passed where an
		/// `AdresseImportModel` is expected.
		/// </summary>
		private ENT_LOC _getModel()
		{
			return (ENT_LOC)GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			// For a subclass instance this returns the subclass's context, which derives from this
			// `FactoryContext`, so the cast succeeds.
			return (Factory.FactoryContext)GetFactory().Context;
		}
		#endregion // Property Handling
		#region Additional Partial Definitions
		// Define Class Additional Members Here:
		partial void _constructorUserCode();
		#endregion

		#region PaieTransactable
		
		protected override void RemplitPaieObject()
		{
            // The cast throws if `Transactable` is not an `IAdresse`, so this must run only after
            // the payroll object has been found or created.
            global::AlteTra.Model.Outils.IAdresse obj = (global::AlteTra.Model.Outils.IAdresse)Transactable;
            // Each field passes the imported value together with the current one, and `SetString`
            // decides the value written back.
            obj.NumeroVoie = SetString(NumeroVoie, obj.NumeroVoie);
            obj.Complement = SetString(Complement, obj.Complement);
            obj.CodePostal = SetString(CodePostal, obj.CodePostal);
            obj.Ville = SetString(Ville, obj.Ville);
            obj.BureauDistributeur = SetString(BureauDistributeur, obj.BureauDistributeur);
            // Country differs from the other fields: the imported code and the current `Pays`
            // object go to `SetPays`, and its result is stored as `IdPays`.
            obj.IdPays = SetPays(CodePays, obj.Pays);
            obj.CodeHexacle = SetString(CodeHexacle, obj.CodeHexacle);
            obj.CodeInseeCommune = SetString(CodeInseeCommune, obj.CodeInseeCommune);
        }
		#endregion
	}
}
