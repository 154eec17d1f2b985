/*
 * Presents one field's metadata from one of two sources: a designed UbiDataSourceFieldSchema or an
 * IGenericDataSourceFieldDescriptor. Each constructor sets only one of the two. Every property
 * reads the designed schema when present and otherwise falls back to the descriptor. Identity and
 * Constraints come only from the schema, and DecimalFormat builds a composite format string from
 * ScaleToUse.
 */
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace Valdera.Winforms.Binding
{
    /// <summary>
    /// Permet d'unifier les informations venant du modèle et/ou du PropertyDescriptor
    /// </summary>
    class UbiGenericDataSourceFieldHelper
    {
        internal IGenericDataSourceFieldDescriptor NoDesignedData { get; }

        readonly UbiDataSourceFieldSchema _designedData;

        public UbiGenericDataSourceFieldHelper(IGenericDataSourceFieldDescriptor noDesignedData)
        {
            this.NoDesignedData = noDesignedData;
        }

        public UbiGenericDataSourceFieldHelper(UbiDataSourceFieldSchema designedData)
        {
            this._designedData = designedData;
        }

        public Type DataType
        {
            get
            {
                if (this._designedData != null)
                    return this._designedData.DataType;
                else
                    return this.NoDesignedData.DataType;
            }
        }

        public bool Identity
        {
            get
            {
                // Only the designed schema reports identity; fields built from a descriptor report
                // false.
                return this._designedData?.Identity ?? false;
            }
        }

        public string DisplayName
        {
            get
            {
                if (this._designedData != null)
                    return this._designedData.DisplayName;
                else 
                    return this.NoDesignedData.DisplayName;
            }
        }

        public bool Nullable
        {
            get
            {
                // A designed field counts as nullable only when the schema allows null and it is
                // not marked IsDBMandatory.
                if (this._designedData != null)
                    return this._designedData.Nullable && !_designedData.IsDBMandatory;
                else
                    return this.NoDesignedData.Nullable;
            }
        }

        public UbiValidateElement MandatoryElement
        {
            get
            {
                if (this._designedData != null)
                    return this._designedData.MandatoryElement;
                else 
                    return this.NoDesignedData.MandatoryElement;
            }
        }

        public int Precision
        {
            get
            {
                if (this._designedData != null)
                    return this._designedData.Precision;
                else
                    return this.NoDesignedData.Precision;
            }
        }

        public int Scale
        {
            get
            {
                if (this._designedData != null)
                    return this._designedData.Scale;
                else 
                    return this.NoDesignedData.Scale;
            }
        }

        public int ScaleToUse
        {
            get
            {
                // The descriptor has no separate scale to use, so its Scale is returned.
                if (this._designedData != null)
                    return this._designedData.ScaleToUse;
                else
                    return this.NoDesignedData.Scale;
            }
        }


        public UbiValidateConstraints Constraints
        {
            get
            {
                // Null for fields built from a descriptor.
                return this._designedData?.Constraints;
            }
        }

        string _decimalFormat = null;

        public string DecimalFormat
        {
            get 
            {
                // Built on first read and then cached: scale 0 gives "{0:0}" and scale 2 gives
                // "{0:0.00}". Setting the format to null or empty makes the next read rebuild it.
                // A later scale change is not reflected until the format is rebuilt.
                if (string.IsNullOrEmpty(this._decimalFormat))
                {
                    if (this.ScaleToUse == 0)
                        this._decimalFormat = "0:0";
                    else
                    {
                        this._decimalFormat = "0:0.";
                        for(int i = 0; i < this.ScaleToUse; i++)
                        {
                            this._decimalFormat += "0";
                        }
                    }
                    this._decimalFormat = "{" + this._decimalFormat + "}";
                }
                return this._decimalFormat;
            }
            set
            {
                this._decimalFormat = value;
            }
        }
    }
}
