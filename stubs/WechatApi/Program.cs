// Stand-in for the WeChat API server, for runs and tests on this machine. Its accounts and their
// users come from appsettings.json; access tokens, tickets, codes and session keys are new random
// values that it keeps in memory. It answers as the platform does, with an errcode and errmsg for a
// wrong input, prints each message and ticket it accepts, and keeps the messages for
// GET /stand-in/messages?openid=, its own read-back route.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

// Serves WeChat API routes from in-memory state. Account tokens from /cgi-bin/token gate the
// message, QR, ticket and user-info routes. Codes from the authorize route are redeemed once,
// either for user tokens or for mini-program sessions.
var app = WebApplication.CreateBuilder(args).Build();
var config = app.Configuration;
// The token lifetime comes from configuration here and defaults to 7200 seconds; the platform's
// lifetime cannot be set.
var tokenSeconds = config.GetValue("TokenSeconds", 7200);
var printing = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
// Access tokens: an account's (no OpenId) or, from web sign-in, a user's.
var tokens = new ConcurrentDictionary<string, (string AppId, string OpenId, DateTime Until)>();
// Codes of the users' consent, each good once.
var codes = new ConcurrentDictionary<string, (string AppId, string OpenId, DateTime Until)>();
var messages = new ConcurrentDictionary<string, ConcurrentQueue<JsonNode>>();

string NewValue() => Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
IResult Error(int errcode, string errmsg) => Results.Json(new { errcode, errmsg });
IConfigurationSection User(string appId, string openId) => config.GetSection($"Accounts:{appId}:Users:{openId}");

IResult CheckAccount(string appId, string secret, string grantType, string expectedGrantType)
{
    var known = config[$"Accounts:{appId}:Secret"];
    return known == null ? Error(40013, "invalid appid")
        : known != secret ? Error(40125, "invalid appsecret")
        : grantType != expectedGrantType ? Error(40002, "invalid grant_type") : null;
}

// The account (and user) that a token was issued to, or the error.
(string AppId, string OpenId, IResult Error) Holder(string token, bool userToken)
{
    if (token == null || !tokens.TryGetValue(token, out var holder) || (holder.OpenId != null) != userToken)
    {
        return (null, null, Error(40001, "invalid credential, access_token is invalid or not latest"));
    }
    return holder.Until < DateTime.UtcNow ? (null, null, Error(42001, "access_token expired")) : (holder.AppId, holder.OpenId, null);
}

// The user that a code was issued to, when it is good for appId; it is used up.
string TakeCode(string code, string appId) =>
    code != null && codes.TryGetValue(code, out var issued) && issued.AppId == appId && issued.Until > DateTime.UtcNow && codes.TryRemove(code, out _) ? issued.OpenId : null;

JsonObject Profile(IConfigurationSection user, string openId) => new JsonObject
{
    ["openid"] = openId, ["nickname"] = user["Nickname"], ["sex"] = int.Parse(user["Sex"] ?? "0"), ["city"] = user["City"],
    ["province"] = user["Province"], ["country"] = user["Country"], ["headimgurl"] = user["Headimgurl"], ["unionid"] = user["Unionid"]
};

// Takes a message to a user of the token's account and keeps it for the read-back route.
async Task<IResult> Deliver(string accessToken, HttpRequest request, bool template)
{
    var holder = Holder(accessToken, false);
    if (holder.Error != null) return holder.Error;
    var message = await JsonNode.ParseAsync(request.Body);
    var openId = (string)message?["touser"];
    // Only the user's existence is checked here, whereas the platform also refuses custom messages
    // outside its 48-hour window after the user last interacted.
    if (openId == null || !User(holder.AppId, openId).Exists()) return Error(40003, "invalid openid");
    if (template && string.IsNullOrEmpty((string)message["template_id"])) return Error(40037, "invalid template_id");
    messages.GetOrAdd(openId, _ => new ConcurrentQueue<JsonNode>()).Enqueue(message);
    Console.WriteLine($"message to {openId}: {message.ToJsonString(printing)}");
    return template ? Results.Json(new { errcode = 0, errmsg = "ok", msgid = Random.Shared.NextInt64(1, long.MaxValue) }) : Error(0, "ok");
}

app.MapGet("/cgi-bin/token", (string grant_type, string appid, string secret) =>
{
    if (CheckAccount(appid, secret, grant_type, "client_credential") is { } error) return error;
    var token = NewValue();
    tokens[token] = (appid, null, DateTime.UtcNow.AddSeconds(tokenSeconds));
    return Results.Json(new { access_token = token, expires_in = tokenSeconds });
});

app.MapGet("/cgi-bin/ticket/getticket", (string access_token, string type) =>
{
    var holder = Holder(access_token, false);
    if (holder.Error != null) return holder.Error;
    // Only jsapi is accepted here, whereas the platform also issues wx_card tickets.
    if (type != "jsapi") return Error(40097, "invalid args");
    var ticket = NewValue();
    Console.WriteLine($"jsapi_ticket {ticket} for {holder.AppId}");
    return Results.Json(new { errcode = 0, errmsg = "ok", ticket, expires_in = tokenSeconds });
});

app.MapPost("/cgi-bin/qrcode/create", async (string access_token, HttpRequest request) =>
{
    var holder = Holder(access_token, false);
    if (holder.Error != null) return holder.Error;
    var body = await JsonNode.ParseAsync(request.Body);
    var action = (string)body?["action_name"];
    var scene = body?["action_info"]?["scene"] ?? body?["scene"];
    var sceneValue = action?.Contains("STR") == true ? scene?["scene_str"] : scene?["scene_id"];
    if (action is not ("QR_SCENE" or "QR_STR_SCENE" or "QR_LIMIT_SCENE" or "QR_LIMIT_STR_SCENE") || sceneValue == null) return Error(40097, "invalid args");
    var expireSeconds = action.StartsWith("QR_LIMIT") ? 0 : (int?)body["expire_seconds"] ?? 60;
    var ticket = NewValue();
    Console.WriteLine($"QR ticket {ticket} for {holder.AppId}: {action} {sceneValue.ToJsonString(printing)}, expire_seconds {expireSeconds}");
    // The url is built on this server's own scheme and host, not on the platform's.
    return Results.Json(new { ticket, expire_seconds = expireSeconds, url = $"{request.Scheme}://{request.Host}/q/{ticket}" });
});

app.MapPost("/cgi-bin/message/template/send", (string access_token, HttpRequest request) => Deliver(access_token, request, true));
app.MapPost("/cgi-bin/message/custom/send", (string access_token, HttpRequest request) => Deliver(access_token, request, false));

app.MapGet("/cgi-bin/user/info", (string access_token, string openid) =>
{
    var holder = Holder(access_token, false);
    if (holder.Error != null) return holder.Error;
    var user = User(holder.AppId, openid);
    if (openid == null || !user.Exists()) return Error(40003, "invalid openid");
    if (user["Subscribe"] != "1") return Results.Json(new { subscribe = 0 });
    var profile = Profile(user, openid);
    profile["subscribe"] = 1;
    return Results.Json(profile);
});

// Stands in for the user's consent in the WeChat client, and for a mini-program's wx.login.
app.MapGet("/connect/oauth2/authorize", (string appid, string redirect_uri, string state, string openid) =>
{
    if (config[$"Accounts:{appid}:Secret"] == null) return Error(40013, "invalid appid");
    if (openid == null || !User(appid, openid).Exists()) return Error(40003, "invalid openid");
    var code = NewValue();
    codes[code] = (appid, openid, DateTime.UtcNow.AddMinutes(5));
    return Results.Redirect($"{redirect_uri}{(redirect_uri?.Contains('?') == true ? '&' : '?')}code={code}&state={Uri.EscapeDataString(state ?? "")}");
});

app.MapGet("/sns/oauth2/access_token", (string appid, string secret, string code, string grant_type) =>
{
    if (CheckAccount(appid, secret, grant_type, "authorization_code") is { } error) return error;
    if (TakeCode(code, appid) is not { } openId) return Error(40029, "invalid code");
    var token = NewValue();
    tokens[token] = (appid, openId, DateTime.UtcNow.AddSeconds(tokenSeconds));
    return Results.Json(new { access_token = token, expires_in = tokenSeconds, openid = openId, scope = "snsapi_userinfo" });
});

app.MapGet("/sns/userinfo", (string access_token, string openid) =>
{
    var holder = Holder(access_token, true);
    if (holder.Error != null) return holder.Error;
    return holder.OpenId != openid ? Error(40003, "invalid openid") : Results.Json(Profile(User(holder.AppId, openid), openid));
});

app.MapGet("/sns/jscode2session", (string appid, string secret, string js_code, string grant_type) =>
{
    if (CheckAccount(appid, secret, grant_type, "authorization_code") is { } error) return error;
    if (TakeCode(js_code, appid) is not { } openId) return Error(40029, "invalid code");
    return Results.Json(new { openid = openId, session_key = NewValue(), unionid = User(appid, openId)["Unionid"] });
});

app.MapGet("/stand-in/messages", (string openid) =>
    Results.Json(openid != null && messages.TryGetValue(openid, out var received) ? received.ToArray() : Array.Empty<JsonNode>()));

app.Run();
