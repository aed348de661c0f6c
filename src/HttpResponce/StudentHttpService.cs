/*
 * Client for the student-side endpoints: attendance, fees, exam marks, downloads, notices, about
 * information and feedback. Read operations build a relative URL with string.Format, fetch it
 * through the inherited GetAsync (which returns the body as a string) and deserialize it into the
 * declared model; a null body returns null without parsing. Write operations serialize a model to
 * JSON, post it with PostAsync, require status 200 and deserialize the reply. Every method catches
 * all exceptions and returns null, or 0 for the two int-returning saves.
 */
using Android.OS;
using VallaVik.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VallaVik.HttpResponce
{
    class StudentHttpService : HttpServiceBase
    {
        /// <summary>
        /// attendancedate is inserted into the query exactly as the caller passes it, so the caller
        /// decides the date format the server receives. For example, studentid 12 produces
        /// StudentNew/StudentAttendance?studentid=12&amp;attendancedate= followed by that text.
        /// </summary>
        public async Task<List<StudentAttendance>> GetAttendancelistAsync(int studentid, string attendancedate)
        {

            try
            {
                var url = string.Format("StudentNew/StudentAttendance?studentid={0}&attendancedate={1}", studentid, attendancedate);
                var responce = await GetAsync(url);
                // A null body short-circuits to null. A body that isn't a JSON array of
                // StudentAttendance throws in DeserializeObject, and the catch turns that into
                // null.
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<StudentAttendance>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Fee details for one student. An empty JSON array comes back as an empty list rather than
        /// null, which lets callers tell "no fees" apart from a failed call.
        /// </summary>
        public async Task<List<StudentBillDetails>> GetFeeslistAsync(int studentid)
        {

            try
            {
                var url = string.Format("StudentNew/StudentFeesDetails?studentid={0}", studentid);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<StudentBillDetails>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Uses StudentBillDetails as its result type, the same model as GetFeeslistAsync and
        /// GetBilllistAsync.
        /// </summary>
        public async Task<List<StudentBillDetails>> GetAddMissionFeeslistAsync(int StudentId,int SessionId,int Programmid)
        {

            try
            {
                // The placeholders follow the query order, not the parameter order. StudentId 5,
                // SessionId 2 and Programmid 7 give ...?SessionId=2&ProgrammeId=7&StudentId=5.
                var url = string.Format("StudentNew/usp_ADMApplicationMaster_GetAppliedCourse_ByStudentId?SessionId={0}&ProgrammeId={1}&StudentId={2}", SessionId, Programmid, StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<StudentBillDetails>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns a single StudentAttendanceListModel, not a list, so the reply must be a JSON
        /// object; a JSON array here fails to deserialize and yields null. StudentAttendanceReport
        /// sends the same four values to a different path and expects a list.
        /// </summary>
        internal async Task<StudentAttendanceListModel> usp_StudentAttendance_SubjectWiseSummaryReport(int StudentId, int sessionId, int YearId, int SemId)
        {
            try
            {
                var url = string.Format("Student/usp_StudentAttendance_SubjectWiseSummaryReport?StudentId={0}&SessionId={1}&YearId={2}&SemId={3}", StudentId, sessionId, YearId,SemId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<StudentAttendanceListModel>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Semester-wise report that needs only the student and semester ids. Like the subject-wise
        /// report, it expects one JSON object.
        /// </summary>
        internal async Task<StudentAttendanceListModel> usp_StudentAttendanceReport_SemWise(int StudentId, int SemId)
        {
            try
            {
                var url = string.Format("Student/usp_StudentAttendanceReport_SemWise?StudentId={0}&SemId={1}", StudentId, SemId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<StudentAttendanceListModel>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns ExamNameModel entries for a student. GetExamMarkslistAsync separately takes an
        /// ExamNameId alongside the student id.
        /// </summary>
        internal async Task<List<ExamNameModel>> usp_StudentMarksUpdate_UGBCA_ForStudent(int StudentId)
        {
            try
            {
                var url = string.Format("StudentNew/usp_StudentMarksUpdate_UGBCA_ForStudent?StudentId={0}", StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<ExamNameModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up one SemesterMaster by id. A body of JSON null also deserializes to null, so
        /// that case looks the same as a failure.
        /// </summary>
        internal async Task<SemesterMaster> SemesterGetAllBy_SemId(int SemId)
        {
            try
            {
                var url = string.Format("Student/SemesterGetAllBy_SemId?SemId={0}", SemId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<SemesterMaster>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Download entries filtered by the integer user type the caller passes.
        /// </summary>
        internal async Task<List<DownloadManagerModel>> GetDownloadListAsync(int userType)
        {
            try
            {
                var url = string.Format("Student/App_DownloadMaster_GetByUserType?UserType={0}", userType);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<DownloadManagerModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Keyed by student code text rather than a numeric id, yet it deserializes into
        /// DownloadManagerModel, the same type as GetDownloadListAsync.
        /// </summary>
        internal async Task<List<DownloadManagerModel>> Getusp_StudentPassout_GetAllAsync(string StudentCode)
        {
            try
            {
                var url = string.Format("Student/usp_StudentPassout_GetAll?StudentCode={0}", StudentCode);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<DownloadManagerModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Answers for one feedback question, as GeneralFeedbackModel entries. This is the same
        /// type that LoadGeneralFeedbackForm returns and SaveGeneralFeedback posts.
        /// </summary>
        public async Task<List<GeneralFeedbackModel>> FeedbackAnswer_GetAll(int FeedbackQuestionId)
        {
            try
            {
                var url = string.Format("Student/FeedbackAnswer_GetAll?FeedbackQuestionId={0}", FeedbackQuestionId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                 
                    return JsonConvert.DeserializeObject<List<GeneralFeedbackModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Returns the completion status of one feedback registration as a string. The body must be
        /// a JSON string literal, so plain unquoted text ends in the catch and yields null.
        /// </summary>
        public async Task<string> StudentFeedBackCompleteStatus(int StudentFeedbackRegistrationId_FK)
        {
            try
            {
                var url = string.Format("Student/StudentFeedBackCompleteStatus?StudentFeedbackRegistrationId_FK={0}", StudentFeedbackRegistrationId_FK);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<string>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Results looked up by student code, returned as ExamMarksModel like
        /// GetExamMarkslistAsync, which instead takes a numeric id and an exam name id.
        /// </summary>
        internal async Task<List<ExamMarksModel>> GetStudentResultAsync(string StudentCode)
        {
            try
            {
                var url = string.Format("Student/usp_App_StudentMarksShow_UGBCA?StudentCode={0}", StudentCode);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<ExamMarksModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the same four query values as usp_StudentAttendance_SubjectWiseSummaryReport but
        /// uses a different path and returns a list, so the reply must be a JSON array.
        /// </summary>
        public async Task<List<StudentAttendanceListModel>> StudentAttendanceReport(int StudentId, int sessionId, int YearId, int SemId)
        {
            try
            {
                var url = string.Format("Student/StudentAttendanceReport?StudentId={0}&SessionId={1}&YearId={2}&SemId={3}", StudentId, sessionId, YearId, SemId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<StudentAttendanceListModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public async Task<List<AboutUs>> GetAboutUs()
        {
            try
            {
                // With no format arguments, string.Format here just yields the fixed path.
                var url = string.Format("Student/AboutUs");
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<AboutUs>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Bill lines for one FeeBillId, whereas GetFeeslistAsync is keyed by student.
        /// </summary>
        public async Task<List<StudentBillDetails>> GetBilllistAsync(int FeeBillId)
        {

            try
            {
                var url = string.Format("StudentNew/GetBillDetailsForStudent?FeeBillId={0}", FeeBillId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<StudentBillDetails>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts the feedback and reads the body as a JSON string. Any status other than 200, even
        /// another 2xx, ends in the catch and returns null.
        /// </summary>
        internal async Task<string> SaveFeedBackAsync(Users feedback)
        {
            try
            {
                string json = JsonConvert.SerializeObject(feedback);

                var response = await PostAsync("StudentNew/FeedBackSave", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {

                return null;
            }
        }
        /// <summary>
        /// Returns the FeesPayment the server sends back, not the object passed in, so any fields
        /// the server fills exist only on the returned value. Null means the post or the parsing of
        /// its reply threw.
        /// </summary>
        public async Task<FeesPayment> PaymentOnlineasync(FeesPayment payment)
        {
            try
            {
                string json = JsonConvert.SerializeObject(payment);

                var response = await PostAsync("StudentNew/PaymentOnline", json);
                
                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<FeesPayment>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {

                return null;
            }
        }
        /// <summary>
        /// Notices keyed by both student id and course id.
        /// </summary>
        public async Task<List<NoticeModel>> GetStudentNoticeAsync(int StudentId, int CourseId)
        {

            try
            {
                var url = string.Format("Student/GetBillNoticeForStudent?StudentId={0}&CourseId={1}", StudentId, CourseId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<NoticeModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Sends the whole summary model as a JSON POST body instead of query parameters. The reply
        /// must be a JSON array of AtSummeryModel, or the method returns null.
        /// </summary>
        public async Task<List<AtSummeryModel>> GetatSummaryAsync(StudentAttendanceSummaryModel summary)
        {

            try
            {
                string json = JsonConvert.SerializeObject(summary);

                var response = await PostAsync("Student/GetStudentWiseSummaryReport", json);

                response.EnsureSuccessStatusCode();

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<List<AtSummeryModel>>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Marks for one exam of one student; the URL carries both ids in the order given.
        /// </summary>
        public async Task<List<ExamMarksModel>> GetExamMarkslistAsync(int studentid, int ExamNameId)
        {

            try
            {
                var url = string.Format("Student/LoadExamMarks?studentid={0}&ExamNameId={1}", studentid, ExamNameId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<ExamMarksModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts the marks entry and returns the server's JSON string reply, or null on any
        /// failure, including a non-200 status.
        /// </summary>
        public async Task<string> SubmitExamMarksEntry(ExamMarksDetails marks)
        {
            try
            {
                string json = JsonConvert.SerializeObject(marks);

                var response = await PostAsync("Student/SubmitMarks", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Feedback list for a student, read from Student/LoadFeedbackList.
        /// </summary>
        public async Task<List<FeedbackListModel>> LoadFeedbackList(int StudentId)
        {

            try
            {
                var url = string.Format("Student/LoadFeedbackList?StudentId={0}", StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackListModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Sends exactly the same request as LoadFeedbackList, so for a given StudentId both
        /// methods parse the same reply into the same type.
        /// </summary>
        public async Task<List<FeedbackListModel>> LoadStuFeedbackList(int StudentId)
        {

            try
            {
                var url = string.Format("Student/LoadFeedbackList?StudentId={0}", StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackListModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Also requests Student/LoadFeedbackList, with the same query as LoadFeedbackList and
        /// LoadStuFeedbackList. The history method below uses its own path.
        /// </summary>
        public async Task<List<FeedbackListModel>> usp_StudentFeedbackCurrent_GetAllForStudentPortal(int StudentId)
        {

            try
            {
                var url = string.Format("Student/LoadFeedbackList?StudentId={0}", StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackListModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// History list for a student, from a path of its own that is distinct from
        /// LoadFeedbackList.
        /// </summary>
        public async Task<List<FeedbackListModel>> usp_StudentFeedbackHistory_GetAllForStudentPortal(int StudentId)
        {

            try
            {
                var url = string.Format("Student/usp_StudentFeedbackHistory_GetAllForStudentPortal?StudentId={0}", StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackListModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Teachers linked to one feedback registration. LoadFeedbackForm and
        /// LoadGeneralFeedbackForm take the same registration id as their first value.
        /// </summary>
        public async Task<List<FeedbackTeachersModel>> LoadFeedbackTeachers(int StudentFeedbackRegistrationId)
        {

            try
            {
                var url = string.Format("Student/LoadFeedbackTeachers?StudentFeedbackRegistrationId={0}", StudentFeedbackRegistrationId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackTeachersModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public async Task<List<FeedbackFormModel>> LoadFeedbackForm(int StudentFeedbackRegistrationId, int TeacherId, int QuestionCategoryId, int StudentFeedbackMasterId)
        {

            try
            {
                // The four ids fill the query in signature order. For example, registration 3,
                // teacher 8, category 1 and master 2 give
                // ...?StudentFeedbackRegistrationId=3&TeacherId=8&QuestionCategoryId=1&StudentFeedbackMasterId=2.
                var url = string.Format("Student/LoadFeedbackForm?StudentFeedbackRegistrationId={0}&TeacherId={1}&QuestionCategoryId={2}&StudentFeedbackMasterId={3}", StudentFeedbackRegistrationId, TeacherId, QuestionCategoryId, StudentFeedbackMasterId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<FeedbackFormModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the same four ids as LoadFeedbackForm but sends them to the general feedback path
        /// and deserializes into GeneralFeedbackModel.
        /// </summary>
        public async Task<List<GeneralFeedbackModel>> LoadGeneralFeedbackForm(int StudentFeedbackRegistrationId, int TeacherId, int QuestionCategoryId, int StudentFeedbackMasterId)
        {

            try
            {
                var url = string.Format("Student/GeneralFeedbackFormGetAll?StudentFeedbackRegistrationId={0}&TeacherId={1}&QuestionCategoryId={2}&StudentFeedbackMasterId={3}", StudentFeedbackRegistrationId, TeacherId, QuestionCategoryId, StudentFeedbackMasterId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<GeneralFeedbackModel>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The reply body must be a JSON number; a body of 12 returns 12. Any failure returns 0, so
        /// a server reply of 0 and a failed save look the same to the caller.
        /// </summary>
        public async Task<int> SaveTeacherWiseFeedback(FeedbackFormModel feedbackForm)
        {
            try
            {
                string json = JsonConvert.SerializeObject(feedbackForm);

                var response = await PostAsync("Student/SaveTeacherWiseFeedback", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Same int contract as SaveTeacherWiseFeedback, with 0 on any failure, but for a
        /// GeneralFeedbackModel posted to its own path.
        /// </summary>
        public async Task<int> SaveGeneralFeedback(GeneralFeedbackModel feedbackForm)
        {
            try
            {
                string json = JsonConvert.SerializeObject(feedbackForm);

                var response = await PostAsync("Student/SaveGeneralFeedback", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Subjects for one application, session and student; the three ids fill the query in
        /// signature order.
        /// </summary>
        public async Task<List<SubjectMain>> StudentSubjectsGetAll(int Applicationid, int SessionId,int StudentId)
         {

            try
            {
                var url = string.Format("StudentNew/StudentSubjectsGetAll?Applicationid={0}&SessionId={1}&StudentId={2}", Applicationid, SessionId, StudentId);
                var responce = await GetAsync(url);
                if (responce != null)
                {
                    return JsonConvert.DeserializeObject<List<SubjectMain>>(responce);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }

}
