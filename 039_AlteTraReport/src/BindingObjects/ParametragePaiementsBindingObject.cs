using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using AlteTra.Model.Paiements;

using AlteTra.Model;




namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Objet binding pour la classe ParametragePaiements.
	/// </summary>
	/// <stereotype>business object</stereotype>
	/// <pattern>UbiBindingObject</pattern>
	[Serializable]
	[UbiDataBindingManagerType(typeof(ParametragePaiementsBindingManager))]
	[UbiDataBindingFactoryName("IParametragePaiements")]
	public sealed class ParametragePaiementsBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public ParametragePaiementsBindingObject() : 
				base()
		{
			// Constructeur
		}

		/// <summary>
		/// DM Generation : Properties RefToRef
		/// </summary>

		public IParametragePaiements ParametragePaiementsInstance
		{
			// Null when detached or the object is not an IParametragePaiements.
			get { return Transactable as IParametragePaiements; }
		}
		/// <summary>
		/// DM Generation : SelectObject implementation
		/// </summary>

        public override UbiTransactable SelectObject(IDictionary keys)
        {
			// Keys are ignored: there is a single settings object, returned whatever is passed.
			return PaieMainManager.PaiementsManager.ParametragePaiements;
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Still compares on InstanceId even though lookup ignores keys; absent key gives
            // false.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
        }

        /// <summary>
        /// DM Generation : CreateObject implementation
        /// </summary>

        public override UbiTransactable CreateObject()
        {
            // Creation goes through the manager; the single instance returned by SelectObject
            // comes from the manager property, not from this call.
            return PaieMainManager.PaiementsManager.CreateParametragePaiements();
        }

	}

    /// <summary>
	/// Gestionnaire binding associé à l'objet build.
	/// </summary>
	/// <stereotype>business object</stereotype>
	public class ParametragePaiementsBindingManager : PaieDataBindingManager
	{
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ParametragePaiementsBindingManager()
        {
        }

        /// <summary>
        /// DM Generation : SelectSingleton implementation
        /// </summary>

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public ParametragePaiementsBindingObject SelectSingleton()
		{
			// Read from the manager each call; nothing is cached in this binding manager.
			IParametragePaiements parametragePaiements = PaieMainManager.PaiementsManager.ParametragePaiements;
			// No settings yet gives null rather than an empty binding object, so callers must
			// handle null.
			if (parametragePaiements == null)
				return null;
			
			ParametragePaiementsBindingObject bindingObj = new ParametragePaiementsBindingObject();
			
			// Binds the manager's own settings instance.
			bindingObj.SetBusinessObject(parametragePaiements);
			return bindingObj;
		}

		/// <summary>
        /// DM Generation : NewBindingObject implementation
        /// </summary>

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new ParametragePaiementsBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

        /// <summary>
        /// DM Generation : DataBindingObjectType implementation
        /// </summary>

		public override Type DataBindingObjectType
		{
			get { return typeof(ParametragePaiementsBindingObject); }
		}

        /// <summary>
        /// DM Generation : SelectObject implementation
        /// </summary>

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Keys are ignored: every lookup resolves to the single settings object, possibly
			// null.
			return PaieMainManager.PaiementsManager.ParametragePaiements;
		}

        /// <summary>
        /// DM Generation : SelectObjects implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<ParametragePaiementsBindingObject> SelectObjects()
		{
			// Base results are cast one by one; another binding type in the list throws.
			return base.SelectObjects().ConvertAll<ParametragePaiementsBindingObject>(item => (ParametragePaiementsBindingObject)item);
		}

        /// <summary>
        /// DM Generation : Select implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new ParametragePaiementsBindingObject Select(IDictionary keys)
		{
			// Typed Select; since SelectObject ignores keys, any keys give the same object.
			return (ParametragePaiementsBindingObject)base.Select(keys);
		}

	}
}
