/*
 * Record-less tree node that only groups its child nodes.
 */
namespace AlteTra.GenerationCOPLAT.Donnees
{
    public sealed class DucsCotisations : DucsComposite
    {
        public DucsCotisations(DucsComposite parent) : base(parent, null)
        {
        }
    }
}
