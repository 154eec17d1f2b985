/*
 * Maps readable type names to fixed id strings for address, email, phone number and registration
 * number types, and maps ids back to names. Each table property builds a fresh dictionary every
 * time it is read. Name-to-id lookups fall back to a default entry when the name is unknown,
 * except the registration number lookup, which returns an empty string. Id-to-name lookups return
 * "unknown" when nothing matches.
 */
namespace CalneLia.SfaConnector.Migration.Folder.Extensions
{
	using System.Collections.Generic;
	using System.Linq;

	public static class ModelsExtensions
	{
		public const string BusinessPerson = "Personne morale";
		public const string PhysicalPerson = "Personne physique";

		/// <summary>
		/// Expression-bodied property, so each read allocates a new dictionary. A lookup that
		/// misses and then reads the fallback entry builds it twice.
		/// </summary>
		public static Dictionary<string, string> NameToAddressType => new Dictionary<string, string>
		{
			{ "Bank", "160afb15-2bcf-dca0-0ec2-20e2739f4b9e" },
			{ "Facturation", "dc214429-c215-40b2-d3fe-3056174478ab" },
			{ "Book keeper", "8312d72a-ea27-e885-e424-32dc57e5efaf" },
			{ "Correspondence", "3006f274-8498-cc22-b50a-9724f9106853" },
			{ "Principale", "bdb20625-53dd-82d6-aed1-8c89c8f25877" },
			{ "Siège social", "a5f5bc4c-df8b-20a2-902f-2d3c2dbef897" },
			{ "Tax Office", "e5e6ac89-7863-c36f-5e23-9d3278072062" },
			{ "Commerciale", "bf1e8b5c-c3a0-a926-87cc-bfbf31a25912" },
		};

		public static string GetAddressTypeName(this string id)
		{
			// A missing or null id matches nothing, so SingleOrDefault returns a default pair
			// whose Key is null and the ?? yields "unknown". The ids in the table are distinct, so
			// Single never sees two matches.
			return NameToAddressType.SingleOrDefault(x => x.Value == id).Key ?? "unknown";
		}

		public static string GetAddressTypeIdFromName(this string name)
		{
			// Keys use the default case-sensitive comparer. For example, "Facturation" returns its
			// own id, while "facturation" or "Billing" fall back to the "Siège social" id. A null
			// name makes TryGetValue throw.
			if (!NameToAddressType.TryGetValue(name, out var id))
			{
				return NameToAddressType["Siège social"];
			}

			return id;
		}

		public static Dictionary<string, string> NameToEmailType => new Dictionary<string, string>
		{
			{ "Main", "1316c18b-a865-fd91-c16e-aab0e7c9fd87" },
			{ "Personal", "d2d6348d-c87d-6442-e3e4-689425051867" },
		};

		public static string GetEmailTypeTypeName(this string id)
		{
			return NameToEmailType.SingleOrDefault(x => x.Value == id).Key ?? "unknown";
		}

		public static string GetEmailTypeIdFromName(this string name)
		{
			if (!NameToEmailType.TryGetValue(name, out var id))
			{
				// Unknown email type names fall back to the "Personal" id.
				return NameToEmailType["Personal"];
			}

			return id;
		}

		public static Dictionary<string, string> NameToNumberType => new Dictionary<string, string>
		{
			{ "Main", "0e37a884-c843-eedd-6f27-402099064b33" },
			{ "Mobile", "7b54beb0-a25a-4ac8-189f-081be47f9914" },
			{ "Professionnel", "218dddb0-8aea-3feb-17cc-1363bf7de8a0" },
		};

		public static string GetNumberTypeName(this string id)
		{
			return NameToNumberType.SingleOrDefault(x => x.Value == id).Key ?? "unknown";
		}

		public static string GetNumberTypeIdFromName(this string name)
		{
			if (!NameToNumberType.TryGetValue(name, out var id))
			{
				// Unknown phone number type names fall back to the "Professionnel" id.
				return NameToNumberType["Professionnel"];
			}

			return id;
		}

		public static Dictionary<string, string> AdditionalRegistrationNumbersTypeId => new Dictionary<string, string>
		{
			{ "RCS", "93617929-f335-30ae-5cf1-4fa9d7113800" },
			{ "Siret", "02fdb001-877f-f964-c069-506b8de8bf2e" },
		};

		public static string AdditionalRegistrationNumbersTypeIdFromName(this string name)
		{
			if (!AdditionalRegistrationNumbersTypeId.TryGetValue(name, out var typeId))
			{
				// Unlike the other lookups there is no default type, so an unknown name such as
				// "Siren" gives an empty string.
				return string.Empty;
			}

			return typeId;
		}
	}
}
