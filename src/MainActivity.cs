/*
 * Hosts the signed-in user's screens in one container, relative_layou, under a toolbar and
 * navigation drawer. OnCreate reads whether the user is a student or an employee from the User
 * intent extra and loads the numeric id from the matching shared preferences. It then wires the
 * drawer and lets setUpUserScreen pick the first fragment: a single notice when the static
 * pushScreenName is set, otherwise the role's dashboard. Drawer selections replace the fragment
 * and set Title, and OnBackPressed checks Title to choose between returning to the dashboard and
 * closing the app. Logout clears both preference stores.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Print;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.Navigation;
using VallaVik.Activities;
using VallaVik.Fragments;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Xamarin.Essentials;

namespace VallaVik
{
    [Activity(Theme = "@style/AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/icon", LaunchMode = LaunchMode.SingleTask, NoHistory = false)]
    public class MainActivity : AppCompatActivity
    {
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        /// <summary>
        /// sp and se hold the student and employee login preferences during logout; SID is reused
        /// for whichever store OnCreate or setUpUserScreen reads the id from.
        /// </summary>
        ISharedPreferences sp, se, SID;

        public string imageurl;
        public string User;
        public ProgressDialog ProgressDialog;
        public string Notificationtype = "";
        /// <summary>
        /// Static, so it outlives instances; setUpUserScreen shows the notice screen when it is
        /// non-empty and then resets it to "", so the notice opens only once.
        /// </summary>
        public static string pushScreenName = "";
        private Android.Media.Ringtone _ringTone;
        public PrintManager printMgr;
        /// <summary>
        /// Filled from the stored StudentId or EmployeeId and sent with the logout request.
        /// </summary>
        private int UserId;
        private int UserType;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Xamarin.Essentials needs this initialisation with the activity before its APIs are
            // used.
            Xamarin.Essentials.Platform.Init(this, bundle);
            SetContentView(Resource.Layout.MainActivity);
            User = Intent.GetStringExtra("User");
            Notificationtype = MainActivity.pushScreenName;
            // The intent value is only a default: both branches below replace it with the id
            // stored in shared preferences.
            UserId = Intent.GetIntExtra("UserId" , 0);
            // Any User value other than exactly "Student", null included, takes the employee
            // branch.
            if (User == "Student")
            {
                sp = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
                string StudentId = sp.GetString("StudentId", "");
                // An absent StudentId yields the default "", and Convert.ToInt32 throws
                // FormatException on it, so a saved login is a precondition here; the same holds
                // for EmployeeId below.
                UserId = System.Convert.ToInt32(StudentId);
            }
            else
            {
                SID = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
                UserId = Convert.ToInt32(SID.GetString("EmployeeId", ""));
            }
            // Created once per activity instance and held in a public field; only its message and
            // its outside-touch behaviour are set here.
            ProgressDialog = new ProgressDialog(this);
            ProgressDialog.SetMessage("Please Wait....");
            ProgressDialog.SetCanceledOnTouchOutside(false);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolBar);
            SetSupportActionBar(toolbar);
            printMgr = (PrintManager)GetSystemService(Context.PrintService);
            // The toggle links the drawer to the toolbar's navigation button; app_name serves as
            // both the open and the close accessibility description.
            ActionBarDrawerToggle actionBarDrawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.app_name, Resource.String.app_name);
            drawerLayout.SetDrawerListener(actionBarDrawerToggle);

            // SyncState makes the toolbar icon match the drawer's current open or closed state.
            actionBarDrawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // Two handlers end up on this event. This one swaps the fragment, and the lambda added
            // in setupDrawerContent marks the item checked and closes the drawer. They run in the
            // order they were added.
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;
            setupDrawerContent(navigationView);

            // Runs last because it relies on User and pushScreenName, which are read above.
            setUpUserScreen();
        }

        /// <summary>
        /// Chooses the first fragment from User and pushScreenName. For "Student" or "Employee", a
        /// non-empty pushScreenName shows SingleNotificationForFragment titled "Notice", and an
        /// empty one shows that role's dashboard. A User that is neither leaves the container empty
        /// and the title unchanged.
        /// </summary>
        private void setUpUserScreen()
        {
            if (User == "Student" && pushScreenName == "")
            {
                SID = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
               // Re-reads the id from the same store and key that OnCreate read.
               UserId = Convert.ToInt32(SID.GetString("StudentId", ""));
                var StudentHomeFragment = new StudentHomeFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                // Replace removes whatever fragment is in the container. No back-stack entry is
                // added, so back navigation is handled by OnBackPressed.
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentHomeFragment);
                fragmentTransaction.Commit();
                // OnBackPressed compares against this exact text to recognise the dashboard.
                Title = "My DashBoard";
            }
            else if (User == "Student" && pushScreenName != "")
            {
                var SingleNotificationFragment = new SingleNotificationForFragment();

                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, SingleNotificationFragment);
                fragmentTransaction.Commit();
                Title = "Notice";
                // Cleared after use so a later creation of the activity opens the dashboard
                // instead of this notice again.
                pushScreenName = "";
            }
            else if (User == "Employee" && pushScreenName != "")
            {
                var SingleNotificationFragment = new SingleNotificationForFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, SingleNotificationFragment);
                fragmentTransaction.Commit();
                Title = "Notice";
                pushScreenName = "";
            }
            else if (User == "Employee" && pushScreenName == "")
            {
                SID = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
                UserId = Convert.ToInt32(SID.GetString("EmployeeId", ""));
                var FacultyHome = new FacultyHomeFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, FacultyHome);
                fragmentTransaction.Commit();
                Title = "My DashBoard";
            }
        }

        /// <summary>
        /// Replaces the default back behaviour entirely, since base.OnBackPressed is never called.
        /// On any screen other than the dashboard it returns to the role's dashboard, and on the
        /// dashboard it closes the task's activities with FinishAffinity. For example, with Title
        /// "My Fees" and User "Student", back shows StudentHomeFragment and sets Title to "My
        /// DashBoard"; a second back then exits.
        /// </summary>
        public override void OnBackPressed()
        {
            if (Title != "My DashBoard" && User == "Student")
            {

                var StudentHomeFragment = new StudentHomeFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentHomeFragment);
                fragmentTransaction.Commit();
                Title = "My DashBoard";
            }
            else if (Title != "My DashBoard" && User == "Employee")
            {
                var FacultyHome = new FacultyHomeFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, FacultyHome);
                fragmentTransaction.Commit();
                Title = "My DashBoard";
            }
            else if (Title == "My DashBoard")
            {
                FinishAffinity();
            }

        }

        private void setupDrawerContent(NavigationView navigationView)
        {
            // Runs after the named selection handler for every item, logout included, checking the
            // chosen item and closing the drawer.
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
            };
        }



        /// <summary>
        /// Fills the navigation drawer, not the toolbar, with the role's menu: student_menu for
        /// "Student" and menu for every other User. Returning true lets the options menu, which
        /// gets no items here, be displayed.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (User == "Student")
            {
                navigationView.InflateMenu(Resource.Menu.student_menu);
            }
            else
            {
                navigationView.InflateMenu(Resource.Menu.menu);
            }
            return true;
        }

        /// <summary>
        /// Maps the selected drawer item id to a fragment placed in relative_layou and a toolbar
        /// Title. Items are matched in order, and an id matching none of them only closes the
        /// drawer. For example, nav_dashboard opens FacultyHomeFragment and nav_student_dashboard
        /// opens StudentHomeFragment, whatever the current role.
        /// </summary>
        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            int itemId = e.MenuItem.ItemId;

            if (itemId == Resource.Id.nav_Profile)
            {
                var MyProfileFragment = new MyProfileFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, MyProfileFragment);
                fragmentTransaction.Commit();
                Title = "My Profile";
            }

            else if (itemId == Resource.Id.nav_dashboard)
            {
                var FacultyHome = new FacultyHomeFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, FacultyHome);
                fragmentTransaction.Commit();
                Title = "My DashBoard";
            }
            else if (itemId == Resource.Id.nav_student_dashboard)
            {
                var StudentHomeFragment = new StudentHomeFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentHomeFragment);
                fragmentTransaction.Commit();
                Title = "My DashBoard";
            }
            else if (itemId == Resource.Id.nav_employeeProfile)
            {
                var EmployeeHome = new EmployeeHome();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, EmployeeHome);
                fragmentTransaction.Commit();
                Title = "My Profile";
            }
            else if (itemId == Resource.Id.nav_LogOut)
            {
                // Both the student and the employee stores are cleared, whatever the current role.
                sp = GetSharedPreferences("Login", FileCreationMode.Private);
                se = GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
                // LogoutUser is async void and is not awaited. It returns at its first await, so
                // the stores are cleared and the login screen opened while its request may still
                // be running. The UserId and User values are already captured in the request
                // object by then.
                LogoutUser();

                ISharedPreferencesEditor employeeLoginEditor = se.Edit();
                employeeLoginEditor.Clear();
                // Commit writes synchronously and reports success, unlike Apply.
                employeeLoginEditor.Commit();
                ISharedPreferencesEditor loginEditor = sp.Edit();
                loginEditor.Clear();
                loginEditor.Commit();
                StartActivity(new Intent(this, typeof(Login2Activity)));
                // Finish removes this activity, so back from the login screen does not return to
                // it.
                Finish();
            }
            else if (itemId == Resource.Id.nav_Feedback)
            {
                var StudentFeedbackFragment = new StudentFeedbackFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentFeedbackFragment);
                fragmentTransaction.Commit();
                Title = "Feedback";
            }
            else if (itemId == Resource.Id.nav_InstantFeedback)
            {
                var FeedbackFragment = new FeedbackFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, FeedbackFragment);
                fragmentTransaction.Commit();
                Title = " Instant Feedback";
            }
            else if (itemId == Resource.Id.nav_Attendance)
            {
                var AttendaceFragment = new AttendanceFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, AttendaceFragment);
                fragmentTransaction.Commit();
                Title = "Attendence";
            }
            else if (itemId == Resource.Id.nav_Student_Fee)
            {
                var feesFragment = new FeesFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, feesFragment);
                fragmentTransaction.Commit();
                Title = "My Fees";
            }
            else if (itemId == Resource.Id.nav_Notice)
            {
                // Notices are role-specific: students get StudentNoticeFragment, and any other
                // User gets NoticeFragment.
                if (User == "Student")
                {
                    var StudentNoticeFragment = new StudentNoticeFragment();
                    var fragmentTransaction = FragmentManager.BeginTransaction();
                    fragmentTransaction.Replace(Resource.Id.relative_layou, StudentNoticeFragment);
                    fragmentTransaction.Commit();
                    Title = " My Notice";
                }
                else
                {
                    var noticefragment = new NoticeFragment();
                    var fragmentTransaction = FragmentManager.BeginTransaction();
                    fragmentTransaction.Replace(Resource.Id.relative_layou, noticefragment);
                    fragmentTransaction.Commit();
                    Title = "My Notice";
                }
            }
            else if (itemId == Resource.Id.nav_Student_Attandance)
            {
                var StudentAttendaceFragment = new StudentAttendanceFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentAttendaceFragment);
                fragmentTransaction.Commit();
                Title = "Student Attendance";
            }
            else if (itemId == Resource.Id.nav_Directory)
            {
                var EmployeeListFragment = new EmployeeListFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, EmployeeListFragment);
                fragmentTransaction.Commit();
                Title = "College Directory";
            }
            else if (itemId == Resource.Id.nav_About_Us)
            {
                var AboutUsFragment = new NewAboutUsFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, AboutUsFragment);
                fragmentTransaction.Commit();
                Title = "About Us";
            }
            else if (itemId == Resource.Id.nav_Student_Attendance_Report_Details)
            {
                var StudentAttendanceReportFragment = new AttendanceReportSeenByStudentFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentAttendanceReportFragment);
                fragmentTransaction.Commit();
                Title = "Attendance Summary Report";
            }
            else if (itemId == Resource.Id.nav_Student_Attendance_Report_Details_SemWise)
            {
                var StudentAttendanceReportSemWiseFragment = new StudentAttendanceReportSemWiseFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentAttendanceReportSemWiseFragment);
                fragmentTransaction.Commit();
                Title = "Sem Wise Attendance Report";
            }
            else if (itemId == Resource.Id.nav_Student_Marksheet_Details)
            {
                var StudentMarksheetFragment = new StudentMarksheetFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentMarksheetFragment);
                fragmentTransaction.Commit();
                Title = "Student Marks View";
            }
            else if (itemId == Resource.Id.nav_Change_Password)
            {
                var ChangePasswordFragment = new ChangePasswordFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, ChangePasswordFragment);
                fragmentTransaction.Commit();
                Title = "Change Password";
            }
            else if (itemId == Resource.Id.nav_Student_ICard)
            {
                var StudentICardFragment = new StudentICardFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentICardFragment);
                fragmentTransaction.Commit();
                Title = "My I-Card";
            }
            else if (itemId == Resource.Id.nav_Student_DownloadList)
            {
                var StudentDownloadListFragment = new StudentDownloadListFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, StudentDownloadListFragment);
                fragmentTransaction.Commit();
                Title = "Download Ducuments";
            }
            else if (itemId == Resource.Id.nav_EmployeeDownloadList)
            {
                var EmployeeDownloadListFragment = new EmployeeDownloadListFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, EmployeeDownloadListFragment);
                fragmentTransaction.Commit();
                Title = "Download Ducuments";
            }
            else if (itemId == Resource.Id.nav_ApplyLeave)
            {
                var AppliedLeaveFragment = new ApplyLeaveFragment();
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.relative_layou, AppliedLeaveFragment);
                fragmentTransaction.Commit();
                Title = "Apply Leave";
            }
            // Runs after every branch, logout included.
            drawerLayout.CloseDrawers();
        }

        /// <summary>
        /// Sends a RegisterDevice request carrying the current UserId, the User string as UserType
        /// and an empty DeviceId; being async void, it gives the caller no task to await.
        /// </summary>
        private async void LogoutUser()
        {
            LoginHttpService loginHttpService = new LoginHttpService();
            var response = await loginHttpService.RegisterDevice(new Users
            {
                UserId = UserId,
                DeviceId = "",
                UserType = User,
            });
        }

        
    }
}
