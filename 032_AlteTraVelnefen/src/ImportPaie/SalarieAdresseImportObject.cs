/*
 * Import object for an employee's address, which is matched to the address already held by the
 * parent employee. The key check always passes, and no payroll object is created here. The import
 * can therefore only reach an address that the employee already has. CodeSalarie lives in the base
 * property store, keyed by the model's property. The nested Factory builds instances and registers
 * the type under the ISalarieAdresseImport interface name.
 */
using System;

using Valdera.Kernel.Meta;

using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.ImportPaie
{
	[Serializable]
	public sealed class SalarieAdresseImportObject : AdresseImportObject, ISalarieAdresseImport
	{
		private void _constructorUserCode()
		{
		}

		protected override bool VerifiePrimaryKey()
		{
			return true;
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			// Returning null means this import never creates an address on its own.
			return null;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			// A parent that is not an ISalarie yields null, and so does a salarie without an
			// address.
			ISalarie salarie = parent as ISalarie;
			return salarie == null
				? null : salarie.Adresse;
		}

		private SalarieAdresseImportObject(SalarieAdresseImportModel model, UbiMainManager mainMng)
			: base(model, mainMng)
		{
			_constructorUserCode();
		}

		public string CodeSalarie
		{
			get
			{
				return base.StringPropertyValue(_getModel().CodeSalarieProperty);
			}
			set
			{
				base.SetStringPropertyValue(_getModel().CodeSalarieProperty, value);
			}
		}

		private SalarieAdresseImportModel _getModel()
		{
			// The factory of each instance is its model, so this cast holds for objects built by
			// Factory.NewInstance.
			return (SalarieAdresseImportModel)base.GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext)base.GetFactory().Context;
		}

		[Serializable]
		public sealed class Factory : SalarieAdresseImportModel
		{
			internal Factory(PaieModel model)
				: base(model, typeof(SalarieAdresseImportObject), "ISalarieAdresseImport")
			{
				base.Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SalarieAdresseImportObject(this, mainMng);
			}

			public sealed class FactoryContext : AdresseImportObject.Factory.FactoryContext
			{
				private void _factoryContextConstructorUserCode()
				{
				}

				internal FactoryContext(SalarieAdresseImportModel model)
					: base(model)
				{
					_factoryContextConstructorUserCode();
				}

				public SalarieAdresseImportModel Model
				{
					get
					{
						return (SalarieAdresseImportModel)base.Model;
					}
				}
			}
		}
	}
}
