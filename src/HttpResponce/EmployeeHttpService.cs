/*
 * Wraps the server's employee, attendance, feedback, leave and lookup endpoints as typed async
 * calls built on HttpServiceBase. Read calls build a relative path with a query string, pass it to
 * GetAsync, and deserialize the returned JSON text with Newtonsoft into the return type. Save and
 * filter calls serialize a model to JSON, send it through PostAsync, require a success status and
 * exactly 200 OK, then deserialize the reply body. Every exception in a method is caught and
 * becomes null, or 0 for the int-returning save, so callers cannot tell a network error from a bad
 * status or unreadable JSON. GetExamTypeAsync and GetExamNameAsync call the Student controller;
 * all other methods call Employee.
 */
using VallaVik.Model;
using DrateDex.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Threading.Tasks;

namespace VallaVik.HttpResponce
{
    /// <summary>
    /// Each instance gets its own HttpClient from the base constructor, and the methods here keep
    /// no state of their own between calls.
    /// </summary>
    public class EmployeeHttpService : HttpServiceBase
    {
        public async Task<Employee> GetEmployeeDetailsAsync(int EmployeeId)
        {
            try
            {
                // Example: EmployeeId 42 gives Employee/EmployeeDetails?EmployeeId=42. GetAsync
                // already returns null for network errors and non-2xx statuses, and this check
                // turns that into a null result without parsing.
                var response = await GetAsync($"Employee/EmployeeDetails?EmployeeId={EmployeeId}");
                if (response != null)
                {
                    // The whole body is read as one Employee object; a JSON array or malformed
                    // text throws and is caught below.
                    return JsonConvert.DeserializeObject<Employee>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Every exception, JSON errors included, is discarded here, so the caller only
                // learns that no employee came back.
                return null;
            }
        }
        //Employee Attendance Count Details           
        public async Task<Attendance> GetEmployeeAttendanceAsync(int EmployeeId)
        {
            try
            {
                // Same GET-and-deserialize flow as GetEmployeeDetailsAsync, reading a single
                // Attendance object for the employee.
                var response = await GetAsync($"Employee/EmployeeAttendanceCountDetails?EmployeeId={EmployeeId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<Attendance>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Activities
        internal async Task<List<ActivityModel>> GetAsycActivities()
        {
            try
            {
                // Takes no arguments, so the server alone decides the list. Null means the request
                // or parsing failed, while a JSON [] gives an empty list.
                var response = await GetAsync($"Employee/GetActivities");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<ActivityModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Get Session
        public async Task<List<ADMSessionMaster>> GetSessionAsync()
        {
            try
            {
                // Entries come back as ADMSessionMaster items; null on any failure, an empty list
                // when the server sends [].
                var response = await GetAsync($"Employee/BindSession");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<ADMSessionMaster>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Load Teacher Feedback Form GetAll
        internal async Task<List<FeedbackFormModel>> LoadTeacherFeedbackFormGetAllAsync(int UserId, int TeacherId, int StudentFeedbackMasterId)
        {
            try
            {
                // UserId is sent under the key GivenByTeacherId. Example: 5, 9, 3 gives
                // GivenByTeacherId=5&TeacherId=9&StudentFeedbackMasterId=3.
                var response = await GetAsync($"Employee/LoadTeacherFeedbackFormGetAll?GivenByTeacherId={UserId}&TeacherId={TeacherId}&StudentFeedbackMasterId={StudentFeedbackMasterId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackFormModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Faculty List
        public async Task<List<EmployeeAll>> GetFacultyAsync()
        {
            try
            {
                // Loads every employee from AppEmployee_GetAll as EmployeeAll entries.
                var response = await GetAsync($"Employee/AppEmployee_GetAll");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<EmployeeAll>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Save Teacher Peer Feedback
        internal async Task<int> SaveTeacherWisePeerFeedbackAsync(FeedbackFormModel feedbackForm)
        {
            try
            {
                // The whole feedback model becomes the JSON body, using Newtonsoft's default
                // serialization of FeedbackFormModel.
                string jsonString = JsonConvert.SerializeObject(feedbackForm);
                var response = await PostAsync("Employee/SaveTeacherWisePeerFeedback", jsonString);
                // If PostAsync failed it returned null, so this line throws a
                // NullReferenceException that the catch turns into 0; a non-2xx status throws
                // HttpRequestException with the same result.
                response.EnsureSuccessStatusCode();
                // Only 200 gets past here; another 2xx such as 201 or 204 reaches this throw and
                // the method returns 0.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                // The body must be a JSON number, e.g. 17 gives 17. A real 0 from the server looks
                // the same to the caller as a failure.
                return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        //TeachersTPF
        internal async Task<List<Teacher>> GetLoadTeacherFeedbackTeachersAsync(int TeacherId, int GivenByTeacherId, int StudentFeedbackMasterId)
        {
            try
            {
                // Takes the same three ids as LoadTeacherFeedbackFormGetAllAsync, with the keys in
                // another order, and returns Teacher entries instead of form rows.
                var response = await GetAsync($"Employee/LoadTeacherFeedbackTeachersGetAll?TeacherId={TeacherId}&GivenByTeacherId={GivenByTeacherId}&StudentFeedbackMasterId={StudentFeedbackMasterId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Teacher>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //Student App Attendance Report
        internal async Task<List<StudentAttendanceListModel>> StudentAttendanceReport(StudentAttendanceListModel atsummary)
        {
            try
            {
                // atsummary acts as the filter: the full model is posted and the reply is read as
                // a list of the same type.
                string jsonString = JsonConvert.SerializeObject(atsummary);

                var response = await PostAsync("Employee/StudentAttendanceReport", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                // A 200 reply holding a JSON array gives the list; a malformed body throws and is
                // caught, giving null.
                return JsonConvert.DeserializeObject<List<StudentAttendanceListModel>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //LoadFeedbackMaster
        internal async Task<List<ADMFeedbacMaster>> GetLoadFeedbackMasterAsync(int sessionId, string feedbackFor, string feedbackName)
        {
            try
            {
                // feedbackFor and feedbackName are escaped so spaces and ampersands survive, e.g.
                // "A & B" becomes A%20%26%20B. A null string makes EscapeDataString throw, which
                // is caught and returns null.
                var response = await GetAsync($"Employee/LoadFeedbackMaster?SessionId={sessionId}&FeedbackFor={Uri.EscapeDataString(feedbackFor)}&FeedbackName={Uri.EscapeDataString(feedbackName)}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<ADMFeedbacMaster>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Loads teachers and staff from BindTeacherStaff; GetTeacherAllAsync calls BindTeacher and
        /// returns the same Teacher type.
        /// </summary>
        internal async Task<List<Teacher>> BindTeacherStaffAllAsync()
        {
            try
            {
                var response = await GetAsync($"Employee/BindTeacherStaff");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Teacher>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Faculty wise Class Attendance Report
        internal async Task<List<StudentAttendanceListModel>> AppStudentAttendance_FacultyWiseClassReport(StudentAttendanceListModel atsummary)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(atsummary);

                // Posts the same StudentAttendanceListModel filter shape as
                // StudentAttendanceReport but to the faculty-wise class report endpoint; the reply
                // is handled the same way.
                var response = await PostAsync("Employee/AppStudentAttendance_FacultyWiseClassReport", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<List<StudentAttendanceListModel>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Fetches one notice by id. The body must be a single JSON object, not an array, or
        /// deserialization throws and null is returned.
        /// </summary>
        internal async Task<NoticeModel> Notice_AppGetByNoticeIdForUserAsync(int noticeid)
        {
            try
            {
                var response = await GetAsync($"Employee/Notice_AppGetByNoticeIdForUser?NoticeId={noticeid}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<NoticeModel>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Employee Notice
        internal async Task<List<NoticeModel>> GetEmployeeNotice(int EmployeeId)
        {
            try
            {
                // Only EmployeeId is sent here; PostEmployeeNoticeAsync calls the same endpoint
                // and adds DepartmentId.
                var response = await GetAsync($"Employee/GetBillNoticeForEmployee?EmployeeId={EmployeeId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<NoticeModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Exam Type   BindExamType
        public async Task<List<ExamTypeModel>> GetExamTypeAsync(int ProgramId)
        {
            try
            {
                // Calls the Student controller, not Employee, filtering exam types by program id.
                var response = await GetAsync($"Student/LoadExamType?ProgramId={ProgramId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<ExamTypeModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Exam Name
        public async Task<List<ExamNameModel>> GetExamNameAsync(int ExamTypeId, int StudentId)
        {
            try
            {
                // Also on the Student controller; both ids go in the query, e.g. 4 and 120 give
                // ExamTypeId=4&StudentId=120.
                var response = await GetAsync($"Student/LoadExamName?ExamTypeId={ExamTypeId}&StudentId={StudentId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<ExamNameModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Program
        public async Task<List<Programme>> GetProgrammeAsync()
        {
            try
            {
                // Lookup with no arguments: null on failure, an empty list for an empty array.
                var response = await GetAsync($"Employee/BindProgramme");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Programme>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Stream
        public async Task<List<StreamModel>> GetStreamAsync()
        {
            try
            {
                // Lookup with no arguments, handled like GetProgrammeAsync.
                var response = await GetAsync($"Employee/BindStream");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<StreamModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Subject List
        public async Task<List<Subject>> GetSubjectlistAsync(string program, string year, string SemNo, string subjectType, int StreamId, int Session)
        {
            try
            {
                // The four string arguments go into the query unescaped, so they must not contain
                // & or #, which would split or cut the query. StreamId and Session are integers
                // and are always sent, even when 0.
                var response = await GetAsync($"Employee/BindSubject?program={program}&year={year}&SemNo={SemNo}&subjectType={subjectType}&StreamId={StreamId}&Session={Session}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Subject>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Subject List For summery
        public async Task<List<Subject>> GetSubjectlistforsummeryAsync(string program, string year, string SemNo, string subjectType)
        {
            try
            {
                // Calls the same BindSubject endpoint as GetSubjectlistAsync but leaves out
                // StreamId and Session.
                var response = await GetAsync($"Employee/BindSubject?program={program}&year={year}&SemNo={SemNo}&subjectType={subjectType}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Subject>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Section
        public async Task<List<Section>> GetSectionAsync(string SubTypeId)
        {
            try
            {
                // The argument SubTypeId is sent under the key SubjectType.
                var response = await GetAsync($"Employee/BindSection?SubjectType={SubTypeId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Section>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Section
        public async Task<List<Section>> BindSectionNew(int AdmissionSessionId, int YearId, string subjecttype)
        {
            try
            {
                // Filters by session and year ids as well as subject type; subjecttype goes into
                // the query as a raw string.
                var response = await GetAsync($"Employee/BindSectionNew?AdmissionSessionId={AdmissionSessionId}&YearId={YearId}&subjecttype={subjecttype}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Section>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Period
        public async Task<List<Period>> GetPeriodnAsync(int Programmeid)
        {
            try
            {
                // Periods are filtered by programme id only.
                var response = await GetAsync($"Employee/BindPeriod?Programmeid={Programmeid}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Period>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Paper
        public async Task<List<PaperModel>> GetPapernAsync(int Semester, int Session, int ProgrammeId, int yearid, string subjecttype)
        {
            try
            {
                // Five filters go in the query, e.g. Semester 2, Session 7, ProgrammeId 1, yearid
                // 1, subjecttype T gives
                // Semester=2&Session=7&ProgrammeId=1&yearid=1&subjecttype=T.
                var response = await GetAsync($"Employee/BindPaper?Semester={Semester}&Session={Session}&ProgrammeId={ProgrammeId}&yearid={yearid}&subjecttype={subjecttype}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<PaperModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Load Mapped Subject
        public async Task<SubjectEmployeeMapModel> GetMappedSubjectAsync(int EmpCode)
        {
            try
            {
                // Returns one SubjectEmployeeMapModel object keyed by EmpCode rather than a list.
                var response = await GetAsync($"Employee/LoadMappedSubject?EmpCode={EmpCode}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<SubjectEmployeeMapModel>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Teacher All
        public async Task<List<Teacher>> GetTeacherAllAsync()
        {
            try
            {
                var response = await GetAsync($"Employee/BindTeacher");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Teacher>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Attendance History
        internal async Task<List<Users>> EmployeeAttendanceTableDetails(int EmployeeId, string FromDate, string ToDate)
        {
            try
            {
                // FromDate and ToDate are passed on as given, so their format must match what the
                // server parses. The reply is read as a list of Users rows.
                var response = await GetAsync($"Employee/EmployeeAttendanceHistory?EmployeeId={EmployeeId}&FromDate={FromDate}&ToDate={ToDate}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<Users>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Load Student for Attendance
        internal async Task<List<StudentAttendanceListModel>> GetStudentListAsync(StudentAttendanceListModel data)
        {
            try
            {
                // The model carries the filters for choosing students, and the reply is a list of
                // the same model type.
                String jsonString = JsonConvert.SerializeObject(data);

                var response = await PostAsync("Employee/BindStudent", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<List<StudentAttendanceListModel>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Save Attendance
        public async Task<string> PostStudentAttendanceSubmitAsync(StudentAttendanceListModel attendance)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(attendance);
                // The body must be JSON, such as a quoted string; plain unquoted text fails to
                // parse and the method returns null.
                var response = await PostAsync("Employee/SaveStudentAttendance", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();

                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Save Attendance  App 
        public async Task<string> PostStudentAttendanceAppSubmitAsync(StudentAttendanceListModel attendance)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(attendance);
                // Same flow as PostStudentAttendanceSubmitAsync, posted to the FromApp save
                // endpoint.
                var response = await PostAsync("Employee/SaveStudentAttendanceFromApp", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Employee Notice
        public async Task<List<NoticeModel>> PostEmployeeNoticeAsync(int EmployeeId, int DepartmentId)
        {
            try
            {
                // Despite the Post prefix this is a GET; it adds DepartmentId to the query that
                // GetEmployeeNotice sends.
                var response = await GetAsync($"Employee/GetBillNoticeForEmployee?EmployeeId={EmployeeId}&DepartmentId={DepartmentId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<NoticeModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Employee List
        public async Task<List<EmployeeListModel>> GetEmployeeListAsync(EmployeeListModel filter)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(filter);

                // filter is posted whole, and the result comes back as a list of the same
                // EmployeeListModel type.
                var response = await PostAsync("Employee/GetAllEmployeeList", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<List<EmployeeListModel>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Employee Attendance Details
        internal async Task<AttendanceHistoryModel> EmployeeAttendanceDetails(int EmployeeId, string FromDate, string ToDate)
        {
            try
            {
                // Sends the same query as EmployeeAttendanceTableDetails to another endpoint and
                // returns one AttendanceHistoryModel object instead of a list.
                var response = await GetAsync($"Employee/EmployeeAttendanceDetails?EmployeeId={EmployeeId}&FromDate={FromDate}&ToDate={ToDate}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<AttendanceHistoryModel>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Load Leave Stock Balance
        public async Task<List<LeaveStockModel>> LoadStockBalanceAsync(int EmployeeId)
        {
            try
            {
                // Returns the employee's leave balances as LeaveStockModel entries.
                var response = await GetAsync($"Employee/LoadStockBalance?EmployeeId={EmployeeId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<LeaveStockModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Load Leave Type
        public async Task<List<LeaveStockModel>> LoadLeaveTypeAsync(int EmployeeId)
        {
            try
            {
                // Leave types for the employee are also read into LeaveStockModel entries.
                var response = await GetAsync($"Employee/LoadLeaveType?EmployeeId={EmployeeId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<LeaveStockModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Stock Balance DataTable
        public async Task<DataTable> LoadStockBalanceDataTableAsync(int EmployeeId)
        {
            try
            {
                // Newtonsoft's DataTable conversion expects a JSON array of row objects; other
                // shapes throw and end in null.
                var response = await GetAsync($"Employee/LoadStockBalanceDataTable?EmployeeId={EmployeeId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<DataTable>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Save Leave
        public async Task<string> SaveLeaveApplyAsync(Leave leave)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(leave);
                // Posts the Leave model; the reply must be JSON text, parsed to a string as in the
                // other save methods.
                var response = await PostAsync("Employee/SaveLeaveApply", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Save Employee Attendance
        public async Task<string> SaveEmployeeAttendanceAsync(EmployeeAttendance attendance)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(attendance);
                // Same post-and-parse flow, for an EmployeeAttendance record.
                var response = await PostAsync("Employee/SaveEmployeeAttendance", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Get Leave history
        public async Task<List<LeaveHistoryModel>> LoadLeaveHistory(int EmployeeId, string _FromDate, string _ToDate)
        {
            try
            {
                // The query keys _FromDate and _ToDate keep their leading underscores, and the
                // date strings are not escaped.
                var response = await GetAsync($"Employee/LoadLeaveHistory?EmployeeId={EmployeeId}&_FromDate={_FromDate}&_ToDate={_ToDate}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<LeaveHistoryModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Get Leave Request
        public async Task<List<LeaveHistoryModel>> LoadLeaveRequests(int EmployeeId, string _FromDate, string _ToDate)
        {
            try
            {
                // Takes the same arguments and returns the same type as LoadLeaveHistory, but
                // calls LoadLeaveRequests.
                var response = await GetAsync($"Employee/LoadLeaveRequests?EmployeeId={EmployeeId}&_FromDate={_FromDate}&_ToDate={_ToDate}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<LeaveHistoryModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Leave Satus
        public async Task<List<LeaveStatusModel>> LoadLeaveTypeStatus()
        {
            try
            {
                // Lookup with no arguments for leave statuses.
                var response = await GetAsync($"Employee/LoadLeaveStatus");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<List<LeaveStatusModel>>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Bind Basic
        public async Task<Employee> LoadEmpBasicInformation(int EmployeeId, int LeaveId)
        {
            try
            {
                // Returns an Employee object like GetEmployeeDetailsAsync, but the query also
                // carries LeaveId.
                var response = await GetAsync($"Employee/LoadEmpBasicInformation?EmployeeId={EmployeeId}&LeaveId={LeaveId}");
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<Employee>(response);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //Save Leave Director Approve
        public async Task<string> SaveLeaveDirectorApproveAsync(Leave leave)
        {
            try
            {
                string jsonString = JsonConvert.SerializeObject(leave);
                // The method name says director but the path is SaveManagerLeaveApprove. It posts
                // the Leave model and returns the parsed reply string, or null on any failure.
                var response = await PostAsync("Employee/SaveManagerLeaveApprove", jsonString);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception();
                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
