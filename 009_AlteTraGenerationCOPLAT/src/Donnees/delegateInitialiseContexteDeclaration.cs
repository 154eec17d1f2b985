/*
 * Declares two internal boolean callbacks taking a declaration index: one initialises a context,
 * the other loads a new declaration.
 */
using SD = System.Diagnostics;

namespace AlteTra.GenerationCOPLAT.Donnees {
    internal delegate bool delegateInitialiseContexteDeclaration(DUCSContexte contexte, int indiceDeclaration);
    internal delegate bool delegateChargeDeclarations(DUCSDeclaration nvelledeclaration, int indiceDeclaration);
} //AlteTra.GenerationCOPLAT.Donnees
