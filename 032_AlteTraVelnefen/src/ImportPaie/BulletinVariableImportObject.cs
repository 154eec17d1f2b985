#pragma warning disable 108 // disable the warning about 'new' reserved word.
#pragma warning disable 1591 // Disable the "missing comment" warning
using ENT_LOC = global::AlteTra.Model.ImportPaie.BulletinVariableImportModel; 
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Model = AlteTra.Model;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Concrete implementation of the <see cref="AlteTra.Model.ImportPaie.IBulletinVariableImportModel" />
	/// </summary>
	[Serializable]
	public sealed partial class BulletinVariableImportObject : DonneeImportObject, global::AlteTra.Model.ImportPaie.IBulletinVariableImport
	{
		#region Nested Classes
		[Serializable]
		public sealed partial class Factory : global::AlteTra.Model.ImportPaie.BulletinVariableImportModel
		{
			/// <summary>
			/// The type name passed to the base constructor must match the implemented
			/// IBulletinVariableImport.
			/// </summary>
			internal Factory(global::AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinVariableImportObject), "IBulletinVariableImport")
			{
				#region Constructor User Code #3
				#endregion

				Context = new BulletinVariableImportObject.Factory.FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new BulletinVariableImportObject(this, mainMng);
			}

			public sealed partial class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				#region FactoryContext Constructor User Code
				#endregion

				internal FactoryContext(global::AlteTra.Model.ImportPaie.BulletinVariableImportModel model) : base(model)
				{
					_factoryContextConstructorUserCode();
				}

				#region Model
				/// <summary>
				/// Returns the meta-data information for this class type. 
				/// This information can then be used to manipulate the object using reflection.
				/// </summary>
				public new global::AlteTra.Model.ImportPaie.BulletinVariableImportModel Model
				{
					get { return (global::AlteTra.Model.ImportPaie.BulletinVariableImportModel)base.Model; }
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
		/// <summary>
		/// Handles constructing a new instance of this class type.
		/// </summary>
		/// <param name="model">Reference to the factory object associated with this instance.</param>
		/// <param name="mainMng">The main manager.</param>
		private BulletinVariableImportObject(global::AlteTra.Model.ImportPaie.BulletinVariableImportModel model, UbiMainManager mainMng) : base(model, mainMng)
		{
			_constructorUserCode();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Alias de la variable
		/// </summary>
		public string AliasVariable
		{
			get { return StringPropertyValue(_getModel().AliasVariableProperty); }
			set { SetStringPropertyValue(_getModel().AliasVariableProperty, value);}
		}
		
		/// <summary>
		/// Libellé de la variable
		/// </summary>
		public string LibelleVariable
		{
			get { return StringPropertyValue(_getModel().LibelleVariableProperty); }
			set { SetStringPropertyValue(_getModel().LibelleVariableProperty, value);}
		}
		
		/// <summary>
		/// Identifiant bulletin associé
		/// </summary>
		public Guid IdBulletinImport
		{
			get { return GuidPropertyValue(_getModel().IdBulletinImportProperty); }
			set { SetGuidPropertyValue(_getModel().IdBulletinImportProperty, value);}
		}
		
		/// <summary>
		/// Valeur associée
		/// </summary>
		public decimal Valeur
		{
			get { return DecimalPropertyValue(_getModel().ValeurProperty); }
			set { SetDecimalPropertyValue(_getModel().ValeurProperty, value);}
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
		/// Vérification de la clé primaire des objets importés
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
            // A record is accepted only when its alias resolves to a variable id; a null result,
            // such as for an unknown or empty alias, rejects it.
            return ImportHelper.GetPKVariable(AliasVariable, MainManager) != null;
		}
		
		/// <summary>
		/// Création de l'objet Paie.
		/// </summary>
		protected override global::AlteTra.Model.Main.IPaieTransactable CreatePaieObject(global::AlteTra.Model.Main.IPaieTransactable parent)
		{
            // The alias is resolved again rather than reused from VerifiePrimaryKey. The Value
            // call below relies on that check having succeeded; a null id throws
            // InvalidOperationException.
            Guid? idVariable = ImportHelper.GetPKVariable(AliasVariable, MainManager);
            global::AlteTra.Model.Bulletins.IBulletinVariable obj = MainManager.BulletinsManager.CreateBulletinVariable();
            // The parent must be the payslip being imported; its InstanceId becomes the payslip
            // id. A null parent throws NullReferenceException.
            obj.IdBulletin = parent.InstanceId;
            obj.IdVariable = idVariable.Value;
			return obj;
		}

		/// <summary>
		/// Trouve l'objet Paie 
		/// </summary>
		protected override global::AlteTra.Model.Main.IPaieTransactable TrouvePaieObject(global::AlteTra.Model.Main.IPaieTransactable parent)
		{
            // Never matches an existing payslip variable, so every record goes through
            // CreatePaieObject.
            return null;
		}

		/// <summary>
		/// Remplit l'objet Paie.
		/// </summary>
		protected override void RemplitPaieObject()
        {
            global::AlteTra.Model.Bulletins.IBulletinVariable obj = (global::AlteTra.Model.Bulletins.IBulletinVariable)Transactable;

            // The decimal is stored as a UbiVariant built from the main manager, the 2L argument
            // and the imported value.
            obj.Valeur = new UbiVariant(MainManager, 2L, Valeur);
		}
		#endregion
	}
}
