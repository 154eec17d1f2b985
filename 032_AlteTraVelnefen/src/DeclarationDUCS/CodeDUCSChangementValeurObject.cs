/*
 * Records a dated, labelled entry attached to one DUCS code, both as the stored IdCodeDUCS and as
 * the CodeDUCS link. Like the other DUCS objects it keeps no fields. Each value goes through a
 * descriptor of the model that the private Model accessor casts from GetFactory. Instances are
 * made only by the nested Factory's NewInstance, which hands itself to the private constructor.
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
	public sealed partial class CodeDUCSChangementValeurObject : AlteTra.Velnefen.Main.PaieObject, ICodeDUCSChangementValeur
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
		/// A plain Guid, not nullable, so an entry always holds a code identifier. The association
		/// object's IdCodeDUCS, by contrast, may be null.
		/// </summary>
		public Guid IdCodeDUCS
		{
			get { return this.GuidPropertyValue(this.Model.IdCodeDUCSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCodeDUCSProperty, value); }
		}

		public ICodeDUCS CodeDUCS
		{
			get { return (ICodeDUCS) this.GetPropertyValue(this.Model.CodeDUCSProperty); }
			set { this.SetPropertyValue(this.Model.CodeDUCSProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : CodeDUCSChangementValeurModel
		{
			/// <summary>
			/// Registers the type under "ICodeDUCSChangementValeur". The context is created once
			/// the factory exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CodeDUCSChangementValeurObject), "ICodeDUCSChangementValeur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CodeDUCSChangementValeurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CodeDUCSChangementValeurModel model) : base(model)
				{
				}
			}
		}

		private CodeDUCSChangementValeurObject(CodeDUCSChangementValeurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The cast succeeds because NewInstance passes this Factory, a
		/// CodeDUCSChangementValeurModel, to the constructor.
		/// </summary>
		private new CodeDUCSChangementValeurModel Model
		{
			get { return (CodeDUCSChangementValeurModel) this.GetFactory(); }
		}
	}
}
