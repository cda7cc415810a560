// Stand-in for the Unity engine: time, screen, application, resources, saved preferences, web requests,
// keyboard input and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1136;
		public static int height = 640;
	}

	public static class Application
	{
		internal static string nivelPendiente;
		internal static readonly List<string> aditivosPendientes = new List<string>();

		public static string loadedLevelName { get; internal set; } = string.Empty;

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) => nivelPendiente = name;
		public static void LoadLevelAdditive(string name) => aditivosPendientes.Add(name);

		// No browser here: the URL is printed.
		public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path) => prefabs.TryGetValue(path, out GameObject p) ? p : null;
	}

	// Kept in a file, its path taken from the PLAYERPREFS_FILE environment variable (default playerprefs.txt),
	// so a later run reads what an earlier one saved.
	public static class PlayerPrefs
	{
		static string rutaLeida;
		static readonly Dictionary<string, string> valores = new Dictionary<string, string>();

		static string Ruta => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, string> Valores()
		{
			if (rutaLeida != Ruta)
			{
				rutaLeida = Ruta;
				valores.Clear();
				if (File.Exists(rutaLeida))
					foreach (string linea in File.ReadAllLines(rutaLeida))
					{
						int tab = linea.IndexOf('\t');
						if (tab > 0) valores[linea.Substring(0, tab)] = linea.Substring(tab + 1);
					}
			}
			return valores;
		}

		static void Guardar(string key, string value)
		{
			Valores()[key] = value;
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, string> kv in valores) lineas.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(rutaLeida, lineas);
		}

		public static void SetInt(string key, int value) => Guardar(key, value.ToString());
		public static void SetString(string key, string value) => Guardar(key, value);

		public static int GetInt(string key, int defaultValue = 0) =>
			Valores().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;

		public static string GetString(string key, string defaultValue = "") =>
			Valores().TryGetValue(key, out string v) ? v : defaultValue;
	}

	// The hosts the code names can't be reached from here: where the WWW_FOLDER environment variable names a
	// folder, scheme://host/path is read from <folder>/host/path; without it the URL itself is asked.
	public class WWW
	{
		readonly byte[] datos;
		readonly string url;

		public bool isDone => true;
		public string text => datos == null ? string.Empty : System.Text.Encoding.UTF8.GetString(datos);
		public Texture2D texture => datos == null ? null : new Texture2D { name = url };

		public WWW(string url)
		{
			this.url = url;
			try
			{
				string carpeta = Environment.GetEnvironmentVariable("WWW_FOLDER");
				if (carpeta != null)
				{
					Uri uri = new Uri(url);
					datos = File.ReadAllBytes(Path.Combine(carpeta, uri.Host, uri.AbsolutePath.TrimStart('/')));
				}
				else
				{
					using HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
					datos = cliente.GetByteArrayAsync(url).GetAwaiter().GetResult();
				}
			}
			catch (Exception)
			{
				// Not found: no text and no texture, as for a failed request.
			}
		}
	}

	public enum KeyCode { P, LeftArrow, RightArrow, DownArrow }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pulsadas = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> bajadas = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => pulsadas.Contains(key);
		public static bool GetKeyDown(KeyCode key) => bajadas.Contains(key);
	}

	// Logs go to standard error, so standard output stays what a player sees.
	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
	}
}
