/*
 * Holds one group of a DADS-U declaration, identified by its number and key, together with its
 * rubrics. Rubrics can be read as a collection, found one at a time through the rubric model's
 * group index, or deleted all together in one bulk call on the relation. The parent declaration
 * can be set both as a reference and through IdDADSU.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSUGroupeObject : AlteTra.Velnefen.Main.PaieObject, IDADSUGroupe
	{
		public void DeleteAllDADSURubriques()
		{
			// Hands the rubric relation's descriptor to the base bulk delete instead of removing
			// list items one by one. DADSUObject.DeleteAllDADSURubriques does the same at
			// declaration level.
			BulkDeleteRelatedInstances(this.Model.DADSURubriquesProperty);
		}

		[Serializable()]
		public new sealed partial class Factory : DADSUGroupeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUGroupeObject), "IDADSUGroupe")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUGroupeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUGroupeModel model) : base(model)
				{
				}
			}
		}

		private DADSUGroupeObject(DADSUGroupeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroProperty, value); }
		}

		public string Cle
		{
			get { return this.StringPropertyValue(this.Model.CleProperty); }
			set { this.SetStringPropertyValue(this.Model.CleProperty, value); }
		}

		public Guid IdDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUProperty, value); }
		}

		public UbiList<IDADSURubrique> DADSURubriques
		{
			get { return (UbiList<IDADSURubrique>) this.CollectionPropertyValue(this.Model.DADSURubriquesProperty); }
		}

		public IDADSURubrique GetFromDADSURubriques(Guid idGroupe, Guid idDADSU)
		{
			// Uses the group index, not the secondary key. The key parts are this group's
			// InstanceId, then idGroupe, then idDADSU, in that order, and the first match is
			// returned.
			return (IDADSURubrique)World.DeclarationDADSUModel.DADSURubriqueModel.IdxGroupeIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idGroupe, idDADSU);
		}

		public IDADSU DADSU
		{
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUProperty); }
			set { this.SetPropertyValue(this.Model.DADSUProperty, value); }
		}

		private new DADSUGroupeModel Model
		{
			get { return (DADSUGroupeModel) this.GetFactory(); }
		}
	}
}
