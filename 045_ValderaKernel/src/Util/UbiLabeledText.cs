/*
 * Models a label and text pair as a UbiBaseObject with one shared factory. The factory declares
 * two string properties, "label" and "text", creates blank instances and reports StandsForValue as
 * true.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Util
{
	public sealed class UbiLabeledText : UbiBaseObject
	{
		private string _label;
		private string _text;

		#region ctor

		/// <summary>
		/// Default construtor
		/// </summary>
		/// <param name="label"></param>
		/// <param name="text"></param>
		public UbiLabeledText(string label, string text)
			:
			base(DefaultFactory)
		{
			_label = label;
			_text = text;
		}

		//no id constructor
		public UbiLabeledText() : base(DefaultFactory) { }

		#endregion

		#region accessors


		public string Label
		{
			get { return _label; }
			set { _label = value; }
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// Accesseur sur la Factory de ce type
		/// </summary>
		/// <returns>La Factory par défaut de ce type</returns>
		public Factory GetFactory()
		{
			return DefaultFactory;
		}

		#endregion

		/// <summary>
		/// Set during type initialization, so both constructors can pass it to the base class.
		/// </summary>
		public static readonly Factory DefaultFactory = new UbiLabeledTextFactory();

		#region implementation of factory

		/// <summary>
		/// Factory
		/// </summary>
		internal class UbiLabeledTextFactory : Factory
		{
			private readonly UbiProperty _label;
			private readonly UbiProperty _text;

			#region ctor
			public UbiLabeledTextFactory()
				: base("UbiLabeledText", typeof(UbiLabeledText))
			{
				_label = new UbiProperty(this,
					"label", UbiString.DefaultDomain);
				_text = new UbiProperty(this,
					"text", UbiString.DefaultDomain);
			}
			#endregion

			/// <summary>
			/// Ignores mainMng and returns an instance whose label and text are null.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiLabeledText();
			}

			protected internal override bool StandsForValue
			{
				get
				{
					return true;
				}
			}
		}

		#endregion

	}
}
