/*
 * A button that drops a short-format date picker just below itself when clicked and shows the
 * picked date as its text. The picker is created hidden inside the button and is moved into the
 * button's parent on the first click. It is hidden again when the button loses focus to anything
 * other than the picker.
 */
using System.Windows.Forms;

namespace SmartInfraredSystem
{
    public class DateDropDownButton : Button
    {
        private DateTimePicker _dateTimePicker;

        public DateDropDownButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            _dateTimePicker = new DateTimePicker();
            _dateTimePicker.Format = DateTimePickerFormat.Short;
            _dateTimePicker.Visible = false;
            _dateTimePicker.ValueChanged += DateTimePicker_ValueChanged;

            Controls.Add(_dateTimePicker);

            Click += DateDropDownButton_Click;
        }

        private void DateDropDownButton_Click(object sender, EventArgs e)
        {
            ShowDateTimePicker();
        }

        private void ShowDateTimePicker()
        {
            // The picker drops below the button in the button's parent, since a child of the
            // button would be clipped to it.
            Parent.Controls.Add(_dateTimePicker);
            // Left and Bottom are in the parent's coordinates, the same space the picker now lives
            // in, so it sits flush under the button.
            _dateTimePicker.Location = new System.Drawing.Point(Left, Bottom);
            _dateTimePicker.BringToFront();
            _dateTimePicker.Visible = true;
            _dateTimePicker.Focus();
        }

        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            Text = _dateTimePicker.Value.ToShortDateString();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Clicking focuses the picker, which takes focus from the button. This check keeps the
            // picker open in that case.
            if (!_dateTimePicker.Focused)
            {
                _dateTimePicker.Visible = false;
            }

            base.OnLostFocus(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After the first click the picker belongs to the parent's controls, so it is
                // disposed explicitly here.
                _dateTimePicker.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
