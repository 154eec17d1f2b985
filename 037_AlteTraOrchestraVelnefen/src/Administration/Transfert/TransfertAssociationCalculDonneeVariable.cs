/*
 * Carries associations between a calcul donnee and a variable into the target base through the
 * TransfertObjet hooks. It follows the same pattern as the other association transfers, except
 * that its secondary key has four parts: the two ids plus Nature and Unite. Objects are listed
 * from the given manager and looked up in Context.TargetMainManager.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertAssociationCalculDonneeVariable : TransfertObjet<IAssociationCalculDonneeVariable>
	{
		internal TransfertAssociationCalculDonneeVariable(TransfertContext transfertContext) : base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeVariableModel; }
		}

		protected override string LibelleClasse
		{
			get { return "Association CalculDonnee - Variable"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Delete; }
		}

		protected override string LibelleObjet(IAssociationCalculDonneeVariable objet)
		{
			// The label shows the variable's Alias, whereas ConvertFK renders the same variable by
			// its Code.
			return objet.CalculDonnee.Code + " - " + objet.Variable.Alias;
		}

		protected override void Copie(IAssociationCalculDonneeVariable source, IAssociationCalculDonneeVariable destination)
		{
			// Nature and Unite are copied here as ordinary fields, yet RechercheBySK also matches
			// on them, so a change to either can make the lookup find a different target
			// association or none.
			destination.Desactive = source.Desactive;
			destination.Nature = source.Nature;
			destination.Sens = source.Sens;
			destination.Unite = source.Unite;
			destination.NatureParentPaie = source.NatureParentPaie;
		}

		protected override void CopieSK(IAssociationCalculDonneeVariable source, IAssociationCalculDonneeVariable destination)
		{
			// Only the two ids are copied; the other two parts of the lookup key come from Copie.
			destination.IdCalculDonnee = source.IdCalculDonnee;
			destination.IdVariable = source.IdVariable;
		}

		protected override string ConvertFK(IAssociationCalculDonneeVariable source, string propertyName)
		{
			if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeVariableModel.IdCalculDonneeProperty.Name == propertyName)
			{
				return source.CalculDonnee.Code;
			}
			if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeVariableModel.IdVariableProperty.Name == propertyName)
			{
				return source.Variable.Code;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override IAssociationCalculDonneeVariable RechercheById(IAssociationCalculDonneeVariable source)
		{
			return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeVariableByPK(source.InstanceId);
		}

		protected override IAssociationCalculDonneeVariable RechercheBySK(IAssociationCalculDonneeVariable source)
		{
			// Four-part key: with the same calcul donnee and variable, two associations differing
			// only in Nature or Unite are distinct matches.
			return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeVariableBySK(source.IdCalculDonnee, source.IdVariable, source.Nature, source.Unite);
		}

		protected override void RenameSK(IAssociationCalculDonneeVariable doublon, bool sage)
		{
		}

		protected override IAssociationCalculDonneeVariable Cree(IAssociationCalculDonneeVariable source)
		{
			// The cast throws InvalidCastException when the source does not derive from
			// PaieObject.
			IAssociationCalculDonneeVariable resultat = New((PaieObject)source);
			return resultat;
		}

		protected override IEnumerable<IAssociationCalculDonneeVariable> GetListeObjets(IPaieMainManager mainManager)
		{
			List<IAssociationCalculDonneeVariable> associations = new List<IAssociationCalculDonneeVariable>();
			// Gathers the variable associations of each calcul donnee; with none, an empty list is
			// returned.
			foreach (ICalculDonnee calculDonnee in mainManager.DeclarationsManager.GetAllCalculDonnees())
			{
				associations.AddRange(calculDonnee.AssociationsCalculDonneeVariable);
			}
			return associations;
		}
	}
}
