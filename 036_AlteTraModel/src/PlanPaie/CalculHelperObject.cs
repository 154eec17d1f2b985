using AlteTra.Model.Main;
using Sage.Shared.BO.DB;
using Ubiquis.Module.TransactableModel;

namespace AlteTra.Model.PlanPaie
{
    public class CalculHelperObject : PaieHelperObject
    {
         public CalculHelperObject(ICalcul calcul) : base(calcul)
        {
        }
        /// <summary>
        /// The cast assumes the wrapped item is an ICalcul; the constructor only accepts one.
        /// </summary>
        public ICalcul Calcul => (ICalcul) Transactable;
    }
}
