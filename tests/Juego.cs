using System;
using System.IO;
using System.Reflection;
using pumpkin.display;
using pumpkin.swf;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as play/ does, with its own PlayerPrefs file, and runs the player's commands.
/// </summary>
public abstract class Juego : IDisposable
{
	readonly StringWriter salida = new StringWriter();
	readonly TextWriter consola = Console.Out;
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected Juego()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Environment.SetEnvironmentVariable("WWW_FOLDER", Path.Combine(AppContext.BaseDirectory, "web"));
		staticVars.numPlays = 1;
		staticVars.tutorialMostrado = true;
		staticVars.pcVersion = false;
		Console.SetOut(salida);
		Anfitrion.Iniciar(false);
	}

	public void Dispose()
	{
		Console.SetOut(consola);
		File.Delete(prefs);
	}

	protected string Salida => salida.ToString();

	protected void Run(params string[] lineas)
	{
		foreach (string linea in lineas)
			Anfitrion.Ejecutar(linea);
	}

	protected string Estado() => Anfitrion.Estado();

	// The clip or text field of that instance name on the screen, topmost first.
	protected static T Clip<T>(string nombre) where T : DisplayObject
	{
		MovieClipOverlayCameraBehaviour.overlayCameraName = "camara2D";
		var stage = MovieClipOverlayCameraBehaviour.instance.stage;
		for (int i = stage.children.Count - 1; i >= 0; i--)
		{
			T hallado = Buscar<T>(stage.children[i], nombre);
			if (hallado != null)
				return hallado;
		}
		return null;
	}

	static T Buscar<T>(DisplayObject o, string nombre) where T : DisplayObject
	{
		if (o.name == nombre && o is T t)
			return t;
		if (o is MovieClip clip)
			for (int i = clip.children.Count - 1; i >= 0; i--)
			{
				T hallado = Buscar<T>(clip.children[i], nombre);
				if (hallado != null)
					return hallado;
			}
		return null;
	}

	// A private field of the game's code.
	protected static T Campo<T>(object o, string nombre) =>
		(T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

	protected static void Fija(object o, string nombre, object valor) =>
		o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, valor);

	protected static void Frames(float segundos) => Anfitrion.Esperar(segundos);

	// A race on the level with the car, run until the car has control.
	protected CarControl Carrera(int nivel = 1, int coche = 1)
	{
		Run("race " + nivel + " " + coche);
		for (int i = 0; i < 600 && staticVars.persecucionFlag != 2; i++)
			Anfitrion.Esperar(1f / 30f);
		Assert.Equal(2, staticVars.persecucionFlag);
		return UnityEngine.Object.FindObjectOfType<CarControl>();
	}
}
