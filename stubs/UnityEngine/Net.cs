// Stand-in for Unity's web requests (real HTTP and file://) and the device services the game looks up:
// the Android id (from ANDROID_ID) and the webcams (named in WEBCAMS).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW
	{
		// The game server's fixed address; GAME_SERVER (host:port) points it at this machine.
		const string FixedServer = "203.0.113.10";
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<byte[]> task;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			task = Fetch(url, form);
		}

		static async Task<byte[]> Fetch(string url, WWWForm form)
		{
			if (url.StartsWith("file://")) return File.ReadAllBytes(new Uri(url).LocalPath);
			Uri uri = new Uri(url);
			if (uri.Host == FixedServer)
			{
				string server = Environment.GetEnvironmentVariable("GAME_SERVER");
				if (string.IsNullOrEmpty(server)) throw new HttpRequestException("Cannot resolve destination host");
				uri = new Uri(uri.Scheme + "://" + server + uri.PathAndQuery);
			}
			HttpResponseMessage response = form == null ? await client.GetAsync(uri).ConfigureAwait(false) : await client.PostAsync(uri, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
		}

		// Frames take no real time here, so a coroutine waiting for a request waits for its answer (at most the timeout).
		internal void Wait() { try { task.Wait(); } catch (AggregateException) { } }
		public bool isDone { get { return task.IsCompleted; } }
		public string error
		{
			get
			{
				if (!task.IsCompleted) return null;
				if (!task.IsFaulted) return null;
				Exception e = task.Exception.InnerException;
				return e != null ? e.Message : "error";
			}
		}
		public byte[] bytes { get { return task.IsCompleted && !task.IsFaulted ? task.Result : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		// A blank texture of the image's size (read from a PNG header).
		public Texture2D texture
		{
			get
			{
				byte[] b = bytes;
				if (b.Length < 24 || b[1] != 'P' || b[2] != 'N' || b[3] != 'G') return new Texture2D(8, 8);
				return new Texture2D(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
			}
		}
	}

	// Device stand-in: answers the one look-up the game makes, Settings.Secure.getString(resolver, "android_id").
	public class AndroidJavaObject
	{
		protected string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public T Call<T>(string method, params object[] args) { return (T)(object)new AndroidJavaObject(method); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public T GetStatic<T>(string field) { return (T)(object)new AndroidJavaObject(field); }
		public T CallStatic<T>(string method, params object[] args)
		{
			if (className == "android.provider.Settings$Secure" && method == "getString" && args.Length == 2 && (args[1] as string) == "android_id")
				return (T)(object)(Environment.GetEnvironmentVariable("ANDROID_ID") ?? "");
			throw new NotSupportedException(className + "." + method);
		}
	}

	// Device stand-in: the cameras named in WEBCAMS (comma-separated).
	public struct WebCamDevice
	{
		public string name { get; internal set; }
	}

	public class WebCamTexture : Texture
	{
		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			width = requestedWidth;
			height = requestedHeight;
		}
		public void Play() { }
		public void Stop() { }
		public static WebCamDevice[] devices
		{
			get
			{
				string names = Environment.GetEnvironmentVariable("WEBCAMS") ?? "";
				return names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => new WebCamDevice { name = n.Trim() }).ToArray();
			}
		}
	}
}
