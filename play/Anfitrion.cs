/*
 * Runs the game from text commands, one per line. Iniciar registers the built scenes and starts
 * the menu. Ejecutar turns each line into shared-state changes, input or simulated frames. Every
 * frame advance goes through Esperar, which steps StandIn by a thirtieth of a second and reports
 * scene changes through the escena field. Estado reads back what the screen shows by searching the
 * stage's display tree for named, visible text fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using pumpkin.display;
using pumpkin.events;
using pumpkin.swf;
using pumpkin.text;

/// <summary>
/// The host's commands: what a player types, one a line. Frames run at 30 a second.
/// </summary>
public static class Anfitrion
{
	/// <summary>
	/// One frame at 30 frames a second, about 0.0333 s; it is also the shortest wait any command
	/// takes.
	/// </summary>
	const float paso = 1f / 30f;
	/// <summary>
	/// Name of the last scene printed; AvisaEscena compares against it so that each change is
	/// printed once.
	/// </summary>
	static string escena;

	public static void Iniciar(bool pc)
	{
		// An existing WWW_FOLDER value is kept; only when it is absent does it default to a "web"
		// folder under the application's base directory.
		if (Environment.GetEnvironmentVariable("WWW_FOLDER") == null)
			Environment.SetEnvironmentVariable("WWW_FOLDER", Path.Combine(AppContext.BaseDirectory, "web"));
		Escenas.Registrar();
		staticVars.pcVersion = pc;
		// Clearing the name makes the first AvisaEscena print the menu scene.
		escena = null;
		StandIn.Start("menu");
		AvisaEscena();
	}

	// Runs one command; false once the player quits.
	public static bool Ejecutar(string linea)
	{
		// A count of 2 keeps everything after the first space as one argument: "push hi lvl=3"
		// gives "push" and "hi lvl=3". A blank line trims to "" and does nothing.
		string[] partes = linea.Trim().Split(' ', 2);
		string arg = partes.Length > 1 ? partes[1].Trim() : string.Empty;
		switch (partes[0])
		{
			case "":
				break;
			case "race":
				// Needs two integers, as in "race 3 1"; a missing or non-numeric one throws, and
				// this method does not catch it.
				string[] nums = arg.Split(' ');
				Carrera(int.Parse(nums[0]), int.Parse(nums[1]));
				break;
			case "wait":
				// The invariant culture makes "0.5" parse with a dot under any locale.
				Esperar(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "down":
			case "up":
			case "click":
				// A click is a whole tap: press, release, then click, all to the clip pressed.
				string[] tipos = partes[0] == "down" ? new[] { MouseEvent.MOUSE_DOWN } : partes[0] == "up" ? new[] { MouseEvent.MOUSE_UP }
					: new[] { MouseEvent.MOUSE_DOWN, MouseEvent.MOUSE_UP, MouseEvent.CLICK };
				// A false result means dispatch found nothing named arg. A frame then passes
				// either way, so the event's effects show.
				if (!Escenario().dispatch(arg, tipos))
					Console.WriteLine("nothing named " + arg + " on the screen");
				Esperar(paso);
				break;
			case "key":
				// The key is down for exactly one frame; hold and release instead leave it down
				// across later commands.
				StandIn.Press(Tecla(arg));
				Esperar(paso);
				StandIn.Release(Tecla(arg));
				break;
			case "hold":
				StandIn.Press(Tecla(arg));
				break;
			case "release":
				StandIn.Release(Tecla(arg));
				break;
			case "touch":
				if (!UIButton.touch(arg))
					Console.WriteLine("no button " + arg);
				Esperar(paso);
				break;
			case "push":
				Empujar(arg);
				break;
			case "options":
				Opciones();
				break;
			case "status":
				Console.WriteLine(Estado());
				break;
			case "quit":
				// Returning false ends the read loop in Program.
				return false;
			default:
				Console.WriteLine("commands: race LEVEL CAR, wait SECONDS, down|up|click NAME, key|hold|release KEY, touch IMAGE, push MESSAGE [key=value ...], options, status, quit");
				break;
		}
		return true;
	}

	// What the menu does before a race.
	static void Carrera(int nivel, int coche)
	{
		// Does what the menu does: the player's position is one past all track cars, so with 5
		// cars it starts sixth.
		staticVars.currentLevel = nivel;
		staticVars.carSelected = coche;
		staticVars.inicializaPista();
		staticVars.iniciaVars();
		staticVars.totalAutos = Escenas.autosPorPista;
		staticVars.posCar = staticVars.totalAutos + 1;
		staticVars.faseMenu = 4;
		PlayerPrefs.SetInt("faseMenu", 4);
		// Level 3 loads "pista03", one of the eight names Escenas registers.
		Application.LoadLevel("pista0" + nivel);
		Esperar(paso);
	}

	public static void Esperar(float segundos)
	{
		// Frames are round(segundos / paso) with a minimum of 1: "wait 0.5" gives 15 frames, and
		// "wait 0" gives 1.
		for (int i = 0; i < Math.Max(1, (int)Math.Round(segundos / paso)); i++)
		{
			StandIn.Frame(paso);
			AvisaEscena();
		}
	}

	static void AvisaEscena()
	{
		if (escena != Application.loadedLevelName)
		{
			escena = Application.loadedLevelName;
			Console.WriteLine("scene: " + escena);
		}
	}

	/// <summary>
	/// The match ignores case, so "leftarrow" gives KeyCode.LeftArrow; an unknown name throws.
	/// </summary>
	static KeyCode Tecla(string nombre) => Enum.Parse<KeyCode>(nombre, true);

	static Stage Escenario()
	{
		// The name is set before instance is read; Escenas gives both the menu and the tracks a
		// camera named camara2D.
		MovieClipOverlayCameraBehaviour.overlayCameraName = "camara2D";
		return MovieClipOverlayCameraBehaviour.instance.stage;
	}

	// As the push server would: words of the form key=value are the additional data.
	static void Empujar(string texto)
	{
		// "push hello lvl=3" sends "hello" with {lvl: "3"}. A word starting with '=' stays in the
		// message, a repeated key keeps its last value, and datos stays null when no word has a
		// key.
		List<string> mensaje = new List<string>();
		Dictionary<string, object> datos = null;
		foreach (string palabra in texto.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			int igual = palabra.IndexOf('=');
			if (igual > 0)
			{
				datos ??= new Dictionary<string, object>();
				datos[palabra.Substring(0, igual)] = palabra.Substring(igual + 1);
			}
			else
				mensaje.Add(palabra);
		}
		// push's result is not checked, so "pushed" prints even when no handler is set.
		GameThrive.push(string.Join(" ", mensaje), datos);
		Console.WriteLine("pushed: " + string.Join(" ", mensaje));
	}

	// As the menu would: the banner's camera goes off under the options.
	static void Opciones()
	{
		GameObject camaraUI = GameObject.Find("UICamera");
		if (camaraUI)
			camaraUI.camera.enabled = false;
		optionsContainer opciones = new optionsContainer();
		opciones.ini(Escenario());
		opciones.creaOpciones();
		Esperar(paso);
	}

	public static string Estado()
	{
		// The race fields are added only while a visible speedt field exists, and the end fields
		// only while msg/texto does.
		List<string> partes = new List<string> { "scene " + Application.loadedLevelName };
		Stage stage = Escenario();
		string velocidad = Texto(stage, "speedt");
		if (velocidad != null)
		{
			partes.Add("speed " + velocidad + " " + Texto(stage, "tipot"));
			partes.Add("time " + Texto(stage, "totaltiempot"));
			partes.Add("lap " + Texto(stage, "lapt"));
			partes.Add("position " + Texto(stage, "positiont"));
			partes.Add("score " + Texto(stage, "scoret"));
		}
		string fin = Texto(stage, "msg/texto");
		if (fin != null)
			partes.Add("end \"" + fin + "\" score " + Texto(stage, "score/texto"));
		List<string> mostrado = new List<string>();
		// A pass clip parked on its first frame shows nothing.
		foreach (DisplayObject hijo in stage.children)
			if (hijo.visible && !(hijo.name.StartsWith("mc_pass") && ((MovieClip)hijo).currentFrame == 1))
				mostrado.Add(hijo.name);
		partes.Add("showing " + string.Join(",", mostrado));
		GameObject ad = GameObject.Find("AdObsadex");
		// The banner position is reported only once loadAd reports loaded as 2.
		if (ad && ad.GetComponent<loadAd>().loaded == 2)
			partes.Add("banner at " + ad.GetComponent<loadAd>().adBoton.position);
		partes.Add("coins " + staticVars.coins);
		return string.Join(" | ", partes);
	}

	// The text of a visible field on the stage, by the end of its path of instance names.
	static string Texto(Stage stage, string ruta)
	{
		// Each top-level child is searched depth-first and the first match wins; null means no
		// visible field matched.
		foreach (DisplayObject hijo in stage.children)
		{
			string texto = Buscar(hijo, ruta.Split('/'));
			if (texto != null)
				return texto;
		}
		return null;
	}

	static string Buscar(DisplayObject objeto, string[] ruta)
	{
		// An invisible object hides its whole subtree from the search.
		if (!objeto.visible)
			return null;
		if (objeto is TextField campo)
		{
			DisplayObject o = campo;
			// The path is matched from its end upward: "msg/texto" needs a field named texto whose
			// parent is named msg. Ancestors above the path are not checked.
			for (int i = ruta.Length - 1; i >= 0; i--, o = o.parent)
				if (o == null || o.name != ruta[i])
					return null;
			return campo.text;
		}
		// The search descends only into MovieClips.
		if (objeto is MovieClip clip)
			foreach (DisplayObject hijo in clip.children)
			{
				string texto = Buscar(hijo, ruta);
				if (texto != null)
					return texto;
			}
		return null;
	}
}
