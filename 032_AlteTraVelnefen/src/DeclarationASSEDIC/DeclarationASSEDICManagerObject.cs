/*
 * Serves as the single entry point for the ASSEDIC declaration objects: attestations, their bonus
 * lines, their salary lines and ASSEDIC establishments. Its nested Factory builds one sub-factory
 * per object type. Every lookup, listing, delete and create method then goes through the Model
 * property to reach the matching sub-factory or collection descriptor and passes it to
 * PaieManagerObject helpers. Results come back as base objects or lists and are cast to the
 * interface type the caller asked for.
 */
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.DeclarationASSEDIC
{
	[Serializable]
	public sealed partial class DeclarationASSEDICManagerObject : PaieManagerObject, IDeclarationASSEDICManager
	{
		/// <summary>
		/// This factory is the manager's model and also owns the sub-factories for the four object
		/// types handled here.
		/// </summary>
		[Serializable]
		public new sealed class Factory : DeclarationASSEDICManagerModel
		{
			/// <summary>
			/// The same name string is passed for both name arguments of the base model.
			/// </summary>
			public Factory(PaieModel model)
				: base(model, typeof(DeclarationASSEDICManagerObject), "DeclarationASSEDICManager", "DeclarationASSEDICManager")
			{
			}

			/// <summary>
			/// Every lookup and create method below reads one of these four models, so they depend
			/// on this method having run. All four share the same WorldObject as their parent
			/// model.
			/// </summary>
			protected override void InitSubFactories()
			{
				AttestationASSEDICModel = new AttestationASSEDICObject.Factory(WorldObject);
				AttestationASSEDICPrimeModel = new AttestationASSEDICPrimeObject.Factory(WorldObject);
				AttestationASSEDICSalaireModel = new AttestationASSEDICSalaireObject.Factory(WorldObject);
				EtablissementAssedicModel = new EtablissementAssedicObject.Factory(WorldObject);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new DeclarationASSEDICManagerObject(this, mainManager);
			}
		}

		/// <summary>
		/// Private, so instances come only from the nested Factory's NewInstance.
		/// </summary>
		private DeclarationASSEDICManagerObject(DeclarationASSEDICManagerModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
		}

		private new DeclarationASSEDICManagerModel Model
		{
			get { return (DeclarationASSEDICManagerModel)GetFactory(); }
		}

		/// <summary>
		/// The primary key is the instance Guid, looked up in the attestation sub-factory.
		/// </summary>
		public IAttestationASSEDIC GetAttestationASSEDICByPK(Guid instanceId)
		{
			return (IAttestationASSEDIC)GetInstanceFromPK(Model.AttestationASSEDICModel, instanceId);
		}

		/// <summary>
		/// The attestation secondary key has a single part, the employee id, so this returns the
		/// one instance indexed under that value.
		/// </summary>
		public IAttestationASSEDIC GetAttestationASSEDICBySK(Guid idSalarie)
		{
			return (IAttestationASSEDIC)GetInstanceFromIndex(Model.AttestationASSEDICModel.SecondaryKey, idSalarie);
		}

		public UbiList<IAttestationASSEDIC> GetAllAttestationASSEDICs()
		{
			return (UbiList<IAttestationASSEDIC>)GetAllInstances(Model.ColAttestationASSEDICProperty);
		}

		/// <summary>
		/// This overload differs only in passing the caller's query context to GetAllInstances
		/// along with the collection descriptor.
		/// </summary>
		public UbiList<IAttestationASSEDIC> GetAllAttestationASSEDICs(SbfQueryContext queryContext)
		{
			return (UbiList<IAttestationASSEDIC>)GetAllInstances(queryContext, Model.ColAttestationASSEDICProperty);
		}

		/// <summary>
		/// The filter, distinct and sort strings are handed to GetAllInstances unchanged; nothing
		/// here checks or parses them.
		/// </summary>
		public UbiList<IAttestationASSEDIC> GetAttestationASSEDICs(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAttestationASSEDIC>)GetAllInstances(Model.ColAttestationASSEDICProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IAttestationASSEDIC> GetAttestationASSEDICs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAttestationASSEDIC>)GetAllInstances(queryContext, Model.ColAttestationASSEDICProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// A null argument fails the assertion before the cast. The cast holds for objects built by
		/// these factories, since NewInstance returns them as UbiBaseObject. The bool result and
		/// errorContainer come straight from Delete.
		/// </summary>
		public bool DeleteAttestationASSEDIC(IAttestationASSEDIC attestationASSEDIC, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(attestationASSEDIC != null);

			return Delete((UbiBaseObject)attestationASSEDIC, errorContainer);
		}

		public IAttestationASSEDICPrime GetAttestationASSEDICPrimeByPK(Guid instanceId)
		{
			return (IAttestationASSEDICPrime)GetInstanceFromPK(Model.AttestationASSEDICPrimeModel, instanceId);
		}

		/// <summary>
		/// The bonus secondary key has two parts: the owning attestation id followed by the line
		/// number. The values must follow that order, for example (attestationId, 3) for the third
		/// line.
		/// </summary>
		public IAttestationASSEDICPrime GetAttestationASSEDICPrimeBySK(Guid idAttestationASSEDIC, int numero)
		{
			return (IAttestationASSEDICPrime)GetInstanceFromIndex(Model.AttestationASSEDICPrimeModel.SecondaryKey, idAttestationASSEDIC, numero);
		}

		public UbiList<IAttestationASSEDICPrime> GetAllAttestationASSEDICPrimes()
		{
			return (UbiList<IAttestationASSEDICPrime>)GetAllInstances(Model.ColAttestationASSEDICPrimeProperty);
		}

		public UbiList<IAttestationASSEDICPrime> GetAllAttestationASSEDICPrimes(SbfQueryContext queryContext)
		{
			return (UbiList<IAttestationASSEDICPrime>)GetAllInstances(queryContext, Model.ColAttestationASSEDICPrimeProperty);
		}

		public UbiList<IAttestationASSEDICPrime> GetAttestationASSEDICPrimes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAttestationASSEDICPrime>)GetAllInstances(Model.ColAttestationASSEDICPrimeProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IAttestationASSEDICPrime> GetAttestationASSEDICPrimes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAttestationASSEDICPrime>)GetAllInstances(queryContext, Model.ColAttestationASSEDICPrimeProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteAttestationASSEDICPrime(IAttestationASSEDICPrime attestationASSEDICPrime, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(attestationASSEDICPrime != null);

			return Delete((UbiBaseObject)attestationASSEDICPrime, errorContainer);
		}

		public IAttestationASSEDICSalaire GetAttestationASSEDICSalaireByPK(Guid instanceId)
		{
			return (IAttestationASSEDICSalaire)GetInstanceFromPK(Model.AttestationASSEDICSalaireModel, instanceId);
		}

		/// <summary>
		/// Salary lines use the same two-part key as bonus lines: attestation id first, then line
		/// number.
		/// </summary>
		public IAttestationASSEDICSalaire GetAttestationASSEDICSalaireBySK(Guid idAttestationASSEDIC, int numero)
		{
			return (IAttestationASSEDICSalaire)GetInstanceFromIndex(Model.AttestationASSEDICSalaireModel.SecondaryKey, idAttestationASSEDIC, numero);
		}

		public UbiList<IAttestationASSEDICSalaire> GetAllAttestationASSEDICSalaires()
		{
			return (UbiList<IAttestationASSEDICSalaire>)GetAllInstances(Model.ColAttestationASSEDICSalaireProperty);
		}

		public UbiList<IAttestationASSEDICSalaire> GetAllAttestationASSEDICSalaires(SbfQueryContext queryContext)
		{
			return (UbiList<IAttestationASSEDICSalaire>)GetAllInstances(queryContext, Model.ColAttestationASSEDICSalaireProperty);
		}

		public UbiList<IAttestationASSEDICSalaire> GetAttestationASSEDICSalaires(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAttestationASSEDICSalaire>)GetAllInstances(Model.ColAttestationASSEDICSalaireProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IAttestationASSEDICSalaire> GetAttestationASSEDICSalaires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAttestationASSEDICSalaire>)GetAllInstances(queryContext, Model.ColAttestationASSEDICSalaireProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteAttestationASSEDICSalaire(IAttestationASSEDICSalaire attestationASSEDICSalaire, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(attestationASSEDICSalaire != null);

			return Delete((UbiBaseObject)attestationASSEDICSalaire, errorContainer);
		}

		public IEtablissementAssedic GetEtablissementAssedicByPK(Guid instanceId)
		{
			return (IEtablissementAssedic)GetInstanceFromPK(Model.EtablissementAssedicModel, instanceId);
		}

		/// <summary>
		/// An establishment record is indexed by the establishment id, so one id gives at most one
		/// IEtablissementAssedic.
		/// </summary>
		public IEtablissementAssedic GetEtablissementAssedicBySK(Guid idEtablissement)
		{
			return (IEtablissementAssedic)GetInstanceFromIndex(Model.EtablissementAssedicModel.SecondaryKey, idEtablissement);
		}

		public UbiList<IEtablissementAssedic> GetAllEtablissementAssedics()
		{
			return (UbiList<IEtablissementAssedic>)GetAllInstances(Model.ColEtablissementAssedicProperty);
		}

		public UbiList<IEtablissementAssedic> GetAllEtablissementAssedics(SbfQueryContext queryContext)
		{
			return (UbiList<IEtablissementAssedic>)GetAllInstances(queryContext, Model.ColEtablissementAssedicProperty);
		}

		public UbiList<IEtablissementAssedic> GetEtablissementAssedics(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEtablissementAssedic>)GetAllInstances(Model.ColEtablissementAssedicProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IEtablissementAssedic> GetEtablissementAssedics(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEtablissementAssedic>)GetAllInstances(queryContext, Model.ColEtablissementAssedicProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Same pattern as the other deletes: assert not null, cast to UbiBaseObject, then let the
		/// base Delete report problems in errorContainer.
		/// </summary>
		public bool DeleteEtablissementAssedic(IEtablissementAssedic etablissementAssedic, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(etablissementAssedic != null);

			return Delete((UbiBaseObject)etablissementAssedic, errorContainer);
		}

		/// <summary>
		/// Which sub-factory is passed decides the concrete type of the new object. The create
		/// methods below differ only in that argument and in the interface they cast to.
		/// </summary>
		public IAttestationASSEDIC CreateAttestationASSEDIC()
		{
			return (IAttestationASSEDIC)CreateInstance(Model.AttestationASSEDICModel);
		}

		public IAttestationASSEDICPrime CreateAttestationASSEDICPrime()
		{
			return (IAttestationASSEDICPrime)CreateInstance(Model.AttestationASSEDICPrimeModel);
		}

		public IAttestationASSEDICSalaire CreateAttestationASSEDICSalaire()
		{
			return (IAttestationASSEDICSalaire)CreateInstance(Model.AttestationASSEDICSalaireModel);
		}

		/// <summary>
		/// The establishment model used here is the one set up last in InitSubFactories.
		/// </summary>
		public IEtablissementAssedic CreateEtablissementAssedic()
		{
			return (IEtablissementAssedic)CreateInstance(Model.EtablissementAssedicModel);
		}

	}
}
