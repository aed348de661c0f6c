/*
 * Shows a student's profile from the Login preferences and picks one of two subject layouts by
 * admission session. Sessions above 15 get a major/minor layout; all others get a compulsory
 * subject plus three pass subjects. OnCreateView fills every text view from stored preferences.
 * StudentSubjectsGetAll, started earlier, overwrites the subject fields with the first record the
 * server returns once its await resumes. The admsession field decides both which rows are hidden
 * and which text views receive the server result. The photo is loaded through Glide as a circle
 * crop.
 */
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;

namespace VallaVik.Fragments
{
    public class MyProfileFragment : FragmentBase
    {
        TextView tvCurrentYear;
        private TextView _tvUserYear;

        private TextView _tvUserName;
        private TextView _tvBranch;
        private TextView _tvUserType;
        private TextView _tvMobile;
        private TextView tvemail;
        private TextView tvCourse;
        private TextView tvAddress;
        private TextView tvComSub;
        private TextView tvfirstpassSub;
        private TextView tvSecPassSub, tvthirdPassSub;
        private TextView txtmajor, txtminorone, txtminortwo, txtminor3;
        private ImageView ProfileImage;
        private ISharedPreferences SR;
        private LinearLayout minor1new, minor2new, minor3new, majornew, passsub3old, passsub2old, passsub1old, compsubold;
        /// <summary>
        /// Read from the AdmSessionId preference with a default of 0, so a missing value selects
        /// the older pass-subject layout.
        /// </summary>
        private int admsession;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.my_profile_fragment, container, false);
            ProfileImage = (ImageView)view.FindViewById(Resource.Id.ivUserImage);
            _tvUserName = (TextView)view.FindViewById(Resource.Id.tvUserName);
            _tvMobile = (TextView)view.FindViewById(Resource.Id.tvMobile);
            tvemail = (TextView)view.FindViewById(Resource.Id.tvemail);
            tvCourse = (TextView)view.FindViewById(Resource.Id.tvCourse);
            _tvMobile = (TextView)view.FindViewById(Resource.Id.tvMobile);
            tvAddress = (TextView)view.FindViewById(Resource.Id.tvAddress);
            tvCurrentYear = (TextView)view.FindViewById(Resource.Id.tvCurrentYear);
            tvComSub = (TextView)view.FindViewById(Resource.Id.tvComSub);
            tvfirstpassSub = (TextView)view.FindViewById(Resource.Id.tvfirstpassSub);
            tvSecPassSub = (TextView)view.FindViewById(Resource.Id.tvSecPassSub);
            tvthirdPassSub = (TextView)view.FindViewById(Resource.Id.tvthirdPassSub);
            //Major-Minor
            txtmajor = (TextView)view.FindViewById(Resource.Id.txtmajor);
            txtminorone = (TextView)view.FindViewById(Resource.Id.txtminorone);
            txtminortwo = (TextView)view.FindViewById(Resource.Id.txtminortwo);

            //New Linear View Major-Minor
            minor1new = (LinearLayout)view.FindViewById(Resource.Id.minor1new);
            minor2new = (LinearLayout)view.FindViewById(Resource.Id.minor2new);
            majornew = (LinearLayout)view.FindViewById(Resource.Id.majornew);

            passsub3old = (LinearLayout)view.FindViewById(Resource.Id.passsubject3old);
            passsub2old = (LinearLayout)view.FindViewById(Resource.Id.passsubject2old);
            passsub1old = (LinearLayout)view.FindViewById(Resource.Id.passsubject1old);
            compsubold = (LinearLayout)view.FindViewById(Resource.Id.compulsory);
            // Keys are read from the Login preferences: string keys default to "" and int keys
            // default to 0.
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            var profileimage = SR.GetString("ImageUrl", "");
            var StudentId = SR.GetString("StudentId", "");
            var email = SR.GetString("email", "");
            var mobile = SR.GetString("MobileNo", "");
            var course = SR.GetString("CourseName", "");
            var studentname = SR.GetString("StudentName", "");
            var address = SR.GetString("Address", "");
            var currentyear = SR.GetString("CurrentYear", "");
            // PassSub1/FirstSub, PassSub2/SecondSub and compsubject/CompulsoryName come from the
            // same three keys. Both layouts therefore start with the same stored subject names.
            var PassSub1 = SR.GetString("FirstSubjectName", "");
            var PassSub2 = SR.GetString("SecondSubjectName", "");
            var PassSub3 = SR.GetString("ThirdSubjectName", "");
            var compsubject = SR.GetString("CompulsorySubjectName", "");
            var FirstSub = SR.GetString("FirstSubjectName", "");
            var SecondSub = SR.GetString("SecondSubjectName", "");
            var CompulsoryName = SR.GetString("CompulsorySubjectName", "");
            var applicationid = SR.GetInt("applicationid", 0);
            var companyid = SR.GetInt("CompanyId", 0);
            admsession = SR.GetInt("AdmSessionId", 0);
            // Runs synchronously only until its await. If the request is still pending, the
            // preference text set below is written first and the server's subject names replace it
            // when the result arrives.
            StudentSubjectsGetAll(applicationid, admsession, Convert.ToInt32(StudentId));
            // The same threshold is used in StudentSubjectsGetAll. Session 16 hides the old rows
            // and fills major/minor, while session 15 hides the major/minor rows and fills the
            // pass subjects.
            if(admsession>15)
            {
                passsub3old.Visibility = ViewStates.Gone;
                passsub2old.Visibility = ViewStates.Gone;
                passsub1old.Visibility = ViewStates.Gone;
                compsubold.Visibility = ViewStates.Gone;
                tvAddress.Text = address;
                tvCourse.Text = course;
                _tvUserName.Text = studentname;
                _tvMobile.Text = mobile;
                tvemail.Text = email;
                txtmajor.Text = CompulsoryName;
                txtminorone.Text = FirstSub;
                txtminortwo.Text = SecondSub;
                tvCurrentYear.Text = currentyear;
            }
          else
            {
                 majornew.Visibility = ViewStates.Gone;
                minor2new.Visibility = ViewStates.Gone;
                minor1new.Visibility = ViewStates.Gone;
                tvAddress.Text = address;
                tvCourse.Text = course;
                _tvUserName.Text = studentname;
                _tvMobile.Text = mobile;
                tvemail.Text = email;
                tvComSub.Text = compsubject;
                tvfirstpassSub.Text = PassSub1;
                tvSecPassSub.Text = PassSub2;
                tvthirdPassSub.Text =PassSub3;
                tvCurrentYear.Text = currentyear;

            }

            // Company 2 hides the old rows regardless of session. For example, session 10 with
            // company 2 hides the new rows in the else branch and the old rows here, leaving no
            // subject rows visible.
            if (companyid == 2)
            {
                compsubold.Visibility = ViewStates.Gone;
                passsub1old.Visibility = ViewStates.Gone;
                passsub2old.Visibility = ViewStates.Gone;
                passsub3old.Visibility = ViewStates.Gone;

            }
            // The stored image address is passed to Glide as-is and circle-cropped into the
            // profile image view.
            Glide.With(ContainerActivity).Load(profileimage).Apply(RequestOptions.CircleCropTransform()).Into(ProfileImage);
            return view;
        }

        /// <summary>
        /// WebClient.DownloadData blocks the calling thread until the whole response is read. The
        /// method returns null when no bytes come back and otherwise decodes the full byte array.
        /// </summary>
        private Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }

        /// <summary>
        /// async void with no try block. Only the first record is used, and Subject1 to Subject3
        /// map to major, minor one and minor two above session 15, or to the three pass subjects
        /// otherwise. A null or empty result leaves the text taken from preferences.
        /// </summary>
        public async void StudentSubjectsGetAll(int Applicationid, int SessionId, int StudentId)
        {
            List<SubjectMain> list = new List<SubjectMain>();
            StudentHttpService services = new StudentHttpService();
            list = await services.StudentSubjectsGetAll(Applicationid, SessionId, StudentId);
            if (list != null && list.Count > 0)
            {
                var firstsubject = list[0].Subject1;
                var secondsubject = list[0].Subject2;
                var thirdsubject = list[0].Subject3;
                if(SessionId>15)
                {                    
                    txtmajor.Text = firstsubject;
                    txtminorone.Text = secondsubject;
                    txtminortwo.Text = thirdsubject;

                }  
                else
                {
                    tvfirstpassSub.Text = firstsubject;
                    tvSecPassSub.Text = secondsubject;
                    tvthirdPassSub.Text = thirdsubject;
                  
                }
            }
        }


    }
}
