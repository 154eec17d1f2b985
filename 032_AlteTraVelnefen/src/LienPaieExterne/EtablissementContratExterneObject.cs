/*
 * A concrete external contract attached to one establishment. Its sealed factory creates instances
 * through the private constructor and sets its own context when it is built. Its properties read
 * and write the establishment id, the deactivation flag, the establishment and the linked DSN
 * contributions through the model. The value lookups it inherits treat it specially because it is
 * an IEtablissementContratExterne.
 */
using System;
using System.Data.Common;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;


using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[global::System.Serializable]
	public sealed class EtablissementContratExterneObject : ContratExterneObject, IEtablissementContratExterne
	{
		#region Constructor(s)

		/// <summary>
		/// Private, so NewInstance of the nested factory is the only way to create an instance.
		/// </summary>
		private EtablissementContratExterneObject(EtablissementContratExterneModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode();
		}

		#endregion

		#region Factory

		[global::System.Serializable]
		public sealed class Factory : EtablissementContratExterneModel
		{
			/// <summary>
			/// Registers the model under the interface name and then creates the context. The
			/// context constructor receives this factory as its model.
			/// </summary>
			internal Factory(PaieModel model)
				: base(model, typeof(EtablissementContratExterneObject), "IEtablissementContratExterne")
			{
				base.Context = new Factory.FactoryContext(this);
			}

			/// <summary>
			/// Unlike the abstract base factory, this one returns a working object bound to this
			/// factory as its model.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new EtablissementContratExterneObject(this, mainManager);
			}

			public sealed class FactoryContext : ContratExterneObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementContratExterneModel model)
					: base(model)
				{
					FactoryContextConstructorUserCode();
				}

				#region FactoryContext Properties and Methods

				/// <summary>
				/// Hides the base Model with the narrower establishment model type, using the same
				/// underlying model cast.
				/// </summary>
				public new EtablissementContratExterneModel Model
				{
					get { return (EtablissementContratExterneModel)base.Model; }
				}

				private void FactoryContextConstructorUserCode() { }

				#endregion
			}
		}

		#endregion

		#region IEtablissementContratConnecte Members

		/// <summary>
		/// This is the raw stored id. Etablissement below returns the related establishment object
		/// through its own descriptor.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public Boolean Desactive
		{
			get { return BooleanPropertyValue(this.Model.DesactiveProperty); }
			set { SetBooleanPropertyValue(this.Model.DesactiveProperty, value); }
		}

		#endregion

		#region IEtablissementContratExterne Members

		public IEtablissement Etablissement
		{
			get { return (IEtablissement)GetPropertyValue(this.Model.EtablissementProperty); }
			set { SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		public UbiList<ICotisationEtablissementDSN> CotisationEtablissementDSNs
		{
			get { return (UbiList<ICotisationEtablissementDSN>)(Object)CollectionPropertyValue(this.Model.CotisationEtablissementDSNsProperty); }
		}

		/// <summary>
		/// The lookup uses only the given id through the contribution model's ContratExterneIndex.
		/// Unlike the base class lookups, this object's InstanceId is not part of the key.
		/// </summary>
		public ICotisationEtablissementDSN GetFromCotisationEtablissementDSNs(Guid idContratExterne)
		{
			return (ICotisationEtablissementDSN)(Object)World.DeclarationDSNModel.CotisationEtablissementDSNModel.ContratExterneIndex.GetFirstThat(MainManagerObject, idContratExterne);
		}

		#endregion

		#region Custom Members

		/// <summary>
		/// Private and reached only from inside this class. It casts the same factory object to the
		/// establishment model type.
		/// </summary>
		private EtablissementContratExterneModel Model
		{
			get { return (EtablissementContratExterneModel)GetFactory(); }
		}

		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext)GetFactory().Context; }
		}

		private void ConstructorUserCode() { }

		#endregion
	}
}
