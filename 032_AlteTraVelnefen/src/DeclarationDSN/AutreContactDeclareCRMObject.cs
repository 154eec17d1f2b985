/*
 * Represents an extra declared contact, built on PersonneObject, that links to establishments
 * through association objects. Scalar settings are read and written through the base property
 * accessors, each keyed by a descriptor taken from the factory cast to
 * AutreContactDeclareCRMModel. The scalar settings are an active flag, two "all" flags, a
 * contact-type string and a link to a DSN contact setting. Establishment links can be read two
 * ways: as the raw association list, or as the indirect list of establishments behind those
 * associations. New links are added by creating an association through the DSN manager, and
 * instances come only from the nested Factory.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class AutreContactDeclareCRMObject : AlteTra.Velnefen.Outils.PersonneObject, IAutreContactDeclareCRM
	{
		/// <summary>
		/// Searches the association model's secondary key, built from this contact's InstanceId and
		/// the target establishment id, and returns the first matching association cast to the
		/// interface.
		/// </summary>
		public IAssociationAutreContactDeclareCRMEtablissement GetFromAssociationAutreContactDeclareCRMEtablissement(Guid targetEtablissementInstanceId)
		{
			UbiIndex index = World.DeclarationDSNModel.AssociationAutreContactDeclareCRMEtablissementModel.SecondaryKey;
			return (IAssociationAutreContactDeclareCRMEtablissement)index.GetFirstThat(MainManagerObject, InstanceId, targetEtablissementInstanceId);
		}


		/// <summary>
		/// Follows the association property through to the establishments at its other end, so it
		/// reflects the same links as the association list below.
		/// </summary>
		public UbiList<IEtablissement> Etablissements
		{
			get { return (UbiList<IEtablissement>)this.GetIndirectCollection(this.Model.AssociationAutreContactDeclareCRMEtablissementProperty); }
		}

		/// <summary>
		/// The association is created through the DSN manager first and then filled with both ends.
		/// No check is made for an existing link, so adding the same establishment twice creates
		/// two associations. A null establishment fails on the InstanceId read, after the
		/// association already exists.
		/// </summary>
		public IAssociationAutreContactDeclareCRMEtablissement AddEtablissements(IEtablissement etablissement)
		{
			IAssociationAutreContactDeclareCRMEtablissement association = this.MainManager.DeclarationDSNManager.CreateAssociationAutreContactDeclareCRMEtablissement();
			association.SourceAutreContactDeclareCRMInstanceId = this.InstanceId;
			association.TargetEtablissementInstanceId = etablissement.InstanceId;
			return association;
		}

		public bool Active
		{
			get { return this.BooleanPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ActiveProperty); }
			set { this.SetBooleanPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ActiveProperty, value); }
		}

		public UbiList<IAssociationAutreContactDeclareCRMEtablissement> AssociationAutreContactDeclareCRMEtablissement
		{
			get { return (UbiList<IAssociationAutreContactDeclareCRMEtablissement>)this.CollectionPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).AssociationAutreContactDeclareCRMEtablissementProperty); }
		}

		/// <summary>
		/// This Guid id and the ParametrageDSNContactDeclare reference below are separate model
		/// properties, and nothing in this class keeps them in step.
		/// </summary>
		public Guid IdParametrageDSNContactDeclare
		{
			get { return this.GuidPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).IdParametrageDSNContactDeclareProperty); }
			set { this.SetGuidPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).IdParametrageDSNContactDeclareProperty, value); }
		}

		public IParametrageDSNContactDeclare ParametrageDSNContactDeclare
		{
			get { return (IParametrageDSNContactDeclare)this.GetPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ParametrageDSNContactDeclareProperty); }
			set { this.SetPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ParametrageDSNContactDeclareProperty, value); }
		}

		public bool ToutEtablissement
		{
			get { return this.BooleanPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ToutEtablissementProperty); }
			set { this.SetBooleanPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ToutEtablissementProperty, value); }
		}

		/// <summary>
		/// ToutTypeContactDeclare and the TypesContactDeclare string are stored independently, and
		/// this class does not interpret or reconcile them.
		/// </summary>
		public bool ToutTypeContactDeclare
		{
			get { return this.BooleanPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ToutTypeContactDeclareProperty); }
			set { this.SetBooleanPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).ToutTypeContactDeclareProperty, value); }
		}

		public string TypesContactDeclare
		{
			get { return this.StringPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).TypesContactDeclareProperty); }
			set { this.SetStringPropertyValue(((AutreContactDeclareCRMModel)this.GetFactory()).TypesContactDeclareProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AutreContactDeclareCRMModel
		{
			/// <summary>
			/// The factory registers this object type under the interface name
			/// IAutreContactDeclareCRM and installs a context derived from the PersonneObject one.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AutreContactDeclareCRMObject), "IAutreContactDeclareCRM")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AutreContactDeclareCRMObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.PersonneObject.Factory.FactoryContext
			{
				internal FactoryContext(AutreContactDeclareCRMModel model) : base(model)
				{
				}
			}
		}

		private AutreContactDeclareCRMObject(AutreContactDeclareCRMModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AutreContactDeclareCRMModel Model
		{
			// The cast holds because the nested Factory, a subclass of this model, is the only
			// creator of these objects.
			get { return (AutreContactDeclareCRMModel) this.GetFactory(); }
		}
	}
}
