#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("VallaVik.Resource", IsApplication=true)]

namespace VallaVik {
	public partial class Resource {
		
		public partial class Animation {
			
			// aapt resource value: 0x7f010000
			public const int fadeoutanimation = 2130771968;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f080000
			public const int table_bg_row = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int table_bg_row_highlight = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int tree1 = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int tree2 = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int tree3 = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int tree4 = 2131230725;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a0000
			public const int A_M_btn = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int action_bodyLayout = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int allLeaveslistView = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int amountttt = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int AttendaceReportCR_Semester = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int Attendance_Header = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int Attendancehistory = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int AttendanceReport_TotalClass = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int AttendanceReport_TotalPresent = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int AttendanceReport_Type = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int billlistView = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int billnooo = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int billstatuss = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int Body = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int bt_employeeProfile_search = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int btn_changePass_submit = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int btn_download = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int btn_Downloadpaymentslip = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int btn_DownloadSlip = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int btnApplyFeed = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int btnApplyLeave = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int btnback = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int btnBack = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int btnbackSupervisorVisitList = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int btnBackTop = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int btnBillDetails = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int btnBillDetailsets = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int btndofeedback = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int btndoSearchFee = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int btndosubmit = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int btnFinalSubmit = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int btnGetLeaveHistory = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int btngetlist = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int btnHistory = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int btnLeaveRequest = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int btnLogin = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int btnNext = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int btnNextTop = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int btnPayment = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int btnPresent = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int btnSearch = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int btnShowQRCode = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int btnSubmit = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int btnSubmit1 = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int btnSubmit2 = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int btnSubmit3 = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int btnSubmit4 = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int btnSubmitTop = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int btnUpdate = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int button1 = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int button10 = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int checkbox_attendance = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int checkbox_feedback = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int chkAdjust = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int chkClassAdjust = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int chkExam = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int chkPrincpal = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int chkShowPassword = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int Class_Header = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int Code = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int collapsing_toolbar_faculty = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int compulsory = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int content_frame = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int CreatedDateTime = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int ctakenclass = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public const int ctotalClass = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int ctotalpercentage = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int ctotalpresent_fac = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int dailyfff = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int dashFrom_text = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int dateTxt = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int degree = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int Department = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int dept = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int Desc_Ans = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int Designation = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int DiscountAmount = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int division = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int download_fab = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int drawerLayout = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int edit_Status = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int edit_teacherName = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int editstucode = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int edttxtremark = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int EmployeeCode = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int Employeelist = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int EmployeeMobileNo = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int EmployeeName = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int empName = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int EName = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int epmName = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int etComp = 2131361883;
			
			// aapt resource value: 0x7f0a005c
			public const int etdescans = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int etDescB = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int etDescC = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int etDescD = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int etLeaveApplyDate = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int etMCQ = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int etPractical = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int etSearch = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int EUserName = 2131361892;
			
			// aapt resource value: 0x7f0a0065
			public const int examname = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int ExamPassingStatusName = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int fab = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int fab_download = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int fab_downloadReport = 2131361897;
			
			// aapt resource value: 0x7f0a006a
			public const int fab_share = 2131361898;
			
			// aapt resource value: 0x7f0a006b
			public const int FeeAmount = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int feedback_formHeader = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int Feedbacklist_Header = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int FeeHead = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int feesStatus = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int frame_faculty_home = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int fromDate = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int FullName = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int fullname = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int GeneralFeedbacklist_Header = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int giving_status = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int givingStatus = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int gridlist = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int header = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int Historysearch = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int hybridWebView = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int img = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int img_ic_employeehome = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int imgProfilelogo = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int IsAdjustment = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int isClassAdjusted = 2131361919;
			
			// aapt resource value: 0x7f0a0080
			public const int isExamDutyDuringLeave = 2131361920;
			
			// aapt resource value: 0x7f0a0081
			public const int ivKprAppLogo = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int ivUserImage = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int layoutComp = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int layoutDatePicker = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int layoutDatePickerAttendance = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int layoutDescriptive = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int layoutGF = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int layoutMCQ = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int layoutPractical = 2131361929;
			
			// aapt resource value: 0x7f0a008a
			public const int layoutreportHeader = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int layoutStuRightAttend = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public const int layoutTeacherHeader = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int layoutTWF = 2131361933;
			
			// aapt resource value: 0x7f0a008e
			public const int lblFeeStructureName = 2131361934;
			
			// aapt resource value: 0x7f0a008f
			public const int lblQuestions = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int LeaveApplyDate = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int LeaveBalance = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int LeaveCredit = 2131361938;
			
			// aapt resource value: 0x7f0a0093
			public const int LeaveManager = 2131361939;
			
			// aapt resource value: 0x7f0a0094
			public const int LeaveStatus = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int LeaveTaken = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int LeaveTypeName = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int lin_activity = 2131361943;
			
			// aapt resource value: 0x7f0a0098
			public const int lin_Attendance = 2131361944;
			
			// aapt resource value: 0x7f0a0099
			public const int lin_attendance = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int lin_attendancelist = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int lin_attendanceqrsemwise = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int lin_attendancereportsemwise = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int lin_CertificateList = 2131361949;
			
			// aapt resource value: 0x7f0a009e
			public const int lin_college_directory = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int lin_college_leaving_certificate = 2131361951;
			
			// aapt resource value: 0x7f0a00a0
			public const int lin_Conduct = 2131361952;
			
			// aapt resource value: 0x7f0a00a1
			public const int lin_currentfeedback = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public const int lin_dairy = 2131361954;
			
			// aapt resource value: 0x7f0a00a3
			public const int lin_Downloaddocs = 2131361955;
			
			// aapt resource value: 0x7f0a00a4
			public const int lin_downloadreport = 2131361956;
			
			// aapt resource value: 0x7f0a00a5
			public const int lin_factultryClassReport = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int lin_feedbackinstruction = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int lin_feedbackstatus = 2131361959;
			
			// aapt resource value: 0x7f0a00a8
			public const int lin_feedbcakstatus = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int lin_historyfeedback = 2131361961;
			
			// aapt resource value: 0x7f0a00aa
			public const int lin_Icard = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int lin_leaveapply = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int lin_leaving_certificate = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int lin_myattendance = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int lin_myprofile = 2131361966;
			
			// aapt resource value: 0x7f0a00af
			public const int lin_notice = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int lin_paymentDate = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public const int lin_peerfeedback = 2131361969;
			
			// aapt resource value: 0x7f0a00b2
			public const int lin_Print = 2131361970;
			
			// aapt resource value: 0x7f0a00b3
			public const int lin_questions = 2131361971;
			
			// aapt resource value: 0x7f0a00b4
			public const int lin_report = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int lin_result = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int lin_selfFeedback = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int lin_teachername = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int lin_VCard = 2131361976;
			
			// aapt resource value: 0x7f0a00b9
			public const int lin_viewallmarks = 2131361977;
			
			// aapt resource value: 0x7f0a00ba
			public const int linAttendanceReport = 2131361978;
			
			// aapt resource value: 0x7f0a00bb
			public const int linCalender = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int linearLayout1 = 2131361980;
			
			// aapt resource value: 0x7f0a00bd
			public const int linFeedBack = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int linFees = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int linInstantFeedback = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public const int linmyProfile = 2131361984;
			
			// aapt resource value: 0x7f0a00c1
			public const int linNotice = 2131361985;
			
			// aapt resource value: 0x7f0a00c2
			public const int linRoutine = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int linStudyMaterial = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int list_teacher = 2131361988;
			
			// aapt resource value: 0x7f0a00c5
			public const int list_todayattendance = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public const int list_view_dar_details = 2131361990;
			
			// aapt resource value: 0x7f0a00c7
			public const int listFeedback = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public const int listFeedback_history = 2131361992;
			
			// aapt resource value: 0x7f0a00c9
			public const int listSupervisorVisit = 2131361993;
			
			// aapt resource value: 0x7f0a00ca
			public const int listview = 2131361994;
			
			// aapt resource value: 0x7f0a00cb
			public const int listView_marksStudent = 2131361995;
			
			// aapt resource value: 0x7f0a00cc
			public const int ListviewChakka = 2131361996;
			
			// aapt resource value: 0x7f0a00cd
			public const int listviewLeaveHistory = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int listviewnotice = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int listViewTarget = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int loadingLayout = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int lvtarget = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int MainLayout = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int majornew = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int marks = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int MarksheetHandoverOn = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int marksObtain = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int minor1new = 2131362007;
			
			// aapt resource value: 0x7f0a00d8
			public const int minor2new = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int mName = 2131362009;
			
			// aapt resource value: 0x7f0a00da
			public const int month = 2131362010;
			
			// aapt resource value: 0x7f0a00db
			public const int myLeavehistory = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int myRadioButton1 = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int myRadioButton2 = 2131362013;
			
			// aapt resource value: 0x7f0a00de
			public const int myRadioButton3 = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int myRadioButton4 = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int name = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int nav_About_Us = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int nav_ApplyLeave = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int nav_Attendance = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int nav_Change_Password = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int nav_dashboard = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int nav_Directory = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int nav_EmployeeDownloadList = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int nav_employeeProfile = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int nav_Feedback = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int nav_InstantFeedback = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int nav_LogOut = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int nav_Notice = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int nav_Profile = 2131362029;
			
			// aapt resource value: 0x7f0a00ee
			public const int nav_Student_Attandance = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int nav_Student_Attendance_Report_Details = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int nav_Student_Attendance_Report_Details_SemWise = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int nav_student_dashboard = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int nav_Student_DownloadList = 2131362034;
			
			// aapt resource value: 0x7f0a00f3
			public const int nav_Student_Fee = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int nav_Student_ICard = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int nav_Student_Marksheet_Details = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int nav_view = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int noticeDate = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int NoticeDate = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int noticeNumber = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int NoticeNumber = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int paid_id = 2131362043;
			
			// aapt resource value: 0x7f0a00fc
			public const int paperName = 2131362044;
			
			// aapt resource value: 0x7f0a00fd
			public const int passFail = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int passsubject1old = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int passsubject2old = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int passsubject3old = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int PaybleAmount = 2131362049;
			
			// aapt resource value: 0x7f0a0102
			public const int principalbeuutydetail = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int ProfileImage = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int profileImage = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int radio_Email = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int radio_Employee = 2131362054;
			
			// aapt resource value: 0x7f0a0107
			public const int radio_Grievance = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int radio_SMS = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int radio_Student = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int radioGroup1 = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int radioGroup2 = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int radioQuestionAnswers1 = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int radioQuestionAnswers2 = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int rd_panelgridlist = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int rd_paper = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int rd_papercode = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int recyclerView_downloadlist = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int recyclerView_noticeList = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int recyclerViewMovieList = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int relative_layou = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int ReportWebview = 2131362069;
			
			// aapt resource value: 0x7f0a0116
			public const int roll = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int scanButton = 2131362071;
			
			// aapt resource value: 0x7f0a0118
			public const int search = 2131362072;
			
			// aapt resource value: 0x7f0a0119
			public const int searchbyname = 2131362073;
			
			// aapt resource value: 0x7f0a011a
			public const int searchByNumber = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int searchByNumberButton = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int selectallcheckbox = 2131362076;
			
			// aapt resource value: 0x7f0a011d
			public const int ServiceSubTitle = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int ServiceTitle = 2131362078;
			
			// aapt resource value: 0x7f0a011f
			public const int single_Notice_body = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int spinnerFeedback = 2131362080;
			
			// aapt resource value: 0x7f0a0121
			public const int spinnerLeaveFormat = 2131362081;
			
			// aapt resource value: 0x7f0a0122
			public const int spinnerLeaveType = 2131362082;
			
			// aapt resource value: 0x7f0a0123
			public const int spinnerSession = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int spinnerStatus = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int spinnerTeacher = 2131362085;
			
			// aapt resource value: 0x7f0a0126
			public const int spnAcademicSession = 2131362086;
			
			// aapt resource value: 0x7f0a0127
			public const int spnanswer = 2131362087;
			
			// aapt resource value: 0x7f0a0128
			public const int spnexamname = 2131362088;
			
			// aapt resource value: 0x7f0a0129
			public const int spnexamtype = 2131362089;
			
			// aapt resource value: 0x7f0a012a
			public const int spnJobStatus = 2131362090;
			
			// aapt resource value: 0x7f0a012b
			public const int spnLeave = 2131362091;
			
			// aapt resource value: 0x7f0a012c
			public const int spnLeaveFormat = 2131362092;
			
			// aapt resource value: 0x7f0a012d
			public const int spnPaper = 2131362093;
			
			// aapt resource value: 0x7f0a012e
			public const int spnPeriod = 2131362094;
			
			// aapt resource value: 0x7f0a012f
			public const int spnProgramme = 2131362095;
			
			// aapt resource value: 0x7f0a0130
			public const int spnQuestion = 2131362096;
			
			// aapt resource value: 0x7f0a0131
			public const int spnSection = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int spnSemester = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int spnsessionlist = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int spnStream = 2131362100;
			
			// aapt resource value: 0x7f0a0135
			public const int spnSubject = 2131362101;
			
			// aapt resource value: 0x7f0a0136
			public const int spnSubjectType = 2131362102;
			
			// aapt resource value: 0x7f0a0137
			public const int spnsubType = 2131362103;
			
			// aapt resource value: 0x7f0a0138
			public const int spnTeacher = 2131362104;
			
			// aapt resource value: 0x7f0a0139
			public const int spnYear = 2131362105;
			
			// aapt resource value: 0x7f0a013a
			public const int StudentGNListViewId = 2131362106;
			
			// aapt resource value: 0x7f0a013b
			public const int StudentResultListViewId = 2131362107;
			
			// aapt resource value: 0x7f0a013c
			public const int subject_short_name = 2131362108;
			
			// aapt resource value: 0x7f0a013d
			public const int subjectname = 2131362109;
			
			// aapt resource value: 0x7f0a013e
			public const int subjectName = 2131362110;
			
			// aapt resource value: 0x7f0a013f
			public const int teacherLayout = 2131362111;
			
			// aapt resource value: 0x7f0a0140
			public const int teacherName = 2131362112;
			
			// aapt resource value: 0x7f0a0141
			public const int text_body = 2131362113;
			
			// aapt resource value: 0x7f0a0142
			public const int textFromDate = 2131362114;
			
			// aapt resource value: 0x7f0a0143
			public const int textToDate = 2131362115;
			
			// aapt resource value: 0x7f0a0144
			public const int textViewPaper = 2131362116;
			
			// aapt resource value: 0x7f0a0145
			public const int textViewPeriod = 2131362117;
			
			// aapt resource value: 0x7f0a0146
			public const int textViewSem = 2131362118;
			
			// aapt resource value: 0x7f0a0147
			public const int textViewSessionName = 2131362119;
			
			// aapt resource value: 0x7f0a0148
			public const int textViewStatus = 2131362120;
			
			// aapt resource value: 0x7f0a0149
			public const int textViewSubject = 2131362121;
			
			// aapt resource value: 0x7f0a014a
			public const int textViewSubjectType = 2131362122;
			
			// aapt resource value: 0x7f0a014b
			public const int textViewTeacherName = 2131362123;
			
			// aapt resource value: 0x7f0a014c
			public const int textViewYear = 2131362124;
			
			// aapt resource value: 0x7f0a014d
			public const int Title = 2131362125;
			
			// aapt resource value: 0x7f0a014e
			public const int toDate = 2131362126;
			
			// aapt resource value: 0x7f0a014f
			public const int toolbar = 2131362127;
			
			// aapt resource value: 0x7f0a0150
			public const int toolBar = 2131362128;
			
			// aapt resource value: 0x7f0a0151
			public const int totalclass = 2131362129;
			
			// aapt resource value: 0x7f0a0152
			public const int totalclassvalue = 2131362130;
			
			// aapt resource value: 0x7f0a0153
			public const int totalpercentagesvalue = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int totalpresent = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int totalpresentvalue = 2131362133;
			
			// aapt resource value: 0x7f0a0156
			public const int ttxtAttSpendTime = 2131362134;
			
			// aapt resource value: 0x7f0a0157
			public const int tv_Comment = 2131362135;
			
			// aapt resource value: 0x7f0a0158
			public const int tv_CreatedOn = 2131362136;
			
			// aapt resource value: 0x7f0a0159
			public const int tv_FromDate = 2131362137;
			
			// aapt resource value: 0x7f0a015a
			public const int tv_IsDirectorApproved = 2131362138;
			
			// aapt resource value: 0x7f0a015b
			public const int tv_LeaveManager = 2131362139;
			
			// aapt resource value: 0x7f0a015c
			public const int tv_LeaveStatus = 2131362140;
			
			// aapt resource value: 0x7f0a015d
			public const int tv_LeaveTypeName = 2131362141;
			
			// aapt resource value: 0x7f0a015e
			public const int tv_NoOfDays = 2131362142;
			
			// aapt resource value: 0x7f0a015f
			public const int tv_Purpose = 2131362143;
			
			// aapt resource value: 0x7f0a0160
			public const int tv_ToDate = 2131362144;
			
			// aapt resource value: 0x7f0a0161
			public const int tvabsentStudents = 2131362145;
			
			// aapt resource value: 0x7f0a0162
			public const int tvAddress = 2131362146;
			
			// aapt resource value: 0x7f0a0163
			public const int tvBillAmount = 2131362147;
			
			// aapt resource value: 0x7f0a0164
			public const int tvBillDate = 2131362148;
			
			// aapt resource value: 0x7f0a0165
			public const int tvBillDueDate = 2131362149;
			
			// aapt resource value: 0x7f0a0166
			public const int tvBillNo = 2131362150;
			
			// aapt resource value: 0x7f0a0167
			public const int tvBody = 2131362151;
			
			// aapt resource value: 0x7f0a0168
			public const int tvCode = 2131362152;
			
			// aapt resource value: 0x7f0a0169
			public const int tvComp = 2131362153;
			
			// aapt resource value: 0x7f0a016a
			public const int tvComSub = 2131362154;
			
			// aapt resource value: 0x7f0a016b
			public const int tvCourse = 2131362155;
			
			// aapt resource value: 0x7f0a016c
			public const int tvCurrentYear = 2131362156;
			
			// aapt resource value: 0x7f0a016d
			public const int tvdepartment = 2131362157;
			
			// aapt resource value: 0x7f0a016e
			public const int tvDescB = 2131362158;
			
			// aapt resource value: 0x7f0a016f
			public const int tvDescC = 2131362159;
			
			// aapt resource value: 0x7f0a0170
			public const int tvDescD = 2131362160;
			
			// aapt resource value: 0x7f0a0171
			public const int tvdesignation = 2131362161;
			
			// aapt resource value: 0x7f0a0172
			public const int tvDiscountAmount = 2131362162;
			
			// aapt resource value: 0x7f0a0173
			public const int tvDtTitle = 2131362163;
			
			// aapt resource value: 0x7f0a0174
			public const int tvEmail = 2131362164;
			
			// aapt resource value: 0x7f0a0175
			public const int tvemail = 2131362165;
			
			// aapt resource value: 0x7f0a0176
			public const int tvfeedbackstatus = 2131362166;
			
			// aapt resource value: 0x7f0a0177
			public const int tvfirstpassSub = 2131362167;
			
			// aapt resource value: 0x7f0a0178
			public const int tvMainAmount = 2131362168;
			
			// aapt resource value: 0x7f0a0179
			public const int tvMCQ = 2131362169;
			
			// aapt resource value: 0x7f0a017a
			public const int tvMessege = 2131362170;
			
			// aapt resource value: 0x7f0a017b
			public const int tvMobile = 2131362171;
			
			// aapt resource value: 0x7f0a017c
			public const int tvName = 2131362172;
			
			// aapt resource value: 0x7f0a017d
			public const int tvNumberofStudents = 2131362173;
			
			// aapt resource value: 0x7f0a017e
			public const int tvPartName = 2131362174;
			
			// aapt resource value: 0x7f0a017f
			public const int tvPaymentStatus = 2131362175;
			
			// aapt resource value: 0x7f0a0180
			public const int tvPractical = 2131362176;
			
			// aapt resource value: 0x7f0a0181
			public const int tvpresentStudent = 2131362177;
			
			// aapt resource value: 0x7f0a0182
			public const int tvPublishedfromDate = 2131362178;
			
			// aapt resource value: 0x7f0a0183
			public const int tvRegistrationNo = 2131362179;
			
			// aapt resource value: 0x7f0a0184
			public const int tvSecPassSub = 2131362180;
			
			// aapt resource value: 0x7f0a0185
			public const int tvstatus = 2131362181;
			
			// aapt resource value: 0x7f0a0186
			public const int tvSubNamePaper = 2131362182;
			
			// aapt resource value: 0x7f0a0187
			public const int tvteacherName = 2131362183;
			
			// aapt resource value: 0x7f0a0188
			public const int tvthirdPassSub = 2131362184;
			
			// aapt resource value: 0x7f0a0189
			public const int tvTime = 2131362185;
			
			// aapt resource value: 0x7f0a018a
			public const int tvtime = 2131362186;
			
			// aapt resource value: 0x7f0a018b
			public const int tvTitle = 2131362187;
			
			// aapt resource value: 0x7f0a018c
			public const int tvtotalClass = 2131362188;
			
			// aapt resource value: 0x7f0a018d
			public const int tvtotalPercentage = 2131362189;
			
			// aapt resource value: 0x7f0a018e
			public const int tvTotalPresent = 2131362190;
			
			// aapt resource value: 0x7f0a018f
			public const int tvUniversityRollNo = 2131362191;
			
			// aapt resource value: 0x7f0a0190
			public const int tvUserName = 2131362192;
			
			// aapt resource value: 0x7f0a0191
			public const int txt_changepass_confrmpswrd = 2131362193;
			
			// aapt resource value: 0x7f0a0192
			public const int txt_changepass_newpswrd = 2131362194;
			
			// aapt resource value: 0x7f0a0193
			public const int txt_changepass_oldpswrd = 2131362195;
			
			// aapt resource value: 0x7f0a0194
			public const int txt_feedbackinstruction = 2131362196;
			
			// aapt resource value: 0x7f0a0195
			public const int txt_feedbackname = 2131362197;
			
			// aapt resource value: 0x7f0a0196
			public const int txt_feedbacktitle = 2131362198;
			
			// aapt resource value: 0x7f0a0197
			public const int txt_leftquestions = 2131362199;
			
			// aapt resource value: 0x7f0a0198
			public const int txt_name = 2131362200;
			
			// aapt resource value: 0x7f0a0199
			public const int txt_opinionRating = 2131362201;
			
			// aapt resource value: 0x7f0a019a
			public const int txt_ratingcount = 2131362202;
			
			// aapt resource value: 0x7f0a019b
			public const int txt_session = 2131362203;
			
			// aapt resource value: 0x7f0a019c
			public const int txt_status = 2131362204;
			
			// aapt resource value: 0x7f0a019d
			public const int txt_table = 2131362205;
			
			// aapt resource value: 0x7f0a019e
			public const int txt_teacher = 2131362206;
			
			// aapt resource value: 0x7f0a019f
			public const int txt_totalquestions = 2131362207;
			
			// aapt resource value: 0x7f0a01a0
			public const int txtaddress = 2131362208;
			
			// aapt resource value: 0x7f0a01a1
			public const int txtAttDate = 2131362209;
			
			// aapt resource value: 0x7f0a01a2
			public const int txtAttendance_Status = 2131362210;
			
			// aapt resource value: 0x7f0a01a3
			public const int txtAttInTime = 2131362211;
			
			// aapt resource value: 0x7f0a01a4
			public const int txtAttOutTime = 2131362212;
			
			// aapt resource value: 0x7f0a01a5
			public const int txtAttStatus = 2131362213;
			
			// aapt resource value: 0x7f0a01a6
			public const int txtBillAmount = 2131362214;
			
			// aapt resource value: 0x7f0a01a7
			public const int txtBillStatus = 2131362215;
			
			// aapt resource value: 0x7f0a01a8
			public const int txtcode = 2131362216;
			
			// aapt resource value: 0x7f0a01a9
			public const int txtCode = 2131362217;
			
			// aapt resource value: 0x7f0a01aa
			public const int txtComment = 2131362218;
			
			// aapt resource value: 0x7f0a01ab
			public const int txtConpwd = 2131362219;
			
			// aapt resource value: 0x7f0a01ac
			public const int txtCountry = 2131362220;
			
			// aapt resource value: 0x7f0a01ad
			public const int txtDate = 2131362221;
			
			// aapt resource value: 0x7f0a01ae
			public const int txtDateOfJoin = 2131362222;
			
			// aapt resource value: 0x7f0a01af
			public const int txtdep = 2131362223;
			
			// aapt resource value: 0x7f0a01b0
			public const int txtdepartment = 2131362224;
			
			// aapt resource value: 0x7f0a01b1
			public const int txtemail = 2131362225;
			
			// aapt resource value: 0x7f0a01b2
			public const int txtempCode = 2131362226;
			
			// aapt resource value: 0x7f0a01b3
			public const int txters = 2131362227;
			
			// aapt resource value: 0x7f0a01b4
			public const int txtFeedback = 2131362228;
			
			// aapt resource value: 0x7f0a01b5
			public const int txtFeedbackEmail = 2131362229;
			
			// aapt resource value: 0x7f0a01b6
			public const int txtfeedname = 2131362230;
			
			// aapt resource value: 0x7f0a01b7
			public const int txtFeedstatus = 2131362231;
			
			// aapt resource value: 0x7f0a01b8
			public const int txtForgotPassword = 2131362232;
			
			// aapt resource value: 0x7f0a01b9
			public const int txtfromDate = 2131362233;
			
			// aapt resource value: 0x7f0a01ba
			public const int txtFromDate = 2131362234;
			
			// aapt resource value: 0x7f0a01bb
			public const int txtfullmarks = 2131362235;
			
			// aapt resource value: 0x7f0a01bc
			public const int txtLastWorkingDate = 2131362236;
			
			// aapt resource value: 0x7f0a01bd
			public const int txtlocality = 2131362237;
			
			// aapt resource value: 0x7f0a01be
			public const int txtLocation = 2131362238;
			
			// aapt resource value: 0x7f0a01bf
			public const int txtmajor = 2131362239;
			
			// aapt resource value: 0x7f0a01c0
			public const int txtminorone = 2131362240;
			
			// aapt resource value: 0x7f0a01c1
			public const int txtminortwo = 2131362241;
			
			// aapt resource value: 0x7f0a01c2
			public const int txtmobile = 2131362242;
			
			// aapt resource value: 0x7f0a01c3
			public const int txtName = 2131362243;
			
			// aapt resource value: 0x7f0a01c4
			public const int txtNewPwd = 2131362244;
			
			// aapt resource value: 0x7f0a01c5
			public const int txtno = 2131362245;
			
			// aapt resource value: 0x7f0a01c6
			public const int txtNoticeDate = 2131362246;
			
			// aapt resource value: 0x7f0a01c7
			public const int txtNoticeDetails = 2131362247;
			
			// aapt resource value: 0x7f0a01c8
			public const int txtNoticeNumber = 2131362248;
			
			// aapt resource value: 0x7f0a01c9
			public const int txtNoticeTitle = 2131362249;
			
			// aapt resource value: 0x7f0a01ca
			public const int txtoldPwd = 2131362250;
			
			// aapt resource value: 0x7f0a01cb
			public const int txtOTP = 2131362251;
			
			// aapt resource value: 0x7f0a01cc
			public const int txtOtpLogin = 2131362252;
			
			// aapt resource value: 0x7f0a01cd
			public const int txtPassword = 2131362253;
			
			// aapt resource value: 0x7f0a01ce
			public const int txtpostalCode = 2131362254;
			
			// aapt resource value: 0x7f0a01cf
			public const int txtPurpose = 2131362255;
			
			// aapt resource value: 0x7f0a01d0
			public const int txtQueDesc = 2131362256;
			
			// aapt resource value: 0x7f0a01d1
			public const int txtquestion = 2131362257;
			
			// aapt resource value: 0x7f0a01d2
			public const int txtregistration = 2131362258;
			
			// aapt resource value: 0x7f0a01d3
			public const int txtReturnDate = 2131362259;
			
			// aapt resource value: 0x7f0a01d4
			public const int txtroll = 2131362260;
			
			// aapt resource value: 0x7f0a01d5
			public const int txtSemster = 2131362261;
			
			// aapt resource value: 0x7f0a01d6
			public const int txtstocode = 2131362262;
			
			// aapt resource value: 0x7f0a01d7
			public const int txtStudent_dailyattid = 2131362263;
			
			// aapt resource value: 0x7f0a01d8
			public const int txtStudent_Period = 2131362264;
			
			// aapt resource value: 0x7f0a01d9
			public const int txtstudentname = 2131362265;
			
			// aapt resource value: 0x7f0a01da
			public const int txtstuname = 2131362266;
			
			// aapt resource value: 0x7f0a01db
			public const int txttable = 2131362267;
			
			// aapt resource value: 0x7f0a01dc
			public const int txtTeachaerName = 2131362268;
			
			// aapt resource value: 0x7f0a01dd
			public const int txtToDate = 2131362269;
			
			// aapt resource value: 0x7f0a01de
			public const int txttotalclass = 2131362270;
			
			// aapt resource value: 0x7f0a01df
			public const int txtTotalclass = 2131362271;
			
			// aapt resource value: 0x7f0a01e0
			public const int txtTotalPercentage = 2131362272;
			
			// aapt resource value: 0x7f0a01e1
			public const int txtTotalPresent = 2131362273;
			
			// aapt resource value: 0x7f0a01e2
			public const int txtuniversityexamname = 2131362274;
			
			// aapt resource value: 0x7f0a01e3
			public const int txtViewLeavefromDate = 2131362275;
			
			// aapt resource value: 0x7f0a01e4
			public const int txtViewLeavetoDate = 2131362276;
			
			// aapt resource value: 0x7f0a01e5
			public const int txtViewLeaveType = 2131362277;
			
			// aapt resource value: 0x7f0a01e6
			public const int type1 = 2131362278;
			
			// aapt resource value: 0x7f0a01e7
			public const int type2 = 2131362279;
			
			// aapt resource value: 0x7f0a01e8
			public const int type3 = 2131362280;
			
			// aapt resource value: 0x7f0a01e9
			public const int type4 = 2131362281;
			
			// aapt resource value: 0x7f0a01ea
			public const int webview = 2131362282;
			
			// aapt resource value: 0x7f0a01eb
			public const int webView = 2131362283;
			
			// aapt resource value: 0x7f0a01ec
			public const int webview_Empreportgenarate = 2131362284;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_config_activityDefaultDur = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_config_activityShortDur = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int app_bar_elevation_anim_duration = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int bottom_sheet_slide_duration = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int cancel_button_image_alpha = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int config_tooltipAnimTime = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int design_snackbar_text_max_lines = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int design_tab_indicator_anim_duration_ms = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int google_play_services_version = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int hide_password_duration = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int material_motion_duration_long_1 = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int material_motion_duration_long_2 = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int material_motion_duration_medium_1 = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int material_motion_duration_medium_2 = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int material_motion_duration_short_1 = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int material_motion_duration_short_2 = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int material_motion_path = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int mtrl_badge_max_character_count = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int mtrl_btn_anim_delay_ms = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int mtrl_btn_anim_duration_ms = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int mtrl_calendar_header_orientation = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int mtrl_calendar_selection_text_lines = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int mtrl_calendar_year_selector_span = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int mtrl_card_anim_delay_ms = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int mtrl_card_anim_duration_ms = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int mtrl_chip_anim_duration = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int show_password_duration = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int status_bar_notification_info_maxnum = 2131427356;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f0c0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int fast_out_slow_in = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int mtrl_fast_out_linear_in = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int mtrl_fast_out_slow_in = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int mtrl_linear = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int mtrl_linear_out_slow_in = 2131492874;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0d0000
			public const int abc_action_bar_title_item = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int abc_action_bar_up_container = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int abc_action_menu_item_layout = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int abc_action_menu_layout = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int abc_action_mode_bar = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int abc_action_mode_close_item_material = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int abc_activity_chooser_view = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int abc_activity_chooser_view_list_item = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int abc_alert_dialog_button_bar_material = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int abc_alert_dialog_material = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int abc_alert_dialog_title_material = 2131558410;
			
			// aapt resource value: 0x7f0d000b
			public const int abc_cascading_menu_item_layout = 2131558411;
			
			// aapt resource value: 0x7f0d000c
			public const int abc_dialog_title_material = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int abc_expanded_menu_layout = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int abc_list_menu_item_checkbox = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int abc_list_menu_item_icon = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int abc_list_menu_item_layout = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int abc_list_menu_item_radio = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int abc_popup_menu_header_item_layout = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int abc_popup_menu_item_layout = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int abc_screen_content_include = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int abc_screen_simple = 2131558421;
			
			// aapt resource value: 0x7f0d0016
			public const int abc_screen_simple_overlay_action_mode = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int abc_screen_toolbar = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int abc_search_dropdown_item_icons_2line = 2131558424;
			
			// aapt resource value: 0x7f0d0019
			public const int abc_search_view = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int abc_select_dialog_material = 2131558426;
			
			// aapt resource value: 0x7f0d001b
			public const int abc_tooltip = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int AboutUs = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int activity_main = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int activity_qrscanner = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int activity_singleTeacherWisefeedbackpage = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int activity_teacherselectionpage = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int ActivityRow = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int ActivityView = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int AddmissionFeePage = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int AddMissionFeeRow = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int ApplyLeaveRow = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int Attendance = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int Attendance2 = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int AttendanceHistoryListview = 2131558440;
			
			// aapt resource value: 0x7f0d0029
			public const int AttendanceHistoryListviewTable = 2131558441;
			
			// aapt resource value: 0x7f0d002a
			public const int AttendanceHistorySearch = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int AttendanceList = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int AttendanceQRCode = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int AttendanceRowReport = 2131558445;
			
			// aapt resource value: 0x7f0d002e
			public const int AttendanceSummeryReport = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int AttendenceListRow = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int BillDetails = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int BillDetailslistrow = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int browser_actions_context_menu_page = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int browser_actions_context_menu_row = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int ChangePassword = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int CheckTeacherPeerFeedbackActivityPage = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int content_main = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int custom_dialog = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int design_bottom_navigation_item = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int design_bottom_sheet_dialog = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int design_layout_snackbar = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int design_layout_snackbar_include = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int design_layout_tab_icon = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int design_layout_tab_text = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int design_menu_item_action_area = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int design_navigation_item = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int design_navigation_item_header = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int design_navigation_item_separator = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int design_navigation_item_subheader = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int design_navigation_menu = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int design_navigation_menu_item = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int design_text_input_end_icon = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int design_text_input_start_icon = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int DownloadListRow = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int DownloadManagerListPage = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int EmployeeProfileFragment = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int ExamMarksDetailsEntry = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int ExamMarksEntry = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int ExamMarksEntryListRow = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int ExhibitorList = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int ExhibitorListRow = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int Faculty_AttendanceReportSee = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int Faculty_ClassReportSee = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int FacultyActivity = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int FacultyDairyFragment = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int FacultyHomeFragment = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int FacultyMyClassReport = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int FacultyVCardFragmentPage = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int FacultyWiseClassReport = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int Feedback = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int FeedBackCategoryaxml = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int FeesFragment = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int FeesListRow = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int ForgetPassword = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int fragment_college_leaving_slip = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int fragment_student_markssheet = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int fragment_studentAttendancereport_semwise = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int GeneralFeedback = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int GenericFeedback = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int GenericFeedbackListRow = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int GenFeedBackUpdated = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int LaunchScreen = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int LeaveApply = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int LeaveApplyForm = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int LeaveApplyRow = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int LeaveHistory = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int LeaveHistoryRow = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int LeaveRequests = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int ListviewWithSearch = 2131558506;
			
			// aapt resource value: 0x7f0d006b
			public const int Login = 2131558507;
			
			// aapt resource value: 0x7f0d006c
			public const int Login2 = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int Main = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int CyrenorLoginPage = 2131558510;
			
			// aapt resource value: 0x7f0d006f
			public const int MarksEntryListRow = 2131558511;
			
			// aapt resource value: 0x7f0d0070
			public const int MarkSheet = 2131558512;
			
			// aapt resource value: 0x7f0d0071
			public const int MarksheetResult = 2131558513;
			
			// aapt resource value: 0x7f0d0072
			public const int material_chip_input_combo = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int material_clock_display = 2131558515;
			
			// aapt resource value: 0x7f0d0074
			public const int material_clock_display_divider = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int material_clock_period_toggle = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int material_clock_period_toggle_land = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int material_clockface_textview = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int material_clockface_view = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int material_radial_view_group = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int material_textinput_timepicker = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int material_time_chip = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int material_time_input = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int material_timepicker = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int material_timepicker_dialog = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int material_timepicker_textinput_display = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int mtrl_alert_dialog = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int mtrl_alert_dialog_actions = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int mtrl_alert_dialog_title = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int mtrl_alert_select_dialog_item = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int mtrl_alert_select_dialog_multichoice = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int mtrl_alert_select_dialog_singlechoice = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int mtrl_calendar_day = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int mtrl_calendar_day_of_week = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int mtrl_calendar_days_of_week = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int mtrl_calendar_horizontal = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int mtrl_calendar_month = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int mtrl_calendar_month_labeled = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int mtrl_calendar_month_navigation = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int mtrl_calendar_months = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int mtrl_calendar_vertical = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int mtrl_calendar_year = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int mtrl_layout_snackbar = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int mtrl_layout_snackbar_include = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int mtrl_navigation_rail_item = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int mtrl_picker_actions = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int mtrl_picker_dialog = 2131558548;
			
			// aapt resource value: 0x7f0d0095
			public const int mtrl_picker_fullscreen = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int mtrl_picker_header_dialog = 2131558550;
			
			// aapt resource value: 0x7f0d0097
			public const int mtrl_picker_header_fullscreen = 2131558551;
			
			// aapt resource value: 0x7f0d0098
			public const int mtrl_picker_header_selection_text = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int mtrl_picker_header_title_text = 2131558553;
			
			// aapt resource value: 0x7f0d009a
			public const int mtrl_picker_header_toggle = 2131558554;
			
			// aapt resource value: 0x7f0d009b
			public const int mtrl_picker_text_input_date = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int mtrl_picker_text_input_date_range = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int MyAttendance = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int Nav_header = 2131558558;
			
			// aapt resource value: 0x7f0d009f
			public const int Notice = 2131558559;
			
			// aapt resource value: 0x7f0d00a0
			public const int NoticeListview = 2131558560;
			
			// aapt resource value: 0x7f0d00a1
			public const int notification_action = 2131558561;
			
			// aapt resource value: 0x7f0d00a2
			public const int notification_action_tombstone = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int notification_media_action = 2131558563;
			
			// aapt resource value: 0x7f0d00a4
			public const int notification_media_cancel_action = 2131558564;
			
			// aapt resource value: 0x7f0d00a5
			public const int notification_template_big_media = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int notification_template_big_media_custom = 2131558566;
			
			// aapt resource value: 0x7f0d00a7
			public const int notification_template_big_media_narrow = 2131558567;
			
			// aapt resource value: 0x7f0d00a8
			public const int notification_template_big_media_narrow_custom = 2131558568;
			
			// aapt resource value: 0x7f0d00a9
			public const int notification_template_custom_big = 2131558569;
			
			// aapt resource value: 0x7f0d00aa
			public const int notification_template_icon_group = 2131558570;
			
			// aapt resource value: 0x7f0d00ab
			public const int notification_template_lines_media = 2131558571;
			
			// aapt resource value: 0x7f0d00ac
			public const int notification_template_media = 2131558572;
			
			// aapt resource value: 0x7f0d00ad
			public const int notification_template_media_custom = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int notification_template_part_chronometer = 2131558574;
			
			// aapt resource value: 0x7f0d00af
			public const int notification_template_part_time = 2131558575;
			
			// aapt resource value: 0x7f0d00b0
			public const int OTPLoginPage = 2131558576;
			
			// aapt resource value: 0x7f0d00b1
			public const int PaymentGateway = 2131558577;
			
			// aapt resource value: 0x7f0d00b2
			public const int PlaystoreUpdateNoticePage = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int ProfileFragment = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int Result = 2131558580;
			
			// aapt resource value: 0x7f0d00b5
			public const int row_Attendancereport_seen_faculty = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int row_Classreport_seen_faculty = 2131558582;
			
			// aapt resource value: 0x7f0d00b7
			public const int row_historyfeedback = 2131558583;
			
			// aapt resource value: 0x7f0d00b8
			public const int row_studentmarks = 2131558584;
			
			// aapt resource value: 0x7f0d00b9
			public const int row_table_studentlistAttendance = 2131558585;
			
			// aapt resource value: 0x7f0d00ba
			public const int row_teacherselection = 2131558586;
			
			// aapt resource value: 0x7f0d00bb
			public const int row_TeacherWiseFeedbackList = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int row_TeacherWisePeerFeedbackList = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int select_dialog_item_material = 2131558589;
			
			// aapt resource value: 0x7f0d00be
			public const int select_dialog_multichoice_material = 2131558590;
			
			// aapt resource value: 0x7f0d00bf
			public const int select_dialog_singlechoice_material = 2131558591;
			
			// aapt resource value: 0x7f0d00c0
			public const int SingleAttendance = 2131558592;
			
			// aapt resource value: 0x7f0d00c1
			public const int SingleExamMarksEntry = 2131558593;
			
			// aapt resource value: 0x7f0d00c2
			public const int SingleFees = 2131558594;
			
			// aapt resource value: 0x7f0d00c3
			public const int SingleLeaveHistory = 2131558595;
			
			// aapt resource value: 0x7f0d00c4
			public const int SingleLeaveRequest = 2131558596;
			
			// aapt resource value: 0x7f0d00c5
			public const int SingleNotice = 2131558597;
			
			// aapt resource value: 0x7f0d00c6
			public const int SpinnerRowView = 2131558598;
			
			// aapt resource value: 0x7f0d00c7
			public const int SplashScreen = 2131558599;
			
			// aapt resource value: 0x7f0d00c8
			public const int student_feedback_fragment = 2131558600;
			
			// aapt resource value: 0x7f0d00c9
			public const int StudentAttendaceList = 2131558601;
			
			// aapt resource value: 0x7f0d00ca
			public const int StudentAttendaceList2 = 2131558602;
			
			// aapt resource value: 0x7f0d00cb
			public const int StudentAttendance = 2131558603;
			
			// aapt resource value: 0x7f0d00cc
			public const int StudentAttendanceList3 = 2131558604;
			
			// aapt resource value: 0x7f0d00cd
			public const int StudentAttendanceListRow = 2131558605;
			
			// aapt resource value: 0x7f0d00ce
			public const int StudentAttendanceReportSeenByStu = 2131558606;
			
			// aapt resource value: 0x7f0d00cf
			public const int StudentAttendanceReportSeenFaculty = 2131558607;
			
			// aapt resource value: 0x7f0d00d0
			public const int StudentDownloadSlipPage = 2131558608;
			
			// aapt resource value: 0x7f0d00d1
			public const int StudentFeedbackList = 2131558609;
			
			// aapt resource value: 0x7f0d00d2
			public const int StudentFeedbackListRow = 2131558610;
			
			// aapt resource value: 0x7f0d00d3
			public const int StudentFeedbackMessagePage = 2131558611;
			
			// aapt resource value: 0x7f0d00d4
			public const int StudentHomeFragment = 2131558612;
			
			// aapt resource value: 0x7f0d00d5
			public const int StudentReportDownloadPage = 2131558613;
			
			// aapt resource value: 0x7f0d00d6
			public const int StudentResult = 2131558614;
			
			// aapt resource value: 0x7f0d00d7
			public const int StudentResultViewRow = 2131558615;
			
			// aapt resource value: 0x7f0d00d9
			public const int support_simple_spinner_dropdown_item = 2131558617;
			
			// aapt resource value: 0x7f0d00d8
			public const int SupervisorVisitList = 2131558616;
			
			// aapt resource value: 0x7f0d00dc
			public const int TeacherWiseFeedBackPage = 2131558620;
			
			// aapt resource value: 0x7f0d00da
			public const int TeacherWiseFeedback = 2131558618;
			
			// aapt resource value: 0x7f0d00db
			public const int TeacherWiseFeedbackActivityPage = 2131558619;
			
			// aapt resource value: 0x7f0d00dd
			public const int TeacherWisePeerFeedbackActivityPage = 2131558621;
			
			// aapt resource value: 0x7f0d00de
			public const int test_action_chip = 2131558622;
			
			// aapt resource value: 0x7f0d00df
			public const int test_chip_zero_corner_radius = 2131558623;
			
			// aapt resource value: 0x7f0d00e0
			public const int test_design_checkbox = 2131558624;
			
			// aapt resource value: 0x7f0d00e1
			public const int test_design_radiobutton = 2131558625;
			
			// aapt resource value: 0x7f0d00e2
			public const int test_navigation_bar_item_layout = 2131558626;
			
			// aapt resource value: 0x7f0d00e3
			public const int test_reflow_chipgroup = 2131558627;
			
			// aapt resource value: 0x7f0d00e4
			public const int test_toolbar = 2131558628;
			
			// aapt resource value: 0x7f0d00e5
			public const int test_toolbar_custom_background = 2131558629;
			
			// aapt resource value: 0x7f0d00e6
			public const int test_toolbar_elevation = 2131558630;
			
			// aapt resource value: 0x7f0d00e7
			public const int test_toolbar_surface = 2131558631;
			
			// aapt resource value: 0x7f0d00e8
			public const int text_view_with_line_height_from_appearance = 2131558632;
			
			// aapt resource value: 0x7f0d00e9
			public const int text_view_with_line_height_from_layout = 2131558633;
			
			// aapt resource value: 0x7f0d00ea
			public const int text_view_with_line_height_from_style = 2131558634;
			
			// aapt resource value: 0x7f0d00eb
			public const int text_view_with_theme_line_height = 2131558635;
			
			// aapt resource value: 0x7f0d00ec
			public const int text_view_without_line_height = 2131558636;
			
			// aapt resource value: 0x7f0d00ed
			public const int toolbar = 2131558637;
			
			// aapt resource value: 0x7f0d00ee
			public const int TVFListRow2 = 2131558638;
			
			// aapt resource value: 0x7f0d00ef
			public const int TWFListRow = 2131558639;
			
			// aapt resource value: 0x7f0d00f0
			public const int zxingscanneractivitylayout = 2131558640;
			
			// aapt resource value: 0x7f0d00f1
			public const int zxingscannerfragmentlayout = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int about_item_row = 2131558642;
			
			// aapt resource value: 0x7f0d00f3
			public const int activitiy_feedbackcategory = 2131558643;
			
			// aapt resource value: 0x7f0d00f4
			public const int activity_apply_leave = 2131558644;
			
			// aapt resource value: 0x7f0d00f5
			public const int activity_attendance = 2131558645;
			
			// aapt resource value: 0x7f0d00f6
			public const int activity_attendance_history = 2131558646;
			
			// aapt resource value: 0x7f0d00f7
			public const int activity_attendance_qrcode = 2131558647;
			
			// aapt resource value: 0x7f0d00f8
			public const int activity_attendance_seen_by_faculty = 2131558648;
			
			// aapt resource value: 0x7f0d00f9
			public const int activity_changepassword = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int activity_EmployeeAttendance_Report = 2131558650;
			
			// aapt resource value: 0x7f0d00fb
			public const int activity_employeedownloadreport = 2131558651;
			
			// aapt resource value: 0x7f0d00fc
			public const int activity_examMarks_Details = 2131558652;
			
			// aapt resource value: 0x7f0d00fd
			public const int activity_forgot_Password_OTP = 2131558653;
			
			// aapt resource value: 0x7f0d00fe
			public const int activity_GeneralFeedback = 2131558654;
			
			// aapt resource value: 0x7f0d00ff
			public const int Activity_GenFeedBackUpdated = 2131558655;
			
			// aapt resource value: 0x7f0d0100
			public const int Activity_LeaveHistory = 2131558656;
			
			// aapt resource value: 0x7f0d0101
			public const int activity_PlayStoreUpdateNotice = 2131558657;
			
			// aapt resource value: 0x7f0d0102
			public const int activity_QRScanner = 2131558658;
			
			// aapt resource value: 0x7f0d0103
			public const int activity_SingleEmployee = 2131558659;
			
			// aapt resource value: 0x7f0d0104
			public const int activity_SingleFees = 2131558660;
			
			// aapt resource value: 0x7f0d0105
			public const int activity_SingleLeaveHistory = 2131558661;
			
			// aapt resource value: 0x7f0d0106
			public const int activity_view_adapter = 2131558662;
			
			// aapt resource value: 0x7f0d0107
			public const int AddMissionFeeChallan = 2131558663;
			
			// aapt resource value: 0x7f0d0108
			public const int app_feedbackform = 2131558664;
			
			// aapt resource value: 0x7f0d0109
			public const int AttendanceReportSeenByStudent = 2131558665;
			
			// aapt resource value: 0x7f0d010a
			public const int attendancereportsqftrow = 2131558666;
			
			// aapt resource value: 0x7f0d010b
			public const int billdetails = 2131558667;
			
			// aapt resource value: 0x7f0d010c
			public const int c_history_feedback_adapter = 2131558668;
			
			// aapt resource value: 0x7f0d010d
			public const int c_report_adapter = 2131558669;
			
			// aapt resource value: 0x7f0d010e
			public const int download_manager_services = 2131558670;
			
			// aapt resource value: 0x7f0d010f
			public const int employee_attendance = 2131558671;
			
			// aapt resource value: 0x7f0d0110
			public const int employee_home = 2131558672;
			
			// aapt resource value: 0x7f0d0111
			public const int employee_notice_list = 2131558673;
			
			// aapt resource value: 0x7f0d0112
			public const int employee_single_profile = 2131558674;
			
			// aapt resource value: 0x7f0d0113
			public const int employeeattendancehistoryadapter = 2131558675;
			
			// aapt resource value: 0x7f0d0114
			public const int employeeattendancehistorytableadapter = 2131558676;
			
			// aapt resource value: 0x7f0d0115
			public const int employeelistsingle = 2131558677;
			
			// aapt resource value: 0x7f0d0116
			public const int employeenoticeadapter = 2131558678;
			
			// aapt resource value: 0x7f0d0117
			public const int faculty_home_frag = 2131558679;
			
			// aapt resource value: 0x7f0d0118
			public const int facultyattendancelistwise = 2131558680;
			
			// aapt resource value: 0x7f0d0119
			public const int facultyclassreport = 2131558681;
			
			// aapt resource value: 0x7f0d011a
			public const int FeeDetails = 2131558682;
			
			// aapt resource value: 0x7f0d011b
			public const int frag_student_notice = 2131558683;
			
			// aapt resource value: 0x7f0d011c
			public const int frag_student_result = 2131558684;
			
			// aapt resource value: 0x7f0d011d
			public const int fragment_exammarks = 2131558685;
			
			// aapt resource value: 0x7f0d011e
			public const int fragment_faculty_activity = 2131558686;
			
			// aapt resource value: 0x7f0d011f
			public const int fragment_facultywise_class = 2131558687;
			
			// aapt resource value: 0x7f0d0120
			public const int fragment_feedback = 2131558688;
			
			// aapt resource value: 0x7f0d0121
			public const int fragment_fees = 2131558689;
			
			// aapt resource value: 0x7f0d0122
			public const int fragment_forgotpassword = 2131558690;
			
			// aapt resource value: 0x7f0d0123
			public const int fragment_hod_attendance = 2131558691;
			
			// aapt resource value: 0x7f0d0124
			public const int fragment_indenithyproof = 2131558692;
			
			// aapt resource value: 0x7f0d0125
			public const int fragment_student_downloadslip = 2131558693;
			
			// aapt resource value: 0x7f0d0126
			public const int fragment_studentfeedback = 2131558694;
			
			// aapt resource value: 0x7f0d0127
			public const int fragment_studentmarksheet = 2131558695;
			
			// aapt resource value: 0x7f0d0128
			public const int FragmentAttendanceSummery = 2131558696;
			
			// aapt resource value: 0x7f0d0129
			public const int fs_report_adapter = 2131558697;
			
			// aapt resource value: 0x7f0d012a
			public const int home_student = 2131558698;
			
			// aapt resource value: 0x7f0d012b
			public const int item_activity_sheet = 2131558699;
			
			// aapt resource value: 0x7f0d012c
			public const int item_applyleave = 2131558700;
			
			// aapt resource value: 0x7f0d012d
			public const int layout_changepassword = 2131558701;
			
			// aapt resource value: 0x7f0d012e
			public const int layout_college_leaving_certificate = 2131558702;
			
			// aapt resource value: 0x7f0d012f
			public const int layout_download_list = 2131558703;
			
			// aapt resource value: 0x7f0d0130
			public const int layout_facultrydairy = 2131558704;
			
			// aapt resource value: 0x7f0d0131
			public const int layout_faculty_myclass_report = 2131558705;
			
			// aapt resource value: 0x7f0d0132
			public const int LayoutWebviewBothClick = 2131558706;
			
			// aapt resource value: 0x7f0d0133
			public const int LeaveRequest_Activity = 2131558707;
			
			// aapt resource value: 0x7f0d0134
			public const int list_cell_exam_marks_entry = 2131558708;
			
			// aapt resource value: 0x7f0d0135
			public const int list_cell_feedback_list = 2131558709;
			
			// aapt resource value: 0x7f0d0136
			public const int list_cell_general_feedback = 2131558710;
			
			// aapt resource value: 0x7f0d0137
			public const int list_cell_leave_history = 2131558711;
			
			// aapt resource value: 0x7f0d0138
			public const int list_cell_leave_stock = 2131558712;
			
			// aapt resource value: 0x7f0d0139
			public const int Login2_Activity = 2131558713;
			
			// aapt resource value: 0x7f0d013a
			public const int MainActivity = 2131558714;
			
			// aapt resource value: 0x7f0d013b
			public const int my_profile_fragment = 2131558715;
			
			// aapt resource value: 0x7f0d013c
			public const int new_about_us_fragment = 2131558716;
			
			// aapt resource value: 0x7f0d013d
			public const int notice_list = 2131558717;
			
			// aapt resource value: 0x7f0d013e
			public const int OTPLogin_Activity = 2131558718;
			
			// aapt resource value: 0x7f0d013f
			public const int paymentstatus = 2131558719;
			
			// aapt resource value: 0x7f0d0140
			public const int PaytmGateway_Fragment = 2131558720;
			
			// aapt resource value: 0x7f0d0141
			public const int row_MakeAttendance = 2131558721;
			
			// aapt resource value: 0x7f0d0142
			public const int row_marksEntry = 2131558722;
			
			// aapt resource value: 0x7f0d0143
			public const int row_progressbmp = 2131558723;
			
			// aapt resource value: 0x7f0d0144
			public const int row_studentattendancereport = 2131558724;
			
			// aapt resource value: 0x7f0d0145
			public const int row_studentfees = 2131558725;
			
			// aapt resource value: 0x7f0d0146
			public const int row_studentMarksheet = 2131558726;
			
			// aapt resource value: 0x7f0d0147
			public const int row_studentResult = 2131558727;
			
			// aapt resource value: 0x7f0d0148
			public const int searchable_listview = 2131558728;
			
			// aapt resource value: 0x7f0d0149
			public const int single_attendance_layout = 2131558729;
			
			// aapt resource value: 0x7f0d014a
			public const int singleleaverequest_layout = 2131558730;
			
			// aapt resource value: 0x7f0d014b
			public const int singlenotice_layout = 2131558731;
			
			// aapt resource value: 0x7f0d014c
			public const int student_attendancereport_semwise = 2131558732;
			
			// aapt resource value: 0x7f0d014d
			public const int student_report_download_report = 2131558733;
			
			// aapt resource value: 0x7f0d014e
			public const int StudentDownloadReport = 2131558734;
			
			// aapt resource value: 0x7f0d014f
			public const int StudentFeedbackMessage = 2131558735;
			
			// aapt resource value: 0x7f0d0150
			public const int StudentNoticeLayout = 2131558736;
			
			// aapt resource value: 0x7f0d0151
			public const int students_attendance_select_faculty_layout = 2131558737;
			
			// aapt resource value: 0x7f0d0152
			public const int supervisorvisitlist = 2131558738;
			
			// aapt resource value: 0x7f0d0153
			public const int TeacherAppFeedbackItem = 2131558739;
			
			// aapt resource value: 0x7f0d0154
			public const int TeacherList = 2131558740;
			
			// aapt resource value: 0x7f0d0155
			public const int teacherwisefeedback = 2131558741;
			
			// aapt resource value: 0x7f0d0156
			public const int TeacherWiseFeedbackList = 2131558742;
			
			// aapt resource value: 0x7f0d0157
			public const int TeacherWishPeerFeedbackLayout = 2131558743;
			
			// aapt resource value: 0x7f0d0158
			public const int utility_notice_detail_fragment = 2131558744;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int menu_main = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int nav_menu = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int menu = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int student_menu = 2131623939;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0f0000
			public const int applogo = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int ic_launcher = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int ic_launcher_foreground = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int ic_launcher_round = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int ic_local_printshop = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int icon_back = 2131689477;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f100000
			public const int mtrl_badge_content_description = 2131755008;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f110000
			public const int ApplicationName = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int Hello = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int abc_action_bar_home_description = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int abc_action_bar_up_description = 2131820547;
			
			// aapt resource value: 0x7f110004
			public const int abc_action_menu_overflow_description = 2131820548;
			
			// aapt resource value: 0x7f110005
			public const int abc_action_mode_done = 2131820549;
			
			// aapt resource value: 0x7f110006
			public const int abc_activity_chooser_view_see_all = 2131820550;
			
			// aapt resource value: 0x7f110007
			public const int abc_activitychooserview_choose_application = 2131820551;
			
			// aapt resource value: 0x7f110008
			public const int abc_capital_off = 2131820552;
			
			// aapt resource value: 0x7f110009
			public const int abc_capital_on = 2131820553;
			
			// aapt resource value: 0x7f11000a
			public const int abc_menu_alt_shortcut_label = 2131820554;
			
			// aapt resource value: 0x7f11000b
			public const int abc_menu_ctrl_shortcut_label = 2131820555;
			
			// aapt resource value: 0x7f11000c
			public const int abc_menu_delete_shortcut_label = 2131820556;
			
			// aapt resource value: 0x7f11000d
			public const int abc_menu_enter_shortcut_label = 2131820557;
			
			// aapt resource value: 0x7f11000e
			public const int abc_menu_function_shortcut_label = 2131820558;
			
			// aapt resource value: 0x7f11000f
			public const int abc_menu_meta_shortcut_label = 2131820559;
			
			// aapt resource value: 0x7f110010
			public const int abc_menu_shift_shortcut_label = 2131820560;
			
			// aapt resource value: 0x7f110011
			public const int abc_menu_space_shortcut_label = 2131820561;
			
			// aapt resource value: 0x7f110012
			public const int abc_menu_sym_shortcut_label = 2131820562;
			
			// aapt resource value: 0x7f110013
			public const int abc_prepend_shortcut_label = 2131820563;
			
			// aapt resource value: 0x7f110014
			public const int abc_search_hint = 2131820564;
			
			// aapt resource value: 0x7f110015
			public const int abc_searchview_description_clear = 2131820565;
			
			// aapt resource value: 0x7f110016
			public const int abc_searchview_description_query = 2131820566;
			
			// aapt resource value: 0x7f110017
			public const int abc_searchview_description_search = 2131820567;
			
			// aapt resource value: 0x7f110018
			public const int abc_searchview_description_submit = 2131820568;
			
			// aapt resource value: 0x7f110019
			public const int abc_searchview_description_voice = 2131820569;
			
			// aapt resource value: 0x7f11001a
			public const int abc_shareactionprovider_share_with = 2131820570;
			
			// aapt resource value: 0x7f11001b
			public const int abc_shareactionprovider_share_with_application = 2131820571;
			
			// aapt resource value: 0x7f11001c
			public const int abc_toolbar_collapse_description = 2131820572;
			
			// aapt resource value: 0x7f11001d
			public const int app_name = 2131820573;
			
			// aapt resource value: 0x7f11001e
			public const int appbar_scrolling_view_behavior = 2131820574;
			
			// aapt resource value: 0x7f11001f
			public const int bottom_sheet_behavior = 2131820575;
			
			// aapt resource value: 0x7f110020
			public const int bottomsheet_action_expand_halfway = 2131820576;
			
			// aapt resource value: 0x7f110021
			public const int btn_search = 2131820577;
			
			// aapt resource value: 0x7f110022
			public const int category_prompt = 2131820578;
			
			// aapt resource value: 0x7f110023
			public const int channel_description = 2131820579;
			
			// aapt resource value: 0x7f110024
			public const int channel_name = 2131820580;
			
			// aapt resource value: 0x7f110025
			public const int character_counter_content_description = 2131820581;
			
			// aapt resource value: 0x7f110026
			public const int character_counter_overflowed_content_description = 2131820582;
			
			// aapt resource value: 0x7f110027
			public const int character_counter_pattern = 2131820583;
			
			// aapt resource value: 0x7f110028
			public const int chip_text = 2131820584;
			
			// aapt resource value: 0x7f110029
			public const int clear_text_end_icon_content_description = 2131820585;
			
			// aapt resource value: 0x7f11002a
			public const int common_google_play_services_enable_button = 2131820586;
			
			// aapt resource value: 0x7f11002b
			public const int common_google_play_services_enable_text = 2131820587;
			
			// aapt resource value: 0x7f11002c
			public const int common_google_play_services_enable_title = 2131820588;
			
			// aapt resource value: 0x7f11002d
			public const int common_google_play_services_install_button = 2131820589;
			
			// aapt resource value: 0x7f11002e
			public const int common_google_play_services_install_text = 2131820590;
			
			// aapt resource value: 0x7f11002f
			public const int common_google_play_services_install_title = 2131820591;
			
			// aapt resource value: 0x7f110030
			public const int common_google_play_services_notification_ticker = 2131820592;
			
			// aapt resource value: 0x7f110031
			public const int common_google_play_services_unknown_issue = 2131820593;
			
			// aapt resource value: 0x7f110032
			public const int common_google_play_services_unsupported_text = 2131820594;
			
			// aapt resource value: 0x7f110033
			public const int common_google_play_services_update_button = 2131820595;
			
			// aapt resource value: 0x7f110034
			public const int common_google_play_services_update_text = 2131820596;
			
			// aapt resource value: 0x7f110035
			public const int common_google_play_services_update_title = 2131820597;
			
			// aapt resource value: 0x7f110036
			public const int common_google_play_services_updating_text = 2131820598;
			
			// aapt resource value: 0x7f110037
			public const int common_google_play_services_wear_update_text = 2131820599;
			
			// aapt resource value: 0x7f110038
			public const int common_open_on_phone = 2131820600;
			
			// aapt resource value: 0x7f110039
			public const int common_signin_button_text = 2131820601;
			
			// aapt resource value: 0x7f11003a
			public const int common_signin_button_text_long = 2131820602;
			
			// aapt resource value: 0x7f11003b
			public const int copy_toast_msg = 2131820603;
			
			// aapt resource value: 0x7f11003c
			public const int drawer_close = 2131820604;
			
			// aapt resource value: 0x7f11003d
			public const int drawer_open = 2131820605;
			
			// aapt resource value: 0x7f11003e
			public const int error_icon_content_description = 2131820606;
			
			// aapt resource value: 0x7f11003f
			public const int exposed_dropdown_menu_content_description = 2131820607;
			
			// aapt resource value: 0x7f110040
			public const int fab_transformation_scrim_behavior = 2131820608;
			
			// aapt resource value: 0x7f110041
			public const int fab_transformation_sheet_behavior = 2131820609;
			
			// aapt resource value: 0x7f110042
			public const int fallback_menu_item_copy_link = 2131820610;
			
			// aapt resource value: 0x7f110043
			public const int fallback_menu_item_open_in_browser = 2131820611;
			
			// aapt resource value: 0x7f110044
			public const int fallback_menu_item_share_link = 2131820612;
			
			// aapt resource value: 0x7f110045
			public const int gcm_fallback_notification_channel_label = 2131820613;
			
			// aapt resource value: 0x7f110046
			public const int hide_bottom_view_on_scroll_behavior = 2131820614;
			
			// aapt resource value: 0x7f110047
			public const int icon_content_description = 2131820615;
			
			// aapt resource value: 0x7f110048
			public const int item_view_role_description = 2131820616;
			
			// aapt resource value: 0x7f110049
			public const int material_clock_display_divider = 2131820617;
			
			// aapt resource value: 0x7f11004a
			public const int material_clock_toggle_content_description = 2131820618;
			
			// aapt resource value: 0x7f11004b
			public const int material_hour_selection = 2131820619;
			
			// aapt resource value: 0x7f11004c
			public const int material_hour_suffix = 2131820620;
			
			// aapt resource value: 0x7f11004d
			public const int material_minute_selection = 2131820621;
			
			// aapt resource value: 0x7f11004e
			public const int material_minute_suffix = 2131820622;
			
			// aapt resource value: 0x7f11004f
			public const int material_motion_easing_accelerated = 2131820623;
			
			// aapt resource value: 0x7f110050
			public const int material_motion_easing_decelerated = 2131820624;
			
			// aapt resource value: 0x7f110051
			public const int material_motion_easing_emphasized = 2131820625;
			
			// aapt resource value: 0x7f110052
			public const int material_motion_easing_linear = 2131820626;
			
			// aapt resource value: 0x7f110053
			public const int material_motion_easing_standard = 2131820627;
			
			// aapt resource value: 0x7f110054
			public const int material_slider_range_end = 2131820628;
			
			// aapt resource value: 0x7f110055
			public const int material_slider_range_start = 2131820629;
			
			// aapt resource value: 0x7f110056
			public const int material_timepicker_am = 2131820630;
			
			// aapt resource value: 0x7f110057
			public const int material_timepicker_clock_mode_description = 2131820631;
			
			// aapt resource value: 0x7f110058
			public const int material_timepicker_hour = 2131820632;
			
			// aapt resource value: 0x7f110059
			public const int material_timepicker_minute = 2131820633;
			
			// aapt resource value: 0x7f11005a
			public const int material_timepicker_pm = 2131820634;
			
			// aapt resource value: 0x7f11005b
			public const int material_timepicker_select_time = 2131820635;
			
			// aapt resource value: 0x7f11005c
			public const int material_timepicker_text_input_mode_description = 2131820636;
			
			// aapt resource value: 0x7f11005d
			public const int mtrl_badge_numberless_content_description = 2131820637;
			
			// aapt resource value: 0x7f11005e
			public const int mtrl_chip_close_icon_content_description = 2131820638;
			
			// aapt resource value: 0x7f11005f
			public const int mtrl_exceed_max_badge_number_content_description = 2131820639;
			
			// aapt resource value: 0x7f110060
			public const int mtrl_exceed_max_badge_number_suffix = 2131820640;
			
			// aapt resource value: 0x7f110061
			public const int mtrl_picker_a11y_next_month = 2131820641;
			
			// aapt resource value: 0x7f110062
			public const int mtrl_picker_a11y_prev_month = 2131820642;
			
			// aapt resource value: 0x7f110063
			public const int mtrl_picker_announce_current_selection = 2131820643;
			
			// aapt resource value: 0x7f110064
			public const int mtrl_picker_cancel = 2131820644;
			
			// aapt resource value: 0x7f110065
			public const int mtrl_picker_confirm = 2131820645;
			
			// aapt resource value: 0x7f110066
			public const int mtrl_picker_date_header_selected = 2131820646;
			
			// aapt resource value: 0x7f110067
			public const int mtrl_picker_date_header_title = 2131820647;
			
			// aapt resource value: 0x7f110068
			public const int mtrl_picker_date_header_unselected = 2131820648;
			
			// aapt resource value: 0x7f110069
			public const int mtrl_picker_day_of_week_column_header = 2131820649;
			
			// aapt resource value: 0x7f11006a
			public const int mtrl_picker_invalid_format = 2131820650;
			
			// aapt resource value: 0x7f11006b
			public const int mtrl_picker_invalid_format_example = 2131820651;
			
			// aapt resource value: 0x7f11006c
			public const int mtrl_picker_invalid_format_use = 2131820652;
			
			// aapt resource value: 0x7f11006d
			public const int mtrl_picker_invalid_range = 2131820653;
			
			// aapt resource value: 0x7f11006e
			public const int mtrl_picker_navigate_to_year_description = 2131820654;
			
			// aapt resource value: 0x7f11006f
			public const int mtrl_picker_out_of_range = 2131820655;
			
			// aapt resource value: 0x7f110070
			public const int mtrl_picker_range_header_only_end_selected = 2131820656;
			
			// aapt resource value: 0x7f110071
			public const int mtrl_picker_range_header_only_start_selected = 2131820657;
			
			// aapt resource value: 0x7f110072
			public const int mtrl_picker_range_header_selected = 2131820658;
			
			// aapt resource value: 0x7f110073
			public const int mtrl_picker_range_header_title = 2131820659;
			
			// aapt resource value: 0x7f110074
			public const int mtrl_picker_range_header_unselected = 2131820660;
			
			// aapt resource value: 0x7f110075
			public const int mtrl_picker_save = 2131820661;
			
			// aapt resource value: 0x7f110076
			public const int mtrl_picker_text_input_date_hint = 2131820662;
			
			// aapt resource value: 0x7f110077
			public const int mtrl_picker_text_input_date_range_end_hint = 2131820663;
			
			// aapt resource value: 0x7f110078
			public const int mtrl_picker_text_input_date_range_start_hint = 2131820664;
			
			// aapt resource value: 0x7f110079
			public const int mtrl_picker_text_input_day_abbr = 2131820665;
			
			// aapt resource value: 0x7f11007a
			public const int mtrl_picker_text_input_month_abbr = 2131820666;
			
			// aapt resource value: 0x7f11007b
			public const int mtrl_picker_text_input_year_abbr = 2131820667;
			
			// aapt resource value: 0x7f11007c
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131820668;
			
			// aapt resource value: 0x7f11007d
			public const int mtrl_picker_toggle_to_day_selection = 2131820669;
			
			// aapt resource value: 0x7f11007e
			public const int mtrl_picker_toggle_to_text_input_mode = 2131820670;
			
			// aapt resource value: 0x7f11007f
			public const int mtrl_picker_toggle_to_year_selection = 2131820671;
			
			// aapt resource value: 0x7f110080
			public const int password_toggle_content_description = 2131820672;
			
			// aapt resource value: 0x7f110081
			public const int path_password_eye = 2131820673;
			
			// aapt resource value: 0x7f110082
			public const int path_password_eye_mask_strike_through = 2131820674;
			
			// aapt resource value: 0x7f110083
			public const int path_password_eye_mask_visible = 2131820675;
			
			// aapt resource value: 0x7f110084
			public const int path_password_strike_through = 2131820676;
			
			// aapt resource value: 0x7f110085
			public const int search_menu_title = 2131820677;
			
			// aapt resource value: 0x7f110086
			public const int status_bar_notification_info_overflow = 2131820678;
			
			// aapt resource value: 0x7f110087
			public const int txt_hintFromDate = 2131820679;
			
			// aapt resource value: 0x7f110088
			public const int txt_hintToDate = 2131820680;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f120000
			public const int CustomDialogTheme = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int Theme_Dialog_Translucent = 2131886081;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
	}
}
#pragma warning restore 1591
