/*
 * Dialog fragment that asks the user to choose email or SMS verification for a password reset. The
 * submit handler raises an alert through LoginContainer when neither radio is checked. Otherwise
 * it calls SendOTP, which builds an OTPModel with the user type taken from LoginContainer.User.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Model;

namespace VallaVik.Fragments
{
	public class ForgotPasswordFragment : DialogFragmentBase
	{
        Button btnSubmit;

		RadioButton radio_Email, radio_SMS;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The base result is discarded; the dialog shows the view inflated here.
			base.OnCreateView(inflater, container, savedInstanceState);

			var view = inflater.Inflate(Resource.Layout.fragment_forgotpassword, container, false);
			btnSubmit = (Button)view.FindViewById(Resource.Id.btndosubmit);
			radio_Email = (RadioButton)view.FindViewById(Resource.Id.radio_Email);
			radio_SMS = (RadioButton)view.FindViewById(Resource.Id.radio_SMS);
			btnSubmit.Click += delegate
			{

				if (radio_Email.Checked == false && radio_SMS.Checked == false)
				{
					DialogHelper.ShowDialogAlert("Error", "Please Select a Verification Method", LoginContainer);

					return;
				}
				SendOTP();
			};
			return view;
		}


		private void SendOTP()
		{
			OTPModel otpModel = new OTPModel();
			otpModel.UserType  = LoginContainer.User;
		}
	}


}
