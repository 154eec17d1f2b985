/*
 * Extends the base MSA line with company-level fields: company name, currency code, file type, MSA
 * organisme code and declaration quarter.
 */
using System.Xml.Serialization;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
	public interface ILigneMSAEntreprise : ILigneMSAAncetre, IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
	{

		string RaisonSociale  { get; set; }
		string CodeDevise  { get; set; }
		string TypeFichier  { get; set; }
		/// <summary>
		/// Each *Initial member pairs with a current member (CodeDevise, RaisonSociale,
		/// CodeOrganismeMSA), as IdentifiantEntrepriseInitial does in the base line.
		/// </summary>
		string CodeDeviseInitial  { get; set; }
		string RaisonSocialeInitiale  { get; set; }
		string CodeOrganismeMSA { get; set; }
		string CodeOrganismeMSAInitial { get; set; }
		string TrimestreDeclaration { get; set; }
	}
}
