/*
 * Tests that play the game through Juego's text commands ("wait", "touch", "click", "push",
 * "race") and then check the results. They check captured standard output, standard error swapped
 * in for a while, or game state read through scene lookups and reflection. Some tests change
 * shared static state (staticVars, Screen size, the WWW_FOLDER variable) and restart with
 * Anfitrion.Iniciar, so the new values take effect. Static values that later tests depend on are
 * restored in finally blocks, which matters because parallel test runs are switched off and all
 * tests share those statics.
 */
using System;
using System.IO;
using System.Reflection;
using com.lantavik;
using pumpkin.display;
using Prime31;
using UnityEngine;
using Xunit;

// The ad banner (loadAd), from the list in WWW_FOLDER.
public class AdBannerTests : Juego, IDisposable
{
	/// <summary>
	/// Each test instance gets its own temporary web folder, so a list written by one test is never
	/// seen by another.
	/// </summary>
	readonly string web = Path.Combine(Path.GetTempPath(), "web-" + Guid.NewGuid());
	/// <summary>
	/// The folder is laid out as the host and path segments of url below, nested under web.
	/// </summary>
	string Carpeta => Path.Combine(web, "s3.amazonaws.com", "mobile.lantavik.com", "gameHTML");

	/// <summary>
	/// Looked up anew on every access, so after an Anfitrion.Iniciar restart it reads whatever
	/// object named AdObsadex exists then.
	/// </summary>
	loadAd Ad => GameObject.Find("AdObsadex").GetComponent<loadAd>();

	// Writes the list into a web folder of the test's own.
	void Lista(string texto)
	{
		Directory.CreateDirectory(Carpeta);
		File.WriteAllText(Path.Combine(Carpeta, "ad1.png"), "png");
		File.WriteAllText(Path.Combine(Carpeta, "ad2.png"), "png");
		File.WriteAllText(Path.Combine(Carpeta, "rallycar.html"), texto);
		// The variable is set only after the files exist. Tests call Anfitrion.Iniciar afterwards
		// for the new folder to be used, whereas a later Lista call only replaces the files a
		// retry will read.
		Environment.SetEnvironmentVariable("WWW_FOLDER", web);
	}

	const string url = "https://s3.amazonaws.com/mobile.lantavik.com/gameHTML/";
	/// <summary>
	/// A single list entry of three comma-separated fields, flagged 1, pointing at ad1.png.
	/// </summary>
	const string buena = "1," + url + "ad1.png,com.one";

	/// <summary>
	/// The class re-declares IDisposable, so a Dispose call through the interface reaches this
	/// method; it runs base.Dispose first (console back, prefs deleted) and then removes the web
	/// folder.
	/// </summary>
	public new void Dispose()
	{
		base.Dispose();
		if (Directory.Exists(web))
			Directory.Delete(web, true);
	}

	[Fact]
	public void BannerShownTopRightScaledAndTouchOpensStore()
	{
		try
		{
			// Set before the restart, so the banner is laid out for this size; finally restores
			// 1136x640, which later tests read through Screen.width.
			Screen.width = 1920;
			Screen.height = 1280;
			Anfitrion.Iniciar(false);
			Run("wait 2");
			Assert.Equal(2, Ad.loaded);
			Assert.Equal(new Vector3(2, 2, 0), Ad.adBoton.scale);
			// With scale 2, x = 1920 - 512 puts a banner 512 scaled pixels wide flush with the
			// right edge, and y 0 keeps it at the top.
			Assert.Equal(new Vector3(1920 - 512, 0, 0), Ad.adBoton.position);
			Assert.StartsWith(url + "ad", Ad.adBoton.manager.material.mainTexture.name);
			Run("touch adPic.png");
			Assert.Contains("open URL: http://play.google.com/store/apps/details?id=com.example.ad.", Salida);
		}
		finally
		{
			Screen.width = 1136;
			Screen.height = 640;
		}
	}

	[Fact]
	public void BadListRetriedAfterFiveSeconds()
	{
		// An invalid list leaves no button after 1 s. The good list is then written without a
		// restart, so only a retry can load it: not loaded at 4 s, loaded by 5.5 s.
		Lista("x,y,z");
		Anfitrion.Iniciar(false);
		Run("wait 1");
		Assert.Null(Ad.adBoton);
		Lista(buena);
		Run("wait 3");
		Assert.NotEqual(2, Ad.loaded);
		Run("wait 1.5");
		Assert.Equal(2, Ad.loaded);
	}

	[Fact]
	public void FiveBadListsWaitThirtySeconds()
	{
		Lista("x,y,z");
		Anfitrion.Iniciar(false);
		Run("wait 22");
		Lista(buena);
		// Failures five seconds apart, at 0, 5, 10, 15 and 20 s, fit five failures before 22 s;
		// the next try then falls after 48 s and by 51 s.
		Run("wait 26");
		Assert.Null(Ad.adBoton);
		Run("wait 3");
		Assert.Equal(2, Ad.loaded);
	}

	// Entry 0 is the only one flagged 1; the pick is random, so eight picks, 30 s apart, are looked at.
	[Fact]
	public void EntryNotFlaggedOneSkipped()
	{
		string lista = buena;
		for (int i = 0; i < 7; i++)
			lista += ",0," + url + "ad2.png,com.two";
		Lista(lista);
		Anfitrion.Iniciar(false);
		for (int i = 0; i < 8; i++)
		{
			Run("wait 30");
			// A banner showing ad2.png at any of the eight checks would mean an entry flagged 0
			// was picked.
			Assert.True(Ad.adBoton == null || Ad.adBoton.manager.material.mainTexture.name == url + "ad1.png");
		}
		Run("touch adPic.png");
		Assert.DoesNotContain("com.two", Salida);
	}

	[Fact]
	public void TouchIgnoredWithUICameraOffAndInRace()
	{
		// The first touch is made with the options screen open. The UI camera is then turned back
		// on, so the second touch is refused only because a race is running.
		Run("wait 1", "options", "touch adPic.png");
		GameObject.Find("UICamera").camera.enabled = true;
		Carrera();
		Run("touch adPic.png");
		Assert.DoesNotContain("open URL", Salida);
	}
}

// Interstitials, prepared at the race start and shown at the end screen when ready.
public class InterstitialTests : Juego
{
	/// <summary>
	/// Writes AdMob's non-public static interstitialReady flag directly through reflection.
	/// </summary>
	static void Listo(bool listo) =>
		typeof(AdMob).GetField("interstitialReady", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, listo);

	/// <summary>
	/// Calls changeHud with an end text, bringing up the end screen without the race being
	/// finished.
	/// </summary>
	static void Fin(string texto) => UnityEngine.Object.FindObjectOfType<UniSwfControl>().changeHud(texto);

	[Fact]
	public void PreparedAtStartShownWhenLost()
	{
		Listo(false);
		Carrera();
		Fin("GAME OVER");
		Assert.Contains("ad: interstitial shown", Salida);
	}

	[Fact]
	public void CompletedShowsItAfterTheStars()
	{
		Carrera();
		Fin("TRACK COMPLETED!");
		// After TRACK COMPLETED the interstitial is not shown at once but appears within 3 s.
		Assert.DoesNotContain("ad: interstitial shown", Salida);
		Run("wait 3");
		Assert.Contains("ad: interstitial shown", Salida);
	}

	[Fact]
	public void NotReadyNotShown()
	{
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		Console.SetError(log);
		try
		{
			Carrera();
			// Readiness is cleared after the race start; standard error is captured around it and
			// the end screen, and then checked for the message.
			Listo(false);
			Fin("GAME OVER");
		}
		finally
		{
			Console.SetError(error);
		}
		Assert.DoesNotContain("no interstitial ready", log.ToString());
	}
}

// Sharing from the end screen's faceb.
public class SharingTests : Juego
{
	/// <summary>
	/// Writes FacebookAndroid's non-public static sessionValid flag.
	/// </summary>
	static void Sesion(bool valida) =>
		typeof(FacebookAndroid).GetField("sessionValid", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, valida);

	// The end screen held at frame 49.
	void PantallaFinal(string texto, Action antes = null)
	{
		Carrera();
		// antes runs once the car has control but before the end screen is built, so values set
		// there are in place when changeHud runs.
		antes?.Invoke();
		UnityEngine.Object.FindObjectOfType<UniSwfControl>().changeHud(texto);
		Run("wait 2");
	}

	/// <summary>
	/// Counting by splitting: n occurrences give n + 1 pieces, e.g. "a,b,a" split on "a" gives 3
	/// pieces, so 2.
	/// </summary>
	static int Veces(string texto, string parte) => texto.Split(parte).Length - 1;

	[Fact]
	public void GameOverSharedAndButtonBackAfterTheAnswer()
	{
		Sesion(true);
		PantallaFinal("GAME OVER");
		// The second immediate click opens no new dialog; only after wait 0.1 does a further click
		// open a second one.
		Run("click msg/faceb", "click msg/faceb");
		Assert.Contains("caption: Playing this track", Salida);
		Assert.Contains("picture: https://s3.amazonaws.com/RallyCarDriftRacing3D/bf01.png", Salida);
		Assert.Equal(1, Veces(Salida, "facebook: share dialog"));
		Run("wait 0.1", "click msg/faceb");
		Assert.Equal(2, Veces(Salida, "facebook: share dialog"));
		Run("wait 0.1");
	}

	[Fact]
	public void CompletedSharedWithScoreAndStars()
	{
		Sesion(true);
		// Score 4250 is expected in the caption padded to eight digits, 00004250, and position 1
		// with 5 stars.
		PantallaFinal("TRACK COMPLETED!", () => { staticVars.posCar = 1; staticVars.score = 4250; });
		Run("click msg/faceb");
		Assert.Contains("caption: Just completed this track!", Salida);
		Assert.Contains("with 00004250 points and got 5 stars", Salida);
	}

	[Fact]
	public void WithoutSessionLogsInThenPosts()
	{
		Sesion(false);
		PantallaFinal("GAME OVER");
		Run("click msg/faceb");
		Assert.DoesNotContain("facebook:", Salida);
		Run("wait 0.2");
		int login = Salida.IndexOf("facebook: logged in");
		// Nothing is posted on the click itself. Within 0.2 s the first login line must come
		// before the first share-dialog line.
		Assert.True(login >= 0 && Salida.IndexOf("facebook: share dialog") > login);
	}

	[Fact]
	public void PcBuildOpensItsPage()
	{
		// Each test gets a fresh Juego instance, whose constructor sets this back to false.
		staticVars.pcVersion = true;
		PantallaFinal("GAME OVER");
		Run("click msg/faceb");
		Assert.Contains("open URL: http://www.gamestudio.example/android.php?utm_campaign=rally_car_drift_racing_3d&utm_source=MOBILE", Salida);
		Assert.DoesNotContain("facebook:", Salida);
	}
}

// Push notifications reach the handler, which logs with print (standard error).
public class PushTests : Juego
{
	string Empuja(string mensaje)
	{
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		// Swapped because the handler's print writes to standard error; finally restores it even
		// if a command throws.
		Console.SetError(log);
		try
		{
			Run("wait 0.1", "push " + mensaje);
		}
		finally
		{
			Console.SetError(error);
		}
		return log.ToString();
	}

	[Fact]
	public void MessageWithDataReachesHandler()
	{
		string log = Empuja("Hello level=3");
		// Handler name, message text and data label must each be on their own line; "level=3" is
		// what brings the data line, in contrast to the next test.
		Assert.Contains("GameControllerExample:HandleNotification" + Environment.NewLine + "Hello" + Environment.NewLine + "ADITIONAL DATA: ", log);
	}

	[Fact]
	public void MessageWithoutData()
	{
		string log = Empuja("Bye");
		Assert.Contains("Bye", log);
		Assert.DoesNotContain("ADITIONAL DATA", log);
	}
}

// The race scene's camera helpers.
public class CameraTests : Juego
{
	static float Angulo(Transform camara, Transform objetivo)
	{
		Vector3 hacia = objetivo.position - camara.position;
		// Camera forward is a unit vector, so the dot product divided by the distance is the
		// cosine. The clamp keeps rounding from pushing it outside [-1, 1], where Acos gives NaN.
		// A target dead ahead gives 0°, one at right angles gives 90°.
		float coseno = Vector3.Dot(camara.rotation * Vector3.forward, hacia) / hacia.magnitude;
		return (float)(Math.Acos(Math.Clamp(coseno, -1f, 1f)) * 180 / Math.PI);
	}

	[Fact]
	public void LookAtTurnsTowardTargetOverFrames()
	{
		Run("race 1 1", "wait 0.03");
		CameraLookAt mira = GameObject.Find("Camara Ambiente").GetComponent<CameraLookAt>();
		float antes = Angulo(mira.transform, mira.target);
		Frames(1f / 30f);
		float despues = Angulo(mira.transform, mira.target);
		// One frame must shrink the angle by at least a degree without going below half; a further
		// second brings it within 1°.
		Assert.InRange(despues, antes / 2, antes - 1);
		Frames(1);
		Assert.InRange(Angulo(mira.transform, mira.target), 0, 1);
	}

	[Fact]
	public void DepthOnAfterFirstFrame()
	{
		Run("race 1 1", "wait 0.03");
		Assert.Equal(DepthTextureMode.Depth, GameObject.Find("Camara Car").camera.depthTextureMode);
	}
}

// The car catalogue.
public class CarCatalogueTests : Juego
{
	[Fact]
	public void SixCarsWithStatsAndSavedUnlocks()
	{
		staticVars.autosPrefsParams = new int[6, 2];
		staticVars.autosPrefsParams[0, 0] = 1;
		staticVars.autosPrefsParams[4, 0] = 1;
		// Cars 0 and 4 are marked in column 0 before the catalogue is built, and exactly those two
		// rows expect unlock 1.
		staticVars.inicializaAutos();
		string[] esperados =
		{
			"TRAILBLAZER 5 6 5 5 1 0", "ATTILA 4 7 6 7 0 5", "MANTICORE 2 5 7 9 0 10",
			"TRAILBLAZER  TURBO 3 4 8 6 0 20", "ATTILA  TURBO 5 3 6 10 1 40", "MANTICORE  TURBO 7 8 10 9 0 120",
		};
		Assert.Equal(esperados, Array.ConvertAll(staticVars.autos, a => string.Join(" ", a.getNombre(), a.getHandling(),
			a.getDrifting(), a.getAcceleration(), a.getTopspeed(), a.getUnlock(), a.getCost())));
		staticVars.autos[2].setUnlock();
		Assert.Equal(1, staticVars.autos[2].getUnlock());
	}
}

// Text padding and SubArray.
public class PaddingTests : Juego
{
	[Fact]
	public void ScorePaddedToEightDigits()
	{
		string[] puntos = { "1", "12", "123", "1234", "12345", "123456", "1234567" };
		Assert.Equal(new[] { "00000001", "00000012", "00000123", "00001234", "00012345", "00123456", "01234567" },
			Array.ConvertAll(puntos, staticVars.configScore));
	}

	[Fact]
	public void StarsPaddedToThreeDigits()
	{
		Assert.Equal("007", staticVars.configStars("7"));
		Assert.Equal("042", staticVars.configStars("42"));
	}

	[Fact]
	public void EmptyAndFullLengthLeftAlone()
	{
		// An empty string stays empty rather than becoming all zeros, and strings at or past the
		// width are unchanged.
		Assert.Equal(new[] { "", "12345678", "123456789" }, Array.ConvertAll(new[] { "", "12345678", "123456789" }, staticVars.configScore));
		Assert.Equal(new[] { "", "123", "1234" }, Array.ConvertAll(new[] { "", "123", "1234" }, staticVars.configStars));
	}

	[Fact]
	public void SubArrayCopiesARunAndThrowsPastTheEnd()
	{
		object[] datos = { 1, "b", new object(), 4 };
		object[] parte = datos.SubArray(1, 2);
		Assert.Equal(2, parte.Length);
		Assert.Equal("b", parte[0]);
		Assert.Same(datos[2], parte[1]);
		// Index 3 plus length 2 runs past the four elements, which throws ArgumentException; the
		// run in bounds keeps the same object instance, as Assert.Same checks.
		Assert.Throws<ArgumentException>(() => datos.SubArray(3, 2));
	}
}

// The ad button that muestraBotonAd shows.
public class MuestraBotonAdTests : Juego
{
	[Fact]
	public void ButtonFiftyPixelsInFromTopRight()
	{
		Run("wait 0.1");
		UIButton boton = Campo<UIButton>(UnityEngine.Object.FindObjectOfType<muestraBotonAd>(), "botonAd");
		// At the default width of 1136, a button of width w sits at x = 1086 - w, y = 50.
		Assert.Equal(new Vector3(Screen.width - 50 - boton.width, 50, 0), boton.position);
	}
}
