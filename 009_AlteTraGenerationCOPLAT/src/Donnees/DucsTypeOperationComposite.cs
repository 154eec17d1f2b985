/*
 * Defines the single tree operation Sauve, the filter delegate signature that the manager installs
 * on its Declarations tree, and the three-state nil status of a declaration.
 */
using AlteTra.GenerationCOPLAT.Cahier;
namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Enumeration DucsTypeOperationComposite
	public enum DucsTypeOperationComposite : short
	{
		Sauve,
	}
	public delegate bool DucsOperationsPossibles(DucsComposite composite, DucsTypeOperationComposite operation);
	#endregion Enumeration DccsTypeOperationComposite
	#region Enumeration DucsStatutNeant
	public enum DucsStatutNeant : int
	{
		NonDefini=0,
		DeclarationNonNeant,//pour ASSEDIC
		DeclarationNeant, //pour ASSEDIC
	}
	#endregion Enumeration DucsStatutNeant
}
