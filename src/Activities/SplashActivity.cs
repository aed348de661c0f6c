/*
 * Splash screen that fades the logo for three seconds and then routes by saved login. A stored
 * StudentId opens MainActivity as Student; otherwise a stored EmployeeId opens it as Employee;
 * otherwise Login2Activity opens. OnCreate opens both preference stores and OnResume starts the
 * timed routine, so the routine runs again each time the activity resumes.
 */
using Android.App;
using Android.OS;
using System.Threading.Tasks;
using Android.Views.Animations;
using Android.Widget;
using Android.Content;
using xRingtone = Android.Media.Ringtone;

namespace VallaVik.Activities
{
    [Activity(Label = "CyrenorCollege", MainLauncher = true, Icon = "@drawable/logo2")]

    public class SplashActivity : Activity
    {
        ImageView applogo;
        /// <summary>
        /// SR is the student login store and SE the employee store. The student store is checked
        /// first, so if both hold a login the user goes in as Student.
        /// </summary>
        ISharedPreferences SR, SE;
        xRingtone _ringTone;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SplashScreen);
            applogo = (ImageView)FindViewById(Resource.Id.ivKprAppLogo);
            SE = GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            SR = GetSharedPreferences("Login", FileCreationMode.Private);           


        }
        protected override void OnResume()
        {

            base.OnResume();
            // Startup runs as a task on the UI thread, as it touches the logo view; the 3-second
            // wait is awaited, so it does not block the UI thread.
            Task startupWork = new Task(() =>
            {
                SimulateStartup();
            });
            startupWork.Start(TaskScheduler.FromCurrentSynchronizationContext());
        }

        async void SimulateStartup()
        {
            Animation animation = AnimationUtils.LoadAnimation(this, Resource.Animation.fadeoutanimation);
            applogo.StartAnimation(animation);          
            await Task.Delay(3000);
            StartNextActivity();

        }

        /// <summary>
        /// The two MainActivity branches finish the splash so back cannot return to it; the last
        /// branch starts Login2Activity through the application context and does not call Finish.
        /// </summary>
        private void StartNextActivity()
        {

            // Only the presence of the key is tested, not its value.
            if (SR.Contains("StudentId"))
            {
                Intent i = new Intent(this, typeof(MainActivity));
                i.AddFlags(ActivityFlags.NewTask);
                i.PutExtra("User", "Student");
                StartActivity(i);
                this.Finish();
            }
            else if (SE.Contains("EmployeeId"))
            {
                Intent i = new Intent(this, typeof(MainActivity));
                i.AddFlags(ActivityFlags.NewTask);
                i.PutExtra("User", "Employee");
                StartActivity(i);
                this.Finish();
            }
            else
            {
                StartActivity(new Intent(Android.App.Application.Context, typeof(Login2Activity)));
            }
        }

    }
}
