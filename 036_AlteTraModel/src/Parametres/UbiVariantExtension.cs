using System;
using Valdera.Kernel.Core;

namespace AlteTra.Model.Parametres
{
	/// <summary>
	/// UbiVariant extension
	/// </summary>
	public static class UbiVariantExtension
	{
		/// <summary>Indique si la valeur est la valeur par défaut de son domaine</summary>
		public static bool IsADefaultValue(this UbiVariant variant)
		{
			// Each domain id is checked against its own neutral value; a variant of any other
			// domain is never treated as default.
			if (variant.DomainDescriptor.Id == 4 && string.IsNullOrEmpty(variant.AsString))
			{
				return true;
			}
			if (variant.DomainDescriptor.Id == 0 && variant.AsBoolean == false)
			{
				return true;
			}
			if (variant.DomainDescriptor.Id == 2 && variant.AsDecimal == Decimal.Zero)
			{
				return true;
			}
			if (variant.DomainDescriptor.Id == 3 && variant.AsInt32 == 0)
			{
				return true;
			}
			if (variant.DomainDescriptor.Id == 8 && variant.AsInt64 == 0)
			{
				return true;
			}
			return false;
		}
	}
}
