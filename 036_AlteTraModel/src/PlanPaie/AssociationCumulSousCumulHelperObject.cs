using System;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Helper exposing codes of the linked cumul and sub-cumul, and reading or writing the
	/// direction field through the version valid for the current period.
	/// </summary>
	public sealed class AssociationCumulSousCumulHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public AssociationCumulSousCumulHelperObject(IAssociationCumulSousCumul associationCumulSousCumul) : base(associationCumulSousCumul) 
		{
		}	


		/// <summary>
		/// Informations complémentaires sur le cumul à associer.
		/// </summary>
		public string CodeCumul
		{
			get
			{
				// An empty Guid means no cumul is linked, so null is returned instead of loading
				// the navigation property.
				return AssociationCumulSousCumul.IdCumul == Guid.Empty ? null : AssociationCumulSousCumul.Cumul.Code;	
			}
		}

		/// <summary>
		/// Informations complémentaires sur le sous-cumul à associer.
		/// </summary>
		public string CodeSousCumul
		{
			get
			{
				return AssociationCumulSousCumul.IdSousCumul == Guid.Empty ? null : AssociationCumulSousCumul.SousCumul.Code;	
			}       
		}
		/// <summary>
		/// Renvoie la version de l'association courante
		/// </summary>
		public IAssociationCumulSousCumulVersion VersionEnCours
		{
			get
			{
				// Resolves the version for the current period from the association and its
				// manager, not from a stored field.
				return (IAssociationCumulSousCumulVersion)GetVersionPeriodeEnCours(AssociationCumulSousCumul,AssociationCumulSousCumul.MainManager);
			}
			set
			{
				// The setter does not store the version; it only records the version's start
				// update as the current plan update for this thread.
				PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
			}

		}

		/// <summary>
		/// Cherche la version de l'association courante et retourne la valeur du champ sens dans la version courante
		/// </summary>
		public AjoutEnum GetSens(EnumGetterDelegate getterDelegate)
		{
			// When the entity itself is being accessed, the raw stored value is read through the
			// delegate instead of the current version.
			if(AccedeEntite() || AssociationCumulSousCumul.VersionEnCours == null)
			{
				return (AjoutEnum) getterDelegate();
			}
			else
			{
				return AssociationCumulSousCumul.VersionEnCours.Sens;
			}
		}
		
		/// <summary>
		/// Cherche la version de l'association courante et modifie la valeur du champ sens si c'est necessaire, effectue une mise à jour de versions si la mise à jour est autorisée
		/// </summary>
		public void SetSens(EnumSetterDelegate setterDelegate, AjoutEnum valueToSet)
		{
			
			// During a transfer the value goes straight to the entity, with no version handling.
			if(PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
			{
				setterDelegate(valueToSet);
				return;
			}
			// A new period version is created only when none exists or the direction really
			// changes, so an unchanged value adds no version.
			if(AssociationCumulSousCumul.VersionEnCours == null || AssociationCumulSousCumul.VersionEnCours.Sens != valueToSet)
			    UpdatePeriodeVersion();
			AssociationCumulSousCumul.VersionEnCours.Sens=valueToSet;
			// The entity field is written too only when the current version has no start date,
			// meaning it is the base version.
			if(AssociationCumulSousCumul.VersionEnCours.MiseAJourPlanPaieDebut.Date==null)
			{
				setterDelegate(valueToSet);
			}
			
		}

		
		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IAssociationCumulSousCumul AssociationCumulSousCumul
		{
			get
			{
				return (IAssociationCumulSousCumul) Transactable;
			}
		}
		
	}
}
