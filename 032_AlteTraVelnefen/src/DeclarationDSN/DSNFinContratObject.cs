/*
 * Sealed fin-contrat object of the signalement-ancestor family that adds a single date field,
 * DateMoisPrincipalFctu. Objects come only from the nested Factory, because the constructor is
 * private. The factory registers the type and interface name and sets its context. The date
 * property reads and writes its value through the base class's date accessors, using the property
 * descriptor that the typed Model exposes.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNFinContratObject : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject, IDSNFinContrat
	{
		[Serializable()]
		public new sealed partial class Factory : DSNFinContratModel
		{
			/// <summary>
			/// The interface name and typeof argument must both name this type, because they are
			/// passed up as a pair.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNFinContratObject), "IDSNFinContrat")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNFinContratObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNFinContratModel model) : base(model)
				{
				}
			}
		}

		private DSNFinContratObject(DSNFinContratModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Stored under the model's DateMoisPrincipalFctuProperty descriptor. Reads and writes both
		/// resolve that descriptor through Model, so they depend on the object having been built by
		/// this Factory.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateMoisPrincipalFctu
		{
			get { return this.DatePropertyValue(this.Model.DateMoisPrincipalFctuProperty); }
			set { this.SetDatePropertyValue(this.Model.DateMoisPrincipalFctuProperty, value); }
		}

		/// <summary>
		/// The cast to DSNFinContratModel holds because NewInstance passes this Factory as the
		/// model; the date property relies on it.
		/// </summary>
		private new DSNFinContratModel Model
		{
			get { return (DSNFinContratModel) this.GetFactory(); }
		}
	}
}
