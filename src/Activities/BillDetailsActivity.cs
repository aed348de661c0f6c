/*
 * Lists the line items of one fee bill. OnCreate reads the bill id from the FeeBillId string
 * extra. LoadBillDetails then fetches the items from StudentHttpService and binds them to a
 * ListView, showing an error dialog when the result is null or the call fails.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Activities
{

    [Activity(Theme = "@style/Theme.DesignDemo")]
    public class BillDetailsActivity : Activity
    {
        String FeeBillId;
        ListView billlistView;
        public ProgressDialog ProgressDialog;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ProgressDialog = new ProgressDialog(this);
            ProgressDialog.SetMessage("Please Wait....");
            ProgressDialog.SetCanceledOnTouchOutside(false);

            SetContentView(Resource.Layout.billdetails);
            FeeBillId = Intent.GetStringExtra("FeeBillId");
            billlistView = FindViewById<ListView>(Resource.Id.billlistView);
            LoadBillDetails();
        }

        /// <summary>
        /// The string bill id is converted to an integer before the call, so a non-numeric id
        /// throws and ends in the catch block's error dialog.
        /// </summary>
        private async void LoadBillDetails()
        {
            try
            {
                var bill = new StudentHttpService();
                List<StudentBillDetails> billDeatails = new List<StudentBillDetails>();
                billDeatails = await bill.GetBilllistAsync(Convert.ToInt32(FeeBillId));

                if (billDeatails != null)
                {
                    // The adapter is given the application context rather than this activity.
                    billlistView.Adapter = new BillDetailsAdapter(Android.App.Application.Context, billDeatails);
                    ProgressDialog.Hide();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", this);
                    ProgressDialog.Hide();
                }
            }
            catch (Exception ex)
            {

                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", this);
                ProgressDialog.Hide();
            }

        }
    }
}
