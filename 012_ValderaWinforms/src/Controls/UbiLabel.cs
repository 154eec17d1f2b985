/*
 * Provides a label bound through its Text property that fits the shared bound-control contract so
 * it can be handled with the input controls. It is never mandatory: IsMandatory always reads false
 * and ignores assignments. Its binding, source, field schema and parent form are resolved once
 * through helpers and cached. Init attaches only the binding-complete relay, with no format or
 * parse handling. SetHorizontalAlignment maps a horizontal alignment onto ContentAlignment while
 * keeping the current vertical band.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Valdera.Winforms.Binding;
using Valdera.Kernel.Domains;
using Valdera.Winforms.Controls.Validators;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains.Validators;

namespace Valdera.Winforms.Controls
{
	public class UbiLabel: Label, IBoundControl, IUbiControl
	{
		/// <summary>
		/// Assigning a plain Label that is not a UbiLabel throws in the cast.
		/// </summary>
		System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
		private System.Windows.Forms.Binding _fieldBinding = null;
		private UbiBindingSource _bindingSource = null;
		private UbiGenericDataSourceFieldHelper _fieldDescriptor = null;

		private IList<IUbiValidator> _validators = new List<IUbiValidator>();

		#region Visual Fields

		private UbiLabel _label = null;
		[Category("Valdera Configuration")]
		[Description("Label associé à la zone de saisie.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(ReferenceConverter))]
		public UbiLabel Label
		{
			get { return _label; }
			set { _label = value; }
		}

		private String _regularExpression = null;
		[Browsable(false)]
		public String RegularExpression
		{
			get { return _regularExpression; }
			set
			{
				_regularExpression = value;
			}
		}

		/// <summary>
		/// Methode pour forcer le titrage en designer
		/// Rfr.: UITYPEEDITOR
		/// </summary>
		public Boolean ShouldSerializeRegularExpression()
		{
			return false;
		}
		#endregion

		public void SetHorizontalAlignment(HorizontalAlignment hAlign)
		{
			ContentAlignment sAlign = this.TextAlign;
			// The vertical band (top, middle or bottom) is kept and only the horizontal part
			// changes. For example, MiddleLeft with Right gives MiddleRight. Any value other than
			// Center or Left counts as right. An alignment that matches no case keeps its current
			// value, because sAlign starts as TextAlign.
			switch (this.TextAlign)
			{
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomRight:
					if (hAlign == HorizontalAlignment.Center)
						sAlign = ContentAlignment.BottomCenter;
					else if (hAlign == HorizontalAlignment.Left)
						sAlign = ContentAlignment.BottomLeft;
					else
						sAlign = ContentAlignment.BottomRight;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopRight:
					if (hAlign == HorizontalAlignment.Center)
						sAlign = ContentAlignment.TopCenter;
					else if (hAlign == HorizontalAlignment.Left)
						sAlign = ContentAlignment.TopLeft;
					else
						sAlign = ContentAlignment.TopRight;
					break;
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleRight:
					if (hAlign == HorizontalAlignment.Center)
						sAlign = ContentAlignment.MiddleCenter;
					else if (hAlign == HorizontalAlignment.Left)
						sAlign = ContentAlignment.MiddleLeft;
					else
						sAlign = ContentAlignment.MiddleRight;
					break;
			}
			this.TextAlign = sAlign;
		}

		#region IUbiBoundControl Implementation

		#region Binding Members

		[Browsable(false)]
		public String BoundField
		{
			// The binding is looked up on Text, so the bound value shows as the label's caption.
			get	{ return "Text"; }
		}

		[Browsable(false)]
		public System.Windows.Forms.Binding FieldBinding
		{
			get
			{
				if (this._fieldBinding == null)
				{
					// The binding is cached only when found, so an unbound label repeats the
					// lookup on each access.
					this._fieldBinding = UbiBoundControlHelper.GetBinding(this);
				}
				return this._fieldBinding;
			}
		}

		#endregion

		#region Ubi Members
		UbiBindingSource IBoundControl.BindingSource
		{
			get
			{
				if (this._bindingSource == null)
				{
					this._bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);
				}
				return this._bindingSource;
			}
		}

		UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
		{
			get
			{
				if (this._fieldDescriptor == null)
				{
					this._fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this);
				}
				return this._fieldDescriptor;
			}
		}

		[Browsable(false)]
		public Boolean IsMandatory
		{
			get
			{
				// A label never requires input, so mandatory checks never apply to it.
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Methode pour forcer le titrage en designer
		/// Rfr.: UITYPEEDITOR
		/// </summary>
		public Boolean ShouldSerializeIsMandatory()
		{
			// Returning false keeps the designer from writing IsMandatory into generated code.
			return false;
		}

		public virtual String MandatoryMessage()
		{
			return null;
		}

		String IBoundControl.ValueAsString
		{
			get
			{
				// The caption is read and written directly, with no conversion.
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}
		#endregion

		#region Validator management
				
		IList<Valdera.Kernel.Domains.Validators.IUbiValidator> IBoundControl.Validators
		{
			get
			{
				return _validators;
			}
		}
		#endregion

		#endregion

		#region Events

		#region BindingComplete
		[Category("Valdera Configuration")]
		[Description("Event fired when the databound object has been updated.")]
		public event EventHandler BindingComplete;

		private void _bindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// Subscribers get this label as sender and empty arguments, not the binding's
			// completion details.
			if (this.BindingComplete != null)
				this.BindingComplete(this, new EventArgs());
		}

		#endregion

		#region IUbiControl Members

		bool IUbiControl.UbiDesignMode
		{
			get { return this.DesignMode; }
		}

		private UbiForm _parentForm = null;
		UbiForm IUbiControl.ParentForm
		{
			get
			{
				if (this._parentForm == null)
					_parentForm = UbiControlHelper.GetParentForm(this);
				return this._parentForm;
			}
		}

		
		void IUbiControl.Init()
		{
			// Only completion is relayed. The label adds no Format or Parse handling, so values
			// are shown with the binding's default conversion.
			if (this.FieldBinding != null)
			{
				this.FieldBinding.BindingComplete += new BindingCompleteEventHandler(this._bindingComplete);
			}
		}
		#endregion

		#region AfterLoad
		[Category("Valdera Configuration")]
		[Description("Event fired when the control has been loaded.")]
		public event EventHandler AfterLoad;

		public virtual void Load()
		{
			// AfterLoad is raised only after the shared load helper has finished.
			UbiControlHelper.Load(this);
			if (AfterLoad != null)
				AfterLoad(this, new EventArgs());
		}
		#endregion

		#endregion
	}
}
