/*
 * Shows modal alert dialogs that have only an OK button, built from a title and message. One
 * overload can open another activity when OK is pressed, another runs a caller-supplied handler on
 * OK, and the shortest just shows the message. All of them turn off dismissal by touching outside
 * the dialog.
 */
using Android.App;
using Android.Content;
using VallaVik.Activities;
using VallaVik.Fragments;
using System;

namespace VallaVik
{
    public class DialogHelper
    {
        public static void ShowDialogAlert(string Title, string MessageDesc, Context Context)
        {
            // Passes navigate as false explicitly, so OK only closes the dialog.
            DialogHelper.ShowDialogAlert(Title, MessageDesc, Context, false, null);
        }


        public static void ShowDialogAlert(string Title, string MessageDesc, Context CurrentActivity, Boolean navigate = false, Activity NavigatetoActivity = null)
        {

            var alert = new AlertDialog.Builder(CurrentActivity);
            alert.SetMessage(MessageDesc);
            alert.SetTitle(Title);

            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                if (navigate)
                {
                    // Only the runtime type of NavigatetoActivity is used, to build an explicit
                    // intent; it must be non-null whenever navigate is true.
                    Intent intent = new Intent(CurrentActivity, NavigatetoActivity.GetType());
                    CurrentActivity.StartActivity(intent);
                }

            });

            var alertDialog = alert.Create();
            alertDialog.SetCanceledOnTouchOutside(false);

            alertDialog.Show();
        }

        public static void ShowDialogAlert(string title, string messageDesc, Context context, EventHandler<DialogClickEventArgs> handleOk)
        {
            var alert = new AlertDialog.Builder(context);
            alert.SetMessage(messageDesc);
            alert.SetTitle(title);

            alert.SetPositiveButton("OK", (senderAlert, args) => { handleOk(senderAlert, args); });

            var alertDialog = alert.Create();
            alertDialog.SetCanceledOnTouchOutside(false);

            alertDialog.Show();
        }
    }
}
