using UnityEngine;

/// <summary>
/// The player's car. It drives along staticVars.path from where AddCarToStage placed it, under the
/// pads (and the arrow keys on the PC build), writes the frame's shared state and moves the chase
/// camera.
/// </summary>
public class CarControl : MonoBehaviour {
	
	public bool ganaste;
	public float velActual;
	public UniSwfControl perdiste;
	public float aceleracion = 15f;
	public float frenado = 45f;
	public float velGiro = 12f;
	
	private float desplazamiento;
	private bool perdido;
	private bool ganado;
	private bool enCamaraLenta;
	private int tipoCamara;
	private Transform camara;
	// iniciaVars makes the race's arrays anew: once they are not this car's, its race has been reset.
	private float[] largosCarrera;
	
	void Start () {
		largosCarrera = staticVars.largoPistas;
		// Finds the point of the path where the car was placed.
		float menor = float.MaxValue;
		for (int i = 0; i <= 2000; i++) {
			float distancia = Vector3.Distance(staticVars.path.getPointOnPath(i / 2000f), transform.position);
			if (distancia < menor) {
				menor = distancia;
				staticVars.porcentajeActual = i / 2000f;
			}
		}
	}
	
	void Update () {
		if (largosCarrera != staticVars.largoPistas) {
			return;
		}
		staticVars.deltaTime = Time.deltaTime;
		staticVars.maxVel = staticVars.velMax;
		
		if (perdiste.lose) {
			velActual = 0;
			if (!perdido) {
				perdido = true;
				perdiste.changeHud("GAME OVER");
			}
		} else if (ganaste) {
			// Coasts on at the speed meta gave it, without input, for the end shot.
			if (!ganado) {
				ganado = true;
				perdiste.changeHud("TRACK COMPLETED!");
			}
		} else if (staticVars.persecucionFlag == 2 && !perdido) {
			conduce();
		}
		
		// Before the race it waits at the start pose.
		if (staticVars.persecucionFlag == 2 || ganaste) {
			avanza();
			if (tipoCamara != 2) {
				controlaCamara(0, default(Vector3));
			}
		}
		staticVars.velocidadAuto = velActual;
	}
	
	private void conduce () {
		bool izq = staticVars.touchIzq == 1 || (staticVars.pcVersion && Input.GetKey(KeyCode.LeftArrow));
		bool der = staticVars.touchDer == 1 || (staticVars.pcVersion && Input.GetKey(KeyCode.RightArrow));
		bool freno = staticVars.touchFrenoIzq == 1 || staticVars.touchFrenoDer == 1 || (staticVars.pcVersion && Input.GetKey(KeyCode.DownArrow));
		
		if (freno) {
			velActual = Mathf.Max(0, velActual - frenado * staticVars.deltaTime);
		} else {
			velActual = Mathf.Min(staticVars.velMax, velActual + aceleracion * staticVars.deltaTime);
		}
		
		// limiteGiroAuto stops the steering toward the edge the car has reached.
		if (izq && !(staticVars.sinGiro == 1 && staticVars.lado == "izq")) {
			desplazamiento -= velGiro * staticVars.deltaTime;
		}
		if (der && !(staticVars.sinGiro == 1 && staticVars.lado == "der")) {
			desplazamiento += velGiro * staticVars.deltaTime;
		}
	}
	
	/// <summary>
	/// Progress grows by the distance driven over the track's length and wraps past 1 into the next
	/// lap. The car sits at that point of the path, offset across the road, facing the way ahead.
	/// </summary>
	private void avanza () {
		staticVars.porcentajeActual += velActual * staticVars.deltaTime / staticVars.largoPistas[staticVars.currentLevel - 1];
		if (staticVars.porcentajeActual > 1) {
			staticVars.porcentajeActual -= 1;
		}
		
		float t = staticVars.porcentajeActual;
		Vector3 punto = staticVars.path.getPointOnPath(t);
		Vector3 adelante;
		if (t < 0.998f) {
			adelante = staticVars.path.getPointOnPath(t + 0.002f) - punto;
		} else {
			adelante = punto - staticVars.path.getPointOnPath(t - 0.002f);
		}
		transform.rotation = Quaternion.LookRotation(adelante);
		transform.position = punto + transform.right * desplazamiento;
	}
	
	/// <summary>
	/// Puts the chase camera at its start pose behind the car. The HUD calls it every frame before
	/// the start: once the slow motion of phase 0 is over, the ready countdown (phase 1) begins.
	/// </summary>
	public void inicializaCamara () {
		if (staticVars.persecucionFlag == 0) {
			if (Time.timeScale < 1) {
				enCamaraLenta = true;
			} else if (enCamaraLenta) {
				staticVars.persecucionFlag = 1;
			}
		}
		controlaCamara(0, default(Vector3));
	}
	
	/// <summary>
	/// Types 0 and 1 follow behind the car; type 2 (the crash of type 8) turns to look at objetivo.
	/// </summary>
	public void controlaCamara (int tipo, Vector3 objetivo) {
		if (camara == null) {
			camara = GameObject.Find("Camara Car").transform;
		}
		if (tipo == 2) {
			tipoCamara = 2;
			camara.LookAt(objetivo);
		} else {
			camara.position = transform.position - transform.forward * 10 + Vector3.up * 4;
			camara.LookAt(transform);
		}
	}
	
	/// <summary>
	/// Called when a loss is cleared: the car drives on.
	/// </summary>
	public void GanaTiempo () {
		perdido = false;
	}
	
	/// <summary>
	/// A live traffic car that the car runs into is bumped: on its left side (3), on its right side
	/// (1) or from behind (0). Trigger zones (the finish line, the overtaking zone) are not cars, and a
	/// car whose race has been reset bumps nothing.
	/// </summary>
	void OnTriggerEnter (Collider otro) {
		if (otro.isTrigger || largosCarrera != staticVars.largoPistas) {
			return;
		}
		siguePath auto = otro.GetComponentInParent<siguePath>();
		if (auto == null || auto.getMuerte()) {
			return;
		}
		float diferencia = auto.carroseriaPivote.localPosition.x - desplazamiento;
		if (diferencia > 2) {
			staticVars.tipoChoque = 3;
		} else if (diferencia < -2) {
			staticVars.tipoChoque = 1;
		} else {
			staticVars.tipoChoque = 0;
		}
		auto.autoChocado(staticVars.tipoChoque);
	}
}
