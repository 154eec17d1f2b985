/*
 * Defines the DUCS suffix that belongs to a code format. It inherits the suffix flags from
 * SuffixeDUCSObject and adds the owning format's Guid id and IFormatCodeDUCS reference.
 * FormatCodeDUCSObject lists these objects in SuffixesCodeDUCS, holds four of them in its
 * SuffixeMontant-style properties, and looks them up through the secondary key of
 * SuffixeFormatCodeDUCSModel.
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
	public sealed partial class SuffixeFormatCodeDUCSObject : SuffixeDUCSObject, ISuffixeFormatCodeDUCS
	{
		public Guid IdFormatCodeDUCS
		{
			get { return this.GuidPropertyValue(this.Model.IdFormatCodeDUCSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdFormatCodeDUCSProperty, value); }
		}

		/// <summary>
		/// Back reference to the format. FormatCodeDUCSObject.GetFromSuffixesCodeDUCS finds
		/// suffixes through the model's secondary key and does not read this property.
		/// </summary>
		public IFormatCodeDUCS FormatCodeDUCS
		{
			get { return (IFormatCodeDUCS) this.GetPropertyValue(this.Model.FormatCodeDUCSProperty); }
			set { this.SetPropertyValue(this.Model.FormatCodeDUCSProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : SuffixeFormatCodeDUCSModel
		{
			/// <summary>
			/// Registers the type under ISuffixeFormatCodeDUCS, the interface FormatCodeDUCSObject
			/// casts its lookups and collection items to.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SuffixeFormatCodeDUCSObject), "ISuffixeFormatCodeDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SuffixeFormatCodeDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : SuffixeDUCSObject.Factory.FactoryContext
			{
				internal FactoryContext(SuffixeFormatCodeDUCSModel model) : base(model)
				{
				}
			}
		}

		private SuffixeFormatCodeDUCSObject(SuffixeFormatCodeDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new SuffixeFormatCodeDUCSModel Model
		{
			get { return (SuffixeFormatCodeDUCSModel) this.GetFactory(); }
		}
	}
}
