using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Implement IEntityRole
	/// </summary>
	/// <seealso cref="CalneLia.Kernel.Model.Contact.CompanyRole" />
	public class EntityRole : CompanyRole, IEntityRole
	{
		/// <summary>
		/// Key name for property cloud connector service enable.
		/// </summary>
		const string cloudConnectorServiceEnabledKeyName = "estCabinetActiveConnecteurCloud";

		/// <summary>
		/// Key name for property link up service enable.
		/// </summary>
		const string linkUpServiceEnabledKeyName = "estCabinetActiveLinkUp";

		/// <summary>
		/// Key name for property octave code.
		/// </summary>
		const string octaveCodeKeyName = "codeOctave";

		/// <summary>
		/// Key name for property organisation id by link up.
		/// </summary>
		const string orgIdKeyName = "idEtablissementLinkUp";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="EntityRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		public EntityRole(JObject role)
			: base(role)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Indicate if company activate connector service.
		/// </summary>
		/// <value>
		///   <c>true</c> if connector service activate; otherwise, <c>false</c>.
		/// </value>
		public bool CloudConnectorServiceEnabled
		{
			// An absent key reads false; the cast only restates the bool type.
			get { return GetBooleanProperty(cloudConnectorServiceEnabledKeyName); }
			set { SetProperty(cloudConnectorServiceEnabledKeyName, value); }
		}

		/// <summary>
		/// Indicate if company activate link up service.
		/// </summary>
		/// <value>
		///   <c>true</c> if link up service activate; otherwise, <c>false</c>.
		/// </value>
		public bool LinkUpServiceEnabled
		{
			// Follows the same reading rule as CloudConnectorServiceEnabled: an absent key reads
			// false.
			get { return GetBooleanProperty(linkUpServiceEnabledKeyName); }
			set { SetProperty(linkUpServiceEnabledKeyName, value); }
		}

		/// <summary>
		/// Gets or sets the octave code.
		/// </summary>
		/// <value>
		/// The octave code.
		/// </value>
		public string OctaveCode
		{
			// Returns null when the key is absent.
			get { return (string)GetProperty(octaveCodeKeyName); }
			set { SetProperty(octaveCodeKeyName, value); }
		}

		/// <summary>
		/// Gets or sets the organisation identifier by link up.
		/// </summary>
		/// <value>
		/// The identifier etablissement link up.
		/// </value>
		public int? IdEtablissementLinkUp
		{
			// An absent key reads null; a non-integer value throws on conversion.
			get { return GetIntProperty(orgIdKeyName); }
			// Setting null writes a JSON null token, which the getter reads back as null.
			set { SetProperty(orgIdKeyName, value); }
		}

		#endregion
	}
}
