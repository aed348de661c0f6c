/*
 * Client for the login and account endpoints. Every method serializes its argument to JSON with
 * Newtonsoft, posts it to a relative path through the inherited PostAsync, checks the status and
 * deserializes the body into the return type. All failures, whether from transport, status or
 * parsing, are caught inside. Most methods then return null, while SentOTPorMailAync returns a new
 * OTPModel with the exception message in returnMsg. Callers therefore test the result rather than
 * catch exceptions.
 */
using VallaVik.Model;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace VallaVik.HttpResponce
{
    public class LoginHttpService : HttpServiceBase
    {
        /// <summary>
        /// Sends the device registration and returns the server's reply. The body is parsed as a
        /// JSON string, so a quoted string literal is expected; unquoted text throws inside the try
        /// and yields null.
        /// </summary>
        internal async Task<string> RegisterDevice(Users vm)
        {
            try
            {
                string json = JsonConvert.SerializeObject(vm);
                var response = await PostAsync("Student/SubmitDeviceId", json);
                // EnsureSuccessStatusCode throws for any status outside 200–299. The check below
                // then narrows success to exactly 200, so a 201 or 204 also ends in the catch.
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
        /// Returns the Users object the server sends back. A null result can mean a rejected
        /// request, a non-200 reply, an unparsable body or a body of JSON null, and the caller
        /// cannot tell these cases apart.
        /// </summary>
        internal async Task<Users> LoginAsync(Users users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("StudentNew/Login", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<Users>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {

                return null;
            }
            
        }

        /// <summary>
        /// Same request and response handling as LoginAsync, posting to the OTP student login path
        /// instead.
        /// </summary>
        internal async Task<Users> OTPLoginAsync(Users users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("StudentNew/OTPStudentLogin", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<Users>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                return null;
            }

        }


        /// <summary>
        /// Sends a Users payload but deserializes the reply as Employee, so the request and
        /// response shapes differ; the result is null on any failure.
        /// </summary>
        internal async Task<Employee> EmployeeLoginAsync(Users users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("Employee/EmployeeLogin", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<Employee>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {

                return null;
            }

        }
        /// <summary>
        /// OTP counterpart of EmployeeLoginAsync, with the same Users-in, Employee-out shape and
        /// the same null-on-failure contract.
        /// </summary>
        internal async Task<Employee> EmployeeOTPLoginAsync(Users users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("Employee/EmployeeOTPLogin", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<Employee>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {

                return null;
            }

        }
        /// <summary>
        /// Takes an Employee as the payload. The reply must be a JSON string literal, and any
        /// failure returns null.
        /// </summary>
        internal async Task<string> ChangePasswordAsync(Employee users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("Student/ChangePassword", json);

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
        /// Unlike the other methods, the catch here returns an OTPModel whose only set field is
        /// returnMsg, holding the exception text. A non-null result therefore does not mean
        /// success, and callers must inspect returnMsg.
        /// </summary>
        internal async Task<OTPModel> SentOTPorMailAync(OTPModel users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("Student/SendOTPorMail", json);

                response.EnsureSuccessStatusCode();
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception();
                }
                return JsonConvert.DeserializeObject<OTPModel>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                OTPModel ot = new OTPModel()
                {
                    returnMsg = ex.Message,
                };
                return ot;
            }

        }
        /// <summary>
        /// Posts an OTPModel to the change-after-forget path and returns the server's JSON string
        /// reply, or null on any failure, including a non-200 status.
        /// </summary>
        internal async Task<string> ChangePassAfterForgetAsync(OTPModel users)
        {
            try
            {
                string json = JsonConvert.SerializeObject(users);

                var response = await PostAsync("Student/ChangePassAfterForget", json);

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
    }
}
