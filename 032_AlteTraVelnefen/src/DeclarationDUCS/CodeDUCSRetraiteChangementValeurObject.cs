/*
 * Records a dated, labelled entry whose DUCS code is kept as plain text. Unlike
 * CodeDUCSChangementValeurObject, it holds no identifier and no link, so no CodeDUCS object is
 * tied to it. Values sit behind descriptors of the model that the private Model accessor casts
 * from GetFactory. Only the nested Factory's NewInstance creates instances, since the constructor
 * is private.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class CodeDUCSRetraiteChangementValeurObject : AlteTra.Velnefen.Main.PaieObject, ICodeDUCSRetraiteChangementValeur
	{
		public UbiDate Date
		{
			get { return this.DatePropertyValue(this.Model.DateProperty); }
			set { this.SetDatePropertyValue(this.Model.DateProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// A string, not a Guid or a link: nothing in this object resolves it to a CodeDUCS object.
		/// </summary>
		public string CodeDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDUCSProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : CodeDUCSRetraiteChangementValeurModel
		{
			/// <summary>
			/// Registers the type under "ICodeDUCSRetraiteChangementValeur" and wires its context
			/// once the factory exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CodeDUCSRetraiteChangementValeurObject), "ICodeDUCSRetraiteChangementValeur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CodeDUCSRetraiteChangementValeurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CodeDUCSRetraiteChangementValeurModel model) : base(model)
				{
				}
			}
		}

		private CodeDUCSRetraiteChangementValeurObject(CodeDUCSRetraiteChangementValeurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The cast succeeds because this model type is exactly what the Factory passes in.
		/// </summary>
		private new CodeDUCSRetraiteChangementValeurModel Model
		{
			get { return (CodeDUCSRetraiteChangementValeurModel) this.GetFactory(); }
		}
	}
}
