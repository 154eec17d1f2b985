/*
 * Transfers categories into the target, by insert only. Code is the key, and the label, monthly
 * working time, statuses, type and unit are copied as values. Unlike the other transfers here, the
 * source list is first filtered against the target. Any category whose code already exists in the
 * target is dropped before it reaches the transfer, so existing target categories are not matched
 * through this list.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;
    using System.Linq;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.Main;

    internal sealed class TransfertCategorie : TransfertObjet<ICategorie>
    {
        internal TransfertCategorie(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.InfosGlobalesModel.CategorieModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Categorie"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Insert is the only flag here, unlike the Insert | Update pairs used by the other
            // transfers.
            get { return TypeActionTransfert.Insert; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Rename; }
        }

        protected override string LibelleObjet(ICategorie objet)
        {
            return objet.Code;
        }

        protected override void Copie(ICategorie source, ICategorie destination)
        {
            destination.Libelle = source.Libelle;
            destination.DureeMensuelleDeTravail = source.DureeMensuelleDeTravail;
            destination.StatutCategoriel = source.StatutCategoriel;
            destination.StatutConventionnel = source.StatutConventionnel;
            destination.Type = source.Type;
            destination.Unite = source.Unite;
        }

        protected override void CopieSK(ICategorie source, ICategorie destination)
        {
            destination.Code = source.Code;
        }

        protected override ICategorie RechercheById(ICategorie source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetCategorieByPK(source.InstanceId);
        }

        protected override ICategorie RechercheBySK(ICategorie source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetCategorieBySK(source.Code);
        }

        protected override void RenameSK(ICategorie doublon, bool sage)
        {
            // The sage flag is passed on to AddPrefixeDoublon, and its result becomes the
            // duplicate's new code.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        protected override ICategorie Cree(ICategorie source)
        {
            return New((PaieObject)source);
        }

        protected override IEnumerable<ICategorie> GetListeObjets(IPaieMainManager mainManager)
        {
            // ToDictionary throws ArgumentException if two target categories share a code, and it
            // throws ArgumentNullException if a code is null.
            var categoriesInFolder = Context
                .TargetMainManager
                .InfosGlobalesManager
                .GetAllCategories()
                .ToDictionary(x => x.Code, y => y);
            // Codes are compared with the default, case-sensitive string comparison. Example:
            // target codes A and B with source codes A and C leave only C.
            var uniqueCategories = mainManager
                .InfosGlobalesManager
                .GetAllCategories()
                .Where(x => !categoriesInFolder.ContainsKey(x.Code))
                .ToList();

            // ToList has already run the query, so the result reflects the target as it was when
            // this method was called.
            return uniqueCategories;
        }
    }
}
