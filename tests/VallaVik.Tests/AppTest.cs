using System;
using AndroidStub;
using CollegeApi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VallaVik.Tests
{
    /// <summary>
    /// Each test gets a fresh college API on a free port and a new phone that starts the app from
    /// its launcher, pointed at that API; the test drives it with the phone's commands.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly ApiServer Api;
        protected readonly Phone Phone;

        protected AppTest()
        {
            ApiServer.LogRequests = false;
            Api = ApiServer.Start();
            Environment.SetEnvironmentVariable("COLLEGE_API", Api.Url);
            Phone = new Phone(typeof(MainActivity).Assembly);
        }

        /// <summary>Runs the commands in order and returns the screen after the last.</summary>
        protected string Run(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
                screen = Phone.Run(command);
            return screen;
        }

        protected string LogIn(string userType, string code, string password)
        {
            return Run("type txtCode " + code, "type txtPassword " + password, "tap " + userType, "tap btnLogin");
        }

        protected string LogInStudent(string code, string password) => LogIn("radio_Student", code, password);

        protected string LogInEmployee(string code, string password) => LogIn("radio_Employee", code, password);

        public void Dispose()
        {
            Phone.Dispose();
            Api.Dispose();
        }
    }
}
