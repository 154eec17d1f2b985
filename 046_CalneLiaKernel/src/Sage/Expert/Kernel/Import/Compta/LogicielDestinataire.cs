namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// The program the imported entries come from and go back to.
	/// </summary>
	public enum LogicielDestinataire
	{
		Coala,
		SageMdp100,
		Xperts
	}

	/// <summary>
	/// Side of an accounting line.
	/// </summary>
	public enum Sens
	{
		Debit,
		Credit
	}
}
