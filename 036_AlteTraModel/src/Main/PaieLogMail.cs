using Valdera.Kernel.Core;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Journal des mails envoyés : expéditeur, destinataire et sujet.
	/// </summary>
	public static class PaieLogMail
	{
		public static void Add(string mailFrom, string mailTo, string sujet)
		{
			UbiLog.DataLog(nameof(PaieLogMail), mailFrom + " -> " + mailTo + " : " + sujet);
		}
	}
}
