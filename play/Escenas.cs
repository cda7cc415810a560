/*
 * Registers with StandIn builders for the menu, a UI scene, eight track scenes and twelve car
 * prefabs. Each builder creates only the GameObjects and components that the game's scripts look
 * up by name. Menu loads saved progress into staticVars and creates the ad, analytics and push
 * objects while no AdObsadex object exists. Pista builds the cameras, the finish line, the rival
 * and the traffic. autosPorPista and vueltas are shared with Anfitrion and meta.
 */
using UnityEngine;
using pumpkin.display;

/// <summary>
/// Builds in code the scenes and prefabs that Unity would load, with the objects the game's code
/// looks up. Scenes are not written: these hold what the code needs of them and no more.
/// </summary>
public static class Escenas
{
	// The siguePath cars of a track: the rival and the traffic.
	public const int autosPorPista = 5;
	/// <summary>
	/// Laps meta requires to finish a race.
	/// </summary>
	public const int vueltas = 2;

	static readonly string[] coches = { "CAR RED INGAME", "CAR YELLOW INGAME", "CAR BLUE INGAME" };

	public static void Registrar()
	{
		StandIn.Scene("menu", Menu);
		// The UI camera survives later scene loads, so Anfitrion.Opciones can find it by name.
		StandIn.Scene("UIContenedor", () => Object.DontDestroyOnLoad(Camara("UICamera")));
		// Tracks 1 to 8 become "pista01" to "pista08", all built by Pista.
		for (int i = 1; i <= 8; i++)
			StandIn.Scene("pista0" + i, Pista);
		// This gives 2 × 2 × 3 = 12 paths, such as "cars/PC/CAR BLUE INGAMETurbo". The PC and
		// plain paths build the same car, and each lambda captures its own iteration's coche.
		foreach (string pc in new[] { "", "PC/" })
			foreach (string turbo in new[] { "", "Turbo" })
				foreach (string coche in coches)
					StandIn.Prefab("cars/" + pc + coche + turbo, () => Coche(coche + turbo));
	}

	static void Menu()
	{
		// Missing keys read as 0, so a first run starts with no coins, scores or stars for tracks
		// 0 to 7.
		staticVars.coins = PlayerPrefs.GetInt("coins");
		staticVars.scoreLevels = new int[8];
		staticVars.starsLevels = new int[8];
		for (int i = 0; i < 8; i++)
		{
			staticVars.scoreLevels[i] = PlayerPrefs.GetInt("score_track" + i);
			staticVars.starsLevels[i] = PlayerPrefs.GetInt("stars_track" + i);
		}
		// The first-run defaults are "km/h" and control type 1.
		staticVars.tipoVelocidad = PlayerPrefs.GetString("tipoVel", "km/h");
		staticVars.tipoControl = PlayerPrefs.GetInt("tipoControl", 1);
		staticVars.faseMenu = 1;
		staticVars.menuCargado = true;
		staticVars.numPlays++;
		staticVars.loadingMC = new MovieClip("swfs/main01.swf:mc_loading");

		// The ad, analytics and push objects are made only while no AdObsadex object exists.
		if (!GameObject.Find("AdObsadex"))
		{
			GameObject ad = new GameObject("AdObsadex");
			ad.AddComponent<loadAd>().bundleName = "rallycar";
			GameObject analytics = new GameObject("GoogleAnalytics");
			analytics.AddComponent<GoogleAnalytics>();
			Object.DontDestroyOnLoad(analytics);
			new GameObject("PushNotifications").AddComponent<PushNotificationsAndroid>();
			staticVars.iniAds();
		}
		new GameObject("muestraBotonAd").AddComponent<muestraBotonAd>();
		// Created on every menu load; Anfitrion reaches the stage through a camera with this name.
		Camara("camara2D");
	}

	static void Pista()
	{
		Camara("camara2D");
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<AudioListener>();
		hud.AddComponent<UniSwfControl>();
		hud.AddComponent<AddCarToStage>();

		Camara("Camara Car").AddComponent<EnableCameraDepthInForward>();
		GameObject fin = new GameObject("camaraFinContainer");
		GameObject camaraEnd = Camara("camaraEnd");
		// The end camera starts disabled, 5 up and 15 back from its container.
		camaraEnd.camera.enabled = false;
		camaraEnd.transform.parent = fin.transform;
		camaraEnd.transform.localPosition = new Vector3(0, 5, -15);
		new GameObject("pass1").AddComponent<AudioSource>();
		new GameObject("pass2").AddComponent<AudioSource>();

		// The finish line, just ahead of where the car is placed.
		GameObject meta = new GameObject("meta");
		// Needs pista01p already filled; Carrera calls inicializaPista before loading the track.
		meta.transform.position = staticVars.pista01p[3];
		Collider linea = meta.AddComponent<Collider>();
		linea.isTrigger = true;
		linea.radius = 14;
		meta.AddComponent<meta>().vueltasNecesarias = vueltas;

		// The rival appears at 0.03, and traffic cars 1 to 4 at 0.055, 0.08, 0.105 and 0.13. That
		// makes autosPorPista cars in all.
		GameObject rival = Auto("rival", true, 0.03f);
		GameObject mata = new GameObject("mataAuto");
		mata.transform.parent = rival.transform;
		Collider zona = mata.AddComponent<Collider>();
		zona.isTrigger = true;
		zona.radius = 12;
		mata.AddComponent<mataAuto>().auto = rival;
		GameObject mira = new GameObject("rivalCarLookFin");
		mira.transform.parent = rival.transform;
		// The point the end shot looks toward: 10 ahead of the rival and 1 up.
		mira.transform.localPosition = new Vector3(0, 1, 10);
		for (int i = 1; i < autosPorPista; i++)
			Auto("trafico" + i, false, 0.03f + 0.025f * i);

		Camara("Camara Ambiente").AddComponent<CameraLookAt>().target = rival.transform;
	}

	static GameObject Camara(string nombre)
	{
		GameObject camara = new GameObject(nombre);
		camara.AddComponent<Camera>();
		return camara;
	}

	static Transform Hijo(Transform padre, string nombre, bool malla = false)
	{
		GameObject hijo = new GameObject(nombre);
		hijo.transform.parent = padre;
		// Each mesh child gets its own new Material.
		if (malla)
			hijo.AddComponent<MeshRenderer>().material = new Material();
		return hijo.transform;
	}

	// A siguePath car: its body on the pivot that the lanes and crashes move.
	static GameObject Auto(string nombre, bool rival, float aparicion)
	{
		// The hierarchy is root, then pivote with a radius-2 collider, then auto (the body) with
		// three wheel children. Shadow and lights hang from the pivot.
		GameObject raiz = new GameObject(nombre);
		Transform pivote = Hijo(raiz.transform, "pivote");
		pivote.gameObject.AddComponent<Collider>().radius = 2;
		Transform auto = Hijo(pivote, "auto", true);
		Hijo(auto, "rueda derecha");
		Hijo(auto, "rueda izquierda");
		Hijo(auto, "ruedas atras");
		siguePath sigue = raiz.AddComponent<siguePath>();
		sigue.rival = rival;
		sigue.carroseria = auto;
		sigue.carroseriaPivote = pivote;
		sigue.sombra = Hijo(pivote, "sombra", true);
		sigue.luces = Hijo(pivote, "luces", true).GetComponent<MeshRenderer>();
		sigue.conoLuz = Hijo(pivote, "conoLuz", true).GetComponent<MeshRenderer>();
		sigue.materialT = new Material();
		// materialN is the body's own material, and materialT is a separate new one.
		sigue.materialN = auto.renderer.material;
		// Inspector values: the rival runs about 60 units a second (siguePath stops the traffic).
		if (rival)
			sigue.velocidad = 700;
		sigue.aparicion = aparicion;
		sigue.avanzeChoque = 0.01f;
		return raiz;
	}

	static GameObject Coche(string nombre)
	{
		GameObject coche = new GameObject(nombre);
		// The player car's trigger has radius 1.5; CarControl and limiteGiroAuto drive and bound
		// it.
		coche.tag = "coliderAutoTop";
		Collider colider = coche.AddComponent<Collider>();
		colider.isTrigger = true;
		colider.radius = 1.5f;
		coche.AddComponent<CarControl>();
		coche.AddComponent<limiteGiroAuto>();
		return coche;
	}
}
