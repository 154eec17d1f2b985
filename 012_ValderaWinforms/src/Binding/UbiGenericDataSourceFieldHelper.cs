/*
 * Gives one read-only view of a bound field's schema, taken from either a designed schema or a
 * generic field descriptor. Each property reads the designed schema when one was given and
 * otherwise falls back to the descriptor. Identity and Constraints have no descriptor fallback and
 * return false and null. Only one of the two sources is set, depending on which constructor was
 * used. DecimalFormat builds a composite format string from the scale and caches it.
 */
using System;
using System.ComponentModel;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace Valdera.Winforms.Binding
{
	internal class UbiGenericDataSourceFieldHelper
	{
		private IGenericDataSourceFieldDescriptor _noDesignedData;
		internal IGenericDataSourceFieldDescriptor NoDesignedData
		{
			get { return this._noDesignedData; }
		}

		#region Constructors
		public UbiGenericDataSourceFieldHelper(IGenericDataSourceFieldDescriptor noDesignedData)
		{
			this._noDesignedData = noDesignedData;
		}
		#endregion

		private UbiDataSourceFieldSchema _designedData;
		#region Constructors
		public UbiGenericDataSourceFieldHelper(UbiDataSourceFieldSchema designedData)
		{
			this._designedData = designedData;
		}
		#endregion

		public Type DataType
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.DataType;
				}
				else
				{
					return this._noDesignedData.DataType;
				}
			}
		}

		public Boolean Identity
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.Identity;
				}
				else
				{
					return false;
				}
			}
		}

		public String DisplayName
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.DisplayName;
				}
				else
				{
					return this._noDesignedData.DisplayName;
				}
			}
		}

		/// <summary>
		/// Nullable colonnes DB "Nullable" "Mandatory"
		/// </summary>
		public Boolean Nullable
		{
			get
			{
				if (_designedData != null)
				{
					// With a designed schema, a column counts as nullable only if the schema
					// allows null and it is not marked mandatory at database level. For example,
					// Nullable true with IsDBMandatory true gives false.
					return this._designedData.Nullable && !this._designedData.IsDBMandatory;
				}
				else
				{
					return this._noDesignedData.Nullable;
				}
			}
		}

		public UbiValidateElement MandatoryElement
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.MandatoryElement;
				}
				else
				{
					return this._noDesignedData.MandatoryElement;
				}
			}
		}

		public Int32 Precision
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.Precision;
				}
				else
				{
					return this._noDesignedData.Precision;
				}
			}
		}

		public Int32 Scale
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.Scale;
				}
				else
				{
					return this._noDesignedData.Scale;
				}
			}
		}

		public Int32 ScaleToUse
		{
			get
			{
				if (_designedData != null)
				{
					return this._designedData.ScaleToUse;
				}
				else
				{
					// The descriptor has no separate scale-to-use, so its plain Scale is used
					// instead.
					return this._noDesignedData.Scale;
				}
			}
		}

		public UbiValidateConstraints Constraints
		{
			get
			{
				if(_designedData != null)
				{
					return _designedData.Constraints;
				}
				else
				{
					return null;
				}
			}
		}


		private String _decimalFormat;
		public String DecimalFormat
		{
			get
			{
				// The string is rebuilt only while it is null or empty, so a value set from
				// outside, or the first built value, is kept. For example, ScaleToUse 2 gives
				// "0:0." plus "00", then braces, giving "{0:0.00}". ScaleToUse 0 gives "{0:0}".
				if (String.IsNullOrEmpty(this._decimalFormat))
				{

					if (ScaleToUse == 0)
					{
						this._decimalFormat = "0:0";
					}
					else
					{
						this._decimalFormat = "0:0.";
						for(Int32 c = 0; c < ScaleToUse;c++)
						{
							this._decimalFormat += "0";
						}
					}
					this._decimalFormat = "{" + this._decimalFormat + "}";
				}
				return this._decimalFormat;
			}
			set { this._decimalFormat = value; }
		}
	}
}
