/*
 * Internal user profile record that gathers a student's admission, personal, family, address and
 * prior-exam data, together with login, device, user-type and attendance fields. Lookup ids sit
 * beside display names, and AttendanceHistory nests further Users records, so one instance can
 * hold a profile and a list of attendance rows. Dates are mixed: some are DateTime, others plain
 * strings.
 */
using System;
using System.Collections.Generic;

namespace VallaVik.Model
{
    /// <summary>
    /// Internal, so only code in the same assembly can use this type directly.
    /// </summary>
    class Users
    {
        public int StudentId { get; set; }
        public string StudentName { get; set; }
        public string FeedbackDescription { get; set; }
        public string FeedbackType { get; set; }
        public int AdmissionSessionId { get; set; }
        public int SessionId { get; set; }
        public int CourseId { get; set; }
        /// <summary>
        /// ProgrammeId is an int, while ProgramId further down is a separate string property.
        /// </summary>
        public int ProgrammeId { get; set; }
        public string StudentCode { get; set; }
        public string Password { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// Subject names are paired with the numeric ids further down; nothing here links each name
        /// to its id.
        /// </summary>
        public string FirstSubjectName { get; set; }
        public string SecondSubjectName { get; set; }
        public string ThirdSubjectName { get; set; }
        public string CompulsorySubjectName { get; set; }
        public int ApplicantId { get; set; }
        public string RegistrationNo { get; set; }
        public string UniversityRollNo { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public int SerialNo { get; set; }
        public int SectionId { get; set; }
        public int CurrentYear { get; set; }
        public int CurrentSemester { get; set; }
        public int FirstPassSubjectId { get; set; }
        public int SecondPassSubjectId { get; set; }
        public int ThirdPassSubjectId { get; set; }
        public int CompulsorySubjectId { get; set; }
        public int CompanyId { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Unset DateTime members such as AdmissionDate, IdCardIssueDate and DOB stay at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime AdmissionDate { get; set; }
        public bool IsAdmissionCancelled { get; set; }
        public DateTime IdCardIssueDate { get; set; }

        public bool IsProfileUpdated { get; set; }
        public int LastUpdatedBy { get; set; }
        public string FullName { get; set; }
        public string SessionName { get; set; }
        public string CourseName { get; set; }
        public string MobileNo { get; set; }
        public string ProgramId { get; set; }
        public DateTime DOB { get; set; }
        public string Gender { get; set; }
        public int BloodGroupId { get; set; }
        public bool IsPhysicallyChallenged { get; set; }
        public int DisabilityCategoryId { get; set; }
        public string MaritalStatus { get; set; }
        public string Nationality { get; set; }
        public int CategoryId { get; set; }
        public int ReligionId { get; set; }
        public bool IsMinorityReligion { get; set; }
        /// <summary>
        /// Income is a decimal, so amounts keep exact fractional values.
        /// </summary>
        public decimal AnnualFamilyIncome { get; set; }
        public string Email { get; set; }
        public string AadhaarNo { get; set; }
        public bool IsBelowPovertyLine { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public int FatherOccupationId { get; set; }
        public int MotherOccupationId { get; set; }
        public int FatherQualificationId { get; set; }
        public int MotherQualificationId { get; set; }
        public string FatherMobileNo { get; set; }
        public string MotherMobileNo { get; set; }
        public string GuardianName { get; set; }
        public int GuardianOccupationId { get; set; }
        public string RelationWithGuardian { get; set; }
        /// <summary>
        /// Present and permanent addresses are parallel sets of fields; filling one does not fill
        /// the other.
        /// </summary>
        public string PresentAddressVillage { get; set; }
        public string PresentAddressStreet { get; set; }
        public string PresentAddressPO { get; set; }
        public string PresentAddressPS { get; set; }
        public string PresentAddressDistrict { get; set; }
        public string PresentAddressBlock { get; set; }
        public string PresentAddressPin { get; set; }
        public int PresentAddressCountryId { get; set; }
        public int PresentAddressStateId { get; set; }
        public string PermanentAddressVillage { get; set; }
        public string PermanentAddressStreet { get; set; }
        public string PermanentAddressPO { get; set; }
        public string PermanentAddressPS { get; set; }
        public string PermanentAddressDistrict { get; set; }
        public string PermanentAddressBlock { get; set; }
        public string PermanentAddressPin { get; set; }
        public int PermanentAddressCountryId { get; set; }
        public int PermanentAddressStateId { get; set; }
        public string ResidenceType { get; set; }
        public bool IsHostelRequired { get; set; }
        public string CollegeDistance { get; set; }
        /// <summary>
        /// Marks and full marks are ints, and the percentage is a separate decimal, so 450 of 500
        /// yields 90 only if a caller sets it.
        /// </summary>
        public int ClassXBoardId { get; set; }
        public int ClassXMarksObtained { get; set; }
        public int ClassXFullMarks { get; set; }
        public decimal ClassXMarksPercentage { get; set; }
        /// <summary>
        /// The Class XII passing year is a string, like the graduation passing year.
        /// </summary>
        public string ClassXIIPassingYear { get; set; }
        public int ClassXIIBoardId { get; set; }
        public string ClassXIIRollNo { get; set; }
        public string ClassXIIStream { get; set; }
        public string ClassXIIExamMode { get; set; }
        public string ClassXIISchoolName { get; set; }
        public int ClassXIIMarksObtained { get; set; }
        public int ClassXIIFullMarks { get; set; }
        public decimal ClassXIIMarksPercentage { get; set; }
        public string GraduationPassingYear { get; set; }
        public int GraduationMarksObtained { get; set; }
        public int GraduationFullMarks { get; set; }
        public decimal GraduationMarksPercentage { get; set; }
        public string GraduationUniversity { get; set; }
        public string GraduationRegistrationNo { get; set; }
        public string GraduationSessionName { get; set; }
        public string OtherGraduationUniversity { get; set; }
        /// <summary>
        /// Photo and signature are strings, and both sets of marks are held as XML text.
        /// </summary>
        public string StudentPhoto { get; set; }
        public string StudentSignature { get; set; }
        public string SecondaryMarksXml { get; set; }
        public string HSMarksXml { get; set; }
        /// <summary>
        /// Device, user type, user id and version code sit beside the student fields.
        /// </summary>
        public string DeviceId { get; set; }
        public string UserType { get; set; }
        public int UserId { get; set; }
        public int versioncode { get; set; }
        public int EmployeeId { get; set; }
        public int AttendanceId { get; set; }
        /// <summary>
        /// These dates are strings, unlike AdmissionDate and DOB, so their format is whatever the
        /// producer writes.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string AttendanceDate { get; set; }

        /// <summary>
        /// Check-in, check-out and spent time are strings, so nothing here derives SpendTime from
        /// the other two.
        /// </summary>
        public string AttCheckInTime { get; set; }
        public string AttCheckOutTime { get; set; }
        public string SpendTime { get; set; }
        /// <summary>
        /// Null until assigned; each entry is itself a Users record.
        /// </summary>
        public List<Users> AttendanceHistory { get; set; }


    }
}
