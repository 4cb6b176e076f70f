// Stand-in for the recording server's DesktopNotifier SOAP service, which can't be had here.
// An HttpListener on 127.0.0.1:<port> (first argument, default 8088) answers the SOAP 1.1
// operations the client's contract names, computing every answer from seed.json and its own
// state, and prints one line per operation. It also plays the server's alerting engine:
// POST /raise?user=alice&count=3[&call=1002|none] (with a body, even an empty one) raises new alerts
// (call=none: alerts tied to no call); GET /recordings/<id>.wav serves a
// call's recording; GET /Login/Default.aspx checks a login token from GetLoginToken.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

static class Program
{
    static readonly XNamespace Ns = "http://www.talrato.com/SmartRecord/DesktopNotifier/";
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly object Sync = new();
    static JsonElement Seed;
    static readonly List<Call> Calls = new();
    static readonly List<Alert> Alerts = new();
    static readonly List<Crm> CrmRecords = new();
    static readonly Dictionary<string, string> Tokens = new();
    static string BaseUrl = "";

    record User(string Name, string Password, bool Crm, List<(int Id, string Name)> Categories);
    class Call { public long Id; public string User = "", From = "", To = "", Direction = "", Comments = "", Md5 = ""; public int Category; public bool Expires; }
    record Alert(long Id, string User, long? CallId, string Message, int EventType);
    class Crm { public string Id = "", Type = "", Title = "", Phone = ""; public List<string> Notes = new(); }

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8088;
        Seed = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json"))).RootElement;
        foreach (var c in Seed.GetProperty("calls").EnumerateArray())
            Calls.Add(new Call { Id = c.GetProperty("id").GetInt64(), User = Str(c, "user"), From = Str(c, "from"), To = Str(c, "to"), Direction = Str(c, "direction"),
                Comments = Str(c, "comments"), Md5 = Str(c, "md5"), Category = c.GetProperty("category").GetInt32(), Expires = c.GetProperty("expires").GetBoolean() });
        foreach (var a in Seed.GetProperty("alerts").EnumerateArray())
            Alerts.Add(new Alert(a.GetProperty("id").GetInt64(), Str(a, "user"), a.GetProperty("callId").GetInt64(), Str(a, "message"), a.GetProperty("eventType").GetInt32()));
        foreach (var r in Seed.GetProperty("crm").EnumerateArray())
            CrmRecords.Add(new Crm { Id = Str(r, "id"), Type = Str(r, "type"), Title = Str(r, "title"), Phone = Str(r, "phone") });

        BaseUrl = $"http://127.0.0.1:{port}/";
        var listener = new HttpListener();
        listener.Prefixes.Add(BaseUrl);
        listener.Start();
        Console.WriteLine($"DesktopNotifier service stand-in listening on {BaseUrl}");
        while (true)
        {
            var context = listener.GetContext();
            // Each request is read on its own thread, so a client that stops half-way through
            // sending holds up nobody else; the state is changed under one lock.
            Task.Run(() =>
            {
                try
                {
                    var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    lock (Sync) Handle(context, body);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"error: {e.Message}");
                    try { Reply(context, 500, "text/plain", e.Message); } catch (ObjectDisposedException) { }
                }
            });
        }
    }

    static string Str(JsonElement e, string name) => e.GetProperty(name).GetString() ?? "";

    static User? FindUser(string name, string password)
    {
        foreach (var u in Seed.GetProperty("users").EnumerateArray())
            if (Str(u, "name") == name && Str(u, "password") == password)
                return new User(name, password, u.GetProperty("crm").GetBoolean(),
                    u.GetProperty("categories").EnumerateArray().Select(c => (c.GetProperty("id").GetInt32(), Str(c, "name"))).ToList());
        return null;
    }

    static void Handle(HttpListenerContext context, string soapRequest)
    {
        var request = context.Request;
        var path = request.Url!.AbsolutePath;
        if (request.HttpMethod == "POST" && path == "/raise")
        {
            var user = request.QueryString["user"] ?? "";
            int count = int.Parse(request.QueryString["count"] ?? "1");
            var userCalls = Calls.Where(c => c.User == user).ToList();
            for (int i = 0; i < count; i++)
            {
                var call = request.QueryString["call"] is string id ? (id == "none" ? null : Calls.Single(c => c.Id == long.Parse(id))) : userCalls[(Alerts.Count + i) % userCalls.Count];
                var alert = new Alert(Alerts.Max(a => a.Id) + 1, user, call?.Id, $"{{{{Resource:KeywordSpotted}}}} alert {Alerts.Count + 1}" +
                    (call == null ? "" : $" {{{{Resource:OnCallFrom}}}} {call.From} {{{{Resource:To}}}} {call.To}"), call == null || call.Md5 == "" ? 1 : 2);
                Alerts.Add(alert);
            }
            Console.WriteLine($"raise {user}: {count} new alert(s), {Alerts.Count(a => a.User == user)} in all");
            Reply(context, 200, "text/plain", "ok");
            return;
        }
        if (request.HttpMethod == "GET" && path.StartsWith("/recordings/"))
        {
            var id = long.Parse(Path.GetFileNameWithoutExtension(path));
            Console.WriteLine($"recording {id} fetched");
            context.Response.ContentType = "audio/wav";
            var wav = Recording();
            context.Response.OutputStream.Write(wav);
            context.Response.Close();
            return;
        }
        if (request.HttpMethod == "GET" && path == "/Login/Default.aspx")
        {
            var token = request.QueryString["logintoken"] ?? "";
            var known = Tokens.TryGetValue(token, out var owner);
            Console.WriteLine($"web UI login token {token}: {(known ? "valid for " + owner : "unknown")}, ReturnUrl {request.QueryString["ReturnUrl"]}");
            Reply(context, known ? 200 : 403, "text/html", known ? $"<html><body>Alerts of {owner}</body></html>" : "<html><body>Unknown token</body></html>");
            return;
        }
        if (request.HttpMethod != "POST" || path != "/DesktopNotifier/DesktopNotifier.asmx")
        {
            Reply(context, 404, "text/plain", "not found");
            return;
        }
        var body = XDocument.Parse(soapRequest).Root!.Element(Soap + "Body")!.Elements().First();
        string op = body.Name.LocalName;
        string Arg(string name) => body.Element(Ns + name)?.Value ?? "";
        var username = Arg("username");
        var userRecord = FindUser(username, Arg("password"));
        if (userRecord == null)
        {
            Console.WriteLine($"{op} {username}: wrong user name or password");
            if (op == "Login")
                Respond(context, op, null);
            else
                Fault(context, "Invalid user name or password");
            return;
        }
        Call CallArg() => Calls.Single(c => c.Id == long.Parse(Arg("callID")) && c.User == username);
        var alerts = Alerts.Where(a => a.User == username).ToList();
        switch (op)
        {
            case "Login":
                Console.WriteLine($"Login {username}: ok");
                Respond(context, op, Result(op, E("UXUrl", BaseUrl), E("ProductName", "Recording Server stand-in"), E("ProductVersion", "1.0"),
                    E("Username", username), E("Password", userRecord.Password), E("CRMEnabledAndValid", userRecord.Crm ? "true" : "false")));
                break;
            case "GetAlertCount":
                Console.WriteLine($"GetAlertCount {username}: {alerts.Count}");
                Respond(context, op, Result(op, alerts.Count));
                break;
            case "GetAlerts":
                int start = int.Parse(Arg("startIndex")), count = int.Parse(Arg("count"));
                var page = alerts.Skip(start).Take(count).ToList();
                Console.WriteLine($"GetAlerts {username} start {start} count {count}: {string.Join(", ", page.Select(a => a.Id))}");
                Respond(context, op, Result(op, page.Select(a => E("AlertLog", E("ID", a.Id), a.CallId is long callId ? E("CallId", callId) : null, E("Message", a.Message),
                    E("Alert", E("ID", a.Id), E("EventTypeId", a.EventType)))).ToArray()));
                break;
            case "GetCallByID":
                var call = CallArg();
                Console.WriteLine($"GetCallByID {username} {call.Id}: category {call.Category}, expires {call.Expires}, comments \"{call.Comments}\"");
                var categoryName = userRecord.Categories.FirstOrDefault(c => c.Id == call.Category).Name ?? "";
                Respond(context, op, Result(op, E("ID", call.Id), E("DirectionFlag", call.Direction), E("CallID", call.Id), E("CallTime", "2026-12-01T10:15:00"),
                    E("FromNumber", call.From), E("ToNumber", call.To), E("MD5Hash", call.Md5), E("CallExpires", call.Expires ? "true" : "false"),
                    E("Comments", call.Comments), E("CategoryID", call.Category), E("CategoryName", categoryName), E("ExternalLink", $"{BaseUrl}recordings/{call.Id}.wav")));
                break;
            case "GetCategoriesForUser":
                Console.WriteLine($"GetCategoriesForUser {username}: {string.Join(", ", userRecord.Categories.Select(c => c.Name))}");
                Respond(context, op, Result(op, userRecord.Categories.Select(c => E("Categories", E("CategoryID", c.Id), E("UserID", Guid.Empty), E("CategoryName", c.Name))).ToArray()));
                break;
            case "SetCategoryForCall":
                call = CallArg();
                call.Category = int.Parse(Arg("categoryID"));
                Console.WriteLine($"SetCategoryForCall {username} {call.Id}: category now {call.Category}");
                Respond(context, op, null);
                break;
            case "SetCallExpires":
                call = CallArg();
                call.Expires = bool.Parse(Arg("callExpires"));
                Console.WriteLine($"SetCallExpires {username} {call.Id}: expires now {call.Expires}");
                Respond(context, op, null);
                break;
            case "SetCommentForCall":
                call = CallArg();
                call.Comments = Arg("comment");
                Console.WriteLine($"SetCommentForCall {username} {call.Id}: comments now \"{call.Comments}\"");
                Respond(context, op, null);
                break;
            case "GetLoginToken":
                var token = Guid.NewGuid().ToString("N");
                Tokens[token] = username;
                Console.WriteLine($"GetLoginToken {username}: {token}");
                Respond(context, op, Result(op, token));
                break;
            case "CRMContactsSearch":
                var number = Arg("interestingPhoneNumber");
                var kinds = body.Element(Ns + "searchCategories")?.Elements(Ns + "SearchCategory").Select(e => e.Value).ToList() ?? new List<string>();
                var found = CrmRecords.Where(r => r.Phone == number && kinds.Contains(r.Type)).ToList();
                Console.WriteLine($"CRMContactsSearch {username} {number} in {string.Join("/", kinds)}: {string.Join(", ", found.Select(r => r.Id))}");
                Respond(context, op, Result(op, found.Select(r => E("CRMObject", E("CRMObjectID", r.Id), E("CRMObjectType", r.Type), E("CRMObjectTitle", r.Title))).ToArray()));
                break;
            case "AttachToCRM":
                var record = CrmRecords.Single(r => r.Id == body.Element(Ns + "crmObject")!.Element(Ns + "CRMObjectID")!.Value);
                var note = $"subject \"{Arg("subject")}\", note \"{Arg("note")}\", attach file {Arg("attachFile")}, call {Arg("callID")}";
                record.Notes.Add(note);
                Console.WriteLine($"AttachToCRM {username} {record.Id}: {note} ({record.Notes.Count} note(s) on the record)");
                Respond(context, op, null);
                break;
            default:
                Console.WriteLine($"{op} {username}: unknown operation");
                Fault(context, "Unknown operation " + op);
                break;
        }
    }

    static XElement E(string name, params object[] content) => new(Ns + name, content);

    static XElement Result(string op, params object[] content) => E(op + "Result", content);

    static void Respond(HttpListenerContext context, string op, XElement? result) => Reply(context, 200, "text/xml; charset=utf-8", Envelope(E(op + "Response", result)));

    static void Fault(HttpListenerContext context, string message) => Reply(context, 500, "text/xml; charset=utf-8",
        Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", message))));

    static string Envelope(XElement content) =>
        new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content)).ToString(SaveOptions.DisableFormatting);

    static void Reply(HttpListenerContext context, int status, string type, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        context.Response.StatusCode = status;
        context.Response.ContentType = type;
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    /// <summary>Half a second of a 440 Hz tone, 8 kHz 8-bit mono WAV.</summary>
    static byte[] Recording()
    {
        var samples = Enumerable.Range(0, 4000).Select(i => (byte)(128 + 60 * Math.Sin(2 * Math.PI * 440 * i / 8000))).ToArray();
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + samples.Length); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
        w.Write(Encoding.ASCII.GetBytes("data")); w.Write(samples.Length); w.Write(samples);
        return stream.ToArray();
    }
}
