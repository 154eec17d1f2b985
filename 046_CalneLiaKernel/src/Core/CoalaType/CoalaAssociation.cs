/*
 * Holds a key paired with a value of int, double, string, Guid, object or history type, and infers
 * a type code from that value unless one was set explicitly. Both printing methods branch on that
 * code to write the value to a CoalaStream, writing '?' for nil values and unknown codes. One uses
 * the money and real formats, the other a dot format with quotes doubled. EstNil, ModificationDate
 * and ValueType also inspect the runtime type of the value.
 */
using System;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// une association a un nom symbolique (coala string), et
    /// une valeur (coala Double, Integer ou String)
    /// </summary>
    public sealed class CoalaAssociation
    {
        /// <summary>
        /// Shared class object whose NewInstance builds empty associations.
        /// </summary>
        public static CoalaAssociationClass coalaAssociationClass = new CoalaAssociationClass();
        /// <summary>
        /// Key and value are kept as plain objects. The Key property and KeyLong cast the same key
        /// to string or int, so each works only when the key holds that type.
        /// </summary>
        public object key;
        public object _value;
        public String Key
        {
            get { return (String)key; }
            set { key = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Set only by the four-argument constructor and 0 otherwise. ModificationDate prefers a
        /// Historique value's own date anyway.
        /// </summary>
        readonly int modificationDate;
        /// <summary>
        /// int.MinValue means no explicit type, so GetCoalaType infers one from the value.
        /// </summary>
        public int associationType = int.MinValue;
        public CoalaAssociation(object aKey, object aValue)
        {
            key = aKey;
            _value = aValue;
        }
        public CoalaAssociation(object aKey, object aValue, int t)
        {
            key = aKey;
            _value = aValue;
            associationType = t;
        }
        public CoalaAssociation(object aKey, object aValue, int t, int date)
        {
            key= aKey;
            _value= aValue;
            associationType= t; 
            modificationDate= date;
        }
        public int KeyLong()
        {

            return (int)key;
        }
        public int GetCoalaType()
        {
            // An explicit type wins even if it does not match the value, and the print methods
            // then cast the value according to that code.
            if (associationType != int.MinValue) return associationType;
            
            // Checks run in order, so an IObjectGoo value is an object before any other test
            // applies.
            if (Value is IObjectGoo) return ObjectConstantes.SOBJECT;
            
            if (Value is int)
            {
                int value = (int)Value;
                // Ints strictly between 33000 and 70000 are classed as date-times. For example,
                // 45000 gives SDATETIME, while 33000 or 1000 give SINTEGER.
                if (value> 33000 && value < 70000) return ObjectConstantes.SDATETIME;
                return ObjectConstantes.SINTEGER;
            }
            if(Value is Guid)return ObjectConstantes.SUNIVERSALUUID;
            if (Value is String) return ObjectConstantes.STEXT;
            if (Value is double) return ObjectConstantes.SFLOAT;
            // 0 means no known type, and both print methods then write nothing at all.
            return 0;
        }
       
        public void SetCoalaType_(int t) { associationType = t; }

        /// <summary>
        /// A value is nil when it is null, or when it equals the int or double sentinel
        /// (int.MinValue, CoalaDouble.Nil). Strings and other objects are nil only when null.
        /// </summary>
        public bool EstNil()
        {
            if (_value == null) return true;
            if (_value is int) return (int)_value == int.MinValue;
            if (_value is double) return (double)_value == CoalaDouble.Nil;
            return false;
        }
        public CoalaAssociation() { }
    
        /// <summary>
        /// Reuses this instance with a new string key and value and returns it for chaining. Any
        /// type set earlier is kept.
        /// </summary>
        public CoalaAssociation Key_value_(String aKey, object aValue)
        {
            key = aKey;
            _value = aValue;
            return this;
        }
       
        public bool EstHistorique()
        {
            return _value is Historique;
        }
        /// <summary>
        /// Method to print output for dictionaries
        /// </summary>
        public void PrintValueOn_format_formatReel_(CoalaStream ws, int formatMonnaie, int formatReel)
        {
            int code = GetCoalaType();
            if (code == 0) return;
            // Money is tested before the general double case, so it gets the money format rather
            // than the real format.
            if (code == ObjectConstantes.SMONEY)
            {
                // The unboxing cast requires the value to be a boxed double. A nil double prints
                // as '?'.
                if ((double)Value == CoalaDouble.Nil) ws.NextPut_('?');
                else CoalaDouble.PrintMoneyOn_format_((double)Value, ws, formatMonnaie);
                return;
            }
            if (SymbolsPoolUtilities.EstTypeDouble(code) && code != ObjectConstantes.SMONEY)
            {
                if ((double)Value == CoalaDouble.Nil) ws.NextPut_('?');
                else ws.PrintReelOn_format_((double)Value, formatReel);
                return;
            }
            if (code == ObjectConstantes.SINTEGER ||
                code == ObjectConstantes.SFICHIERINDEX)
            {
                // Int-based codes print '?' for the int.MinValue sentinel. Otherwise they print
                // the number, or a formatted day-month-year or hour-minute below.
                if ((int)Value == int.MinValue) ws.NextPut_('?');
                 else ws.NextPutAll_(Value.ToString());
                 return;
            }
            if (code == ObjectConstantes.SDATETIME)
            {
                if ((int)Value == int.MinValue) ws.NextPut_('?');
                else ws.NextPutAll_(CoalaDateTime.PrintJourMoisAnnee((int)Value));
                return;
            }
            if (code == ObjectConstantes.SDURATION)
            {
                if ((int)Value == int.MinValue) ws.NextPut_('?');
                else ws.NextPutAll_(CoalaDateTime.PrintHeureMinute((int)Value));
                return;
            }
            if (code == ObjectConstantes.SOBJECT || code == ObjectConstantes.STEXT)
            {
                if (Value == null) ws.NextPut_('?');
                else  ws.NextPutAll_(Value.ToString());
                return;
            }
            // Any other nonzero code, such as one set explicitly, prints '?'.
            ws.NextPut_('?');
        }
        public object GetObjectKey()
        {
            return key;
        }
        public void SetObjectKey(Object o)
        {
            key = o;
        }
        /// <summary>
        /// Follows the same branches as PrintValueOn_format_formatReel_, but writes every double,
        /// money included, through DotPrintOn_, and escapes text.
        /// </summary>
        public void DotPrintValueOn_format_formatReel_msde_(CoalaStream ws, int formatMonnaie, int formatReel, bool msde)
        {
            int code = GetCoalaType();
            if (code == 0) return;
            if (code == ObjectConstantes.SMONEY)
            {
                if ((double)Value == CoalaDouble.Nil) ws.NextPut_('?');
                else
                    CoalaDouble.DotPrintOn_((double)Value, ws);
                return;
            }
            if (SymbolsPoolUtilities.EstTypeDouble(code) && code != ObjectConstantes.SMONEY)
            {
                if ((double)Value == CoalaDouble.Nil) ws.NextPut_('?');
                else CoalaDouble.DotPrintOn_((double)Value, ws);
                return;
            }
            if (code == ObjectConstantes.SINTEGER ||
                code == ObjectConstantes.SFICHIERINDEX)
            {
                if ((int)Value == int.MinValue) ws.NextPut_('?');
                 else ws.NextPutAll_(Value.ToString());
                 return;
            }
            if (code == ObjectConstantes.SDATETIME)
            {
                if ((int)Value == int.MinValue) ws.NextPut_('?');
                else ws.NextPutAll_(CoalaDateTime.PrintJourMoisAnnee((int)Value));
                return;
            }
            if (code == ObjectConstantes.SDURATION)
            {
                if ((int)Value == int.MinValue) ws.NextPut_('?');
                else ws.NextPutAll_(CoalaDateTime.PrintHeureMinute((int)Value));
                return;
            }
            if (code == ObjectConstantes.SOBJECT || code == ObjectConstantes.STEXT)
            {
                // Single quotes in text are doubled, so l'été is written as l''été.
                if (Value == null) 
                    ws.NextPut_('?');
                else 
                    ws.NextPutAll_(Value.ToString().Replace("'", "''"));
                
                 return;
            }
            ws.NextPut_('?');
        }
        public String ValueType()
        {
            // The tag depends only on the runtime type, so ints that GetCoalaType treats as dates
            // still give I_IX.
            if (Value is int) return "I_IX";
            if (Value is double) return "F_IX";
            return "O_IX";
        }
        public int ModificationDate()
        {
            // A Historique value's LastModified takes precedence over the stored date.
            if (Value is Historique) {
                return (Value as Historique).LastModified;
            }
            return modificationDate;
        }  
    }
    /// <summary>
    /// Classe coalaAssociation
    /// </summary>
    public sealed class CoalaAssociationClass : CoalaClass
    {
        /// <summary>
        /// Returns an association with a null key and value and no explicit type.
        /// </summary>
        public override object NewInstance()
        {
            return new CoalaAssociation();
        }
    }
}
