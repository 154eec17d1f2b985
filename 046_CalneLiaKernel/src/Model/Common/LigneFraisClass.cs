/*
 * Class object for LigneFrais that names its Coala class "LigneDeFrais", creates LigneFrais
 * instances and declares the variables scripts can use on an expense line.
 */
using System;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.DatabaseSos;

namespace CalneLia.Kernel.Model.Common {
	/// <summary>
	/// Class LigneFraisClass
	/// </summary>
	public sealed class LigneFraisClass : Site.LigneSaisieTempsClass {
		public override string _NomClasseCoala() {
			return "LigneDeFrais";
		}

		/// <summary>
		/// Builds a Tiroir named "LigneFrais" with one typed variable per field: string variables
		/// for the text fields, a date, a real "nombre", money for "montant" and "taux", and a
		/// boolean "estValide". The tiroir is made non-historical before it is returned. "taux",
		/// "montant", "nombre" and "nature" are the names LigneFrais resolves itself.
		/// </summary>
		public override CoalaScript.Type.Tiroir _VariablesSpecifiques() {
			CoalaScript.Type.Tiroir res = CoalaScript.Type.Tiroir.tiroirClass._Nom_dans_("LigneFrais", null);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("collaborateur", res);
			CoalaScript.Type.VariableDate.variableDateClass._Nom_dans_("date", res);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("dossier", res);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("mission", res);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("millesime", res);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("nature", res);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("libelle", res);
			CoalaScript.Type.VariableReelle.variableReelleClass._Nom_dans_("nombre", res);
			CoalaScript.Type.VariableMoney.variableMoneyClass._Nom_dans_("montant", res);
			CoalaScript.Type.VariableMoney.variableMoneyClass._Nom_dans_("taux", res);
			CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("commentaire", res);
			CoalaScript.Type.VariableBooleenne.variableBooleenneClass._Nom_dans_("estValide", res);
			res.DevientNonHistorique();
			return res;
		}

		public override object NewInstance() {
			return new LigneFrais();
		}
	}
}
