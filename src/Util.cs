/*
 * Two Debug.Log wrappers, the second prefixing "Error: ", sit beside helpers that build a picture
 * query path with optional size and type and that read Graph API JSON through MiniJSON: the
 * profile's string fields, the friends' data list and the picture's data.url.
 */
using UnityEngine;
using Facebook.MiniJSON;
using System.Collections.Generic;

/// <summary>
/// Logging and the Graph API helpers that FacebookHandler and Pause use.
/// </summary>
public static class Util
{
	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void LogError(string message)
	{
		Debug.Log("Error: " + message);
	}

	// redirect=false makes the Graph API answer with JSON that holds the picture's URL.
	public static string GetPictureURL(string facebookID, int? width = null, int? height = null, string type = null)
	{
		// GetPictureURL("42", 128, null, "square") gives
		// /42/picture?redirect=false&width=128&type=square.
		string url = "/" + facebookID + "/picture?redirect=false";
		if(width != null)
		{
			url += "&width=" + width;
		}
		if(height != null)
		{
			url += "&height=" + height;
		}
		if(type != null)
		{
			url += "&type=" + type;
		}
		return url;
	}

	public static Dictionary<string, string> DeserializeJSONProfile(string response)
	{
		var profile = new Dictionary<string, string>();
		var responseObject = Json.Deserialize(response) as Dictionary<string, object>;
		// Numbers, booleans, lists and nested objects are left out of the profile.
		foreach (var field in responseObject)
		{
			if(field.Value is string)
			{
				profile[field.Key] = (string)field.Value;
			}
		}
		return profile;
	}

	public static List<object> DeserializeJSONFriends(string response)
	{
		var responseObject = Json.Deserialize(response) as Dictionary<string, object>;
		object friends;
		// An answer without friends gives an empty list rather than null.
		if(responseObject.TryGetValue("friends", out friends))
		{
			return (List<object>)((Dictionary<string, object>)friends)["data"];
		}
		return new List<object>();
	}

	public static string DeserializePictureURLString(string response)
	{
		var responseObject = Json.Deserialize(response) as Dictionary<string, object>;
		var data = (Dictionary<string, object>)responseObject["data"];
		return (string)data["url"];
	}
}
