/*
 * Business object for an establishment attached to a DSIJ declaration, carrying its risk code,
 * SIRET, address parts, email and the link to its parent DSIJ. Each property reads and writes
 * through the base class's typed accessors, keyed by a property descriptor held on the model. The
 * model is the object's own factory, obtained with GetFactory. The constructor is private, so
 * objects are built by the nested Factory, which derives from the model, creates its
 * FactoryContext when constructed, and binds each new instance to itself and a main manager.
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
	public sealed class DSIJEtablissementAttacheObject: PaieObject, IDSIJEtablissementAttache
	{
		#region Constructeur

		/// <summary>
		/// The base constructor receives the model first, so _constructorUserCode runs on an object
		/// that already has its factory.
		/// </summary>
		private DSIJEtablissementAttacheObject(DSIJEtablissementAttacheModel model, UbiMainManager mainMng) : base(model,mainMng)
		{
			_constructorUserCode();
		}

		#endregion //Constructeur

		#region Proprietes persistantes

		public string CodeRisque
		{
			get { return StringPropertyValue(_getModel().CodeRisqueProperty); }
			set { SetStringPropertyValue(_getModel().CodeRisqueProperty, value); }
		}

		/// <summary>
		/// The parent DSIJ's Guid key is stored under its own descriptor, apart from the DSIJ
		/// reference below.
		/// </summary>
		public Guid IdDSIJ
		{
			get { return GuidPropertyValue(_getModel().IdDSIJProperty); }
			set { SetGuidPropertyValue(_getModel().IdDSIJProperty, value); }
		}

		public string Siret
		{
			get { return StringPropertyValue(_getModel().SiretProperty); }
			set { SetStringPropertyValue(_getModel().SiretProperty, value); }
		}

		public string NomVoie
		{
			get { return StringPropertyValue(_getModel().NomVoieProperty); }
			set { SetStringPropertyValue(_getModel().NomVoieProperty, value); }
		}

		public string MentionDistribution
		{
			get { return StringPropertyValue(_getModel().MentionDistributionProperty); }
			set { SetStringPropertyValue(_getModel().MentionDistributionProperty, value); }
		}

		public string NomPays
		{
			get { return StringPropertyValue(_getModel().NomPaysProperty); }
			set { SetStringPropertyValue(_getModel().NomPaysProperty, value); }
		}

		public string Email
		{
			get { return StringPropertyValue(_getModel().EmailProperty); }
			set { SetStringPropertyValue(_getModel().EmailProperty, value); }
		}

		public string CodePostal
		{
			get { return StringPropertyValue(_getModel().CodePostalProperty); }
			set { SetStringPropertyValue(_getModel().CodePostalProperty, value); }
		}

		public string Ville
		{
			get { return StringPropertyValue(_getModel().VilleProperty); }
			set { SetStringPropertyValue(_getModel().VilleProperty, value); }
		}

		/// <summary>
		/// GetPropertyValue returns an object that is cast to IDSIJ, so a stored value of another
		/// non-null type throws InvalidCastException.
		/// </summary>
		public IDSIJ DSIJ
		{
			get { return (IDSIJ) GetPropertyValue(_getModel().DSIJProperty); }
			set { SetPropertyValue(_getModel().DSIJProperty, value); }
		}


		#endregion //Proprietes persistantes

		#region Methodes et proprietes privees

		/// <summary>
		/// GetFactory returns the Factory nested below, which derives from this model type, so the
		/// cast holds for instances that Factory created.
		/// </summary>
		private DSIJEtablissementAttacheModel _getModel()
		{
			return (DSIJEtablissementAttacheModel) GetFactory();
		}

		/// <summary>
		/// The context is the FactoryContext that the Factory constructor assigned.
		/// </summary>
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
		public sealed class Factory: DSIJEtablissementAttacheModel
		{

			/// <summary>
			/// The base constructor registers the concrete type and the interface name, and Context
			/// is assigned afterwards so the context gets a fully built model.
			/// </summary>
			internal Factory(PaieModel model): base(model,typeof (DSIJEtablissementAttacheObject),"IDSIJEtablissementAttache")
			{
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Each call creates a new object tied to this factory and the given manager.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new DSIJEtablissementAttacheObject(this,mainMng);
			}

			public sealed class FactoryContext: PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DSIJEtablissementAttacheModel model): base(model)
				{
					_factoryContextConstructorUserCode();
				}

				/// <summary>
				/// Gives the context's model back under its concrete model type.
				/// </summary>
				public DSIJEtablissementAttacheModel Model
				{
					get { return (DSIJEtablissementAttacheModel)base.Model; }
				}

				private void _factoryContextConstructorUserCode()
				{
				}
			}
		} // Classe factory

		#endregion // Classe factory
	} // Objet metier
} // Namespace
