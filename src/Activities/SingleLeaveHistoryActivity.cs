/*
 * Displays one leave record that the launching screen passes as ten string extras. OnCreate binds
 * ten text views, reads each extra and copies it straight into its view with no parsing or
 * formatting, so the values appear exactly as sent.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace VallaVik.Activities
{
    [Activity(Label = "SingleLeaveHistoryActivity")]
    public class SingleLeaveHistoryActivity : Activity
    {
        /// <summary>
        /// Hold the extras between reading and display; they are used only inside OnCreate.
        /// </summary>
        string _LeaveTypeName, _FromDate, _ToDate, _Days, _Reason, _AppliedOn, _LeaveManager, _Approval, _ManagerRemarks, _DirectorApproval;

        Button btnBack;
        TextView LeaveTypeName, FromDate, ToDate, Days, Reason, AppliedOn, LeaveManager, Approval, ManagerRemarks, DirectorApproval;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_SingleLeaveHistory);

            LeaveTypeName = FindViewById<TextView>(Resource.Id.tv_LeaveTypeName);
            FromDate = FindViewById<TextView>(Resource.Id.tv_FromDate);
            ToDate = FindViewById<TextView>(Resource.Id.tv_ToDate);
            Days = FindViewById<TextView>(Resource.Id.tv_NoOfDays);
            Reason = FindViewById<TextView>(Resource.Id.tv_Purpose);
            AppliedOn = FindViewById<TextView>(Resource.Id.tv_CreatedOn);
            LeaveManager = FindViewById<TextView>(Resource.Id.tv_LeaveManager);
            Approval = FindViewById<TextView>(Resource.Id.tv_LeaveStatus);
            ManagerRemarks = FindViewById<TextView>(Resource.Id.tv_Comment);
            DirectorApproval = FindViewById<TextView>(Resource.Id.tv_IsDirectorApproved);
            // Several extra keys differ from the field names: StartDate fills FromDate, EndDate
            // fills ToDate, Purpose fills Reason, CreatedOn fills AppliedOn, LeaveStatus fills
            // Approval and Comment fills ManagerRemarks. A sender must use these exact keys or the
            // matching view stays empty.
            _LeaveTypeName = Intent.GetStringExtra("LeaveTypeName");
            _FromDate = Intent.GetStringExtra("StartDate");
            _ToDate = Intent.GetStringExtra("EndDate");
            _Days = Intent.GetStringExtra("NoOfDays");
            _Reason = Intent.GetStringExtra("Purpose");
            _AppliedOn = Intent.GetStringExtra("CreatedOn");
            _LeaveManager = Intent.GetStringExtra("LeaveManager");
            _Approval = Intent.GetStringExtra("LeaveStatus");
            _ManagerRemarks = Intent.GetStringExtra("Comment");
            _DirectorApproval = Intent.GetStringExtra("IsDirectorApproved");
            // A missing extra gives null, which shows as an empty view rather than raising an
            // error, so an incomplete intent still opens the screen.
            LeaveTypeName.Text = _LeaveTypeName;
            FromDate.Text = _FromDate;
            ToDate.Text = _ToDate;
            Days.Text = _Days;
            Reason.Text = _Reason;
            AppliedOn.Text = _AppliedOn;
            LeaveManager.Text = _LeaveManager;
            Approval.Text = _Approval;
            ManagerRemarks.Text = _ManagerRemarks;
            DirectorApproval.Text = _DirectorApproval;


        }
    }
}
