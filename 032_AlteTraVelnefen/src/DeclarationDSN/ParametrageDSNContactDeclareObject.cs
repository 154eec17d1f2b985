/*
 * Holds the declared-contact setting for a DSN: a PrendreEmetteur flag, an optional id of another
 * contact, a UI flag and a collection of other CRM contacts. The two lookup methods both work over
 * AutresContactsDeclaresCRM. GetFromAutresContactsDeclaresCRM finds one contact by id.
 * GetListeAutreContactDeclareCRM builds a filtered copy that depends on PrendreEmetteur. Values
 * are PaieObject properties keyed by ParametrageDSNContactDeclareModel descriptors, and the nested
 * Factory is that model.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class ParametrageDSNContactDeclareObject : AlteTra.Velnefen.Main.PaieObject, IParametrageDSNContactDeclare
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDSNContactDeclareModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDSNContactDeclareObject), "IParametrageDSNContactDeclare")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDSNContactDeclareObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDSNContactDeclareModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDSNContactDeclareObject(ParametrageDSNContactDeclareModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Linear search by InstanceId over the whole collection, whether contacts are active or
		/// not. Returns the first match, so a duplicate id after it is never reached. Returns null
		/// when nothing matches.
		/// </summary>
		public IAutreContactDeclareCRM GetFromAutresContactsDeclaresCRM(Guid idParametrageDSNContactDeclare)
		{
			return System.Linq.Enumerable.FirstOrDefault(AutresContactsDeclaresCRM, contact => contact.InstanceId == idParametrageDSNContactDeclare);
		}

		// The issuer is the declared contact when asked for; otherwise the active other contacts of this setting.
		public UbiList<IAutreContactDeclareCRM> GetListeAutreContactDeclareCRM()
		{
			// Always builds a new list, so changes to it leave the stored collection untouched.
			// For example, with PrendreEmetteur false and three contacts of which one is inactive,
			// the result holds the other two in their original order.
			return new UbiList<IAutreContactDeclareCRM>(PrendreEmetteur ? new IAutreContactDeclareCRM[0] : System.Linq.Enumerable.Where(AutresContactsDeclaresCRM, contact => contact.Active));
		}

		public bool PrendreEmetteur
		{
			get { return this.BooleanPropertyValue(this.Model.PrendreEmetteurProperty); }
			set { this.SetBooleanPropertyValue(this.Model.PrendreEmetteurProperty, value); }
		}

		/// <summary>
		/// Null is a valid value. The setter forwards a Guid? unchanged, so assigning null clears
		/// it.
		/// </summary>
		public Guid? IdAutreContactDeclare
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAutreContactDeclareProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAutreContactDeclareProperty, value); }
		}

		/// <summary>
		/// Stored on its own. Neither lookup method reads it.
		/// </summary>
		public bool UI_PrendreAutreContactDeclare
		{
			get { return this.BooleanPropertyValue(this.Model.UI_PrendreAutreContactDeclareProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UI_PrendreAutreContactDeclareProperty, value); }
		}

		/// <summary>
		/// Has no setter. The collection is reached only through this getter, so contacts are added
		/// or removed on the list it returns.
		/// </summary>
		public UbiList<IAutreContactDeclareCRM> AutresContactsDeclaresCRM
		{
			get { return (UbiList<IAutreContactDeclareCRM>) this.CollectionPropertyValue(this.Model.AutresContactsDeclaresCRMProperty); }
		}

		private new ParametrageDSNContactDeclareModel Model
		{
			get { return (ParametrageDSNContactDeclareModel) this.GetFactory(); }
		}
	}
}
