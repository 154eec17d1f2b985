/*
 * Extends the date picker so it can show and return no date. The base control always runs in
 * custom-format mode: the new Format property only picks which culture pattern, or CustomFormat,
 * is copied into the base CustomFormat. The null state swaps that text for the quoted NullValue,
 * and Value returns null while _isNull is set. Setting a date, pressing Delete, or opening or
 * closing the calendar moves the control between the two states. A lazily made property table and
 * a WLocation let ResizeIn place the control inside a rectangle, and IControl members forward to
 * Control.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A Windows Control for entering date and time, extended with a null value.
    /// </summary>
    public class WDateTime2 : DateTimePicker, IWidgetControl
    {
        private Hashtable properties;
        private WLocation location2;
		
		#region Construction

		/// <summary>
		/// Create a new instance.
		/// </summary>
        public WDateTime2()
            : base()
        {
            // Switching the base to Custom first means the Format assignment below writes the long
            // date pattern, through SetFormat, into base.CustomFormat, which is what the control
            // then shows.
            base.Format = DateTimePickerFormat.Custom;
            NullValue = "?";    // can't set via property as Format = DateTimePickerFormat.Custom;
            Format = DateTimePickerFormat.Long;
		}
		
		#endregion

        #region IWidgetControl Members

        public Hashtable Properties {
			get {
				if (properties == null) {
					properties = new Hashtable ();
				}
				return properties;
			}
        }

        

		public WLocation Location2 {
			get {
				if (location2 == null) {
					location2 = new WLocation ();
				}
				return location2;
			}
			set {
				location2 = value;
			}
		}
		#endregion
		
        /// <summary>
        /// Gets the currently selected <see cref="DateTime"/>, taking into account the possible null value.
        /// </summary>
        /// <returns>
        /// The current <see cref="DateTime"/> . If a null value is showing, null is returned.
        /// </returns>
        public new object Value
        {
            get
            {

                // While null, base.Value still holds a date, but callers get null.
                return _isNull ? null : base.Value;
            }
            set
            {
                // DBNull is accepted as null too, so database values can be assigned directly; any
                // other value must be a DateTime or the cast throws InvalidCastException.
                if (value == null || value == DBNull.Value)
                {
                    SetToNullValue();
                }
                else
                {
                    // Leaving the null state first restores the date format and raises
                    // ValueChanged, before the new date is stored.
                    SetToDateTimeValue();                   
                    base.Value = (DateTime)value;
                }
            }
        }

        #region Custom Properties

        private DateTimePickerFormat _format = DateTimePickerFormat.Long;
        /// <summary>
        /// Gets or sets the format of the date and time displayed in the control.
        /// </summary>
        /// <returns>
        /// A System.Windows.Forms.DateTimePickerFormat. The default is Long.
        /// </returns>
        [Browsable(true)]
        [DefaultValue(DateTimePickerFormat.Long)]
        [TypeConverter(typeof(Enum))]
        public new DateTimePickerFormat Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value;
                // Writes the matching pattern into the base CustomFormat and then raises
                // FormatChanged.
                SetFormat();
                OnFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the custom date/time format string.
        /// </summary>
        public new string CustomFormat { get; set; }

        /// <summary>
        /// Gets or sets the nullvalue-string.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("?")]
        [Category("Behavior")]
        [Description("The string used to display null values in the control")]
        public string NullValue { get; set; }


        private string _formatAsString;
        private string FormatAsString
        {
            get
            {
                return _formatAsString;
            }
            set
            {
                _formatAsString = value;
                // The base picker shows whatever pattern is stored here, since it is kept in
                // Custom mode.
                base.CustomFormat = value;
            }
        }

        #endregion

		#region Object Life Cycle

		public virtual void ResizeIn(Rectangle rect)
		{
		//ResizeFromLocation
		if (location2 != null) {
			// Runs only once Location2 has been set or read, since the getter creates the location
			// on first access; float results are truncated to whole pixels.
			RectangleF pr = location2.PositionIn (rect);
			Point p = new Point ((int)pr.X, (int)pr.Y);
			Location = p;
			Width = (int)pr.Width;
			Height = (int)pr.Height;
		   }
     	}

		#endregion
		
        #region Implementation

        #region Handling FormatAsString and CustomFormat

        private void SetFormat()
        {
            DateTimeFormatInfo info = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
            switch (_format)
            {
                case DateTimePickerFormat.Long:
                    FormatAsString = info.LongDatePattern;
                    break;
                case DateTimePickerFormat.Short:
                    FormatAsString = info.ShortDatePattern;
                    break;
                case DateTimePickerFormat.Time:
                    FormatAsString = info.ShortTimePattern;
                    break;
                case DateTimePickerFormat.Custom:
                    // Custom copies this class's CustomFormat property, not the base one, which
                    // the null state overwrites.
                    FormatAsString = CustomFormat; 
                    break;
            }
        }
        #endregion

        private void SetToNullValue()
        {
            _isNull = true;
            // Single quotes make the picker show NullValue as literal text, so a NullValue of ?
            // gives the pattern '?'. A null or empty NullValue gives a single space, so the field
            // looks blank.
            base.CustomFormat = (NullValue == null || NullValue == string.Empty) ?  " " : "'" + NullValue + "'";
        }

        private void SetToDateTimeValue()
        {
            // Does nothing when a date is already showing, so ValueChanged is raised only on the
            // switch out of the null state.
            if (_isNull)
            {
                SetFormat();
                _isNull = false;
                base.OnValueChanged(new System.EventArgs());
            }
        }


        #region Events
        protected override void OnCloseUp(EventArgs e)
        {
            // Closing the calendar leaves the null state only when no mouse button is still held.
            if (Control.MouseButtons == 0)
            {
                if (_isNull)
                {
                    SetToDateTimeValue();
                    _isNull = false;
                }
            }
            base.OnCloseUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete clears the date; ValueChanged is raised here because the null path of the
                // Value setter does not raise it.
                Value = null;
                OnValueChanged(EventArgs.Empty);
            }
            base.OnKeyUp(e);
        }

        #endregion
        #region P/Invoke

        private bool _isNull;

        [StructLayout(LayoutKind.Sequential)]
        private struct NMHDR
        {
            public IntPtr HwndFrom;
            public int IdFrom;
            public int Code;
        }

        protected override void WndProc(ref Message m)
        {
            // For a notification message, lParam points to an NMHDR header whose Code says which
            // picker notification arrived.
            if (m.Msg == 0x4E)
            {
                NMHDR hdr = (NMHDR)m.GetLParam(typeof(NMHDR));
                switch (hdr.Code)
                {
                    // DTN_CLOSEUP
                    case -746:
                    // DTN_DROPDOWN
                    case -722:
                        // Opening or closing the calendar reassigns the current base date, which
                        // leaves the null state and brings back the date pattern.
                        Value = base.Value;
                        break;
                }
            }
            base.WndProc(ref m);
        }

        #endregion
        #endregion

        #region IControl Members

        /// <summary>
        /// Each IControl member forwards to the matching Control member.
        /// </summary>
        int IControl.Width
        {
            get { return Width; }
        }

        int IControl.Height
        {
            get { return Height; }
        }

        bool IControl.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        Rectangle IControl.ClientRectangle
        {
            get { return ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls
        {
            get
            {
                return Controls;
            }
        }

        void IControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControl.ResumeLayout()
        {
            ResumeLayout();
        }

        void IControl.Invalidate()
        {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }

        #endregion

    }
}
