/*
 * Narrows the inherited context: Message is cast to and from the cahier message type, and a new
 * Declaration property hides the base one.
 */
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    public sealed class DucsContexte : DUCSContexte
    {
        public new MessageDucsCahier Message { get { return (MessageDucsCahier)base.Message; } set { base.Message = (MessageDUCS_Cahier)value; } }
        public new DucsDeclaration Declaration { get; set; }
        public DucsContexte(TypeOperationDUCS typeOperation) : base(typeOperation)
        {
        }
        
    }
}
