// Stand-in for the Facebook SDK (a sign-in and social service, not rebuilt): Login signs a local
// user in at once, API answers from a small in-memory graph of that user, and AppRequest and Feed
// print what would be sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Facebook
{
	public enum HttpMethod { GET, POST, DELETE }
}

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public string Text { get; }
	public string Error { get; }
	public FBResult(string text, string error = null) { Text = text; Error = error; }
}

public static class FB
{
	public static string AppId = "000000000000000";
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }

	/// <summary>The local user's graph: a host or a test may fill it.</summary>
	public static string FirstName = Environment.UserName;
	public static Dictionary<string, string> Friends = new Dictionary<string, string>();

	static int sent;

	public static void Login(string scope, FacebookDelegate callback)
	{
		IsLoggedIn = true;
		UserId = "100000000000001";
		Console.WriteLine("[facebook] logged in as " + FirstName + " (" + scope + ")");
		callback(new FBResult("{\"user_id\":\"" + UserId + "\"}"));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		UserId = null;
	}

	/// <summary>
	/// The method is ignored, and only /me?fields= and /ID/picture? queries get an answer, and only
	/// while logged in; the SDK sends any query to the Graph API.
	/// </summary>
	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback)
	{
		Match me = Regex.Match(query, @"^/me\?fields=(.*)$");
		Match picture = Regex.Match(query, @"^/[^/?]+/picture\?");
		if (IsLoggedIn && me.Success)
		{
			callback(new FBResult(JsonSerializer.Serialize(Fields(me.Groups[1].Value))));
		}
		else if (IsLoggedIn && picture.Success)
		{
			// The picture URL points at a blank.png beside the program, not at an image on
			// Facebook.
			string url = new Uri(Path.Combine(AppContext.BaseDirectory, "blank.png")).AbsoluteUri;
			callback(new FBResult(JsonSerializer.Serialize(new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "url", url } } } })));
		}
		else
		{
			callback(new FBResult(null, "unsupported request: " + query));
		}
	}

	/// <summary>
	/// Recipients, filters, exclusions, the limit and data are ignored, and no dialog opens as it
	/// does with the SDK.
	/// </summary>
	public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients,
		string data, string title, FacebookDelegate callback)
	{
		Console.WriteLine("[facebook] request \"" + title + "\": " + message);
		callback(new FBResult("{\"request\":\"" + (++sent) + "\"}"));
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
		string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties,
		FacebookDelegate callback)
	{
		Console.WriteLine("[facebook] post \"" + linkCaption + "\": " + linkDescription);
		callback(new FBResult("{\"id\":\"" + UserId + "_" + (++sent) + "\"}"));
	}

	// The asked fields of the user, where "friends.limit(N).fields(a,b)" lists at most N friends
	// with those fields.
	static Dictionary<string, object> Fields(string fields)
	{
		Dictionary<string, object> answer = new Dictionary<string, object>();
		foreach (string field in Regex.Split(fields, @",(?![^(]*\))"))
		{
			Match friends = Regex.Match(field, @"^friends(?:\.limit\((\d+)\))?(?:\.fields\(([^)]*)\))?$");
			if (field == "id")
			{
				answer["id"] = UserId;
			}
			else if (field == "first_name")
			{
				answer["first_name"] = FirstName;
			}
			else if (friends.Success)
			{
				int limit = friends.Groups[1].Success ? int.Parse(friends.Groups[1].Value) : int.MaxValue;
				string[] asked = friends.Groups[2].Success ? friends.Groups[2].Value.Split(',') : new[] { "id", "first_name" };
				answer["friends"] = new Dictionary<string, object> { { "data", Friends.Take(limit).Select(f => asked.ToDictionary(a => a,
					a => a == "id" ? f.Key : (a == "first_name" ? f.Value : null))).ToList() } };
			}
		}
		return answer;
	}
}
