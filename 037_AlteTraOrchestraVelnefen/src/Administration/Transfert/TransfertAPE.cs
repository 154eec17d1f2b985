/*
 * Transfers APE records between the source and target payroll databases through the TransfertObjet
 * base. Records are listed from a manager and matched in the target by instance id or by Code. A
 * record is created from its source, or filled by copying Libelle and Code, and duplicates are
 * handled with Delete. Transfert.Execute runs this step for every application type, after
 * TransfertOrganisme and before TransfertCategorie.
 */
using AlteTra.Velnefen.Main;
using System.Collections.Generic;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Transfert les APE
    /// </summary>
    internal sealed class TransfertAPE : TransfertObjet<IApe>
    {
        #region Constructeurs

        internal TransfertAPE(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        #endregion

        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.InfosGlobalesModel.ApeModel;
            }
        }

        protected override string LibelleClasse
        {
            get { return "APE"; }
        }
       
        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet(IApe objet)
        {
            return objet.Code;
        }

        /// <summary>
        /// Copies only the label, the one non-key field; Code is written separately by CopieSK.
        /// </summary>
        protected override void Copie(IApe source, IApe destination)
        {
            destination.Libelle = source.Libelle;
        }

        protected override void CopieSK(IApe source, IApe destination)
        {
            destination.Code = source.Code;
        }

        protected override IApe RechercheById(IApe source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetApeByPK(source.InstanceId);
        }

        /// <summary>
        /// The lookup in the target uses Code alone, so Code is the whole secondary key of an APE.
        /// </summary>
        protected override IApe RechercheBySK(IApe source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetApeBySK(source.Code);
        }

        /// <summary>
        /// Replaces the duplicate's Code with the value TransfertDonnees.AddPrefixeDoublon builds
        /// from that code and the sage flag.
        /// </summary>
        protected override void RenameSK(IApe doublon, bool sage)
        {
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the IApe implementation is not a PaieObject.
        /// </summary>
        protected override IApe Cree(IApe source)
        {
            return New((PaieObject)source);
        }

        protected override IEnumerable<IApe> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.InfosGlobalesManager.GetAllApes();
        }
    }
}
