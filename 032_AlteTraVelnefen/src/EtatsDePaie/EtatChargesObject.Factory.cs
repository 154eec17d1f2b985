using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataConversion;
using Valdera.Kernel.DataConversion.ConversionHelpers;
using Valdera.Kernel.DataConversion.Transformers;
using Valdera.Kernel.Mapping;
using Valdera.Kernel.Exceptions;
using Valdera.Kernel.Logging;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Query;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Resources;
using Valdera.Kernel.ObjectSpaces;
using Valdera.Kernel.Security;
using Valdera.Kernel.Client;
using Valdera.Kernel.Versionning;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataObject;
using Valdera.Kernel.DataObject.Data;
using Valdera.Kernel.DataObject.Descriptors;
using AlteTra.Model.Main;

using Valdera.Kernel.Wild;
using Valdera.Security.Model.Identification;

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
