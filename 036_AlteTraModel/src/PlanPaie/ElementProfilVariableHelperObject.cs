/*
 * Adds codes, per-period versioned values and a value domain to a profile's variable element.
 * GetValeur and SetValeur route the value between the entity and its current period version,
 * depending on the flags from the base class. Setting VersionEnCours moves the thread's current
 * date or plan update instead of storing anything. GetTypeProfil caches the profile's type used to
 * choose versions.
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
	/// Cette classe permet d'enrichir le metier de l'entité ElementProfilVariable.
	/// </summary>
	public sealed class ElementProfilVariableHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Profile type read once from the linked profile and then reused.
		/// </summary>
		private TypeProfilEnum? _typeProfil = null;
		
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public ElementProfilVariableHelperObject(IElementProfilVariable elementProfilVariable) : 
				base(elementProfilVariable)
		{}
		
		public string CodeProfil {
			get {
				if (ElementProfilVariable.IdProfil != Guid.Empty) {
					return ElementProfilVariable.Profil.Helper.GetCode();
				} else {
					return null;
				}
			}
		}

		public string CodeVariable {
			get {
				if (ElementProfilVariable.IdVariable != Guid.Empty) {
					return ElementProfilVariable.Variable.Code;
				} else {
					return null;
				}
			}
		}
		
		#region Gestion des versions par période

		protected override TypeProfilEnum? GetTypeProfil()
		{
			if (!_typeProfil.HasValue) {
				_typeProfil = ElementProfilVariable.Profil.TypeProfil;
			}
			return _typeProfil.Value;
		}

		/// <summary>
		/// When AccedeEntite() allows it, the value stored on the entity is returned through the
		/// delegate; otherwise the current period version's value is returned.
		/// </summary>
		public UbiVariant GetValeur(PaieHelperObject.UbiVariantGetterDelegate getterDelegate)
		{
			if (AccedeEntite()) {
				return getterDelegate();
			} else {
				return ElementProfilVariable.VersionEnCours.Valeur;
			}
		}
		
		public void SetValeur(PaieHelperObject.UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
		{
			// In transfer mode the value goes straight to the entity, with no version created or
			// touched.
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert) {
				setterDelegate(valueToSet);
			} else {
				// A new period version is created only when there is none yet or the value
				// actually changes; setting the same value reuses the current version.
				if ((ElementProfilVariable.VersionEnCours == null) || (ElementProfilVariable.VersionEnCours.Valeur != valueToSet)) {
					UpdatePeriodeVersion();
				}
				ElementProfilVariable.VersionEnCours.Valeur = valueToSet;
				// The entity itself is also written only when ModifieEntite() allows it; the
				// current version always receives the value.
				if (ModifieEntite()) {
					setterDelegate(valueToSet);
				}
			}
		}

		public IElementProfilVariableVersion VersionEnCours {
			get { return (IElementProfilVariableVersion) GetVersionPeriodeEnCours(ElementProfilVariable, ElementProfilVariable.MainManager); }
			// As with the profile rubric link, the assigned version only moves the thread's
			// current plan update or effective date.
			set {
				if (EstProfilPlanPaie()) {
					PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
				} else {
					PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Value domain of the linked variable; this assumes the element has a variable.
		/// </summary>
		public long? ValeurDomaine {
			get {
				return ElementProfilVariable.Variable.ValeurDomaine;
			}
		}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IElementProfilVariable ElementProfilVariable { get { return (IElementProfilVariable) Transactable; } }
	}
}
