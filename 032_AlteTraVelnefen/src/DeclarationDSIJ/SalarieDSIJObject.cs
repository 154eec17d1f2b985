/*
 * Business object linking an employee to a DSIJ declaration through the employee id, a
 * professional attribute and a reference to the employee. Properties read and write through the
 * base class's typed accessors, keyed by descriptors on the model, which is the object's own
 * factory. The private constructor leaves the nested Factory as the way to build instances, and it
 * sets up its FactoryContext when constructed.
 */
using System;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
	[Serializable()]
	public sealed class SalarieDSIJObject: PaieObject, ISalarieDSIJ
	{
		#region Constructeur

		private SalarieDSIJObject(SalarieDSIJModel model, UbiMainManager mainMng) : base(model,mainMng)
		{
			_constructorUserCode();
		}

		#endregion //Constructeur

		#region Proprietes persistantes

		public Guid IdSalarie
		{
			get { return GuidPropertyValue(_getModel().IdSalarieProperty); }
			set { SetGuidPropertyValue(_getModel().IdSalarieProperty, value); }
		}

		public string AttributProf
		{
			get { return StringPropertyValue(_getModel().AttributProfProperty); }
			set { SetStringPropertyValue(_getModel().AttributProfProperty, value); }
		}

		/// <summary>
		/// The stored object is cast to ISalarie, so a non-null value of another type throws
		/// InvalidCastException.
		/// </summary>
		public AlteTra.Model.Salaries.ISalarie Salarie
		{
			get { return (AlteTra.Model.Salaries.ISalarie) GetPropertyValue(_getModel().SalarieProperty); }
			set { SetPropertyValue(_getModel().SalarieProperty, value); }
		}


		#endregion //Proprietes persistantes

		#region Methodes et proprietes privees

		private SalarieDSIJModel _getModel()
		{
			return (SalarieDSIJModel) GetFactory();
		}

		private Factory.FactoryContext _getFactoryContext()
		{
			return (Factory.FactoryContext) GetFactory().Context;
		}

		private void _constructorUserCode()
		{
		}

		#endregion //Methodes et proprietes privees

		#region Classe factory

		[Serializable()]
		public sealed class Factory: SalarieDSIJModel
		{

			/// <summary>
			/// The type and the "ISalarieDSIJ" name are given to the base before Context is created
			/// from the finished model.
			/// </summary>
			internal Factory(PaieModel model): base(model,typeof (SalarieDSIJObject),"ISalarieDSIJ")
			{
				Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SalarieDSIJObject(this,mainMng);
			}

			public sealed class FactoryContext: PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieDSIJModel model): base(model)
				{
					_factoryContextConstructorUserCode();
				}

				public SalarieDSIJModel Model
				{
					get { return (SalarieDSIJModel)base.Model; }
				}

				private void _factoryContextConstructorUserCode()
				{
				}
			}
		} // Classe factory

		#endregion // Classe factory
	} // Objet metier
} // Namespace
