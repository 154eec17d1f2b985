namespace AlteTra.Model.Main
{
	/// <summary>
	/// Base des entrées de journal de la paie ; chaque entrée écrit sa ligne à sa construction.
	/// </summary>
	public abstract class PaieLog
	{
	}
}
