using System.Linq;
using pumpkin.display;
using pumpkin.text;
using UnityEngine;
using Xunit;

// A level and a car place the car on that level's track and hand it to the HUD and the finish line.
public class SalidaTests : Juego
{
	[Theory]
	[InlineData(1, 1, 2, 300, "CAR RED INGAME")]
	[InlineData(2, 2, 2, 295, "CAR YELLOW INGAME")]
	[InlineData(3, 3, 0, 320, "CAR BLUE INGAME")]
	[InlineData(4, 4, 2, 95, "CAR RED INGAMETurbo")]
	[InlineData(5, 5, 1, 100, "CAR YELLOW INGAMETurbo")]
	[InlineData(6, 6, 1, 105, "CAR BLUE INGAMETurbo")]
	[InlineData(7, 1, 2, 0, "CAR RED INGAME")]
	[InlineData(8, 2, 2, 0, "CAR YELLOW INGAME")]
	public void ElAutoQuedaEnSuPistaYSeEntrega(int nivel, int coche, int punto, float giro, string prefab)
	{
		Run("race " + nivel + " " + coche);
		Frames(1f / 30f);
		CarControl car = Object.FindObjectOfType<CarControl>();
		Assert.Equal(prefab, car.gameObject.name);
		Assert.Equal(0f, Vector3.Distance(staticVars.pista01p[punto], car.transform.position), 3);
		Assert.Equal(giro, car.transform.localEulerAngles.y, 2);
		Assert.Same(car, Object.FindObjectOfType<UniSwfControl>().car);
		Assert.Same(car, Object.FindObjectOfType<meta>().car);
	}

	[Fact]
	public void ElNivel7CargaLaPista04()
	{
		Run("race 7 1");
		Assert.Equal(458, staticVars.pista01p.Length);
		Assert.Equal(new Vector3(-9140, 0, 0), staticVars.pista01p[457]);
		Assert.Equal(-4570f, staticVars.path.getPointOnPath(0.5f).x, 1);
	}

	[Fact]
	public void ElPCCargaLosAutosDePC()
	{
		staticVars.pcVersion = true;
		Run("race 1 3");
		Frames(1f / 30f);
		Assert.Equal("CAR BLUE INGAME", Object.FindObjectOfType<CarControl>().gameObject.name);
	}
}

// The intro phases run to the ready clip's end; a first play opens the tutorial first.
public class CuentaAtrasTests : Juego
{
	[Fact]
	public void LasFasesLleganAlFinalDelClipReady()
	{
		Run("race 1 1");
		bool camaraLenta = false, fase1 = false;
		for (int i = 0; i < 600 && staticVars.persecucionFlag != 2; i++)
		{
			Frames(1f / 30f);
			camaraLenta |= staticVars.persecucionFlag == 0 && Time.timeScale == 0.2f;
			fase1 |= staticVars.persecucionFlag == 1;
			if (staticVars.persecucionFlag < 2)
				Assert.Equal(0f, Object.FindObjectOfType<CarControl>().velActual);
		}
		Assert.True(camaraLenta && fase1);
		Assert.Equal(2, staticVars.persecucionFlag);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Clip<MovieClip>("McReady"));
		Assert.True(Object.FindObjectOfType<CarControl>().enabled && Object.FindObjectOfType<limiteGiroAuto>().enabled);
	}

	[Fact]
	public void ElTutorialPaginaYDejaCorrerLaCuenta()
	{
		staticVars.numPlays = 1;
		staticVars.tutorialMostrado = false;
		Run("race 2 1", "wait 1");
		MovieClip tutorial = Clip<MovieClip>("mc_tutorial");
		Assert.NotNull(tutorial);
		Assert.Equal(-1, staticVars.persecucionFlag);
		Run("click derb", "click derb", "click derb");
		Assert.Equal(3, tutorial.currentFrame);
		Run("click izqb", "click izqb", "click izqb");
		Assert.Equal(1, tutorial.currentFrame);
		Run("click closeb", "wait 8");
		Assert.Null(Clip<MovieClip>("mc_tutorial"));
		Assert.Equal(2, staticVars.persecucionFlag);
	}
}

// Pads and keys steer and brake; the car drives the track on the road; the HUD shows it.
public class ConduccionTests : Juego
{
	float Desplazamiento(CarControl car) => Campo<float>(car, "desplazamiento");

	[Fact]
	public void LosPadsGuiaYFrenanYElHudLoMuestra()
	{
		CarControl car = Carrera();
		float inicio = staticVars.porcentajeActual;
		Run("wait 3");
		Assert.True(staticVars.porcentajeActual > inicio);
		Assert.InRange(car.velActual, 44f, 46f);
		Assert.InRange(int.Parse(Clip<TextField>("speedt").text), car.velActual * 220f / 75f - 2, car.velActual * 220f / 75f + 1);
		Assert.Equal(3, Clip<TextField>("speedt").text.Length);
		Assert.Equal("km/h", Clip<TextField>("tipot").text);
		Assert.Equal(16, Clip<MovieClip>("velMC").currentFrame);
		Assert.Equal(Mathf.FloorToInt(31f / 75f * car.velActual + 1) - 16, Clip<MovieClip>("velMC2").currentFrame);

		Run("down izqb", "wait 3");
		Assert.InRange(Desplazamiento(car), -10.5f, -9.9f);
		Assert.Equal("izq", staticVars.lado);
		Run("up izqb", "down derb", "wait 0.2");
		Assert.Equal(3, staticVars.touchIzq);
		Assert.InRange(Desplazamiento(car), -10f, -7f);
		Assert.Equal(0, staticVars.sinGiro);
		Run("up derb");

		float antes = car.velActual;
		Run("down frenoderb", "wait 0.5", "up frenoderb");
		Assert.True(car.velActual < antes - 15);
		Vector3 centro = staticVars.path.getPointOnPath(staticVars.porcentajeActual);
		Assert.InRange(Vector3.Distance(centro, car.transform.position), 7f, 10.5f);
	}

	[Fact]
	public void EnPCLasFlechasGuiaYFrenan()
	{
		staticVars.pcVersion = true;
		CarControl car = Carrera();
		Assert.Equal(0f, Clip<MovieClip>("botLeft").alpha);
		Run("hold RightArrow", "wait 1", "release RightArrow");
		Assert.InRange(Desplazamiento(car), 9.9f, 10.5f);
		Assert.Equal("der", staticVars.lado);
		Run("wait 1");
		float antes = car.velActual;
		Run("hold DownArrow", "wait 0.5", "release DownArrow");
		Assert.True(car.velActual < antes);
	}

	[Fact]
	public void MillasRelojYProgreso()
	{
		staticVars.tipoVelocidad = "mp/h";
		CarControl car = Carrera();
		Run("wait 65");
		Assert.Equal(car.velActual, staticVars.velMax);
		Assert.Equal("137", Clip<TextField>("speedt").text);
		Assert.Equal(32 - 16, Clip<MovieClip>("velMC2").currentFrame);
		Assert.Matches("^01'0[45]$", Clip<TextField>("totaltiempot").text);
		Assert.InRange(Clip<MovieClip>("auto").x, 280 * staticVars.porcentajeActual - 5, 280 * staticVars.porcentajeActual);
	}
}

// Each crossing of the line counts a lap; the last one wins.
public class VueltasTests : Juego
{
	[Fact]
	public void CadaCruceCuentaYElUltimoGana()
	{
		CarControl car = Carrera();
		Run("wait 2");
		Assert.Equal("1/2", staticVars.lapMC.text);
		staticVars.porcentajeActual = 0.995f;
		Run("wait 2");
		Assert.Equal("2/2", staticVars.lapMC.text);
		Assert.False(car.ganaste);
		staticVars.porcentajeActual = 0.995f;
		Run("wait 2");
		Assert.Equal("2/2", staticVars.lapMC.text);
		Assert.True(car.ganaste);
		Assert.True(GameObject.Find("camaraEnd").camera.enabled);
		Assert.False(GameObject.Find("Camara Car").camera.enabled || GameObject.Find("Camara Ambiente").camera.enabled);
		Vector3 antes = car.transform.position;
		Run("down izqb", "wait 1");
		Assert.Equal(42.5f, car.velActual);
		Assert.InRange(Vector3.Distance(antes, car.transform.position), 38f, 47f);
		Assert.Equal(0f, Campo<float>(car, "desplazamiento"));
		Assert.Equal("TRACK COMPLETED!", Clip<MovieClip>("msg").getChildByName<TextField>("texto").text);
	}
}

// The end screen's stars, saved results, coins, the lost screen, retry and continue.
public class PantallaFinalTests : Juego
{
	MovieClip Estrellas() => Clip<MovieClip>("stars");

	void Gana(int posicion)
	{
		CarControl car = Carrera();
		staticVars.posCar = posicion;
		car.ganaste = true;
		Run("wait 4");
	}

	[Theory]
	[InlineData(1, 5)]
	[InlineData(3, 4)]
	[InlineData(4, 3)]
	[InlineData(7, 2)]
	[InlineData(8, 1)]
	public void EstrellasPorPuesto(int posicion, int estrellas)
	{
		staticVars.coins = 10;
		Gana(posicion);
		Assert.Equal("finStars" + estrellas, Estrellas().currentLabel);
		Run("wait 1");
		Assert.Equal("finStars" + estrellas, Estrellas().currentLabel);
		Assert.Equal(estrellas, PlayerPrefs.GetInt("stars_track0"));
		Assert.Equal(10 + estrellas, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void SoloSeGuardaLoMejorYLasMonedasTopanEn999()
	{
		PlayerPrefs.SetInt("stars_track0", 4);
		PlayerPrefs.SetInt("score_track0", 50000);
		PlayerPrefs.SetInt("coins", 997);
		Run("wait 0.1");
		Anfitrion.Iniciar(false);
		staticVars.score = 0;
		Gana(6);
		Assert.Equal(4, staticVars.starsLevels[0]);
		Assert.Equal(4, PlayerPrefs.GetInt("stars_track0"));
		Assert.Equal(50000, PlayerPrefs.GetInt("score_track0"));
		Assert.Equal(999, PlayerPrefs.GetInt("coins"));
		Assert.Equal(999f, staticVars.coins);
	}

	[Fact]
	public void PerderMuestraSeEscaparonYReintentarRecarga()
	{
		CarControl car = Carrera(3, 1);
		Object.FindObjectOfType<UniSwfControl>().lose = true;
		Run("wait 2");
		Assert.Equal("They Got Away!", Clip<MovieClip>("msg").getChildByName<TextField>("texto").text);
		Assert.Equal(1, staticVars.tipoRetorno);
		Assert.Equal(0f, car.velActual);
		staticVars.posCar = 2;
		Run("down retryMC", "wait 2");
		Assert.Equal("pista03", Application.loadedLevelName);
		Assert.Equal(staticVars.totalAutos + 1, staticVars.posCar);
		Assert.Equal(4, PlayerPrefs.GetInt("faseMenu"));
		Assert.False(Clip<MovieClip>("topLeft") == null || Object.FindObjectOfType<CarControl>().ganaste);
	}

	// The old car, coasting in the frame of the reload, leaves the reset speed alone while the
	// tutorial of a first play holds the new car back.
	[Fact]
	public void ReintentarTrasGanarEmpiezaParado()
	{
		CarControl car = Carrera();
		staticVars.numPlays = 1;
		Run("wait 1");
		car.ganaste = true;
		Run("wait 4", "click retryMC", "wait 2");
		Assert.StartsWith("scene pista01 | speed 000 ", Estado());
		Run("click nextb", "wait 8");
		Assert.True(staticVars.velocidadAuto > 0);
	}

	[Fact]
	public void ContinuarVuelveAlMenu()
	{
		Gana(5);
		Run("click continueMC", "wait 2");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("faseMenu"));
	}
}

// Overtaking the rival, the pass animations, the position label and being overtaken back.
public class AdelantamientoTests : Juego
{
	// Onto the rival (0) or clear ahead of it.
	void Cruza(float delante = 0)
	{
		staticVars.porcentajeActual = staticVars.porcentajeAutos[0] + delante;
		Frames(1f / 30f);
	}

	[Fact]
	public void AdelantarPuntuaYRotaLasAnimaciones()
	{
		Carrera();
		Cruza();
		Assert.Equal("00037127", staticVars.scoreMC.text);
		Assert.Equal("5th", staticVars.positionMC.text);
		Assert.Contains("sound: pass", Salida);
		Cruza(0.05f);
		Cruza();
		Assert.Equal("6th", staticVars.positionMC.text);
		Assert.Equal("00037127", staticVars.scoreMC.text);
		for (int i = 0; i < 4; i++)
		{
			Cruza(0.05f);
			Cruza();
			Cruza(0.05f);
			Cruza();
		}
		Assert.Equal(0, staticVars.indexPassMC);
		Assert.All(staticVars.passMC.Take(5), clip => Assert.True(clip.currentFrame > 1));
		Run("wait 1.5");
		Assert.All(staticVars.passMC.Take(5), clip => Assert.Equal(1, clip.currentFrame));
	}

	[Theory]
	[InlineData(4, "3rd")]
	[InlineData(3, "2nd")]
	[InlineData(2, "1st")]
	public void SufijosDelPuesto(int antes, string etiqueta)
	{
		Carrera();
		staticVars.posCar = antes;
		Cruza();
		Assert.Equal(etiqueta, staticVars.positionMC.text);
	}
}

// Pause and options in a race.
public class PausaTests : Juego
{
	[Fact]
	public void PPausaYLasOpcionesCambianYCierran()
	{
		CarControl car = Carrera();
		Run("key P");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(staticVars.enOptions);
		Assert.NotNull(Clip<MovieClip>("speedb"));
		Vector3 quieto = car.transform.position;
		Run("key P", "wait 1");
		Assert.Equal(quieto, car.transform.position);
		Run("down speedb");
		Assert.Equal("mp/h", Clip<TextField>("tipot").text);
		Assert.Equal("mp/h", PlayerPrefs.GetString("tipoVel"));
		Run("down controlb");
		Assert.Equal(2, PlayerPrefs.GetInt("tipoControl"));
		Run("down muteb");
		Assert.True(AudioListener.pause);
		Run("down tutob");
		Assert.NotNull(Clip<MovieClip>("mc_tutorial"));
		Run("click closeb", "down closeb");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(staticVars.enOptions);
		Assert.Equal(0.1f, Clip<MovieClip>("botLeft").alpha);
		Assert.Contains("analytics: Rally_Car_Drift_Racing_3D/in Game pause Button", Salida);
	}

	[Fact]
	public void ElBotonDePausaYVolverAlMenu()
	{
		Carrera();
		Run("down pauseb", "down backb", "wait 0.1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, staticVars.faseMenu);
	}

	[Fact]
	public void Reiniciar()
	{
		Carrera(2, 1);
		staticVars.posCar = 3;
		staticVars.numPlays = 1;
		Run("wait 1", "click pauseb", "click restartb", "wait 0.1");
		Assert.Equal(0f, staticVars.velocidadAuto);
		Assert.Equal("pista02", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(6, staticVars.posCar);
		Assert.Equal(-1, staticVars.persecucionFlag);
		Assert.False(staticVars.enOptions);
	}
}

// The options from the menu.
public class OpcionesMenuTests : Juego
{
	[Fact]
	public void SinVolverNiReiniciarYLaCamaraDelBannerVuelve()
	{
		Run("wait 2");
		Assert.Equal(2, GameObject.Find("AdObsadex").GetComponent<loadAd>().loaded);
		Run("options");
		Camera camara = GameObject.Find("UICamera").camera;
		Assert.False(camara.enabled);
		Assert.False(Clip<MovieClip>("backb").visible || Clip<MovieClip>("restartb").visible);
		Run("down backb");
		Assert.Contains("nothing named backb", Salida);
		Assert.Equal(-90f, Clip<MovieClip>("moreb").y);
		Assert.Equal(-90f, Clip<MovieClip>("tutob").y);
		Run("down closeb");
		Assert.True(camara.enabled);
		Assert.Null(Clip<MovieClip>("speedb"));
	}
}

// The race state reset.
public class ReinicioTests
{
	[Fact]
	public void IniciaVarsDejaLaCarreraDeNuevo()
	{
		staticVars.persecucionFlag = 2;
		staticVars.score = 100;
		staticVars.porcentajeAutos[3] = 0.5f;
		staticVars.idAuto = 4;
		staticVars.lado = "izq";
		staticVars.winFlag = true;
		staticVars.iniciaVars();
		Assert.Equal(new float[] { 4760, 5640, 6780, 4740, 5640, 6780, 9140, 8540 }, staticVars.largoPistas);
		Assert.Equal(-1, staticVars.persecucionFlag);
		Assert.Equal(0f, staticVars.score);
		Assert.Equal(new float[20], staticVars.porcentajeAutos);
		Assert.Equal(0, staticVars.idAuto);
		Assert.Equal(string.Empty, staticVars.lado);
		Assert.False(staticVars.winFlag);
		Assert.Equal(75, staticVars.velMax);
		Assert.Equal(220, staticVars.velRealMax);
	}
}

// Adding time after a loss lets the car drive on.
public class TiempoExtraTests : Juego
{
	[Fact]
	public void SumaTiempoQuitaLaDerrota()
	{
		CarControl car = Carrera();
		UniSwfControl hud = Object.FindObjectOfType<UniSwfControl>();
		hud.lose = true;
		Run("wait 1");
		Assert.Equal(0f, car.velActual);
		Assert.Equal("GAME OVER", staticVars.tipoShare);
		hud.sumaTiempo();
		Run("wait 1");
		Assert.False(hud.lose);
		Assert.True(car.velActual > 10);
		Assert.False(Campo<TextField>(hud, "timeMC").visible);
	}
}
