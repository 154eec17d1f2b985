/*
 * Binds one counter (ICompteur) for display and editing: codes, labels, acquired and taken values,
 * timing, valuation and flags. It also exposes linked entities as link properties: current
 * version, sub-counters, versions, event nature, modifying profiles, profile elements, parent
 * counter, groups and group associations. Each link is rebuilt from the instance on every read.
 * The New* factories create and attach an entity, and child factories also set its foreign key to
 * this counter's InstanceId. A business object must be attached before setters or factories run.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Valdera.Kernel.Expressions;

	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Collections;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using Valdera.Kernel.DataBinding;

[Serializable]
[UbiDataBindingManagerType(typeof(CompteurBindingManager))]
[UbiDataBindingFactoryName("ICompteur")]
public sealed class CompteurBindingObject : PaieDataBindingObject
{
	public CompteurBindingObject(): base() 
	{
	}
	/// <summary>
	/// Always reports editing as allowed, whatever the counter's state.
	/// </summary>
	public override bool IsEditCommandValid
	{
		get
		{
			return true;
		}
	}
	
	/// <summary>
	/// Returns null when nothing is attached or when the transactable is not an ICompteur. This is
	/// why every getter uses ?. with a default.
	/// </summary>
	public AlteTra.Model.PlanPaie.ICompteur CompteurInstance
	{ 
		get { return Transactable as AlteTra.Model.PlanPaie.ICompteur; }
	}
	
	
	/// <summary>
	/// The setter writes straight to CompteurInstance and throws if no counter is attached.
	/// </summary>
	public string Code
	{ 
		get
		{
			return CompteurInstance?.Code ?? "";
		}
		set
		{
			CompteurInstance.Code = value;
		}
	}

	public string Libelle
	{ 
		get
		{
			return CompteurInstance?.Libelle ?? "";
		}
		set
		{
			CompteurInstance.Libelle = value;
		}
	}

	public AlteTra.Model.PlanPaie.MoisEnum MoisInitialisation
	{ 
		get
		{
			return CompteurInstance?.MoisInitialisation ?? default(AlteTra.Model.PlanPaie.MoisEnum);
		}
		set
		{
			CompteurInstance.MoisInitialisation = value;
		}
	}

	public string MoisInitialisationLocalizedLabel
	{ 
		get
		{
			return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(MoisInitialisation);
		}
	}

public int DureeDePrise
	{ 
		get
		{
			return CompteurInstance?.DureeDePrise ?? 0;
		}
		set
		{
			CompteurInstance.DureeDePrise = value;
		}
	}

	public int DelaiDePrise
	{ 
		get
		{
			return CompteurInstance?.DelaiDePrise ?? 0;
		}
		set
		{
			CompteurInstance.DelaiDePrise = value;
		}
	}

	public string ValeurAcquise
	{ 
		get
		{
			return CompteurInstance?.ValeurAcquise ?? "";
		}
		set
		{
			CompteurInstance.ValeurAcquise = value;
		}
	}

	public string ValeurPrise
	{ 
		get
		{
			return CompteurInstance?.ValeurPrise ?? "";
		}
		set
		{
			CompteurInstance.ValeurPrise = value;
		}
	}

	public string ValeurAcquiseSupplementaire
	{ 
		get
		{
			return CompteurInstance?.ValeurAcquiseSupplementaire ?? "";
		}
		set
		{
			CompteurInstance.ValeurAcquiseSupplementaire = value;
		}
	}

	public string ValeurPriseSupplementaire
	{ 
		get
		{
			return CompteurInstance?.ValeurPriseSupplementaire ?? "";
		}
		set
		{
			CompteurInstance.ValeurPriseSupplementaire = value;
		}
	}

	/// <summary>
	/// A nullable Guid that links this counter to its parent. New sub-counters get it set in
	/// NewSousCompteurs.
	/// </summary>
	public System.Guid? IdCompteurPrincipal
	{ 
		get
		{
			return CompteurInstance?.IdCompteurPrincipal ?? null;
		}
		set
		{
			CompteurInstance.IdCompteurPrincipal = value;
		}
	}

	/// <summary>
	/// This link is built without a factory, unlike most others, so it only shows the current
	/// version.
	/// </summary>
	public UbiDataBindingLinkProperty<CompteurVersionBindingObject> VersionEnCours
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<CompteurVersionBindingObject>();
			var foreignItem = CompteurInstance?.VersionEnCours;
			if (foreignItem != null) 
			{
				var foreignObject = new CompteurVersionBindingObject();
				foreignObject.SetBusinessObject(foreignItem);
				linkProperty.Add(foreignObject);
			}
			return linkProperty;
		}
	}

	public string ConditionAffectation
	{ 
		get
		{
			return CompteurInstance?.ConditionAffectation ?? "";
		}
		set
		{
			CompteurInstance.ConditionAffectation = value;
		}
	}

	public System.Guid? IdNatureEvenementPris
	{ 
		get
		{
			return CompteurInstance?.IdNatureEvenementPris ?? null;
		}
		set
		{
			CompteurInstance.IdNatureEvenementPris = value;
		}
	}

	public AlteTra.Model.PlanPaie.ValorisationCompteurEnum Valorisation
	{ 
		get
		{
			return CompteurInstance?.Valorisation ?? default(AlteTra.Model.PlanPaie.ValorisationCompteurEnum);
		}
		set
		{
			CompteurInstance.Valorisation = value;
		}
	}

	public string ValorisationLocalizedLabel
	{ 
		get
		{
			return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Valorisation);
		}
	}

public bool ReinitialisationSortieDuSalarie
	{ 
		get
		{
			return CompteurInstance?.ReinitialisationSortieDuSalarie ?? false;
		}
		set
		{
			CompteurInstance.ReinitialisationSortieDuSalarie = value;
		}
	}

	public bool EstFiscal
	{ 
		get
		{
			return CompteurInstance?.EstFiscal ?? false;
		}
		set
		{
			CompteurInstance.EstFiscal = value;
		}
	}

	/// <summary>
	/// Creates a counter and points its IdCompteurPrincipal at this counter. For example, calling
	/// it on a counter with InstanceId G yields a new child whose IdCompteurPrincipal is G.
	/// </summary>
	public CompteurBindingObject NewSousCompteurs()
	{
		var dataBindingObject = new CompteurBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		dataBindingObject.IdCompteurPrincipal = InstanceId;
		return dataBindingObject;
	}
	
	/// <summary>
	/// Wraps each sub-counter in a new binding object, in the instance's enumeration order. A null
	/// collection yields an empty link.
	/// </summary>
	public UbiDataBindingLinkProperty<CompteurBindingObject> SousCompteurs
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<CompteurBindingObject>(NewSousCompteurs);
			var foreignItems = CompteurInstance?.SousCompteurs;
			if (foreignItems != null) 
			{
				foreach (var foreignItem in foreignItems)
				{
			
					var foreignObject = new CompteurBindingObject();
					foreignObject.SetBusinessObject(foreignItem);
					linkProperty.Add(foreignObject);
				}
			}
			return linkProperty;
		}
	}

	/// <summary>
	/// Creates a version and sets its IdCompteur to this counter's InstanceId, so it belongs to
	/// this counter.
	/// </summary>
	public CompteurVersionBindingObject NewVersions()
	{
		var dataBindingObject = new CompteurVersionBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		dataBindingObject.IdCompteur = InstanceId;
		return dataBindingObject;
	}
	
	public UbiDataBindingLinkProperty<CompteurVersionBindingObject> Versions
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<CompteurVersionBindingObject>(NewVersions);
			var foreignItems = CompteurInstance?.Versions;
			if (foreignItems != null) 
			{
				foreach (var foreignItem in foreignItems)
				{
			
					var foreignObject = new CompteurVersionBindingObject();
					foreignObject.SetBusinessObject(foreignItem);
					linkProperty.Add(foreignObject);
				}
			}
			return linkProperty;
		}
	}

	private NatureEvenementBindingObject NewNatureEvenement()
	{
		var dataBindingObject = new NatureEvenementBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		return dataBindingObject;
	}
	
	public UbiDataBindingLinkProperty<NatureEvenementBindingObject> NatureEvenement
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<NatureEvenementBindingObject>(NewNatureEvenement);
			var foreignItem = CompteurInstance?.NatureEvenement;
			if (foreignItem != null) 
			{
				var foreignObject = new NatureEvenementBindingObject();
				foreignObject.SetBusinessObject(foreignItem);
				linkProperty.Add(foreignObject);
			}
			return linkProperty;
		}
	}

	/// <summary>
	/// ProfilBindingObject.NewConcreteBindingObject picks the subclass for each profile, and the
	/// result is cast to ProfilBindingObject. The link has no factory, so profiles are listed here
	/// but not created.
	/// </summary>
	public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilsModificateurs
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<ProfilBindingObject>();
			var foreignItems = CompteurInstance?.ProfilsModificateurs;
			if (foreignItems != null) 
			{
				foreach (var foreignItem in foreignItems)
				{
			
					var foreignObject = (ProfilBindingObject)ProfilBindingObject.NewConcreteBindingObject(foreignItem);
					foreignObject.SetBusinessObject(foreignItem);
					linkProperty.Add(foreignObject);
				}
			}
			return linkProperty;
		}
	}

	/// <summary>
	/// Creates a profile element and sets its IdCompteur to this counter's InstanceId.
	/// </summary>
	public ElementProfilCompteurBindingObject NewElementsProfilCompteur()
	{
		var dataBindingObject = new ElementProfilCompteurBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		dataBindingObject.IdCompteur = InstanceId;
		return dataBindingObject;
	}
	
	public UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject> ElementsProfilCompteur
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject>(NewElementsProfilCompteur);
			var foreignItems = CompteurInstance?.ElementsProfilCompteur;
			if (foreignItems != null) 
			{
				foreach (var foreignItem in foreignItems)
				{
			
					var foreignObject = new ElementProfilCompteurBindingObject();
					foreignObject.SetBusinessObject(foreignItem);
					linkProperty.Add(foreignObject);
				}
			}
			return linkProperty;
		}
	}

	/// <summary>
	/// Unlike NewSousCompteurs, this sets no foreign key on the new counter. It only creates the
	/// entity and attaches it.
	/// </summary>
	private CompteurBindingObject NewCompteurPrincipal()
	{
		var dataBindingObject = new CompteurBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		return dataBindingObject;
	}
	
	public UbiDataBindingLinkProperty<CompteurBindingObject> CompteurPrincipal
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<CompteurBindingObject>(NewCompteurPrincipal);
			var foreignItem = CompteurInstance?.CompteurPrincipal;
			if (foreignItem != null) 
			{
				var foreignObject = new CompteurBindingObject();
				foreignObject.SetBusinessObject(foreignItem);
				linkProperty.Add(foreignObject);
			}
			return linkProperty;
		}
	}

	/// <summary>
	/// Lists the groups and offers no factory. New links go through AssociationsGroupeCompteur.
	/// </summary>
	public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupes
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
			var foreignItems = CompteurInstance?.Groupes;
			if (foreignItems != null) 
			{
				foreach (var foreignItem in foreignItems)
				{
			
					var foreignObject = new GroupeVariableBindingObject();
					foreignObject.SetBusinessObject(foreignItem);
					linkProperty.Add(foreignObject);
				}
			}
			return linkProperty;
		}
	}

	/// <summary>
	/// Creates a group association and sets its IdCompteur to this counter's InstanceId.
	/// </summary>
	public AssociationGroupeCompteurBindingObject NewAssociationsGroupeCompteur()
	{
		var dataBindingObject = new AssociationGroupeCompteurBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		dataBindingObject.IdCompteur = InstanceId;
		return dataBindingObject;
	}
	
	public UbiDataBindingLinkProperty<AssociationGroupeCompteurBindingObject> AssociationsGroupeCompteur
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<AssociationGroupeCompteurBindingObject>(NewAssociationsGroupeCompteur);
			var foreignItems = CompteurInstance?.AssociationsGroupeCompteur;
			if (foreignItems != null) 
			{
				foreach (var foreignItem in foreignItems)
				{
			
					var foreignObject = new AssociationGroupeCompteurBindingObject();
					foreignObject.SetBusinessObject(foreignItem);
					linkProperty.Add(foreignObject);
				}
			}
			return linkProperty;
		}
	}


	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		var instanceId = (Guid)keys["InstanceId"];
		return PaieMainManager.PlanPaieManager.GetCompteurByPK(instanceId);
	}

	/// <summary>
	/// Returns true only when "InstanceId" is present and equals this counter's key. A non-Guid
	/// value makes the cast throw.
	/// </summary>
	public override bool IsPrimaryKeyInValues(IDictionary values)
	{
		return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
	}
	
	/// <summary>
	/// Delegates creation to the plan-paie manager. The New* factories call this before attaching
	/// the result.
	/// </summary>
	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.PlanPaieManager.CreateCompteur();
	}
	
}
}
