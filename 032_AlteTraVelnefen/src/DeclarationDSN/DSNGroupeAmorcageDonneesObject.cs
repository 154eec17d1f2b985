/*
 * A sealed declaration group that inherits everything from DSNGroupeDeclarationObject, including
 * its links to salarie groups and its DSN identifiers. The nested Factory, whose context derives
 * from the declaration group's abstract FactoryContext, is the only way to obtain instances
 * because the constructor is private.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNGroupeAmorcageDonneesObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject, IDSNGroupeAmorcageDonnees
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeAmorcageDonneesModel
		{
			/// <summary>
			/// The base declaration-group factory takes no interface name; this concrete factory
			/// supplies "IDSNGroupeAmorcageDonnees" alongside the type.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeAmorcageDonneesObject), "IDSNGroupeAmorcageDonnees")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Overrides the abstract parent factory, whose NewInstance throws, with one that
			/// returns a real object.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeAmorcageDonneesObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeAmorcageDonneesModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeAmorcageDonneesObject(DSNGroupeAmorcageDonneesModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Typed view of the factory this object was built with.
		/// </summary>
		private new DSNGroupeAmorcageDonneesModel Model
		{
			get { return (DSNGroupeAmorcageDonneesModel) this.GetFactory(); }
		}
	}
}
