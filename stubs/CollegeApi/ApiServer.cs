// Stand-in for the college's web API: starts and stops the server in-process (tests) or from Program.cs,
// and holds the small helpers every endpoint uses (query values, request bodies, JSON replies).
using System.Globalization;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace CollegeApi;

/// <summary>One running stand-in with its own fresh copy of the seed.</summary>
public sealed class ApiServer : IDisposable
{
    WebApplication app;
    /// <summary>The origin it listens on, e.g. http://127.0.0.1:43121 (point COLLEGE_API at it).</summary>
    public string Url { get; private set; }
    /// <summary>The in-memory data; lock on it while reading during live requests.</summary>
    public Store Data { get; private set; }
    /// <summary>Log one line per request (set false before Start to keep test output short; the OTP line is always logged).</summary>
    public static bool LogRequests { get; set; } = true;

    /// <summary>Loads a fresh seed, listens on the given URL (port 0 = a free port) and returns once listening.</summary>
    public static ApiServer Start(string url = "http://127.0.0.1:0")
    {
        var b = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        b.WebHost.UseUrls(url);
        b.Logging.ClearProviders();
        b.Logging.AddSimpleConsole(o => o.SingleLine = true);
        b.Logging.SetMinimumLevel(LogLevel.Warning);
        b.Logging.AddFilter("CollegeApi", LogLevel.Information);
        var s = new ApiServer { app = b.Build(), Data = Store.Load() };
        var log = s.app.Services.GetRequiredService<ILoggerFactory>().CreateLogger("CollegeApi");
        s.Data.Log = m => log.LogInformation("{Message}", m);
        s.app.Use(async (c, next) =>
        {
            await next();
            if (LogRequests) log.LogInformation("{Method} {Path}{Query} -> {Status}", c.Request.Method, c.Request.Path, c.Request.QueryString, c.Response.StatusCode);
        });
        LoginApi.Map(s.app, s.Data);
        StudentApi.Map(s.app, s.Data);
        EmployeeApi.Map(s.app, s.Data);
        s.app.StartAsync().GetAwaiter().GetResult();
        s.Url = s.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/');
        return s;
    }

    /// <summary>Blocks until Ctrl+C or SIGTERM.</summary>
    public void WaitForShutdown() => app.WaitForShutdown();

    public void Dispose()
    {
        if (app == null) return;
        app.StopAsync().GetAwaiter().GetResult();
        ((IDisposable)app).Dispose();
        app = null;
    }
}

/// <summary>A request body read the way the app's server would: exact name first, else any case.</summary>
public sealed class Req
{
    readonly JsonElement e;
    public Req(JsonElement e) { this.e = e; }
    public static async Task<Req> Read(HttpContext c)
    {
        try { using var d = await JsonDocument.ParseAsync(c.Request.Body); return new Req(d.RootElement.Clone()); }
        catch (JsonException) { return new Req(default); }
    }
    JsonElement? Get(string n)
    {
        if (e.ValueKind != JsonValueKind.Object) return null;
        if (e.TryGetProperty(n, out var v)) return v;
        foreach (var p in e.EnumerateObject()) if (string.Equals(p.Name, n, StringComparison.OrdinalIgnoreCase)) return p.Value;
        return null;
    }
    public string S(string n) => Get(n) is { } v ? v.ValueKind switch
    {
        JsonValueKind.String => v.GetString(), JsonValueKind.Number => v.GetRawText(),
        JsonValueKind.True => "True", JsonValueKind.False => "False", _ => null
    } : null;
    public decimal D(string n) => decimal.TryParse(S(n), NumberStyles.Any, CultureInfo.InvariantCulture, out var x) ? x : 0;
    public int I(string n) => (int)D(n);
    public bool? NB(string n) => S(n) is { } s ? s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1" : null;
    public bool B(string n) => NB(n) == true;
    public DateTime? Date(string n) => Dates.Parse(S(n)) is { } d && d > DateTime.MinValue ? d : null;
    public List<Req> A(string n) => Get(n) is { ValueKind: JsonValueKind.Array } a ? a.EnumerateArray().Select(x => new Req(x)).ToList() : [];
}

/// <summary>Endpoint registration: every reply is JSON with status 200 unless a handler returns an IResult.</summary>
public static class Http
{
    public static readonly IResult Denied = Results.StatusCode(401);
    public static readonly IResult Missing = Results.NotFound();
    public static string Q(this HttpContext c, string n) => c.Request.Query[n].ToString().Trim();
    public static int QI(this HttpContext c, string n) => decimal.TryParse(c.Q(n), NumberStyles.Any, CultureInfo.InvariantCulture, out var x) ? (int)x : 0;
    public static DateTime? QD(this HttpContext c, string n) => Dates.Parse(c.Q(n));
    static IResult Reply(object r) => r as IResult ?? Results.Text(JsonSerializer.Serialize(r, Json.Options), "application/json; charset=utf-8", null, 200);
    public static void Get(this WebApplication app, Store s, string path, Func<HttpContext, object> f) =>
        app.MapGet("/Api/" + path, (HttpContext c) => { object r; lock (s) r = f(c); return Reply(r); });
    public static void Post(this WebApplication app, Store s, string path, Func<Req, object> f) =>
        app.MapPost("/Api/" + path, async (HttpContext c) => { var b = await Req.Read(c); object r; lock (s) r = f(b); return Reply(r); });
    /// <summary>Lists the app treats as "no data" only when they are null.</summary>
    public static object OrNull<T>(this List<T> l) => l.Count == 0 ? null : l;
}
