/*
 * Holds the game's shared state as public static fields that any script reads and writes, plus
 * helpers that reset or fill that state. iniciaVars puts the race variables back to their starting
 * values and fills the table of track lengths. inicializaAutos builds the car list from values in
 * autosPrefsParams, so that array must be loaded before it runs. inicializaPista picks a track
 * setup method from currentLevel. configScore and configStars pad numbers with leading zeros for
 * display.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pumpkin.display;
using pumpkin.text;

public static partial class staticVars
{
	public static float velocidadAuto;
	public static bool cambiarVelocidad;
	public static int velRealMax;
	public static int velMax;
	public static Vector3 velVector;
	public static float delta;
	public static string lado;
	public static float velChoqueBorde;
	public static Vector3 vectorGiro;
	public static int sinGiro;
	public static bool enDerrape;
	public static bool enChoque;
	public static int enChoqueAuto;
	public static Transform carReal;
	public static int touchIzq;
	public static int touchDer;
	public static int touchFrenoIzq;
	public static int touchFrenoDer;
	public static Vector3[] pista01p;
	public static GoSpline path;
	public static TextField scoreMC;
	public static float distanciaIni;
	public static float distanciaFin;
	public static bool deneterColiderLimite;
	public static float porcentajeActual;
	public static int tipoChoque;
	public static AudioListener audioGame;
	public static float maxVel;
	public static float score;
	public static float tiempoTotalPista;
	public static MovieClip loadingMC;
	public static MovieClip[] passMC;
	public static bool[] passMCBool;
	public static Stage stage2dPass;
	public static MovieClip exitMC;
	public static MovieClip facebookButton;
	public static string tipoVelocidad;
	public static int tipoControl;
	public static float coins;
	public static int currentLevel;
	public static int numPlays;
	public static int totalAutos;
	public static int[,] autosPrefsParams;
	public static int[] scoreLevels;
	public static int[] starsLevels;
	public static CarControl carControlClase;
	public static string tipoShare;
	private static Dictionary<string, object> parameters;
	public static int starsAux;
	public static MovieClip barraEnergiaMC;
	public static MovieClip energiaMC;
	public static MovieClip maloMC;
	public static CarControl carControl;
	public static bool winFlag;
	public static MovieClip autoMaloMC;
	public static GameObject nitro;
	public static float[] largoPistas;
	public static float factorPista;
	public static bool enInicio;
	public static MovieClip escapeMC;
	public static MovieClip hitMC;
	public static Stage stage2D;
	public static int posCar;
	public static TextField lapMC;
	public static TextField positionMC;
	public static float deltaTime = 0f;
	public static int indexPassMC = 0;
	public static bool enOptions = false;
	public static string gameName = "Rally_Car_Drift_Racing_3D";
	public static bool pcVersion = false;
	public static int tipoControlesTotales = 2;
	public static bool sinSonido = false;
	public static int faseMenu = 1;
	public static int carSelected = 1;
	public static bool showWorldMap = false;
	/// <summary>
	/// These four arrays give each car one slot, indexed 0 to 19, and iniciaVars swaps in new
	/// zeroed arrays before each race.
	/// </summary>
	public static float[] porcentajeAutos = new float[20];
	public static int idAuto = 0;
	public static float[] carrilAutos = new float[20];
	public static float[] speedAutos = new float[20];
	public static bool[] muerteAutos = new bool[20];
	public static int totalTracks = 6;
	public static bool tutorialMostrado = false;
	public static string[] tipoBoton = new string[] { "Splash_title", "lantavik_logo", "moreGames_Button", "Google_Button" };
	public static string gameNameLink = "rally_car_drift_racing_3d";
	public static bool autoFrenoEnSeco = false;
	public static int pasarAuto = 5243;
	public static int pasarAutoRival = 37127;
	public static int numAutos = 6;
	/// <summary>
	/// Stays null until inicializaAutos runs, so reading it before then gives a null reference.
	/// </summary>
	public static parametrosAutos[] autos = null;
	public static bool inicioCarrera = false;
	public static int persecucionFlag = -1;
	public static int conduccionVal = 2;
	public static bool noMasAutos = false;
	public static bool menuCargado = false;
	public static int tipoRetorno = 0;

	/// <summary>
	/// Extension method that copies length items starting at index into a new array; Array.Copy
	/// throws if index plus length goes past the end of data.
	/// </summary>
	public static T[] SubArray<T>(this T[] data, int index, int length)
	{
		T[] array = new T[length];
		Array.Copy(data, index, array, 0, length);
		return array;
	}

	/// <summary>
	/// Adds zeros on the left so the result is eight characters long, for example "345" becomes
	/// "00000345". A string that is empty, or already eight or more characters long, comes back
	/// unchanged.
	/// </summary>
	public static string configScore(string score)
	{
		switch (score.Length)
		{
		case 1:
			score = "0000000" + score;
			break;
		case 2:
			score = "000000" + score;
			break;
		case 3:
			score = "00000" + score;
			break;
		case 4:
			score = "0000" + score;
			break;
		case 5:
			score = "000" + score;
			break;
		case 6:
			score = "00" + score;
			break;
		case 7:
			score = "0" + score;
			break;
		}
		return score;
	}

	/// <summary>
	/// Pads to three characters, so "7" becomes "007"; an empty string or one of three or more
	/// characters comes back unchanged.
	/// </summary>
	public static string configStars(string stars)
	{
		switch (stars.Length)
		{
		case 1:
			stars = "00" + stars;
			break;
		case 2:
			stars = "0" + stars;
			break;
		}
		return stars;
	}

	/// <summary>
	/// Fills slots 0 to 5 one by one, so numAutos must be at least 6 or the writes throw. Each car
	/// reads column 0 of its own row in autosPrefsParams, so that array needs at least six rows.
	/// </summary>
	public static void inicializaAutos()
	{
		autos = new parametrosAutos[numAutos];
		autos[0] = new parametrosAutos();
		autos[0].seteaParametros("TRAILBLAZER", 5, 6, 5, 5, autosPrefsParams[0, 0], 0f);
		autos[1] = new parametrosAutos();
		autos[1].seteaParametros("ATTILA", 4, 7, 6, 7, autosPrefsParams[1, 0], 5f);
		autos[2] = new parametrosAutos();
		autos[2].seteaParametros("MANTICORE", 2, 5, 7, 9, autosPrefsParams[2, 0], 10f);
		autos[3] = new parametrosAutos();
		autos[3].seteaParametros("TRAILBLAZER  TURBO", 3, 4, 8, 6, autosPrefsParams[3, 0], 20f);
		autos[4] = new parametrosAutos();
		autos[4].seteaParametros("ATTILA  TURBO", 5, 3, 6, 10, autosPrefsParams[4, 0], 40f);
		autos[5] = new parametrosAutos();
		autos[5].seteaParametros("MANTICORE  TURBO", 7, 8, 10, 9, autosPrefsParams[5, 0], 120f);
	}

	public static void iniciaVars()
	{
		enInicio = false;
		// Sized totalTracks plus 2, which is 8 with the default of 6, so indices 0 to 7 are all
		// written below. A smaller totalTracks would make the write to index 7 throw.
		largoPistas = new float[totalTracks + 2];
		largoPistas[7] = 8540f;
		largoPistas[2] = 6780f;
		largoPistas[4] = 5640f;
		largoPistas[6] = 9140f;
		largoPistas[3] = 4740f;
		largoPistas[5] = 6780f;
		largoPistas[0] = 4760f;
		largoPistas[1] = 5640f;
		tipoRetorno = 0;
		winFlag = false;
		inicioCarrera = false;
		persecucionFlag = -1;
		conduccionVal = 2;
		noMasAutos = false;
		autoFrenoEnSeco = false;
		// New arrays rather than cleared ones, so any code still holding the old references keeps
		// the previous race's values.
		porcentajeAutos = new float[20];
		carrilAutos = new float[20];
		speedAutos = new float[20];
		muerteAutos = new bool[20];
		idAuto = 0;
		score = 0f;
		enChoqueAuto = 0;
		velocidadAuto = 0f;
		cambiarVelocidad = false;
		velRealMax = 220;
		velMax = 75;
		// Works on the field directly because velVector is a static field and not a property;
		// every component ends up at zero.
		velVector.x = 0f;
		velVector.y = 0f;
		velVector.z = 0f;
		delta = 0f;
		lado = string.Empty;
		velChoqueBorde = 0f;
		vectorGiro.x = 0f;
		vectorGiro.y = 0f;
		vectorGiro.z = 0f;
		sinGiro = 0;
		enDerrape = false;
		enChoque = false;
		carReal = null;
		touchIzq = 0;
		touchDer = 0;
		touchFrenoIzq = 0;
		touchFrenoDer = 0;
		distanciaIni = 0f;
		distanciaFin = 0f;
		deneterColiderLimite = false;
		porcentajeActual = 0f;
		tipoChoque = 0;
	}

	public static void inicializaPista()
	{
		// Level numbers map to track methods out of order, for example level 1 runs iniciaPista07
		// and level 8 runs iniciaPista01. Any level outside 1 to 8 sets up no track.
		switch (currentLevel)
		{
		case 1:
			iniciaPista07();
			break;
		case 2:
			iniciaPista02();
			break;
		case 3:
			iniciaPista03();
			break;
		case 4:
			iniciaPista08();
			break;
		case 5:
			iniciaPista05();
			break;
		case 6:
			iniciaPista06();
			break;
		case 7:
			iniciaPista04();
			break;
		case 8:
			iniciaPista01();
			break;
		}
		// Runs for every level, including those that matched no case.
		Debug.Log("cuanto paso por aqui " + currentLevel);
	}
}
