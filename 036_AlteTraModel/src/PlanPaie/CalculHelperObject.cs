/*
 * Wraps an ICalcul in a PaieHelperObject and reads it back typed.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    public class CalculHelperObject : PaieHelperObject
    {
         public CalculHelperObject(ICalcul calcul) : base(calcul)
        {
        }
        public ICalcul Calcul => (ICalcul) Transactable;
    }
}
