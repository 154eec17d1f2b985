using AlteTra.Model.Declarations;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Model.DeclarationMSA
{
	/// <summary>
	/// Calcul d'une donnée de la déclaration MSA (pendant de ICalculDSN).
	/// </summary>
	public interface ICalculMSA : ICalculDonnee
	{
		decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat,
			bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation);
	}
}
