namespace AlteTra.Orchestra.Velnefen.Main
{
	using Valdera.Kernel.Sql;

	/// <summary>
	/// The PaieOrchestraMySqlDialect class.
	/// </summary>
	public sealed class PaieOrchestraMySqlDialect : UbiMySqlDialect
	{
		#region Fields...

		/// <summary>
		/// The instance.
		/// </summary>
		private static PaieOrchestraMySqlDialect _instance;

		#endregion

		/// <summary>
		/// Prevents a default instance of the <see cref="PaieOrchestraMySqlDialect"/> class from being created.
		/// </summary>
		private PaieOrchestraMySqlDialect() : base("PaieOrchestraMySqlDialect")
		{
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		public static PaieOrchestraMySqlDialect Instance
		{
			get
			{
				// Created on first read rather than at type load. The private constructor makes
				// this the only place an instance is ever made.
				if (_instance == null)
				{
					_instance = new PaieOrchestraMySqlDialect();
				}

				return _instance;
			}
		}
	}
}
