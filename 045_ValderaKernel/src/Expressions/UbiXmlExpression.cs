/*
 * Reads the attribute named by _elmName from an XmlElement target and returns it as a
 * string-domain value. The expression is read-only: SetValue always throws. Format shows the name
 * in angle brackets.
 */
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiXmlExpression : UbiExpression 
	{
		public UbiXmlExpression(string elmName)
		{
			this._elmName = elmName;
		}

		public override UbiDomain ThisDomain
		{
			get
			{
				return null;
			}
		}


		public override string Format(bool exact) 
		{
			return "<" + _elmName + ">";
		}

		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			if (thisObj == null) 
                return null;
			XmlElement elm = thisObj as XmlElement;
			if (elm == null)
        throw new UbiException("UbiXmlExpression can only be evaluate on XmlElement object !!");
			// GetAttribute returns an empty string, not null, when the attribute is absent, so
			// only a null target yields null.
			return elm.GetAttribute(_elmName);
		}

		protected internal override void SetValue(SbfContext context, object thisObj, object val) 
		{
			throw new UbiException("invalid call to assign");
		}
		/// <summary>
		/// DOMAIN
		/// </summary>
		public override UbiDomain Domain
		{
			get { return UbiString.DefaultDomain;}
		}

		private readonly string _elmName;
	}
}
