using System;

using Android.App;
using Android.Content;
using Android.OS;

namespace VallaVik.Fragments
{
    /// <summary>
    /// Wraps a DatePickerDialog so the platform fragment manager handles its lifecycle. Rebuilt by
    /// the system, it takes its context from its activity and its listener from its target fragment.
    /// </summary>
    public class DatePickerDialogFragmen : DialogFragment
    {
        readonly Context _context;
        DateTime _date;
        readonly DatePickerDialog.IOnDateSetListener _listener;

        public DatePickerDialogFragmen()
        {
        }

        public DatePickerDialogFragmen(Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
            SetTargetFragment(listener as Fragment, 0);
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // DatePickerDialog months are zero-based, so March (3) is passed as 2.
            return new DatePickerDialog(_context ?? Activity, _listener ?? TargetFragment as DatePickerDialog.IOnDateSetListener, _date.Year, _date.Month - 1, _date.Day);
        }
    }
}
