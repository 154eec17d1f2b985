/*
 * Pairs a label text with a code text, both settable after construction. A nested factory
 * registers them as two string properties, builds typed lists and blank instances of this type,
 * and marks the type as standing for a value. Every constructor passes that factory to the base
 * object.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Util {
	/// <summary>
	/// Simple class to store a Code and/or a Label. Can be used as a value
	/// for ValueChooser.
	/// Implements "label and code" idiom.
	/// </summary>
	public sealed class UbiLabelCode : UbiBaseObject {
		private String	_label, _code;

		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiLabelCodeFactory();
		
		internal class UbiLabelCodeFactory : UbiBaseObject.Factory {

			/// <summary>
			/// These are property metadata on the factory and are separate from the outer class's
			/// _label and _code fields that hold the actual texts.
			/// </summary>
			private readonly UbiProperty _label;
			private readonly UbiProperty _code;
			
			public UbiLabelCodeFactory() : base("UbiLabelCode", typeof(UbiLabelCode)) {
				_label	= new UbiProperty(this, "Label", UbiString.DefaultDomain);
				// Both properties use the string domain, so Label and Code are described as plain
				// text values.
				_code	= new UbiProperty(this, "Code", UbiString.DefaultDomain);
			}
			// constructors

			public UbiList<UbiLabelCode>	NewCollection() { return (UbiList<UbiLabelCode>) base.NewCollection(); }

			public	override	UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
															object[] restrictingValues, bool readOnly) {
				// Passes every argument unchanged to a UbiList of this type; the typed
				// NewCollection() above casts base.NewCollection()'s result to that list type.
				return new UbiList<UbiLabelCode>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
			}
			
			// factory methods
			public	override	UbiBaseObject NewInstance(UbiMainManager mainMng) {
				// The parameterless constructor leaves both Label and Code null.
				return new UbiLabelCode();
			}
			// meta information
			protected internal override bool	StandsForValue { get { return true; } } // use == for compare
		}

		public UbiLabelCode(String label, String code) : base(DefaultFactory) { 
			this._label = label;
			this._code = code;
		}
		public UbiLabelCode() : base(DefaultFactory) { }
		public String Label {
			get { return this._label; }
			set { this._label = value; }
		}
		public String Code {
			get { return this._code; }
			set { this._code = value; }
		}
		/// <summary>
		/// Returns the one static factory shared by all instances.
		/// </summary>
		public Factory GetFactory() { return DefaultFactory; }
	}
}
