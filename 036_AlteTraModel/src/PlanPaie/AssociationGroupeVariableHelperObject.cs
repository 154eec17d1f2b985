using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité AssociationGroupeVariable.
	/// </summary>
	public sealed class AssociationGroupeVariableHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public AssociationGroupeVariableHelperObject(IAssociationGroupeVariable associationGroupeVariable) : 
				base(associationGroupeVariable)
		{}
		
		/// <summary>
		/// Both codes return null when the matching id is empty, instead of loading the related
		/// record.
		/// </summary>
		public string CodeGroupe {
			get {
				if (AssociationGroupeVariable.IdGroupeVariable != Guid.Empty) {
					return AssociationGroupeVariable.Groupe.Code;
				} else {
					return null;
				}
			}
		}

		public string CodeVariable {
			get {
				if (AssociationGroupeVariable.IdVariable != Guid.Empty) {
					return AssociationGroupeVariable.Variable.Code;
				} else {
					return null;
				}
			}
		}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IAssociationGroupeVariable AssociationGroupeVariable { get { return (IAssociationGroupeVariable) Transactable; } }
	}
}
