// Stand-in for the college's web API: the console start.
//   dotnet run --project stubs/CollegeApi -- --urls http://127.0.0.1:5080
// Then point the phone at it with COLLEGE_API=http://127.0.0.1:5080.
using CollegeApi;

var i = Array.IndexOf(args, "--urls");
var url = i >= 0 && i + 1 < args.Length ? args[i + 1]
    : Environment.GetEnvironmentVariable("ASPNETCORE_URLS") ?? "http://127.0.0.1:5080";
using var server = ApiServer.Start(url.Split(';')[0]);
Console.WriteLine($"College API stand-in listening on {server.Url} (Ctrl+C to stop)");
server.WaitForShutdown();
