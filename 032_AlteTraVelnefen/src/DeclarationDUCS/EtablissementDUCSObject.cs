/*
 * Holds the DUCS settings of one establishment and attaches them to its general declarations
 * record through IdEtablissementDeclarations and the EtablissementDeclarations link. It also
 * carries three stored flags: ExcluVLU, EstDeclarantVLU and NonDeclare. Values are read and
 * written through descriptors of the model that the private Model accessor casts from GetFactory.
 * Only the nested Factory's NewInstance creates instances.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class EtablissementDUCSObject : AlteTra.Velnefen.Main.PaieObject, IEtablissementDUCS
	{
		/// <summary>
		/// A plain Guid, so the settings always hold a declarations-record identifier.
		/// </summary>
		public Guid IdEtablissementDeclarations
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementDeclarationsProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementDeclarationsProperty, value); }
		}

		/// <summary>
		/// ExcluVLU and EstDeclarantVLU are independent stored booleans; nothing in this object
		/// makes them exclusive.
		/// </summary>
		public bool ExcluVLU
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluVLUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluVLUProperty, value); }
		}

		public bool EstDeclarantVLU
		{
			get { return this.BooleanPropertyValue(this.Model.EstDeclarantVLUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstDeclarantVLUProperty, value); }
		}

		public bool NonDeclare
		{
			get { return this.BooleanPropertyValue(this.Model.NonDeclareProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NonDeclareProperty, value); }
		}

		/// <summary>
		/// Fully qualified because the file has no using directive for AlteTra.Model.Declarations.
		/// </summary>
		public AlteTra.Model.Declarations.IEtablissementDeclarations EtablissementDeclarations
		{
			get { return (AlteTra.Model.Declarations.IEtablissementDeclarations) this.GetPropertyValue(this.Model.EtablissementDeclarationsProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDeclarationsProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementDUCSModel
		{
			/// <summary>
			/// Registers the type under "IEtablissementDUCS" and builds its context from the
			/// finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementDUCSObject), "IEtablissementDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementDUCSModel model) : base(model)
				{
				}
			}
		}

		private EtablissementDUCSObject(EtablissementDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The cast holds because NewInstance passes this Factory, an EtablissementDUCSModel, to
		/// the private constructor.
		/// </summary>
		private new EtablissementDUCSModel Model
		{
			get { return (EtablissementDUCSModel) this.GetFactory(); }
		}
	}
}
