// Stand-in for the college's web API: sign-in, OTP, password and device endpoints (the app's LoginHttpService).
using System.Security.Cryptography;

namespace CollegeApi;

public static class LoginApi
{
    public static void Map(WebApplication app, Store s)
    {
        // The app sends the typed user code in Users.Email; wrong code or password -> 401, which the app reads as null.
        app.Post(s, "StudentNew/Login", b =>
        {
            var st = s.FindStudent(b.S("Email"));
            return st != null && st.Password == b.S("Password") ? StudentApi.Profile(s, st) : Http.Denied;
        });
        app.Post(s, "Employee/EmployeeLogin", b =>
        {
            var e = s.FindStaff(b.S("Email"));
            return e != null && e.Password == b.S("Password") ? EmployeeApi.Profile(e) : Http.Denied;
        });
        // OTP logins: the OTP is checked on the phone; the server only wants one issued to that user in the last 30 minutes.
        app.Post(s, "StudentNew/OTPStudentLogin", b =>
        {
            var st = s.FindStudent(b.S("Email"));
            return st != null && RecentOtp(s, "Student", st.StudentId) ? StudentApi.Profile(s, st) : Http.Denied;
        });
        app.Post(s, "Employee/EmployeeOTPLogin", b =>
        {
            var e = s.FindStaff(b.S("Email"));
            return e != null && RecentOtp(s, "Employee", e.EmployeeId) ? EmployeeApi.Profile(e) : Http.Denied;
        });
        app.Post(s, "Student/SendOTPorMail", b =>
        {
            var type = IsStudent(b.S("UserType")) ? "Student" : "Employee";
            var (id, mobile, email) = type == "Student"
                ? s.FindStudent(b.S("userCode")) is { } st ? (st.StudentId, st.MobileNo, st.Email) : (0, null, null)
                : s.FindStaff(b.S("userCode")) is { } e ? (e.EmployeeId, e.MobileNo, e.Email) : (0, null, null);
            if (id == 0) return Http.Missing;
            var code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
            s.Otps.Add(new Otp { UserType = type, UserId = id, Code = code, CreatedOn = DateTime.Now });
            s.Log($"SMS to {mobile} / mail to {email}: Your VallaVik OTP is {code} ({type} {b.S("userCode")}, id {id})");
            return new { UserId = id, userCode = b.S("userCode"), UserType = type, Email = email ?? "", SendMsg = true, SendMail = true, returnMsg = code };
        });
        // Password change while logged in: Employee{UserType, Password, EmployeeId (= StudentId for students)}.
        app.Post(s, "Student/ChangePassword", b =>
        {
            var pw = b.S("Password");
            if (string.IsNullOrEmpty(pw)) return "Password cannot be empty";
            return SetPassword(s, b.S("UserType"), b.I("EmployeeId"), null, pw) ? "Password has been changed successfully" : "User not found";
        });
        // After a forgotten password: only this exact reply returns the app to the login screen.
        app.Post(s, "Student/ChangePassAfterForget", b =>
        {
            var pw = b.S("Password");
            if (string.IsNullOrEmpty(pw)) return "Password cannot be empty";
            return SetPassword(s, b.S("UserType"), b.I("UserId"), b.S("userCode"), pw) ? "Password has been updated" : "User not found";
        });
        app.Post(s, "Student/SubmitDeviceId", b =>
        {
            int id = b.I("UserId");
            if (IsStudent(b.S("UserType"))) { if (s.Student(id) is { } st) st.DeviceId = b.S("DeviceId") ?? ""; }
            else if (s.Employee(id) is { } e) e.DeviceId = b.S("DeviceId") ?? "";
            return "Success";
        });
    }

    static bool IsStudent(string userType) => Store.Same(userType, "Student");
    static bool RecentOtp(Store s, string type, int id) => s.Otps.Any(o => o.UserType == type && o.UserId == id && o.CreatedOn > DateTime.Now.AddMinutes(-30));

    static bool SetPassword(Store s, string userType, int id, string code, string pw)
    {
        if (IsStudent(userType))
        {
            var st = s.Student(id) ?? s.FindStudent(code);
            if (st == null) return false;
            st.Password = pw; return true;
        }
        var e = s.Employee(id) ?? s.FindStaff(code);
        if (e == null) return false;
        e.Password = pw; return true;
    }
}
