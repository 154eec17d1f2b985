/*
 * Declares a declaration's null status, a single composite operation Sauve, and a predicate
 * deciding whether an operation applies to a composite.
 */
namespace AlteTra.GenerationCOPLAT.Donnees {
    public enum StatutNeant { NonDefini, DeclarationNonNeant, DeclarationNeant }
    public delegate bool OperationsPossibles(DUCSComposite composite,
                                             TypeOperationComposite operation);
    public enum TypeOperationComposite : short { Sauve}
}
