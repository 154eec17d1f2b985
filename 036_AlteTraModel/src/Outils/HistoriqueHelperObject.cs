namespace AlteTra.Model.Outils
{
    using AlteTra.Model.Main;

    /// <summary>
    /// Base of the helper objects of history records (IHistorique).
    /// </summary>
    public abstract class HistoriqueHelperObject : PaieHelperObject
    {
        protected HistoriqueHelperObject(IPaieTransactable historique) : base(historique)
        {
        }
    }
}
