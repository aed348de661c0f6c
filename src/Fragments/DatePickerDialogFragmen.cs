using System;

using Android.App;
using Android.Content;
using Android.OS;

namespace VallaVik.Fragments
{
    /// <summary>
    /// Wraps a DatePickerDialog so the platform fragment manager handles its lifecycle.
    /// </summary>
    public class DatePickerDialogFragmen : DialogFragment
    {
        readonly Context _context;
        DateTime _date;
        readonly DatePickerDialog.IOnDateSetListener _listener;

        public DatePickerDialogFragmen(Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // DatePickerDialog months are zero-based, so March (3) is passed as 2.
            return new DatePickerDialog(_context, _listener, _date.Year, _date.Month - 1, _date.Day);
        }
    }
}
