/*
 * Adapts XmlDocument values to the domain system through one shared Domain instance. That instance
 * compares, parses and converts documents, hands SQL work to the dialect, and passes documents
 * between processes as their markup string.
 */
using System;
using System.Data;
using System.Xml;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Xml;

namespace Valdera.Kernel.Domains;

public static class UbiXmlDocument
{
    [Serializable]
    public sealed class Domain : UbiGenericDomain<XmlDocument>
    {
        internal Domain() : base(18, typeof(XmlDocument), typeof(XmlDocument).Name, true)
        {
        }

        /// <summary>
        /// Returns 0 for the same reference or two nulls. A null sorts before any document.
        /// Otherwise the two OuterXml strings are compared, so identical markup compares equal
        /// across separate instances.
        /// </summary>
        public override int CompareValues(object val1, object val2)
        {
            if (val1 == val2)
                return 0;
            if (val1 == null)
                return -1;
            if (val2 == null)
                return 1;
            var doc1 = ((XmlDocument)val1).OuterXml;
            var doc2 = ((XmlDocument)val2).OuterXml;
            return doc1.CompareTo(doc2);
        }

        /// <summary>
        /// Delegates all SQL handling to the dialect, which decides the column type, the parameters
        /// and the literal form.
        /// </summary>
        public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
        {
            dialect.FillXmlDocumentParameter(parameter);
        }

        internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter)
        {
            dialect.PutXmlDocument((XmlDocument)val, parameter);
        }

        public override string GetSqlTypeString(SbfSqlDialect dialect)
        {
            return dialect.XmlTypeString;
        }

        public override string FormatSqlValue(SbfSqlDialect dialect, object val)
        {
            return dialect.FormatXmlDocument((XmlDocument)val);
        }

        public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
        {
            return dialect.GetXmlDocument(rs, colIndex);
        }

        public override object ParseValue(string s)
        {
            return UbiXml.ParseXml(s);
        }

        public override bool ShouldBeLoadedOnDemand => true;

        protected internal override bool NeedsSqlEscape()
        {
            return true;
        }

        /// <summary>
        /// Passes a document through unchanged and keeps null as null; anything else is parsed from
        /// its ToString text.
        /// </summary>
        public override object ConvertValue(object val)
        {
            if (val is XmlDocument)
                return val;
            if (val == null)
                return null;
            return UbiXml.ParseXml(val.ToString());
        }

        /// <summary>
        /// Pairs with FromRemote: a document goes out as its OuterXml string and is parsed back on
        /// arrival, and null stays null both ways.
        /// </summary>
        protected internal override object ToRemote(object val)
        {
            return ((XmlDocument)val)?.OuterXml;
        }

        protected internal override object FromRemote(SbfRemoteAgent agent, object val)
        {
            if (val == null)
                return null;
            return UbiXml.ParseXml((string)val);
        }

        public override string SourceString => nameof(UbiXmlDocument) + "." + nameof(DefaultDomain);
    }

    /// <summary>
    /// Holds the single instance that SourceString names.
    /// </summary>
    public static readonly Domain DefaultDomain = new Domain();
}
