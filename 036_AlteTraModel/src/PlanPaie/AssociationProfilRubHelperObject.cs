/*
 * Adds codes and per-period versions to a profile-to-rubric link. CodeProfil and CodeRubrique
 * resolve the linked ids to codes, or null when an id is empty. GetTypeProfil caches the profile's
 * type, and the base class uses it to pick versions. Setting VersionEnCours moves the thread's
 * current date or plan update instead of storing anything. OnAfterSetTypeProfil creates a version
 * when none exists yet.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité AssociationProfilRub.
	/// </summary>
	public sealed class AssociationProfilRubHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Profile type read once from the linked profile; later changes to that profile's type are
		/// not seen by this helper.
		/// </summary>
		private TypeProfilEnum? _typeProfil = null;
		
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public AssociationProfilRubHelperObject(IAssociationProfilRub associationProfilRub) : 
				base(associationProfilRub)
		{}
		
		public string CodeProfil {
			get {
				if (AssociationProfilRub.IdProfil != Guid.Empty) {
					return AssociationProfilRub.Profil.Helper.GetCode();
				} else {
					return null;
				}
			}
		}

		public string CodeRubrique {
			get {
				if (AssociationProfilRub.IdRubrique != Guid.Empty) {
					return AssociationProfilRub.Rubrique.Code;
				} else {
					return null;
				}
			}
		}
		
		#region Gestion des versions par période

		/// <summary>
		/// Lazily caches the profile's type and returns it; this assumes the link has a profile.
		/// </summary>
		protected override TypeProfilEnum? GetTypeProfil()
		{
			if (!_typeProfil.HasValue) {
				_typeProfil = AssociationProfilRub.Profil.TypeProfil;
			}
			return _typeProfil.Value;
		}
		
		public IAssociationProfilRubVersion VersionEnCours {
			get { return (IAssociationProfilRubVersion) GetVersionPeriodeEnCours(AssociationProfilRub, AssociationProfilRub.MainManager); }
			// The assigned version is not stored: for a plan-level profile its starting plan
			// update becomes the thread's current one, otherwise its start date becomes the
			// thread's current effective date.
			set {
				if (EstProfilPlanPaie()) {
					PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
				} else {
					PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
				}
			}
		}
		
		public void OnAfterSetTypeProfil()
		{
			// A period version is created only when none is current and the thread is not in
			// transfer mode, where data is written as received.
			if (
				(AssociationProfilRub.VersionEnCours == null) 
				&& 
				(PaieVariablesThread.TypeTraitement != TypeTraitementEnum.EnTransfert)
			) {
				UpdatePeriodeVersion();
			}
		}
		
		#endregion
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IAssociationProfilRub AssociationProfilRub { get { return (IAssociationProfilRub) Transactable; } }
	}
}
