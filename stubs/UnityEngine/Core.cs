// Stand-in for the Unity engine (UnityEngine): Debug, Application, Time, Input, math and value types,
// coroutine instructions, WWW and the render types, which are plain data holders here.
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log, ""); }
		public static void LogWarning(object message) { Write(message, LogType.Warning, "[warning] "); }
		public static void LogError(object message) { Write(message, LogType.Error, "[error] "); }
		public static void LogException(Exception exception) { Write(exception, LogType.Exception, "[exception] "); }

		static void Write(object message, LogType type, string prefix)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(prefix + text);
			string trace = message is Exception e ? e.StackTrace ?? "" : "";
			if (message is Exception ex) text = ex.GetType().Name + ": " + ex.Message;
			var handler = Application.logHandler;
			if (handler == null) return;
			try { handler(text, trace, type); }
			catch (Exception fromHandler) { Console.WriteLine("[exception] " + fromHandler); }
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback logHandler;
		public static event LogCallback logMessageReceived { add { logHandler += value; } remove { logHandler -= value; } }

		static string data;
		// The checkout's src/ (Unity's Assets), unless UNITY_DATA_PATH names another folder.
		public static string dataPath
		{
			get
			{
				string named = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
				if (named != null) return named.TrimEnd('/');
				if (data != null) return data;
				for (var dir = new DirectoryInfo(AppContext.BaseDirectory); data == null && dir != null; dir = dir.Parent)
					if (File.Exists(Path.Combine(dir.FullName, "src", "Security.csproj"))) data = Path.Combine(dir.FullName, "src");
				return data = (data ?? Directory.GetCurrentDirectory()).TrimEnd('/');
			}
		}
		/// <summary>
		/// This stub always reports the editor, unlike Unity, which gives true only when running
		/// inside the Unity Editor.
		/// </summary>
		public static bool isEditor { get { return true; } }
		public static bool isPlaying { get { return true; } }
		public static string productName { get { return "Security"; } }
		public static string version { get { return "1.0"; } }
		/// <summary>
		/// This stub only prints the URL, unlike Unity, which opens it in the system's browser or
		/// handler.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
		public static void Quit() { StandInLoop.Quit(); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Here this is the same value as Time.time, unlike Unity, which measures real time that is
		/// not scaled by Time.timeScale.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None, Escape, F1 }

	public static class Input
	{
		internal static string down, up;
		public static bool anyKeyDown { get { return down != null; } }
		public static bool GetKeyDown(string name) { return down == name.ToLowerInvariant(); }
		public static bool GetKeyUp(string name) { return up == name.ToLowerInvariant(); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(key.ToString()); }
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }
	/// <summary>
	/// A plain field here with no effect, unlike Unity's Screen.sleepTimeout, which changes when
	/// the device dims its screen.
	/// </summary>
	public static class Screen { public static int sleepTimeout; }

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			// Without UNITY_DEVICE_ID this stub gives one fixed identifier, unlike Unity, which
			// derives an identifier from the device.
			get { return Environment.GetEnvironmentVariable("UNITY_DEVICE_ID") ?? "standin-device-0001"; }
		}
	}

	// Coroutine instructions.
	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { internal bool done; }
	public class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public class WaitForEndOfFrame : YieldInstruction { }

	// Reads file:// URLs (and plain paths); yielding it waits one frame.
	public class WWW : YieldInstruction, IDisposable
	{
		public readonly string url;
		public byte[] bytes;
		public string error;
		public WWW(string url)
		{
			this.url = url;
			// The file is read at once in the constructor and anything else, an http URL included,
			// ends in error here, unlike Unity's WWW, which downloads over the network too and
			// completes over later frames.
			try { bytes = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url); }
			catch (Exception e) { error = e.Message; }
		}
		public string text { get { return bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes); } }
		/// <summary>
		/// The bytes are kept undecoded in a 2x2 texture here, unlike Unity, which decodes the
		/// image and sizes the texture from it.
		/// </summary>
		public Texture2D texture { get { return new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(url), data = bytes }; } }
		public void Dispose() { bytes = null; }
	}

	// Render types: data holders.
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		internal byte[] data;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Sprite : Object { }
	public class Material : Object { public Texture mainTexture; public Color color = Color.white; }
	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public bool enabled = true;
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }
	public class ParticleSystem : Component { }
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public class Camera : Behaviour { public float depth; public CameraClearFlags clearFlags = CameraClearFlags.Skybox; }
	public class GUILayer : Behaviour { }
	public class GUIText : Behaviour { public string text = ""; }
}

// Namespaces that the scripts import without using a type of them: a namespace needs a type to be seen.
namespace UnityEngine.SceneManagement { internal class Imported { } }
namespace UnityEngine.SocialPlatforms.Impl { internal class Imported { } }
