/*
 * Lets a student view and enter marks for one exam paper, then send them to the server. OnCreate
 * reads the paper's identifiers from the launching Intent, along with each question type's _FM and
 * _MO values and the student id saved at login, and fills the screen. Each _FM value becomes a
 * label and each _MO value is prefilled in an edit box; whole sections are hidden according to
 * SubjectType. BtnSubmit_Click checks the SetButton and IsLocked flags, copies the stored
 * identifiers and the typed marks into one ExamMarksDetails object, and posts it through
 * StudentHttpService. When a response comes back, it leads back to MainActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Xamarin.Essentials;

namespace VallaVik.Activities
{
    [Activity(Label = "ExamMarksDetailsEntryActivity", MainLauncher = false)]
    public class ExamMarksDetailsEntryActivity : Activity
    {
        /// <summary>
        /// Shown while the submit request runs and hidden on every outcome; the finally block hides
        /// it once more.
        /// </summary>
        public ProgressDialog ProgressDialog;
        ISharedPreferences sp;
        /// <summary>
        /// A single request object reused by every submit; each submit overwrites all of its fields
        /// before sending, so values from an earlier attempt never carry over.
        /// </summary>
        ExamMarksDetails examMarksDetails = new ExamMarksDetails();
        /// <summary>
        /// Integer form of the PaperNumber extra, parsed once in OnCreate and sent as the request's
        /// Paper field.
        /// </summary>
        int paperNumber;
        #region Data
        /// <summary>
        /// Zero when the Intent carries no ExamMarksDetailsId extra; the value is sent as it is.
        /// </summary>
        private int ExamMarksDetailsId;
        private string SubjectType;
        private string SubjectTypeCodeId;
        private string PaperNumber;
        string studentid;

        /// <summary>
        /// Compared with the literal string "True" in BtnSubmit_Click; any other value, null
        /// included, leads to the already-uploaded alert instead of a submit.
        /// </summary>
        private string SetButton;
        private string Roll;
        private string ExamMarksHeaderIdFK;
        private string UniversityRegistrationNo;
        private string No;
        private string RegistrationSessionId;

        private string Compulsary_MO;
        private string Compulsary_FM;
        private string Compulsary_QuesTypeId_FK;
        private string Practical_MO;
        private string Practical_FM;
        private string Practical_QuesTypeId_FK;
        private string DescriptiveD_MO;
        private string DescriptiveD_QuesTypeId_FK;
        private string DescriptiveD_FM;
        private string DescriptiveC_FM;
        private string DescriptiveC_MO;
        private string DescriptiveC_QuesTypeId_FK;
        private string PartName;
        private string Paper;
        private string SubjectTypeCode;
        private string MCQA_QuesTypeId_FK;
        private string MCQA_MO;
        private string MCQA_FM;
        private string DescriptiveB_QuesTypeId_FK;
        private string DescriptiveB_FM;
        private string DescriptiveB_MO;
        #endregion End Data

        #region Views
        TextView SubNamePaper, Partname, tvMCQ, tvDescB, tvDescC, tvDescD, tvPractical, tvComp;
        EditText etMCQ, etDescB, etDescC, etDescD, etPractical, etComp;
        Button btnBack, btnSubmit;
        /// <summary>
        /// True blocks submission with an alert, even when SetButton allows it.
        /// </summary>
        bool IsLocked;
        LinearLayout MCQLayout, DescriptiveLayout, PracticalMarksLayout, CompMarksLayout;
        #endregion End Views

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_examMarks_Details);

            ProgressDialog = new ProgressDialog(this);
            ProgressDialog.SetMessage("Please Wait....");
            ProgressDialog.SetCanceledOnTouchOutside(false);

            // The "Login" preferences hold the StudentId saved at sign-in; a missing entry yields
            // an empty string.
            sp = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            studentid = sp.GetString("StudentId", "");

            SetButton = Intent.GetStringExtra("SetButton");
            SubjectType = Intent.GetStringExtra("SubjectType");
            ExamMarksDetailsId = Intent.GetIntExtra("ExamMarksDetailsId", 0);

            PartName = Intent.GetStringExtra("PartName");
            // Shows the part name in an alert as soon as the screen opens.
            DialogHelper.ShowDialogAlert("Message", PartName, this);

            Paper = Intent.GetStringExtra("Paper");
            PaperNumber = Intent.GetStringExtra("PaperNumber");
            SubjectTypeCodeId = Intent.GetStringExtra("SubjectTypeCodeId");
            // Convert.ToInt32 turns a null string into 0 but throws on non-numeric text, so the
            // PaperNumber extra must be numeric or absent.
            paperNumber = Convert.ToInt32(PaperNumber);
            SubjectTypeCode = Intent.GetStringExtra("SubjectTypeCode");
            MCQA_QuesTypeId_FK = Intent.GetStringExtra("MCQA_QuesTypeId_FK");
            MCQA_FM = Intent.GetStringExtra("MCQA_FM");
            MCQA_MO = Intent.GetStringExtra("MCQA_MO");
            IsLocked = Intent.GetBooleanExtra("IsLocked", false);
            DescriptiveB_QuesTypeId_FK = Intent.GetStringExtra("DescriptiveB_QuesTypeId_FK");
            DescriptiveB_FM = Intent.GetStringExtra("DescriptiveB_FM");
            DescriptiveB_MO = Intent.GetStringExtra("DescriptiveB_MO");
            Roll = Intent.GetStringExtra("Roll");
            UniversityRegistrationNo = Intent.GetStringExtra("UniversityRegistrationNo");
            No = Intent.GetStringExtra("No");
            RegistrationSessionId = Intent.GetStringExtra("RegistrationSessionId");
            ExamMarksHeaderIdFK = Intent.GetStringExtra("ExamMarksHeaderId");
            DescriptiveC_QuesTypeId_FK = Intent.GetStringExtra("DescriptiveC_QuesTypeId_FK");
            DescriptiveC_FM = Intent.GetStringExtra("DescriptiveC_FM");
            DescriptiveC_MO = Intent.GetStringExtra("DescriptiveC_MO");
            DescriptiveD_QuesTypeId_FK = Intent.GetStringExtra("DescriptiveD_QuesTypeId_FK");
            DescriptiveD_FM = Intent.GetStringExtra("DescriptiveD_FM");
            DescriptiveD_MO = Intent.GetStringExtra("DescriptiveD_MO");
            Practical_QuesTypeId_FK = Intent.GetStringExtra("Practical_QuesTypeId_FK");
            Practical_FM = Intent.GetStringExtra("Practical_FM");
            Practical_MO = Intent.GetStringExtra("Practical_MO");
            Compulsary_QuesTypeId_FK = Intent.GetStringExtra("Compulsary_QuesTypeId_FK");
            Compulsary_FM = Intent.GetStringExtra("Compulsary_FM");
            Compulsary_MO = Intent.GetStringExtra("Compulsary_MO");
            // Reads the same extra as before, so PartName keeps its value.
            PartName = Intent.GetStringExtra("PartName");

            CompMarksLayout = FindViewById<LinearLayout>(Resource.Id.layoutComp);
            PracticalMarksLayout = FindViewById<LinearLayout>(Resource.Id.layoutPractical);
            DescriptiveLayout = FindViewById<LinearLayout>(Resource.Id.layoutDescriptive);
            MCQLayout = FindViewById<LinearLayout>(Resource.Id.layoutMCQ);

            SubNamePaper = FindViewById<TextView>(Resource.Id.tvSubNamePaper);
            Partname = FindViewById<TextView>(Resource.Id.tvPartName);
            tvMCQ = FindViewById<TextView>(Resource.Id.tvMCQ);
            etMCQ = FindViewById<EditText>(Resource.Id.etMCQ);
            tvDescB = FindViewById<TextView>(Resource.Id.tvDescB);
            etDescB = FindViewById<EditText>(Resource.Id.etDescB);
            tvDescC = FindViewById<TextView>(Resource.Id.tvDescC);
            etDescC = FindViewById<EditText>(Resource.Id.etDescC);
            tvDescD = FindViewById<TextView>(Resource.Id.tvDescD);
            etDescD = FindViewById<EditText>(Resource.Id.etDescD);
            tvPractical = FindViewById<TextView>(Resource.Id.tvPractical);
            etPractical = FindViewById<EditText>(Resource.Id.etPractical);
            tvComp = FindViewById<TextView>(Resource.Id.tvComp);
            etComp = FindViewById<EditText>(Resource.Id.etComp);

            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);

            btnBack.Click += BtnBack_Click;

            // Header joins the code and the paper with a slash; for example, code "X" and paper
            // "2" give "X/2".
            SubNamePaper.Text = SubjectTypeCode + "/" + Paper;
            Partname.Text = PartName;
            tvMCQ.Text = MCQA_FM;
            etMCQ.Text = MCQA_MO;
            // When a question type has no _FM text, its box is disabled so nothing new can be
            // typed; any prefilled _MO text stays visible and is still read on submit.
            if (tvMCQ.Text == "" || tvMCQ.Text == null) etMCQ.Enabled = false;

            tvDescB.Text = DescriptiveB_FM;
            etDescB.Text = DescriptiveB_MO;
            if (tvDescB.Text == "" || tvDescB.Text == null) etDescB.Enabled = false;

            tvDescC.Text = DescriptiveC_FM;
            etDescC.Text = DescriptiveC_MO;
            if (tvDescC.Text == "" || tvDescC.Text == null) etDescC.Enabled = false;

            tvDescD.Text = DescriptiveD_FM;
            etDescD.Text = DescriptiveD_MO;
            if (tvDescD.Text == "" || tvDescD.Text == null) etDescD.Enabled = false;

            tvPractical.Text = Practical_FM;
            etPractical.Text = Practical_MO;
            if (tvPractical.Text == "" || tvPractical.Text == null) etPractical.Enabled = false;

            tvComp.Text = Compulsary_FM;
            etComp.Text = Compulsary_MO;
            if (tvComp.Text == "" || tvComp.Text == null) etComp.Enabled = false;

            // COMP subjects show only the compulsory section.
            if (SubjectType == "COMP")
            {
                MCQLayout.Visibility = ViewStates.Gone;
                DescriptiveLayout.Visibility = ViewStates.Gone;
                PracticalMarksLayout.Visibility = ViewStates.Gone;
            }

            // HONS and PASS hide the compulsory section; any other SubjectType leaves all four
            // sections visible.
            if (SubjectType == "HONS" || SubjectType == "PASS")
            {
                CompMarksLayout.Visibility = ViewStates.Gone;
            }

            // The submit handler is attached only after every field and view above has been set.
            btnSubmit.Click += BtnSubmit_Click;
        }

        private void BtnBack_Click(object sender, EventArgs e)
        {
            // The back button behaves exactly like the device back key.
            OnBackPressed();
        }

        /// <summary>
        /// Runs the checks in a fixed order: SetButton must be "True", then IsLocked must be false,
        /// and only then is the request built and sent.
        /// </summary>
        private async void BtnSubmit_Click(object sender, EventArgs e)
        {
            if (SetButton == "True")
            {
                if (this.IsLocked == true)
                {
                    DialogHelper.ShowDialogAlert("Message", "Can't Add Marks right now!", this);

                }//is locked status 
                else
                {
                    ProgressDialog.Show();
                    // The string ids are converted with Convert.ToInt32, which turns a null extra
                    // into 0 and throws on an empty or non-numeric string.
                    examMarksDetails.StudentId = Convert.ToInt32(studentid);
                    examMarksDetails.Roll = Roll;
                    examMarksDetails.UniversityRegistrationNo = UniversityRegistrationNo;
                    examMarksDetails.No = No;
                    examMarksDetails.RegistrationSessionId = Convert.ToInt32(RegistrationSessionId);
                    examMarksDetails.ExamMarksHeaderIdFK = Convert.ToInt32(ExamMarksHeaderIdFK);
                    examMarksDetails.ExamMarksDetailsId = ExamMarksDetailsId;
                    examMarksDetails.SubjectTypeCodeIdFK = Convert.ToInt32(SubjectTypeCodeId);
                    examMarksDetails.Paper = paperNumber;

                    examMarksDetails.MCQAQuesTypeIdFK = Convert.ToInt32(MCQA_QuesTypeId_FK);
                    // An empty box sends 0; for example, "" gives 0 and "12.5" gives 12.5.
                    // Disabled boxes are converted in the same way.
                    examMarksDetails.MCQAMO = etMCQ.Text == "" ? 0 : Convert.ToDecimal(etMCQ.Text);

                    // The six question types follow the same pattern: the type id comes from the
                    // Intent and the mark comes from the matching edit box.
                    examMarksDetails.DescriptiveBQuesTypeIdFK = Convert.ToInt32(DescriptiveB_QuesTypeId_FK);
                    examMarksDetails.DescriptiveBMO = etDescB.Text == "" ? 0 : Convert.ToDecimal(etDescB.Text);

                    examMarksDetails.DescriptiveDQuesTypeIdFK = Convert.ToInt32(DescriptiveD_QuesTypeId_FK);
                    examMarksDetails.DescriptiveDMO = etDescD.Text == "" ? 0 : Convert.ToDecimal(etDescD.Text);

                    examMarksDetails.DescriptiveCQuesTypeIdFK = Convert.ToInt32(DescriptiveC_QuesTypeId_FK);
                    examMarksDetails.DescriptiveCMO = etDescC.Text == "" ? 0 : Convert.ToDecimal(etDescC.Text);

                    examMarksDetails.PracticalQuesTypeIdFK = Convert.ToInt32(Practical_QuesTypeId_FK);
                    examMarksDetails.PracticalMO = etPractical.Text == "" ? 0 : Convert.ToDecimal(etPractical.Text);

                    examMarksDetails.CompulsaryQuesTypeIdFK = Convert.ToInt32(Compulsary_QuesTypeId_FK);
                    examMarksDetails.CompulsaryMO = etComp.Text == "" ? 0 : Convert.ToDecimal(etComp.Text);

                    try
                    {
                        var httpService = new StudentHttpService();

                        // Awaiting the request frees the UI thread; the progress dialog stays up
                        // until one of the branches below hides it.
                        var response = await httpService.SubmitExamMarksEntry(examMarksDetails);

                        // Any non-null response counts as success; its contents are never
                        // examined.
                        if (response != null)
                        {
                            ProgressDialog.Hide();
                            // MainActivity is started from the callback passed to the success
                            // alert, not directly after the response arrives.
                            DialogHelper.ShowDialogAlert("Success", "Marks have been Submitted", this, (senderAlert, args) =>
                            {

                                var intent = new Intent(this, typeof(MainActivity));
                                // NewTask starts MainActivity as a new task; this activity is not
                                // finished here.
                                intent.AddFlags(ActivityFlags.NewTask);
                                StartActivity(intent);
                               

                            });
                        }
                        else
                        {
                            DialogHelper.ShowDialogAlert("Message", "Marks has not been Save. Try again!", this);
                            ProgressDialog.Hide();
                        }//else
                    }//try
                    catch (Exception ex)
                    {
                        // Every exception raised by the request ends here with one generic
                        // message.
                        DialogHelper.ShowDialogAlert("Message", "Something is wrong Try again!", this);
                        ProgressDialog.Hide();
                    }
                    finally
                    {
                        // Hides the dialog even when a branch above has already done so.
                        ProgressDialog.Hide();
                    }
                }
            }
            else
            {
                // Reached whenever SetButton is anything other than "True".
                DialogHelper.ShowDialogAlert("Message", "Marks has already been Uploaded For this Exam!", this);

            }
        }
    }
}
