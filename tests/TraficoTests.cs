/*
 * Tests for the rival and traffic cars that follow the path. Each test starts a race and then sets
 * state directly: staticVars arrays indexed by car (0 is the rival, i is "trafico" + i) and
 * private siguePath fields through Campo and Fija. Frames advances time one frame at a time, so
 * single-frame reactions can be checked. A car's position is its porcentaje along the path, which
 * wraps from near 1 back to near 0.
 */
using UnityEngine;
using Xunit;

// The rival and the traffic cars (siguePath).
public class TraficoTests : Juego
{
	static siguePath Auto(string nombre) => GameObject.Find(nombre).GetComponent<siguePath>();

	static float Porcentaje(siguePath auto) => Campo<float>(auto, "porcentaje");

	[Fact]
	public void EsperanQueTodosSeRegistren()
	{
		Run("race 1 1");
		// A total of 6 keeps the cars waiting: after 9 s the rival has not moved and its enMuerte
		// is -1. Lowering the total to 5 lets the rival gain between 0.005 and 0.02 in a second.
		staticVars.totalAutos = 6;
		Run("wait 8");
		Assert.Equal(2, staticVars.persecucionFlag);
		float quieto = staticVars.porcentajeAutos[0], trafico = staticVars.porcentajeAutos[1];
		Run("wait 1");
		Assert.Equal(quieto, staticVars.porcentajeAutos[0]);
		Assert.Equal(-1, Campo<int>(Auto("rival"), "enMuerte"));

		staticVars.totalAutos = 5;
		Run("wait 1");
		Assert.InRange(staticVars.porcentajeAutos[0] - quieto, 0.005f, 0.02f);
		Assert.Equal(trafico, staticVars.porcentajeAutos[1]);
	}

	[Fact]
	public void CambiaDeCarrilOFrenaSiLeBloqueanYDaLaVuelta()
	{
		Carrera();
		siguePath rival = Auto("rival");
		rival.carril = 1;
		staticVars.carrilAutos[0] = 1;
		// trafico1 is put 0.001 ahead in the rival's lane 1; within two frames the rival moves to
		// lane 0 or 2.
		Fija(Auto("trafico1"), "porcentaje", Porcentaje(rival) + 0.001f);
		staticVars.carrilAutos[1] = 1;
		Frames(2f / 30f);
		Assert.Equal(1f, Mathf.Abs(rival.carril - 1));
		// While it slides, a car ahead in its new lane neither turns it again nor slows it.
		int carril = rival.carril;
		float velReal = Campo<float>(rival, "velReal");
		Fija(Auto("trafico2"), "porcentaje", Porcentaje(rival) + 0.003f);
		staticVars.carrilAutos[2] = carril;
		Frames(5f / 30f);
		Assert.Equal((carril, velReal), (rival.carril, Campo<float>(rival, "velReal")));
		Fija(Auto("trafico2"), "porcentaje", 0.5f);
		Run("wait 1");
		// Once the way is clear, the body's x settles on its lane's offset: lane 0 uses index 0,
		// lane 2 uses index 1 (2 / 2).
		Assert.Equal(new[] { -8.549326f, 2.57067f }[rival.carril / 2], rival.carroseriaPivote.localPosition.x);

		// Blocked ahead and on both sides: it halves its speed until the way is clear.
		for (int i = 1; i <= 3; i++)
		{
			Fija(Auto("trafico" + i), "porcentaje", Porcentaje(rival) + 0.003f);
			// The three traffic cars take lanes carril - 1, carril and carril + 1, all 0.003
			// ahead, so every way forward is blocked.
			staticVars.carrilAutos[i] = rival.carril - 2 + i;
		}
		Frames(3f / 30f);
		// After three blocked frames the speed is a quarter of the earlier speed; two clear frames
		// restore it fully.
		Assert.Equal(velReal / 4, Campo<float>(rival, "velReal"));
		for (int i = 1; i <= 3; i++)
			Fija(Auto("trafico" + i), "porcentaje", 0.5f);
		Frames(2f / 30f);
		Assert.Equal(velReal, Campo<float>(rival, "velReal"));

		// A barrier zone blocks the way ahead: it turns once, then neither turns nor slows while it slides.
		rival.carril = 1;
		staticVars.carrilAutos[0] = 1;
		rival.enZonaBarrera = true;
		Frames(1f / 30f);
		Assert.Equal(1f, Mathf.Abs(rival.carril - 1));
		carril = rival.carril;
		Frames(5f / 30f);
		rival.enZonaBarrera = false;
		Assert.Equal((carril, velReal), (rival.carril, Campo<float>(rival, "velReal")));

		Fija(rival, "porcentaje", 0.9999f);
		Frames(2f / 30f);
		// From 0.9999 the rival passes the end within two frames (enMuerte -2), then restarts at 0
		// with porcentaje between 0 and 0.01.
		Assert.Equal(-2, Campo<int>(rival, "enMuerte"));
		Run("wait 0.5");
		Assert.Equal(0, Campo<int>(rival, "enMuerte"));
		Assert.InRange(Porcentaje(rival), 0f, 0.01f);
	}

	[Theory]
	[InlineData(0f, 0)]
	[InlineData(-3f, 1)]
	[InlineData(3f, 3)]
	public void ChocarloDesdeUnLado(float diferencia, int tipo)
	{
		CarControl car = Carrera();
		Run("wait 0.3");
		siguePath auto = Auto("trafico2");
		float antes = Porcentaje(auto);
		// The car is placed level with trafico2, and its sideways offset is set so diferencia 0
		// gives type 0, -3 gives 1 and 3 gives 3.
		Fija(car, "desplazamiento", auto.carroseriaPivote.localPosition.x - diferencia);
		staticVars.porcentajeActual = antes;
		Frames(1f / 30f);
		Assert.Equal(tipo, staticVars.tipoChoque);
		staticVars.porcentajeActual = antes - 0.05f;
		Vector3 extremo = Vector3.zero;
		for (int i = 0; i < 30; i++)
		{
			Frames(1f / 30f);
			Vector3 giro = auto.carroseriaPivote.localEulerAngles;
			if (Mathf.Abs(giro.y) > Mathf.Abs(extremo.y)) extremo.y = giro.y;
			// Over thirty frames, keeps the largest y swing by size and the largest x tilt.
			if (giro.x > extremo.x) extremo.x = giro.x;
		}
		if (tipo == 0)
			Assert.Equal(15f, extremo.x, 1);
		else
			Assert.Equal(tipo == 1 ? -40f : 40f, extremo.y, 1);
		Assert.Equal(Vector3.zero, auto.carroseriaPivote.localEulerAngles);
		// Expected advance is 0.01 / 0.557377 * 0.35, about 0.00628, checked to four decimals.
		Assert.Equal(antes + 0.01f / 0.557377f * 0.35f, Porcentaje(auto), 4);
		Assert.False(Campo<bool>(auto, "enChoque"));
	}

	[Fact]
	public void ElChoqueTipo8RalentizaYMiraAlRival()
	{
		Carrera();
		siguePath auto = Auto("trafico1");
		auto.autoChocado(8);
		// A type 8 crash slows time to 0.05. Within a second the car camera faces rivalCarLookFin,
		// and by four seconds time is back to 1.
		Assert.Equal(0.05f, Time.timeScale);
		Transform camara = GameObject.Find("Camara Car").transform;
		Vector3 mira = GameObject.Find("rivalCarLookFin").transform.position;
		Run("wait 1");
		Assert.Equal(0f, Vector3.Distance((mira - camara.position).normalized, camara.forward), 3);
		Run("wait 3");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(staticVars.autoFrenoEnSeco && Campo<bool>(auto, "enChoque"));
	}

	[Fact]
	public void FueraDeCombateSeDesvaneceYReapareceConEspacio()
	{
		Carrera();
		Run("wait 0.3");
		siguePath auto = Auto("trafico1");
		auto.setMuerte(true);
		Assert.True(auto.getMuerte() && staticVars.muerteAutos[1]);
		Run("wait 1");
		Assert.Same(auto.materialT, auto.carroseria.renderer.material);
		Assert.InRange(auto.materialT.color.a, 0.01f, 0.99f);
		// While fading, the body uses materialT with partial alpha and the shadow is hidden.
		Assert.False(auto.sombra.renderer.enabled);

		// Another car on its spot keeps it from coming back.
		Fija(Auto("trafico2"), "porcentaje", Porcentaje(auto) + 0.001f);
		Run("wait 1.5");
		Assert.Equal(-1, Campo<int>(auto, "enMuerte"));
		Assert.Equal(1f, auto.materialT.color.a);
		Assert.Same(auto.materialN, auto.carroseria.renderer.material);
		// With another car on its spot it waits at enMuerte -1, fully opaque again, using
		// materialN, with the body hidden.
		Assert.False(auto.carroseria.renderer.enabled);

		Fija(Auto("trafico2"), "porcentaje", 0.5f);
		Run("wait 0.1");
		Assert.Equal(0, Campo<int>(auto, "enMuerte"));
		Assert.False(auto.getMuerte());
		// Within 0.1 s of the spot clearing, it comes back with the body and shadow shown.
		Assert.True(auto.carroseria.renderer.enabled && auto.sombra.renderer.enabled);
	}
}
