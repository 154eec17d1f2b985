/*
 * Pairs a label with a decimal value that may be null.
 */
namespace AlteTra.Model.Salaries
{
	public interface ISalarieValeurDto
	{
		string Libelle { get; set; }
		decimal? Valeur { get; set; }
	}
}
