using System;
using System.IO;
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

	// A race on the level with the car, run until the car has control.
	protected CarControl Carrera(int nivel = 1, int coche = 1)
	{
		Run("race " + nivel + " " + coche);
		for (int i = 0; i < 600 && staticVars.persecucionFlag != 2; i++)
			Anfitrion.Esperar(1f / 30f);
		Assert.Equal(2, staticVars.persecucionFlag);
		return Object.FindObjectOfType<CarControl>();
	}
}
