using System;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// BindingManager de l'entité Organisme
	/// </summary>
	public class OrganismeBindingManager : TiersBindingManager
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public OrganismeBindingManager()
			: base()
		{
		}

		/// <summary>
		/// Création d'un BindingObject
		/// </summary>
		/// <param name="transactable">Objet métier</param>
		/// <returns>L'object BindingObject</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps an existing business object without copying it, so edits through the wrapper
			// reach that object.
			UbiDataBindingObject value = new OrganismeBindingObject();
			value.SetBusinessObject(transactable);
			return value;
		}

		/// <summary>
		/// Scans every body in the dossier on each call and keeps only Urssaf ones. The cost grows
		/// with the number of bodies, and an empty result is an empty list, not null.
		/// </summary>
		public UbiList<IOrganisme> SelectOrganismesUrssaf()
		{
			var value = AlteTra.Model.Main.PaieUbiList.Dossier.NewOrganismeCollection();
			foreach (IOrganisme org in PaieMainManager.DossierManager.GetAllOrganismes())
			{
				if (org.TypeOrganisme == TypeOrganismeEnum.Urssaf)
				{
					value.Add(org);
				}
			}
			return value;
		}

		/// <summary>
		/// Urssaf bodies flagged IsFlagSage. Together with SelectOrganismesUrssafAutre, this splits
		/// SelectOrganismesUrssaf into two disjoint sets.
		/// </summary>
		public UbiList<IOrganisme> SelectOrganismesUrssafSage()
		{
			var value = AlteTra.Model.Main.PaieUbiList.Dossier.NewOrganismeCollection();
			foreach (IOrganisme org in PaieMainManager.DossierManager.GetAllOrganismes())
			{
				if (org.TypeOrganisme == TypeOrganismeEnum.Urssaf && org.IsFlagSage)
				{
					value.Add(org);
				}
			}
			return value;
		}

		/// <summary>
		/// Urssaf bodies without IsFlagSage, the complement of SelectOrganismesUrssafSage.
		/// </summary>
		public UbiList<IOrganisme> SelectOrganismesUrssafAutre()
		{
			var value = AlteTra.Model.Main.PaieUbiList.Dossier.NewOrganismeCollection();
			foreach (IOrganisme org in PaieMainManager.DossierManager.GetAllOrganismes())
			{
				if (org.TypeOrganisme == TypeOrganismeEnum.Urssaf && !org.IsFlagSage)
				{
					value.Add(org);
				}
			}
			return value;
		}

		/// <summary>
		/// Permet de connaître le type du BindingObject pour ce BindingManager
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(OrganismeBindingObject);
			}
		}

		/// <summary>
		/// SelectObject - cette méthode sera appelée par Select() de UbiDataBindingManager
		/// </summary>
		/// <param name="keys">IDictionnary contenant la clé primaire</param>
		/// <returns>Objet métier correspondant</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			else
			{
				Guid __key = ((Guid)(keys["InstanceId"]));
				return PaieMainManager.DossierManager.GetOrganismeByPK(__key);
			}
		}


		/// <summary>
		/// SelectObjects typé avec le type du BindingObject pour ce BindingManager
		/// </summary>
		/// <returns>liste de BindingObjects</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<OrganismeBindingObject> SelectObjects()
		{
			// The cast holds only if the base manager builds items through NewBindingObject above.
			// Any other TiersBindingObject item would throw InvalidCastException.
			return base.SelectObjects().ConvertAll<OrganismeBindingObject>(
				delegate(TiersBindingObject item)
				{
					return (OrganismeBindingObject)item;
				});
		}
		/// <summary>
		/// Select typé avec le type du BindingObject pour ce BindingManager
		/// </summary>
		/// <param name="keys">IDictionnary contenant la clé primaire</param>
		/// <returns>l'objet correspondant</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new OrganismeBindingObject Select(IDictionary keys)
		{
			// Throws InvalidCastException if the base returns a non-Organisme binding object; a
			// null result passes the cast and comes back as null.
			return (OrganismeBindingObject)base.Select(keys);
		}
	}
}
