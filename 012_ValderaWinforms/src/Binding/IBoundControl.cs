/*
 * Declares the members a data-bound control exposes: the control property that carries the bound
 * value, its binding, source and field schema, mandatory and pattern settings, validators, and a
 * binding-complete event. The assembly attribute lets the named assembly use these internal types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Valdera.Kernel.Domains.Validators;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AlteTra.Winforms")]

namespace Valdera.Winforms.Binding
{
	internal interface IBoundControl
	{
		String BoundField { get; }

		System.Windows.Forms.Binding FieldBinding { get; }

		UbiBindingSource BindingSource { get; }

		UbiGenericDataSourceFieldHelper FieldDescriptor { get;}

		Boolean IsMandatory { get; set; }
  
		Boolean ShouldSerializeIsMandatory();

		String MandatoryMessage();

		String ValueAsString { get; set; }

		Label Label { get; set; }

		String RegularExpression { get; set; }

		Boolean ShouldSerializeRegularExpression();

		void SetHorizontalAlignment(HorizontalAlignment hAlign);
		
		IList<IUbiValidator> Validators { get; }

		event EventHandler BindingComplete;
	}
}
