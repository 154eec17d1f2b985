using Valdera.Kernel.Meta;

using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Holds a declaration contact resolved from a transactable object, its code and where it came
	/// from.
	/// </summary>
	public class ContactDeclarationCached
    {
        #region Propriétés de ContactDeclarationCached

        /// <summary>
        /// Code provenant de SalBase, complété par le code des département ou le code labélisation ou le nom de l'établissement
        /// </summary>
        public string CodeContactDeclaration { get; }

        public IPaieTransactable ContactDeclaration { get; }

        /// <summary>
        /// Only the contact type can change after construction. The other values are fixed by the
        /// constructor.
        /// </summary>
        public string TypeContactDeclare { get; set; }

        public ProvenanceContactDeclareDSN ProvenanceContact { get; }

        #endregion

        public ContactDeclarationCached(IPaieTransactable contactDeclaration, string codeContactDeclaration, string typeContactDeclare, ProvenanceContactDeclareDSN provenanceContact)
        {
            ContactDeclaration = contactDeclaration;
            CodeContactDeclaration = codeContactDeclaration;
            TypeContactDeclare = typeContactDeclare;
            ProvenanceContact = provenanceContact;
        }
	}
}
