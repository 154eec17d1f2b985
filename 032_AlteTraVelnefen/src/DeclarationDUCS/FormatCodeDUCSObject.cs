/*
 * Exposes a DUCS code format record as typed properties over a property store. Each getter and
 * setter passes the matching descriptor from Model to the PaieObject accessors, so the object
 * keeps no fields of its own. Model is the factory that built the instance, cast back to
 * FormatCodeDUCSModel, which is why instances must come from Factory.NewInstance. Two child
 * collections, SuffixesCodeDUCS and CodesDUCS, can be read as whole lists. Each also has a lookup
 * that finds one child by the pair of this object's InstanceId and the child's id, through an
 * index on the child model.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class FormatCodeDUCSObject : AlteTra.Velnefen.Main.PaieObject, IFormatCodeDUCS
	{
		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// The Guid ids and the ISuffixeFormatCodeDUCS references further down use separate
		/// descriptors, and this class never sets one from the other.
		/// </summary>
		public Guid IdSuffixeMontant
		{
			get { return this.GuidPropertyValue(this.Model.IdSuffixeMontantProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSuffixeMontantProperty, value); }
		}

		public Guid IdSuffixeMontant2
		{
			get { return this.GuidPropertyValue(this.Model.IdSuffixeMontant2Property); }
			set { this.SetGuidPropertyValue(this.Model.IdSuffixeMontant2Property, value); }
		}

		public Guid IdSuffixePourcentageCotisation
		{
			get { return this.GuidPropertyValue(this.Model.IdSuffixePourcentageCotisationProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSuffixePourcentageCotisationProperty, value); }
		}

		public Guid IdSuffixeQuantite2
		{
			get { return this.GuidPropertyValue(this.Model.IdSuffixeQuantite2Property); }
			set { this.SetGuidPropertyValue(this.Model.IdSuffixeQuantite2Property, value); }
		}

		/// <summary>
		/// Returns the collection held under SuffixesCodeDUCSProperty, cast to a typed list; the
		/// getter builds nothing itself.
		/// </summary>
		public UbiList<ISuffixeFormatCodeDUCS> SuffixesCodeDUCS
		{
			get { return (UbiList<ISuffixeFormatCodeDUCS>) this.CollectionPropertyValue(this.Model.SuffixesCodeDUCSProperty); }
		}

		/// <summary>
		/// Finds one suffix through the secondary key of SuffixeFormatCodeDUCSModel rather than by
		/// scanning SuffixesCodeDUCS. The key array holds this object's InstanceId first and the
		/// wanted suffix id second, and reversing that order would search for a different key. The
		/// lookup runs against MainManagerObject, and its result is cast to the interface.
		/// </summary>
		public ISuffixeFormatCodeDUCS GetFromSuffixesCodeDUCS(Guid instanceId)
		{
			return (ISuffixeFormatCodeDUCS) World.DeclarationDUCSModel.SuffixeFormatCodeDUCSModel.SecondaryKey.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
		}

		public ISuffixeFormatCodeDUCS SuffixeMontant
		{
			get { return (ISuffixeFormatCodeDUCS) this.GetPropertyValue(this.Model.SuffixeMontantProperty); }
			set { this.SetPropertyValue(this.Model.SuffixeMontantProperty, value); }
		}

		public ISuffixeFormatCodeDUCS SuffixeMontant2
		{
			get { return (ISuffixeFormatCodeDUCS) this.GetPropertyValue(this.Model.SuffixeMontant2Property); }
			set { this.SetPropertyValue(this.Model.SuffixeMontant2Property, value); }
		}

		public ISuffixeFormatCodeDUCS SuffixePourcentageCotisation
		{
			get { return (ISuffixeFormatCodeDUCS) this.GetPropertyValue(this.Model.SuffixePourcentageCotisationProperty); }
			set { this.SetPropertyValue(this.Model.SuffixePourcentageCotisationProperty, value); }
		}

		public ISuffixeFormatCodeDUCS SuffixeQuantite2
		{
			get { return (ISuffixeFormatCodeDUCS) this.GetPropertyValue(this.Model.SuffixeQuantite2Property); }
			set { this.SetPropertyValue(this.Model.SuffixeQuantite2Property, value); }
		}

		public UbiList<ICodeDUCS> CodesDUCS
		{
			get { return (UbiList<ICodeDUCS>) this.CollectionPropertyValue(this.Model.CodesDUCSProperty); }
		}

		/// <summary>
		/// Same pattern as GetFromSuffixesCodeDUCS, but it goes through IdxFormatCodeDUCSIndex on
		/// CodeDUCSModel. The key is again this format's InstanceId followed by the child id.
		/// </summary>
		public ICodeDUCS GetFromCodesDUCS(Guid instanceId)
		{
			return (ICodeDUCS) World.DeclarationDUCSModel.CodeDUCSModel.IdxFormatCodeDUCSIndex.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
		}

		[Serializable()]
		public new sealed partial class Factory : FormatCodeDUCSModel
		{
			/// <summary>
			/// Registers the concrete type and the interface name with the base model, then
			/// attaches this factory's own FactoryContext. Context is assigned after the base call
			/// because the context constructor receives this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(FormatCodeDUCSObject), "IFormatCodeDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new FormatCodeDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(FormatCodeDUCSModel model) : base(model)
				{
				}
			}
		}

		private FormatCodeDUCSObject(FormatCodeDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Hides the base Model by casting GetFactory() to FormatCodeDUCSModel. Every descriptor
		/// used above comes from here, so an object built by a different factory would fail on this
		/// cast.
		/// </summary>
		private new FormatCodeDUCSModel Model
		{
			get { return (FormatCodeDUCSModel) this.GetFactory(); }
		}
	}
}
