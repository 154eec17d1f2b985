/*
 * Holds one declaration line as named string fields. Each field is read and written through the
 * inherited property store, keyed by a descriptor from LigneMSAEntrepriseModel. The nested
 * Factory, built from a PaieModel, records the object type and the interface name
 * "ILigneMSAEntreprise". It creates instances through NewInstance, the only caller of the private
 * constructor. Most values come in pairs, a current one and an Initial one, each under its own
 * descriptor.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class LigneMSAEntrepriseObject : AlteTra.Velnefen.DeclarationMSA.LigneMSAAncetreObject, ILigneMSAEntreprise
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSAEntrepriseModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSAEntrepriseObject), "ILigneMSAEntreprise")
			{
				// The base constructor has already run when Context is assigned, so nothing in it
				// can see this FactoryContext; the context wraps the finished factory.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passing this as the model gives the object the factory that its Model property
				// later casts back to LigneMSAEntrepriseModel.
				return new LigneMSAEntrepriseObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSAAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(LigneMSAEntrepriseModel model) : base(model)
				{
				}
			}
		}

		private LigneMSAEntrepriseObject(LigneMSAEntrepriseModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeProperty, value); }
		}

		public string CodeDevise
		{
			get { return this.StringPropertyValue(this.Model.CodeDeviseProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDeviseProperty, value); }
		}

		public string TypeFichier
		{
			get { return this.StringPropertyValue(this.Model.TypeFichierProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeFichierProperty, value); }
		}

		/// <summary>
		/// CodeDeviseInitial is stored apart from CodeDevise: each setter passes only its own
		/// descriptor, so changing one leaves the other as it was.
		/// </summary>
		public string CodeDeviseInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeDeviseInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDeviseInitialProperty, value); }
		}

		public string RaisonSocialeInitiale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeInitialeProperty, value); }
		}

		public string CodeOrganismeMSA
		{
			get { return this.StringPropertyValue(this.Model.CodeOrganismeMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeOrganismeMSAProperty, value); }
		}

		public string CodeOrganismeMSAInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeOrganismeMSAInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeOrganismeMSAInitialProperty, value); }
		}

		public string TrimestreDeclaration
		{
			get { return this.StringPropertyValue(this.Model.TrimestreDeclarationProperty); }
			set { this.SetStringPropertyValue(this.Model.TrimestreDeclarationProperty, value); }
		}

		private new LigneMSAEntrepriseModel Model
		{
			// Hides the base Model so descriptor lookups here are typed; the cast throws
			// InvalidCastException if the factory is not a LigneMSAEntrepriseModel.
			get { return (LigneMSAEntrepriseModel) this.GetFactory(); }
		}
	}
}
