/*
 * Specializes the generic calculation-data object for the DADS-U, adding only the number of the
 * rubric that a calculation feeds. That number is looked up from Code on every read and never
 * stored, so it follows any change to Code. The nested Factory is the only creator of instances,
 * since the constructor is private.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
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
	public sealed partial class CalculDADSUObject : AlteTra.Velnefen.Declarations.CalculDonneeObject, ICalculDADSU
	{
		/// <summary>
		/// Numéro de la rubrique DADS-U que le calcul alimente (les codes SMIC Fillon/CICE partagent S40.G30.40.001).
		/// </summary>
		public string NumeroRubriqueAssociee => AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneePaie.GetNumeroRubriqueAssocieeByCodeCalculDADSU(Code);

		[Serializable()]
		public new sealed partial class Factory : CalculDADSUModel
		{
			/// <summary>
			/// Builds its FactoryContext only after the base model is set up, passing itself as the
			/// model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculDADSUObject), "ICalculDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalculDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.CalculDonneeObject.Factory.FactoryContext
			{
				internal FactoryContext(CalculDADSUModel model) : base(model)
				{
				}
			}
		}

		private CalculDADSUObject(CalculDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CalculDADSUModel Model
		{
			get { return (CalculDADSUModel) this.GetFactory(); }
		}
	}
}
