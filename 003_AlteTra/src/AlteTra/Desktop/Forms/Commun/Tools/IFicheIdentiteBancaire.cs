/*
 * Bank identity contract: a full IBAN, its country and check part, eight separate segments, and
 * the BIC code.
 */
namespace AlteTra.Desktop.Forms.Commun.Tools
{
	internal interface IFicheIdentiteBancaire
    {
		string IBANComplet { get; set; }
		string IBANPaysChk { get; set; }
		string IBAN1 { get; set; }
		string IBAN2 { get; set; }
		string IBAN3 { get; set; }
		string IBAN4 { get; set; }
		string IBAN5 { get; set; }
		string IBAN6 { get; set; }
		string IBAN7 { get; set; }
		string IBAN8 { get; set; }

		string CodeBIC { get; set; }
	}
}
