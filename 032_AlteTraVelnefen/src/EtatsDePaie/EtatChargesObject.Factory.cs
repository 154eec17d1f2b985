using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Security;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;


using AlteTra.Model.EtatsDePaie;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.EtatsDePaie {
	public sealed partial class EtatChargesObject {

		#region INNER_CLASS
		/// <summary>
		/// Generated factory; it is also the model and the source of the typed context used by the
		/// object.
		/// </summary>
		[System.Serializable ()]
		public sealed class Factory : EtatChargesModel {
		/// <summary>
		/// Internal construction.
		/// </summary>
    	internal Factory(Model.Main.PaieModel model) : base(model,typeof(EtatChargesObject), "IEtatCharges") {
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Not to be used directly. System uses this method to create 
      /// a new object.
			/// </summary>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager) {
    		// Only way the private constructor is reached; the framework calls it to create
    		// instances.
    		return new EtatChargesObject (this, mainManager);
			}

			#region FactoryContext
      /// <summary>
      /// Typed context kept so callers can read the model as EtatChargesModel without casting.
      /// </summary>
      public sealed class FactoryContext : PaieObject.Factory.FactoryContext {
				/// <summary>
				/// Constructor. Should not be called directly.
				/// </summary>
				internal FactoryContext (EtatChargesModel model) : base(model) {
					FactoryContextConstructorUserCode();
				}

				#region FactoryContextConstructorUserCode
				private void FactoryContextConstructorUserCode () {
				}
				#endregion
				/// <summary>
				/// Statically typed model, usable by the user.
				/// </summary>
				public new EtatChargesModel Model {get {return (EtatChargesModel)base.Model;}}
			} 
			#endregion

		}
		#endregion INNER_CLASS

	}
}
