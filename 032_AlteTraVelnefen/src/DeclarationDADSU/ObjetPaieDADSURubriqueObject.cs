/*
 * Abstract base for DADS-U rubrique values: a rubrique number, an end-of-validity date and a value
 * kept as a string. The number and date are the keys that EtablissementDADSUObject uses when it
 * searches the rubrique secondary index. All three values go through ObjetPaieDADSURubriqueModel
 * descriptors. The base factory always throws, so only concrete subclasses such as
 * EtablissementDADSURubriqueObject can be created.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public abstract partial class ObjetPaieDADSURubriqueObject : AlteTra.Velnefen.Main.PaieObject, IObjetPaieDADSURubrique
	{
		[Serializable()]
		public new class Factory : ObjetPaieDADSURubriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ObjetPaieDADSURubriqueObject))
			{
			}

			/// <summary>
			/// Always throws an UbiException, because the class is abstract.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'ObjetPaieDADSURubriqueObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(ObjetPaieDADSURubriqueModel model) : base(model)
				{
				}
			}
		}

		protected ObjetPaieDADSURubriqueObject(ObjetPaieDADSURubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroProperty, value); }
		}

		public UbiDate DateFinValidite
		{
			get { return this.DatePropertyValue(this.Model.DateFinValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinValiditeProperty, value); }
		}

		/// <summary>
		/// Stored as a string whatever the rubrique's content, so any numeric or date meaning is
		/// interpreted by the caller.
		/// </summary>
		public string Valeur
		{
			get { return this.StringPropertyValue(this.Model.ValeurProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurProperty, value); }
		}

		private new ObjetPaieDADSURubriqueModel Model
		{
			get { return (ObjetPaieDADSURubriqueModel) this.GetFactory(); }
		}
	}
}
