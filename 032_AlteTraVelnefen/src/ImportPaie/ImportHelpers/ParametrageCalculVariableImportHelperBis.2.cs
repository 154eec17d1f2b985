namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System;

	using AlteTra.Model.Main;

  /// <summary>
  /// Import helper for one variable link of a calculation; the link is created through the parent
  /// calculation helper and also registered there, so that later rows can find it by variable id.
  /// </summary>
  internal class ParametrageCalculVariableImportHelperBis : DonneeImportHelperBis {
    private ParametrageCalculImportHelperBis _calculImport;
    private string _codeVariable => FindValueAsString("CodeVariable");

    public ParametrageCalculVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, ParametrageCalculImportHelperBis calculImport)
      : base(elementsParent, mainManager) {
      _calculImport = calculImport;
    }

    /// <summary>
    /// The row is only accepted when "CodeVariable" resolves to an existing variable;
    /// CreatePaieObject relies on this to read id.Value without a null check.
    /// </summary>
    protected override bool VerifiePrimaryKey() {
      return ImportHelper.GetPKVariable(_codeVariable, MainManager).HasValue;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
			Nullable<Guid> id = ImportHelper.GetPKVariable(_codeVariable, MainManager);

			Model.Declarations.IAssociationCalculDonneeVariable cdVar = MainManager.DeclarationsManager.
				CreateAssociationCalculDonneeVariable();
			// The parent must carry an instance id; this cast throws if the parent is not an
			// IUbiInstanceIdHolder.
			cdVar.IdCalculDonnee = ((Valdera.Kernel.Meta.IUbiInstanceIdHolder )parent).InstanceId;
			cdVar.IdVariable = id.Value;

      // Registering the new link here is what lets TrouvePaieObject return it for a later row with
      // the same variable, instead of creating a duplicate.
      _calculImport.SetAssoVariable(cdVar);
			return cdVar;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
			// Returns null, so that a new link gets created, when the parent is not a calculation
			// or the code matches no variable.
			Model.Declarations.ICalculDonnee calcul = parent as Model.Declarations.ICalculDonnee;
			Nullable<Guid> id = ImportHelper.GetPKVariable(_codeVariable, MainManager);

			if (calcul != null && id.HasValue)
			{
        return _calculImport.GetAssoVariable(id.Value);
			}
			return null;
    }

    protected override void RemplitPaieObject()
    {
			Model.Declarations.IAssociationCalculDonneeVariable cd = (Model.Declarations.IAssociationCalculDonneeVariable) Transactable;

      // The current Sens and Nature are passed in as the fallback values, presumably kept when the
      // file leaves those columns out.
      cd.Sens = (Model.PlanPaie.AjoutEnum) SetEnum("Sens", cd.Sens);
      cd.Nature = SetString("Nature", cd.Nature);
		}

	}
}
