/*
 * Loads the default client mail texts once, from MailsDefaut.xml in the Parametres folder beside
 * the assembly, filling MailsToClient through the XML element that bears its class name.
 */
namespace AlteTra.Model.Parametres
{
	public class MailsDefaut
	{
		private MailsDefaut()
		{
			LectureParametresHelper.LoadResources(new object[] { MailsToClient }, "MailsDefaut.xml");
		}

		public static readonly MailsDefaut Instance = new MailsDefaut();

		/// <summary>
		/// Field initializers run before the constructor body, so this object already exists when
		/// it is passed to LoadResources.
		/// </summary>
		public MailsToClientDefaut MailsToClient = new MailsToClientDefaut();

		public class MailsToClientDefaut
		{
			public string AccessObjet { get; internal set; }
			public string ReinitialisationMotPasseTexte { get; internal set; }

			public string NewUserText { get; internal set; }
			public string NewCloudIdUserText { get; internal set; }

			public string MigrationTermineeObjet { get; set; }
			public string MigrationTermineeTexte { get; set; }
		}
	}
}
