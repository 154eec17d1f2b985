/*
 * Serves as the entry point for DUE declarations. Its factory builds the DUE sub-factory, and the
 * manager object wraps the base PaieManagerObject lookups in methods typed for IDUE. Reads go by
 * primary key, by the secondary key, or through ColDUEProperty with optional query context and
 * filter strings. Creation and deletion are passed to the base CreateInstance and Delete with
 * DUEModel or the given object.
 */
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.DeclarationDUE
{
	[Serializable]
	public sealed partial class DeclarationDUEManagerObject : PaieManagerObject, IDeclarationDUEManager
	{
		[Serializable]
		public new sealed class Factory : DeclarationDUEManagerModel
		{
			public Factory(PaieModel model)
				: base(model, typeof(DeclarationDUEManagerObject), "DeclarationDUEManager", "DeclarationDUEManager")
			{
			}

			/// <summary>
			/// Assigns DUEModel with a new DUEObject.Factory built on WorldObject. Every method
			/// below reads Model.DUEModel, so they depend on this having run.
			/// </summary>
			protected override void InitSubFactories()
			{
				DUEModel = new DUEObject.Factory(WorldObject);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new DeclarationDUEManagerObject(this, mainManager);
			}
		}

		private DeclarationDUEManagerObject(DeclarationDUEManagerModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
		}

		private new DeclarationDUEManagerModel Model
		{
			get { return (DeclarationDUEManagerModel)GetFactory(); }
		}

		public IDUE GetDUEByPK(System.Guid instanceId)
		{
			return (IDUE)GetInstanceFromPK(Model.DUEModel, instanceId);
		}

		/// <summary>
		/// Looks up by the DUE model's secondary key using a salarie id, which matches
		/// DUEObject.IdSalarie. The base index lookup is given a single value, not an array.
		/// </summary>
		public IDUE GetDUEBySK(System.Guid idSalarie)
		{
			return (IDUE)GetInstanceFromIndex(Model.DUEModel.SecondaryKey, idSalarie);
		}

		public UbiList<IDUE> GetAllDUEs()
		{
			return (UbiList<IDUE>)GetAllInstances(Model.ColDUEProperty);
		}

		public UbiList<IDUE> GetAllDUEs(SbfQueryContext queryContext)
		{
			return (UbiList<IDUE>)GetAllInstances(queryContext, Model.ColDUEProperty);
		}

		/// <summary>
		/// The suchThat, distinctOn and sortedBy strings are passed unchanged to GetAllInstances,
		/// along with the ColDUEProperty collection descriptor. The overload below adds an
		/// SbfQueryContext as its first argument.
		/// </summary>
		public UbiList<IDUE> GetDUEs(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IDUE>)GetAllInstances(Model.ColDUEProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IDUE> GetDUEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IDUE>)GetAllInstances(queryContext, Model.ColDUEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts dUE is not null before casting it to UbiBaseObject. It returns whatever Delete
		/// returns, with errors going to errorContainer.
		/// </summary>
		public bool DeleteDUE(IDUE dUE, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(dUE != null);

			return Delete((UbiBaseObject)dUE, errorContainer);
		}

		/// <summary>
		/// Asks the base CreateInstance for a new object from DUEModel, which calls
		/// DUEObject.Factory.NewInstance. The result is cast to IDUE.
		/// </summary>
		public IDUE CreateDUE()
		{
			return (IDUE)CreateInstance(Model.DUEModel);
		}

	}
}
