#pragma warning disable 1591

namespace VallaVik {
	public partial class Resource {
		
		public partial class Id {
			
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
	}
}
#pragma warning restore 1591
