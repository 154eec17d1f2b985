/*
 * Specialises the profile object into a common profile without adding any properties; all data
 * comes from ProfilObject. Its Factory derives from ProfilCommunModel. Its FactoryContext derives
 * from ProfilObject's context instead of PaieObject's, so the context chain passes through the
 * profile level.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ProfilCommunObject : AlteTra.Velnefen.PlanPaie.ProfilObject, IProfilCommun
	{
		[Serializable()]
		public new sealed partial class Factory : ProfilCommunModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ProfilCommunObject), "IProfilCommun")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ProfilCommunObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.PlanPaie.ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(ProfilCommunModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so only this type's Factory builds instances; the model is passed on to
		/// ProfilObject.
		/// </summary>
		private ProfilCommunObject(ProfilCommunModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Narrows the inherited Model to ProfilCommunModel. The cast holds because instances only
		/// come from this type's Factory.
		/// </summary>
		private new ProfilCommunModel Model
		{
			get { return (ProfilCommunModel) this.GetFactory(); }
		}
	}
}
