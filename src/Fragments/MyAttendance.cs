/*
 * Records a check-in or check-out for the signed-in employee, allowed only inside a latitude and
 * longitude range. OnCreateView shows the saved name and the date, then calls GetLocation.
 * GetLocation asks for location permission, reads and reverse-geocodes the position, and only then
 * calls BindMyAttendance to fetch the attendance count and the allowed range. The button label is
 * the shared state: BindMyAttendance sets it from the count, BtnSubmit_Click checks the position
 * against the range before calling SaveAttendance, and SaveAttendance picks Check_In or Check_Out
 * from the label.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using AndroidX.Fragment.App;
using System.Threading.Tasks;
using VallaVik.HttpResponce;
using DrateDex.Models;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using VallaVik.Model;
using AndroidX.AppCompat.Widget;
using Xamarin.Essentials;
using System.Linq;
using Android.Graphics;
using Permissions = Xamarin.Essentials.Permissions;

namespace VallaVik.Fragments
{
    public class MyAttendance : FragmentBase
    {
        private Button btnSubmit;
        private TextView textHead;
        private TextView txtDate;
        private TextView txtdate;
        private EditText txtlatitude, txtlongitude,txtAddress,txtCountry,txtLocality,txtPostalCode;
      
        private Attendance attendance;
        /// <summary>
        /// Stored as strings from ToString and turned back into decimals with Convert.ToDecimal.
        /// Both use the current culture, so the round trip keeps the same decimal separator. The
        /// strings stay null if no location was read.
        /// </summary>
        private string Currentlatitude, Currentlongitude;
        /// <summary>
        /// These bounds stay 0 until BindMyAttendance finishes. A tap before then fails the range
        /// check unless the position is exactly 0,0.
        /// </summary>
        decimal MaxLatitude, MinLatitude;
        decimal MaxLongitude, MinLongitude;
        public ProgressDialog ProgressDialog;
        ISharedPreferences SR;
        private string EmployeeId;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.employee_attendance,container,false);
            btnSubmit = (Button)view.FindViewById(Resource.Id.btnSubmit);
            textHead = (TextView)view.FindViewById(Resource.Id.EName);
           txtAddress = (EditText)view.FindViewById(Resource.Id.txtLocation);
            txtCountry = (EditText)view.FindViewById(Resource.Id.txtCountry);
            txtLocality = (EditText)view.FindViewById(Resource.Id.txtlocality);
            txtDate = (TextView)view.FindViewById(Resource.Id.txtDate);
            txtdate = (TextView)view.FindViewById(Resource.Id.dateTxt);
            txtPostalCode = (EditText)view.FindViewById(Resource.Id.txtpostalCode);

            SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");
            string name, middlename, lastname;
            name = SR.GetString("FirstName", "");
            middlename = SR.GetString("MiddleName", "");
            lastname = SR.GetString("LastName", "");
            textHead.Text = name + " " + middlename + " " + lastname;


            txtDate.Text = DateTime.Now.ToString("dddd, dd MMM yyyy");
            txtdate.Text = DateTime.Now.ToString("dddd, dd MMM yyyy");
            // The reverse-geocoded fields are filled later by GetLocation but stay hidden; the
            // coordinates are shown only in the txtDate label.
            txtLocality.Visibility = ViewStates.Invisible;
            txtAddress.Visibility = ViewStates.Invisible;
            txtCountry.Visibility = ViewStates.Invisible;
           
            txtPostalCode.Visibility = ViewStates.Invisible;
           



            // Not awaited. BindMyAttendance is started from the end of GetLocation, so the
            // position is read before the range is fetched.
            GetLocation();

            btnSubmit.Click += BtnSubmit_Click;

            return view;
        }

        /// <summary>
        /// The count selects the label: 0 gives "Check In", 1 gives "Check Out", and any other
        /// value disables the button and tints it red. A null response throws on the first property
        /// read, lands in the catch, and leaves the range at 0.
        /// </summary>
        private async void BindMyAttendance()
        {
            try
            {
                ContainerActivity.ProgressDialog.Show();
               
                attendance = await new EmployeeHttpService().GetEmployeeAttendanceAsync(Convert.ToInt32(EmployeeId));

                if (attendance.AttendanceCount==0)
                {
                    btnSubmit.Text = "Check In";
                    ContainerActivity.ProgressDialog.Hide();
                }
                else if(attendance.AttendanceCount==1)
                {
                    btnSubmit.Text ="Check Out";
                    ContainerActivity.ProgressDialog.Hide();
                }
                else
                {
                    btnSubmit.Text = "Alredy Submited";
                    btnSubmit.Background.SetColorFilter(Color.Red, PorterDuff.Mode.Multiply);
                    btnSubmit.Enabled = false;
                    ContainerActivity.ProgressDialog.Hide();

                }
                MaxLatitude = attendance.MaxLatitude;
                MinLatitude= attendance.MinLatitude;
                MaxLongitude= attendance.MaxLongitude;
                MinLongitude = attendance.MinLongitude;

              
            }
            catch (Exception e)
            {

                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
            }
        }

       

        /// <summary>
        /// Also runs when permission is refused: the location block is skipped but BindMyAttendance
        /// is still called, leaving the current coordinates null.
        /// </summary>
        public async void GetLocation()
        {
            var status = await CheckAndRequestPermissionAsync(new Xamarin.Essentials.Permissions.LocationWhenInUse());
            if (status == PermissionStatus.Granted)
            {
                try
                {
                    // A cached fix is tried first; a fresh one at best accuracy with a 30-second
                    // timeout is requested only when none exists. If that also returns null, the
                    // Latitude read below throws and the catch shows the alert.
                    var Location = await Geolocation.GetLastKnownLocationAsync();
                
                    if (Location == null)
                    {
                   
                        Location = await Geolocation.GetLocationAsync(new GeolocationRequest
                        {
                            DesiredAccuracy = GeolocationAccuracy.Best,
                            Timeout = TimeSpan.FromSeconds(30)
                        });
                    
                    }

                    var placemarks = await Geocoding.GetPlacemarksAsync(Location.Latitude, Location.Longitude);
                    var placemark = placemarks?.FirstOrDefault();

                    if (placemark!= null)
                    {
                        txtAddress.Text = placemark.AdminArea;
                        txtCountry.Text = placemark.CountryName;
                        txtLocality.Text = placemark.Locality;
                        txtPostalCode.Text = placemark.PostalCode;
                    }

                    Currentlatitude = Location.Latitude.ToString();
                    Currentlongitude= Location.Longitude.ToString();
                    // Prepends the coordinates to the date label, giving "latitude,longitude,"
                    // followed by the formatted date.
                    txtDate.Text = Currentlatitude + "," + Currentlongitude + "," + txtDate.Text;
              
                }
                catch (Exception e)
                {
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", ContainerActivity);
                }
            }
            BindMyAttendance();
        }

        /// <summary>
        /// Checks the current status first and requests the permission only when it is not already
        /// Granted.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestPermissionAsync<T>(T permission)
           where T : Xamarin.Essentials.Permissions.BasePermission
        {
            var status = await permission.CheckStatusAsync();

            if (status != PermissionStatus.Granted)
            {
                status = await permission.RequestAsync();
            }

            // On Android, a Denied result triggers one more request, and a Granted answer to it is
            // returned at once.
            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.Android)
            {
                status = await permission.RequestAsync();

                if (status == PermissionStatus.Granted)
                {
                    return status;
                }
            }

            status = await permission.RequestAsync();

            return status;
        }

        private async void BtnSubmit_Click(object sender, EventArgs e)
        {
            decimal currentlatitude = Convert.ToDecimal(Currentlatitude);
            decimal currentlongitude = Convert.ToDecimal(Currentlongitude);

            // The bounds are inclusive. For example, with latitude 22.50–22.60 and longitude
            // 88.30–88.40, a position of 22.55, 88.35 passes all four comparisons and is saved. A
            // latitude of 22.61 fails the first comparison and shows the alert. A null coordinate
            // converts to 0.
            if (MaxLatitude >=currentlatitude && MinLatitude <=currentlatitude && MaxLongitude >= currentlongitude && MinLongitude <=currentlongitude)
            {
                // The label advances only after a successful save, so a failed save leaves it
                // unchanged and the next tap repeats the same action.
                if (!await SaveAttendance())
                {
                    return;
                }
                // "Check In" becomes "Check Out", and "Check Out" becomes the disabled final
                // state, matching what BindMyAttendance shows for counts other than 0 and 1.
                if (btnSubmit.Text== "Check In")
                {
                    btnSubmit.Text = "Check Out";
                    
                  
                }
                else if(btnSubmit.Text== "Check Out")
                {
                    btnSubmit.Text = "Already Submited";
                    btnSubmit.Enabled = false;
                    btnSubmit.Background.SetColorFilter(Color.Red, PorterDuff.Mode.Multiply);
                   
                }
            }
            else
            {
                DialogHelper.ShowDialogAlert("Alert", "Please submit your attendance in college", ContainerActivity);
            }
           
        }

        /// <summary>
        /// Must run before the label changes, because the status sent is read from the label:
        /// "Check Out" sends Check_Out and anything else sends Check_In. Returns true only for a
        /// non-null response; conversion or service errors show their message and return false.
        /// </summary>
        private async Task<bool> SaveAttendance()
        {
            try
            {
                var _services = new EmployeeHttpService();
                var model = new EmployeeAttendance();
                model.EmployeeId = Convert.ToInt32(EmployeeId);
                model.CurrentLatitude = Convert.ToDecimal(Currentlatitude);
                model.CurrentLongitude= Convert.ToDecimal(Currentlongitude);

                if (btnSubmit.Text== "Check Out")
                {
                    model.AttendanceStatus = "Check_Out";
                    
                }
                else
                {
                    model.AttendanceStatus = "Check_In";
                }
                var response = await _services.SaveEmployeeAttendanceAsync(model);

                if (response != null)
                {
                    DialogHelper.ShowDialogAlert("Success", "Attendance Saved Successfully", ContainerActivity);
                    
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", ContainerActivity);

                }
                return response != null;


            }
            catch (Exception e)
            {

                DialogHelper.ShowDialogAlert("Message", e.Message, ContainerActivity);
                return false;
            }
        }


       
    }
}
