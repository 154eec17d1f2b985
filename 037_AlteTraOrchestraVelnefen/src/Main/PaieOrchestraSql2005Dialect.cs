namespace AlteTra.Orchestra.Velnefen.Main
{
	using Valdera.Kernel.Sql;

	/// <summary>
	/// The PaieOrchestraSql2005Dialect class.
	/// </summary>
	public sealed class PaieOrchestraSql2005Dialect : UbiSqlServer2005Dialect
	{
		#region Fields...

		/// <summary>
		/// The instance.
		/// </summary>
		private static PaieOrchestraSql2005Dialect _instance;

		#endregion

		/// <summary>
		/// Prevents a default instance of the <see cref="PaieOrchestraSql2005Dialect"/> class from being created.
		/// </summary>
		private PaieOrchestraSql2005Dialect() : base("PaieOrchestraSql2005Dialect", false)
		{            
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		public static PaieOrchestraSql2005Dialect Instance
		{
			get
			{
				// Built only on the first read. Every later read returns this same object, whose
				// dialect name always equals the class name.
				if (_instance == null)
				{
					_instance = new PaieOrchestraSql2005Dialect();
				}

				return _instance;
			}
		}
	}
}
