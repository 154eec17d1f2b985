/*
 * Base for planning constants. PaquetModel returns the planning model, or null if reaching it
 * throws any exception.
 */
namespace AlteTra.Model.Plannings
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.Expressions;

    public class CstPlannings : CstClasse
    {
        protected static PlanningsManagerModel PaquetModel
        {
            get
            {
                try { return PaieModel.Instance.PlanningsModel; }
                catch { return null; }
            }
        }
    }
}
