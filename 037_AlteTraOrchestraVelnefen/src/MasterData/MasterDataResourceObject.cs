/*
 * A persistent reference-data record holding a file name, the file content as a string, a
 * timestamp and a version string, all read and written through the model's property descriptors.
 * Instances are created only by the nested Factory, whose constructor also sets the typed context.
 */
using System;
using AlteTra.Orchestra.Model.MasterData;
using AlteTra.Orchestra.Velnefen.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.MasterData
{
	/// <summary>
	/// A stored reference-data file of the central store.
	/// </summary>
	[Serializable]
	public sealed class MasterDataResourceObject : PaieOrchestraObject, IMasterDataResource
	{
		/// <summary>
		/// Private, so the only path is Factory.NewInstance.
		/// </summary>
		private MasterDataResourceObject(MasterDataResourceModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Filename
		{
			get { return StringPropertyValue(Model.FilenameProperty); }
			set { SetStringPropertyValue(Model.FilenameProperty, value); }
		}

		/// <summary>
		/// The whole content is one string property; nothing here parses or checks it.
		/// </summary>
		public string RawData
		{
			get { return StringPropertyValue(Model.RawDataProperty); }
			set { SetStringPropertyValue(Model.RawDataProperty, value); }
		}

		public UbiTimestamp ResourceTimestamp
		{
			get { return TimestampPropertyValue(Model.ResourceTimestampProperty); }
			set { SetTimestampPropertyValue(Model.ResourceTimestampProperty, value); }
		}

		public string DsVersion
		{
			get { return StringPropertyValue(Model.DsVersionProperty); }
			set { SetStringPropertyValue(Model.DsVersionProperty, value); }
		}

		private MasterDataResourceModel Model
		{
			get { return (MasterDataResourceModel)GetFactory(); }
		}

		[Serializable]
		public sealed class Factory : MasterDataResourceModel
		{
			/// <summary>
			/// Takes any UbiBaseWorld; Context must be set here because nothing else in this type
			/// assigns it.
			/// </summary>
			internal Factory(UbiBaseWorld model) : base(model, typeof(MasterDataResourceObject), "IMasterDataResource")
			{
				Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new MasterDataResourceObject(this, mainManager);
			}

			public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
			{
				internal FactoryContext(MasterDataResourceModel model) : base(model)
				{
				}

				/// <summary>
				/// Hides the base Model with the typed one; the cast holds because the constructor
				/// accepts only a MasterDataResourceModel.
				/// </summary>
				public new MasterDataResourceModel Model
				{
					get { return (MasterDataResourceModel)base.Model; }
				}
			}
		}
	}
}
