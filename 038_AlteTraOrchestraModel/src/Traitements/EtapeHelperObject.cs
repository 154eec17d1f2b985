using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Traitements
{
  public sealed class EtapeHelperObject : PaieOrchestraHelperObject
  {
    public EtapeHelperObject(IEtape etape) : base(etape)
    {
    }

    /// <summary>
    /// Codes of the step's action and job; null when the step has none.
    /// </summary>
    public string CodeAction  { get { return Etape.Action?.Code; } }
    public string CodeTravail { get { return Etape.Travail?.Code; } }

    public IEtape Etape { get { return (IEtape)Transactable; } }
  }
}
