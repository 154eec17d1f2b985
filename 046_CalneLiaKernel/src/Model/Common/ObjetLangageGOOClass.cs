/*
 * Acts as the class-side object for ObjetLangageGOO. It creates new instances, lists the classes
 * tied to its "sos" form, and supplies a fixed header and description text. It also reports that
 * only the shared objetLangageGOOClass instance can be referenced.
 */
#pragma warning disable CA1050, CA1822
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Payroll;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Model.Common {
public class ObjetLangageGOOClass : ObjetGOOClass {
	#region Constructeur

	/// <summary>
	/// The base constructor calls the virtual _Initialize, so an override in a subclass runs before
	/// that subclass's own constructor body.
	/// </summary>
	public ObjetLangageGOOClass() {
		_Initialize();
	}

	#endregion

	#region protected : Méthodes de travail

	/// <summary>
	/// Builds a fresh collection of 32 entries with capacity 40. Coala.coalaClass appears four
	/// times, so entries are not unique. The caller's own class object, passed as self, is placed
	/// 30th.
	/// </summary>
	protected CoalaCollection ClassesSosHelper(object self) {
		return new CoalaCollection(40) {
			VariableChaine.variableChaineClass,
			VariableEntiere.variableEntiereClass,
			VariableEnumeree.variableEnumereeClass,
			VariableReelle.variableReelleClass,
			VariableDate.variableDateClass,
			VariableMoney.variableMoneyClass,
			VariableDuree.variableDureeClass,
			VariableDureeM1.variableDureeM1Class,
			VariableMonnaieDureeM1.variableMonnaieDureeM1Class,
			VariableTableau.variableTableauClass,
			VariableBooleenne.variableBooleenneClass,
			Tiroir.tiroirClass,
			Historique.historiqueClass,
			CoalaDictionary.coalaDictionaryClass,
			Paye2.paye2Class,
			Etablissement2.etablissement2Class,
			Salarie2.salarie2Class,
			Service2.service2Class,
			Profil2.profil2Class,
			CalneLia.Kernel.Core.Common.Coala.coalaClass,
			CalneLia.Kernel.Core.Common.Coala.coalaClass,
			CalneLia.Kernel.Core.Common.Coala.coalaClass,
			FormuleGOO.formuleGOOClass,
			VariableListe.variableListeClass,
			OrderedCollectionSauvee.orderedCollectionSauveeClass,
			CalneLia.Kernel.Core.Common.Coala.coalaClass,
			VariableRedefinie.variableRedefinieClass,
			ObjetLangageGOO.objetLangageGOOClass,
			ClusterEs.clusterEsClass,
			self,
			CoalaString.coalaStringClass,
			VariableGraphique.variableGraphiqueClass
		};
	}

	#endregion

	#region Méthodes de travail

	public virtual void _Initialize() {
	}

	/// <summary>
	/// Returns a new collection of 12 classes on each call, so a caller can change it without
	/// affecting other callers.
	/// </summary>
	public override CoalaCollection _ClassesSos() {
		return new CoalaCollection() {
			ObjetLangageGOO.objetLangageGOOClass,
			Historique.historiqueClass,
			CoalaDictionary.coalaDictionaryClass,
			OrderedCollectionSauvee.orderedCollectionSauveeClass,
			ClusterEs.clusterEsClass,
			ReferenceEs.referenceEsClass,
			FormuleGOO.formuleGOOClass,
			CoalaString.coalaStringClass,
			Profil2.profil2Class,
			LigneBulletinModele2.ligneBulletinModele2Class,
			Facturation2.facturation2Class,
			EtatCabinet.etatCabinetClass
		};
	}

	public override bool _CouldBeReferenced() {
		// Uses reference equality, so an instance of a subclass answers false.
		return this == ObjetLangageGOO.objetLangageGOOClass;
	}

	public override string _Description() {
		// Returns fixed script text that reads as writing the values, then the clock count and
		// each clock entry, then synchro.
		var result = "ecrire: sos\n\t\n\tsos ecrireObjet: valeurs.\n\tsos ecrireEntier: horloge size. horloge do: [:unEntier | sos ecrireEntier: unEntier].\n\tsos ecrireEntier: synchro \"( v >= 19 )\"";
		return result;
	}

	public override string _EnteteSos() {
		return "GOO Valeurs";
	}

	public override string _NomContexte() {
		// Returning null gives this class no context name.
		return null;
	}

	public override object NewInstance() {
		return new ObjetLangageGOO();
	}

	#endregion
}
}
