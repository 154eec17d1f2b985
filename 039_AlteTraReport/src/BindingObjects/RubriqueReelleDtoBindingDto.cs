/*
 * Exposes one computed payroll rubric line, an IRubriqueReelleDto held as ModelDto, to data
 * binding and report layouts. Scalar getters read through RubriqueReelleDtoInstance and fall back
 * to "", 0, false or Guid.Empty when no DTO is set, while setters write straight into the DTO.
 * Each Origine property, and ProfilDemandeur, wraps one model profile, group or theme into a fresh
 * link list of zero or one item on every read. The wizard properties build display strings on top
 * of those lists: a group number and label, profile labels, a percent suffix, tooltips naming the
 * profile that changed each value, and an effective date.
 */
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Types;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	[UbiDataBindingFactoryNameAttribute("IRubriqueReelleDto")]
	public class RubriqueReelleDtoBindingDto : PaieDataBindingDto
	{
		#region Fields

		/// <summary>
		/// Shared by every read of Rubrique, which clears and refills it each time, so a list
		/// obtained earlier changes when Rubrique is read again.
		/// </summary>
		private UbiDataBindingLinkProperty<RubriqueBindingObject> _rubrique = new UbiDataBindingLinkProperty<RubriqueBindingObject>();

		#endregion

		#region Constructors

		/// <summary>
		/// The DTO is cast to PaieSerializableObject for the base constructor, so an implementation
		/// that does not derive from it makes the cast throw.
		/// </summary>
		public RubriqueReelleDtoBindingDto(IRubriqueReelleDto iRubriqueReelleDto)
			: base((PaieSerializableObject)iRubriqueReelleDto)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Sorts the rubric into 0, 1 or 2 by the TypeProfil of the DTO's origin profile. For
		/// example, an origin of type StatutClasseConventionel gives 1 and one of type Bulletin
		/// gives 2, while a type not listed in the switch gives 0.
		/// </summary>
		public int GroupeRubriqueNo
		{
			get
			{
				if (RubriqueReelleDtoInstance == null || RubriqueReelleDtoInstance.ProfilOrigine == null)
				{
					return 0; // Base rubrique
				}

				switch (RubriqueReelleDtoInstance.ProfilOrigine.TypeProfil)
				{
					// Groupe Légal
					case TypeProfilEnum.TauxRubriqueItem:
					case TypeProfilEnum.StatutClasseSimple:
					case TypeProfilEnum.ConfigMSAEnCours:
					{
						return 0; // Légal
					}
					// Groupe Conventionel
					case TypeProfilEnum.StatutConventionnel:
					case TypeProfilEnum.StatutClasseConventionel:
					{
						return 1; // Conventionnel
					}
					// Groups spécifique
					case TypeProfilEnum.SalariePoste:
					case TypeProfilEnum.AlternatifSpecifique:
					case TypeProfilEnum.CaducitePoste:
					case TypeProfilEnum.Bulletin:
					{
						return 2; // Specifique
					}
				}

				return 0; // Par défaut retourner légal
			}
		}

		/// <summary>
		/// Turns GroupeRubriqueNo into display text: 0 gives "Courant", 1 "Conventionnel", 2
		/// "Spécifique", and any other number "Légal".
		/// </summary>
		public string GroupeRubriqueLibelle
		{
			get
			{
				string result;
				switch (GroupeRubriqueNo)
				{
					case 0: result = "Courant"; break;
					case 1: result = "Conventionnel"; break;
					case 2: result = "Spécifique"; break;
					default: result = "Légal"; break;
				}
				return result;
			}
		}

		#endregion

		#region Wizard
		public string Label
		{
			// Reads the label of the rubric wrapped by Rubrique, which rebuilds that shared list
			// first.
			get { return this.Rubrique.SingleItem.Label; }
		}

		/// <summary>
		/// For a conventional-status profile, joins the status label and its localized type label
		/// with " / "; any other profile returns its own Libelle.
		/// </summary>
		public string LibelleProfilDemandeur
		{
			get
			{
				if (ProfilDemandeur.SingleItem is StatutConventionnelProfilBindingObject)
				{
					return ((StatutConventionnelProfilBindingObject) ProfilDemandeur.SingleItem).StatutConventionnel.SingleItem.Libelle
					       + " / "
					       + ((StatutConventionnelProfilBindingObject) ProfilDemandeur.SingleItem).StatutConventionnel.SingleItem.TypeStatutConventionnelLocalizedLabel;
				}

				return ProfilDemandeur.SingleItem.Libelle;
			}
		}

		public string LibelleProfilOrigine
		{
			get
			{
				// Unlike LibelleProfilDemandeur, this returns null when the conventional-status
				// profile has no linked status, and also when there is no origin profile at all.
				if (ProfilOrigine.SingleItem is StatutConventionnelProfilBindingObject)
				{
					if (((StatutConventionnelProfilBindingObject) ProfilOrigine.SingleItem).StatutConventionnel.SingleItem != null)
					{
						return ((StatutConventionnelProfilBindingObject) ProfilOrigine.SingleItem).StatutConventionnel.SingleItem.Libelle
						       + " / "
						       + ((StatutConventionnelProfilBindingObject) ProfilOrigine.SingleItem).StatutConventionnel.SingleItem.TypeStatutConventionnelLocalizedLabel;
					}

					return null;
				}
				
				return ProfilOrigine.SingleItem?.Libelle;
			}
		}

		/// <summary>
		/// Only the BaseFoisTaux calculation mode gets the " %" suffix; every other mode gives
		/// null.
		/// </summary>
		public string TauxEnPourcent
		{
			get
			{
				switch (Rubrique.SingleItem.ModeCalcul)
				{
					case ModeCalculEnum.BaseFoisTaux:
						return  " %" ;
				}
				return null;
			}
		}

		/// <summary>
		/// Each tooltip fragment returns null when its origin list is empty, and otherwise text
		/// naming that profile's Label.
		/// </summary>
		public string TooltipRubrique
		{
			get
			{
				if (ProfilOrigine.SingleItem != null)
				{
					string txt = "Affectée par " + ProfilOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}

		/// <summary>
		/// Starts with " -&gt; ", like the rate, amount and label fragments below, while
		/// TooltipRubrique has no prefix.
		/// </summary>
		public string TooltipBase
		{
			get
			{
				if (BaseOrigine.SingleItem != null)
				{
					string txt = " -> Base modifiée par " + BaseOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}

		public string TooltipTaux
		{
			get
			{
				if (TauxSalarialOrigine.SingleItem != null)
				{
					string txt = " -> Taux modifié par " + TauxSalarialOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}

		public string TooltipTauxPat
		{
			get
			{
				if (TauxPatronalOrigine.SingleItem != null)
				{
					string txt = " -> Taux patronal modifié par " + TauxPatronalOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}

		public string TooltipMontant
		{
			get
			{
				if (MontantSalarialOrigine.SingleItem != null)
				{
					string txt = " -> Montant modifié par " + MontantSalarialOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}


		public string TooltipMontantPat
		{
			get
			{
				if (MontantPatronalOrigine.SingleItem != null)
				{
					string txt = " -> Montant patronal modifié par " + MontantPatronalOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}

		public string TooltipLibelle
		{
			get
			{
				if (LibelleOrigine.SingleItem != null)
				{
					string txt = " -> Libellé modifié par " + LibelleOrigine.SingleItem.Label;
					return txt;
				}
				return null;
			}
		}

		/// <summary>
		/// Gives an effective date as edit text from UbiDate.ToEditString, and only for
		/// employee-position or bulletin requesting profiles.
		/// </summary>
		public string DateEffetPourProfilSalarieOuBulletin
		{
			get
			{
				// Each mention of ProfilDemandeur rebuilds its link list and a new binding object.
				if (ProfilDemandeur.SingleItem.TypeProfil == TypeProfilEnum.SalariePoste)
				{
					// For a SalariePoste profile, the date is the start of the position's current
					// bulletin, or "" when there is none; the transactable is cast to
					// ISalariePosteProfil.
					if (((ISalariePosteProfil)ProfilDemandeur.SingleItem.Transactable).SalariePoste.BulletinEnCours != null)
					{
						return UbiDate.ToEditString(((ISalariePosteProfil)ProfilDemandeur.SingleItem.Transactable).SalariePoste.BulletinEnCours.DateDebut);
					}
					else
					{
						return "";
						
					}
				}
				// For a Bulletin profile, the date is that bulletin's start; any other profile
				// type yields "".
				if (ProfilDemandeur.SingleItem.TypeProfil == TypeProfilEnum.Bulletin)
				{
					return UbiDate.ToEditString(((IBulletinProfil)ProfilDemandeur.SingleItem.Transactable).Bulletin.DateDebut);
				}

				return "";
			}
		} 
		#endregion

		#region Dto properties

		/// <summary>
		/// Typed view of the base class ModelDto. It is null when no DTO is set, which the getters
		/// below guard against with ?. and ??.
		/// </summary>
		private IRubriqueReelleDto RubriqueReelleDtoInstance
		{
			get { return (IRubriqueReelleDto)ModelDto; }
		}

		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
		{
			get
			{
				// Clearing first keeps the shared list at zero or one item, however often the
				// property is read.
				_rubrique.Clear();
				if (RubriqueReelleDtoInstance?.Rubrique != null)
				{
					RubriqueBindingObject rubriqueBindingObject = new RubriqueBindingObject();
					rubriqueBindingObject.SetBusinessObject(RubriqueReelleDtoInstance.Rubrique);
					_rubrique.Add(rubriqueBindingObject);
				}
				return _rubrique;
			}
		}

		/// <summary>
		/// Setters below assume a DTO is set, while getters tolerate its absence.
		/// </summary>
		public string Code
		{
			get { return RubriqueReelleDtoInstance?.Code ?? ""; }
			set { RubriqueReelleDtoInstance.Code = value; }
		}

		public string Base
		{
			get { return RubriqueReelleDtoInstance?.Base ?? ""; }
			set { RubriqueReelleDtoInstance.Base = value; }
		}

		/// <summary>
		/// Each Origine link list is created fresh on every read and holds at most one item: the
		/// profile behind the value, built by NewConcreteBindingObject and then bound with
		/// SetBusinessObject.
		/// </summary>
		public UbiDataBindingLinkProperty<ProfilBindingObject> BaseOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.BaseOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public long Ordre
		{
			get { return RubriqueReelleDtoInstance?.Ordre ?? 0L; }
			set { RubriqueReelleDtoInstance.Ordre = value; }
		}

		public string TauxSalarial
		{
			get { return RubriqueReelleDtoInstance?.TauxSalarial ?? ""; }
			set { RubriqueReelleDtoInstance.TauxSalarial = value; }
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> TauxSalarialOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.TauxSalarialOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public string MontantSalarial
		{
			get { return RubriqueReelleDtoInstance?.MontantSalarial ?? ""; }
			set { RubriqueReelleDtoInstance.MontantSalarial = value; }
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> MontantSalarialOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.MontantSalarialOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public string TauxPatronal
		{
			get { return RubriqueReelleDtoInstance?.TauxPatronal ?? ""; }
			set { RubriqueReelleDtoInstance.TauxPatronal = value; }
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> TauxPatronalOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.TauxPatronalOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public string MontantPatronal
		{
			get { return RubriqueReelleDtoInstance?.MontantPatronal ?? ""; }
			set { RubriqueReelleDtoInstance.MontantPatronal = value; }
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> MontantPatronalOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.MontantPatronalOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		/// <summary>
		/// Also read by LibelleProfilOrigine and TooltipRubrique; GroupeRubriqueNo reads the DTO's
		/// ProfilOrigine directly instead.
		/// </summary>
		public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.ProfilOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		/// <summary>
		/// Converts the DTO's date through UbiDate.ToNullableDateTime and gives null when no DTO is
		/// set; the setter converts back with FromNullableDateTime.
		/// </summary>
		public DateTime? DateRegularisation
		{
			get
			{
				if (RubriqueReelleDtoInstance == null)
				{
					return null;
				}
				return UbiDate.ToNullableDateTime(RubriqueReelleDtoInstance.DateRegularisation);
			}
			set { RubriqueReelleDtoInstance.DateRegularisation = UbiDate.FromNullableDateTime(value); }
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> DateRegularisationOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.DateRegularisationOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		/// <summary>
		/// LibelleProfilDemandeur, DateEffetPourProfilSalarieOuBulletin and the profile checks
		/// above read the single item of this list.
		/// </summary>
		public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilDemandeur
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.ProfilDemandeur;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public bool EstRubriqueDirecte
		{
			get { return RubriqueReelleDtoInstance?.EstRubriqueDirecte ?? false; }
		}

		public bool EstRubriqueModifiee
		{
			get { return RubriqueReelleDtoInstance?.EstRubriqueModifiee ?? false; }
		}

		public bool EstRubriqueAffectee
		{
			get { return RubriqueReelleDtoInstance?.EstRubriqueAffectee ?? false; }
		}

		/// <summary>
		/// Read straight from the DTO, not through the wrapped profile; CodeGroupeOrigine works the
		/// same way for the group.
		/// </summary>
		public string CodeProfilDemandeur
		{
			get { return RubriqueReelleDtoInstance?.CodeProfilDemandeur ?? ""; }
		}

		/// <summary>
		/// FrontActivee and FrontFavori have matching origin lists, FrontActiveeOrigine and
		/// FrontFavoriOrigine, at the end of the class.
		/// </summary>
		public bool FrontActivee
		{
			get { return RubriqueReelleDtoInstance?.FrontActivee ?? false; }
			set { RubriqueReelleDtoInstance.FrontActivee = value; }
		}

		/// <summary>
		/// Guid.Empty stands for a missing DTO here, while IdProfilDemandeur stays nullable and
		/// passes null through.
		/// </summary>
		public Guid IdRubrique
		{
			get { return RubriqueReelleDtoInstance?.IdRubrique ?? Guid.Empty; }
		}

		public Guid? IdProfilDemandeur
		{
			get { return RubriqueReelleDtoInstance?.IdProfilDemandeur; }
		}

		/// <summary>
		/// Group and theme origins are wrapped with plain new binding objects rather than
		/// NewConcreteBindingObject, again with at most one item in a fresh list.
		/// </summary>
		public UbiDataBindingLinkProperty<GroupeVariableBindingObject> GroupeOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<GroupeVariableBindingObject> groupeList = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
				IGroupeVariable groupe = RubriqueReelleDtoInstance?.GroupeOrigine;
				if (groupe != null)
				{
					GroupeVariableBindingObject groupeBindingObject = new GroupeVariableBindingObject();
					groupeBindingObject.SetBusinessObject(groupe);
					groupeList.Add(groupeBindingObject);
				}
				return groupeList;
			}
		}

		public string CodeGroupeOrigine
		{
			get { return RubriqueReelleDtoInstance?.CodeGroupeOrigine ?? ""; }
		}

		public UbiDataBindingLinkProperty<ThemeVariableBindingObject> ThemeOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ThemeVariableBindingObject> themeList = new UbiDataBindingLinkProperty<ThemeVariableBindingObject>();
				IThemeVariable theme = RubriqueReelleDtoInstance?.ThemeOrigine;
				if (theme != null)
				{
					ThemeVariableBindingObject themeBindingObject = new ThemeVariableBindingObject();
					themeBindingObject.SetBusinessObject(theme);
					themeList.Add(themeBindingObject);
				}
				return themeList;
			}
		}

		/// <summary>
		/// Group order and priority fall back to 0 without a DTO.
		/// </summary>
		public int OrdreGroupe
		{
			get { return RubriqueReelleDtoInstance?.OrdreGroupe ?? 0; }
			set { RubriqueReelleDtoInstance.OrdreGroupe = value; }
		}

		public int PrioriteGroupeOrigine
		{
			get { return RubriqueReelleDtoInstance?.PrioriteGroupeOrigine ?? 0; }
			set { RubriqueReelleDtoInstance.PrioriteGroupeOrigine = value; }
		}

		public bool FrontFavori
		{
			get { return RubriqueReelleDtoInstance?.FrontFavori ?? false; }
			set { RubriqueReelleDtoInstance.FrontFavori = value; }
		}

		public string Libelle
		{
			get { return RubriqueReelleDtoInstance?.Libelle ?? ""; }
			set { RubriqueReelleDtoInstance.Libelle = value; }
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> LibelleOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.LibelleOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> FrontActiveeOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.FrontActiveeOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		public UbiDataBindingLinkProperty<ProfilBindingObject> FrontFavoriOrigine
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> profilList = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil profil = RubriqueReelleDtoInstance?.FrontFavoriOrigine;
				if (profil != null)
				{
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(profil);
					profilBindingObject.SetBusinessObject(profil);
					profilList.Add(profilBindingObject);
				}
				return profilList;
			}
		}

		#endregion
	}
}
