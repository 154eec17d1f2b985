// Stands in for the Janus calendar combo (Janus.Windows.CalendarCombo): a date text box with a
// drop-down month calendar, a null date when allowed, and BindableValue for data binding.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.CalendarCombo
{
    public class DropDownCalendar : MonthCalendar
    {
        public DateTime FirstMonth
        {
            get { return SelectionStart; }
            set { SetDate(value); }
        }
        /// <summary>
        /// These three settings are only stored in this stub and change nothing on screen, unlike
        /// Janus, which draws the calendar in the chosen visual style and colours.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
    }

    public class CalendarCombo : DropDownEditHost
    {
        private DateTime _value = DateTime.Today;
        private bool _isNullDate;
        private DateFormat _dateFormat = DateFormat.Short;
        private string _customFormat = "";
        private readonly DropDownCalendar _calendar;
        private Panel _dropPanel;

        public CalendarCombo()
        {
            _calendar = new DropDownCalendar { MaxSelectionCount = 1 };
            _calendar.DateSelected += (s, e) => { Value = e.Start; CloseDropDown(); };
            DropButtonVisible = true;
            ShowText();
        }

        public event EventHandler ValueChanged;
        public event EventHandler BindableValueChanged;

        public DropDownCalendar DropDownCalendar { get { return _calendar; } }
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        /// <summary>
        /// This is only stored in this stub, so the inner text box keeps its own border, whereas
        /// Janus draws the chosen border around the control.
        /// </summary>
        public new BorderStyle BorderStyle { get; set; }
        public bool Nullable { get; set; }
        public bool ShowNullButton { get; set; }
        public string NullButtonText { get; set; } = "None";
        public string TodayButtonText { get; set; } = "Today";
        public EditStyle EditStyle { get; set; }
        public MaskedValidation MaskedValidation { get; set; }
        /// <summary>
        /// ShowUpDown is only stored in this stub and the drop-down button stays, whereas Janus
        /// shows up-down buttons for stepping the date when it is set.
        /// </summary>
        public bool ShowUpDown { get; set; }

        public DateTime MinDate
        {
            get { return _calendar.MinDate; }
            set { _calendar.MinDate = value; }
        }

        public DateTime MaxDate
        {
            get { return _calendar.MaxDate; }
            set { _calendar.MaxDate = value; }
        }

        public bool ShowDropDown
        {
            get { return DropButtonVisible; }
            set { DropButtonVisible = value; }
        }

        public DateFormat DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; ShowText(); }
        }

        public string CustomFormat
        {
            get { return _customFormat; }
            set { _customFormat = value ?? ""; ShowText(); }
        }

        public DateTime Value
        {
            get { return _value; }
            set
            {
                if (value < _calendar.MinDate) value = _calendar.MinDate;
                if (value > _calendar.MaxDate) value = _calendar.MaxDate;
                if (_value == value && !_isNullDate) return;
                _value = value;
                _isNullDate = false;
                ShowText();
                OnValueChanged(EventArgs.Empty);
            }
        }

        public bool IsNullDate
        {
            get { return _isNullDate; }
            set
            {
                if (_isNullDate == value) return;
                _isNullDate = value;
                ShowText();
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>The date, or null when the date is null (the value data binding reads and writes).</summary>
        [Bindable(true)]
        public object BindableValue
        {
            get { return _isNullDate ? null : _value; }
            set
            {
                if (value == null || value == DBNull.Value) IsNullDate = true;
                else Value = Convert.ToDateTime(value);
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
            BindableValueChanged?.Invoke(this, e);
        }

        private string Pattern()
        {
            return _dateFormat == DateFormat.Custom && _customFormat.Length > 0 ? _customFormat
                : _dateFormat == DateFormat.Long ? CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern
                : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private void ShowText()
        {
            Text = _isNullDate ? "" : _value.ToString(Pattern(), CultureInfo.CurrentCulture);
        }

        /// <summary>Ends typing: the text is read as a date, an empty text gives a null date when allowed.</summary>
        public void EndEdit()
        {
            string text = Text.Trim();
            DateTime d;
            if (text.Length == 0 && Nullable) IsNullDate = true;
            else if (DateTime.TryParseExact(text, Pattern(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d) || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                Value = d;
            else ShowText();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            EndEdit();
            base.OnValidating(e);
        }

        protected override Control CreateDropDownContent()
        {
            _dropPanel = new Panel { Size = new Size(_calendar.Width, _calendar.Height + 28) };
            _calendar.Location = Point.Empty;
            Button today = new Button { Text = TodayButtonText, Location = new Point(2, _calendar.Height + 2), Width = 80 };
            today.Click += (s, e) => { Value = DateTime.Today; CloseDropDown(); };
            Button none = new Button { Text = NullButtonText, Location = new Point(86, _calendar.Height + 2), Width = 80, Visible = Nullable || ShowNullButton };
            none.Click += (s, e) => { IsNullDate = true; CloseDropDown(); };
            _dropPanel.Controls.AddRange(new Control[] { _calendar, today, none });
            return _dropPanel;
        }

        protected override void OnDropDownOpening()
        {
            _calendar.SetDate(_isNullDate ? DateTime.Today : _value);
        }
    }
}
