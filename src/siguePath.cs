/*
 * Moves one car along the shared path in staticVars by adding speed times deltaTime to a
 * normalized progress value each frame. It publishes the car's progress, lane, speed and dead flag
 * into static arrays indexed by its id, so every car can read the others. Start registers the car,
 * and LateUpdate runs it only once the shared counter reaches totalAutos. The enMuerte code drives
 * a state machine: -1 waits for a free gap and spawns, -2 waits for a wrap tween, and 0 moves the
 * car and dodges slower cars. While muerto is set, 0 starts a death tween and 1 waits for it to
 * end. autoChocado interrupts movement with a short spline tween past the hit point.
 */
using UnityEngine;
using System;
using pumpkin.display;
using pumpkin.events;

public class siguePath  : MonoBehaviour
{
public float velocidad = 0;
/// <summary>
/// Per-frame progress rate, equal to velocidad / 100000, multiplied by staticVars.deltaTime and
/// added to porcentaje.
/// </summary>
private float velReal;
private int punto = 0;
private int puntoSiguiente = 1;
public float factorRotacion = 6f;
 
 
	private Transform auto = null;
	
	
	private bool finCamino = false;
     
    public int carril;
    

	/// <summary>
	/// Local X offsets of the four lanes, filled in iniciaAuto; carril indexes it and must stay
	/// within 0..3.
	/// </summary>
	private float[] carriles = new float[4];

	public Transform carroseria;	
	public Transform carroseriaPivote;
	
	private Vector3 vectorInc = new Vector3();
	private Vector3 vectorDir = new Vector3();
	
	private bool muerto = false;
	private float index = 0.0f;
	/// <summary>
	/// State code: -1 waiting to spawn, -2 wrapping past the end of the path, 0 running, 1 death
	/// tween playing, 2 set briefly by finMuerte so cambiaMaterial restores the normal material.
	/// </summary>
	private int enMuerte = 0;
	
	
	public float vueltas = 1;
	
	private float velAux;
	
	private MeshRenderer elMesh;
	
	private Vector3 rotacionIni;
	public Material materialT;
	public Material materialN;
	
	public float avanzeChoque = 450;
	public float aparicion = 1300;
	
	/// <summary>
	/// Normalized position on the path; waitForUpdate subtracts 1 once it exceeds 1.
	/// </summary>
	private float porcentaje = 0;
	
	private Vector3[] puntos;
	
	private float elX,elY,elZ;
	
	private bool comenzarmov = false;
	
	private Vector3 vectorDist = new Vector3();
	/// <summary>
	/// Index of this car in every staticVars per-car array, taken from the shared counter in Start.
	/// </summary>
	private int idAuto = 0;
  
	private bool primerAuto = false;
	protected AbstractGoTween _tween;
	protected AbstractGoTween _tweenCambio;
	protected AbstractGoTween _tweenFinalChoque;

	/// <summary>
	/// True while the lateral lane tween runs; the Busca* checks find no blocking car while it is
	/// set.
	/// </summary>
	private bool enCambioCarril = false;
	public Transform sombra;
	
	
	public bool rival = false;	
	
	/// <summary>
	/// Saved rate from before slowing down; 0 means nothing is saved.
	/// </summary>
	private float velocidadAux = 0;
	
	public MeshRenderer luces;
	
	
	/// <summary>
	/// While true, autoChocado ignores hits.
	/// </summary>
	private bool enBoost = false;
	private float tiempoBoost = 3f;
	private float contBoost = 0;
	
	private float velBoost;
	
	public float vidaMax = 100;
	private float vida;
	
	/// <summary>
	/// While true, forward movement and the facing update both pause.
	/// </summary>
	private bool enChoque = false;
	
	public bool enZonaBarrera = false;
	/// <summary>
	/// -99 matches no lane index, so by default neither side counts as a barrier.
	/// </summary>
	public int carrilZonaBarrera = -99;
	
	private float velBoostAux;
	
	Transform ruedaDer;
	Transform ruedaIzq;
	Transform ruedasAtras;
	
	
	/// <summary>
	/// Ratio of this level's length to the length at index 7; distances and speeds are divided by
	/// it.
	/// </summary>
	private float factorPista;
	
	public float velocidadIni = 660;
	public float velocidadFinal;
	
	private float velocidadIniAux;
	
	private bool alerta = false;
	
    public MeshRenderer conoLuz;
    
    	void Start() 
		{
		
		
	ruedaDer = transform.Find("pivote").Find("auto").Find("rueda derecha");
	ruedaIzq = transform.Find("pivote").Find("auto").Find("rueda izquierda");
	ruedasAtras = transform.Find("pivote").Find("auto").Find("ruedas atras");
	
		
		// Reduces to largoPistas[current] / largoPistas[7]; for a level half as long, factorPista
		// is 0.5, and aparicion of 1300 becomes 2600.
		factorPista = staticVars.largoPistas[staticVars.currentLevel-1]*100/staticVars.largoPistas[7]/100;
		
		aparicion = aparicion/factorPista;
		avanzeChoque = avanzeChoque/factorPista;
		
		
		staticVars.porcentajeActual = 0;
		
		
		velocidadIni = velocidadIni/factorPista;
		
		
		alerta = false;

		
		Debug.Log("EL LARGO PISTAS!! " + factorPista);
		
		enCambioCarril = false;
		
		velocidad = velocidad/factorPista;

		
		// velocidadIni ends up as the scaled velocidad, and the car then starts at zero speed; the
		// rival branch in waitForUpdate restores it once persecucionFlag is 2.
		velocidadIni =	velocidad;
		
		
		velocidad = 0;
		
	
		
		idAuto = staticVars.idAuto;
		
		staticVars.speedAutos[idAuto]		= velocidad;
		staticVars.muerteAutos[idAuto]		= false;
		
		porcentaje = 0;
		
		auto = transform;
		
		rotacionIni = carroseriaPivote.localEulerAngles;
		
		elMesh = carroseria.GetComponent<MeshRenderer>();
		
		// Places the car aparicion ahead of porcentajeActual, which was reset to 0 above.
		porcentaje = staticVars.porcentajeActual+aparicion - 0.0097f;
		staticVars.porcentajeAutos[idAuto]	= porcentaje;
		 
		// Advancing the shared counter gives the next car the next id and lets LateUpdate tell
		// when every car is registered.
		staticVars.idAuto++;
		
		auto.position = staticVars.path.getPointOnPath(porcentaje);
		
		velReal = velocidad/100000;
		
		
		// The car stays unspawned until comparaAutos finds a free gap.
		enMuerte = -1;
		
		

	}
	
	/// <summary>
	/// Maps vida linearly from [vidaMax, 0] to [1, 0], which reduces to vida / vidaMax; for
	/// example, vida 25 with vidaMax 100 gives 0.25. vidaMax must not be zero, because it is the
	/// divisor.
	/// </summary>
	float calculaBarraVida() {
		
		// Figure out the min/max for our orginal range.
		float OriginalRangeMin = vidaMax;
		float OriginalRangeMax = 0;
		
		float NewRangeMin = 1;
		float NewRangeMax = 0;
		
		float RangeMultiplyer = (NewRangeMax - NewRangeMin) / (OriginalRangeMax - OriginalRangeMin);
		float NewValue = (RangeMultiplyer*(vida - OriginalRangeMin)+ NewRangeMin);
		
		return NewValue;
	}
	
	
	public void setMuerte(bool muerte)
	{
		muerto = muerte;
		staticVars.muerteAutos[idAuto]		= muerte;
	}
	
	
	public bool getMuerte()
	{
		
		// Before persecucionFlag reaches 2, a rival reports itself dead whatever muerto holds.
		if(staticVars.persecucionFlag < 2 && rival)
		{
			return true;
		}
		
		return muerto;
	}
	
	
	
	public void autoChocado(int tipo = 0)
	{
		
		// Type 2 sets enChoque and clears it at once, so it plays no tween. Other types keep
		// enChoque set until finChoque.
		if(!enBoost)
		{
			
			enChoque = true;
			
			if(tipo != 2)
			{
				seteaChoque(tipo);
			}
			else
			{
				enChoque = false;
			}
		}
		
	}
	
	private void seteaChoque(int tipo)
	{
		// Five samples run from 0.175·avanzeChoque behind to 0.5·avanzeChoque ahead; the spline
		// through them is the shove path.
		Vector3 puntoPre1 = staticVars.path.getPointOnPath(porcentaje-(avanzeChoque*0.5f*0.35f));
		Vector3 puntoPre2 = staticVars.path.getPointOnPath(porcentaje);
		Vector3 puntoPost1 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.5f*0.35f));
		Vector3 puntoPost2 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.5f*0.7f));
		Vector3 puntoPost3 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.5f));
		
		Vector3 targetFin = new Vector3();
		
		Vector3[] vectores = {puntoPre1,
							  puntoPre2,
							  puntoPost1,
							  puntoPost2,
							  puntoPost3};

		// The spline class does the heavy lifting of auto-generating
		// a smooth curve out of our points up there
		GoSpline spline = new GoSpline(vectores);
		
		
		
		if(tipo == 8)
		{
			// The car is moved to the end point only while the target object's position is read,
			// then put back.
			Vector3 posAnterior = auto.position;	
			auto.position = puntoPost3;
			targetFin = GameObject.Find("rivalCarLookFin").GetComponent<Transform>().position;
			Debug.Log("LLEGADA RQ " + targetFin);
			auto.position = posAnterior;
				 
		}
		
		_tween = Go.to(auto, .8f, new GoTweenConfig().positionPath(spline).setEaseType(GoEaseType.SineOut));
		
		
		
		// Types 1 and 3 yaw the body 40 degrees one way or the other and ping-pong back over two
		// 0.4 s iterations.
		if(tipo == 1)
		{
			float rot = -40;
			Vector3 rotVector3 = new Vector3(carroseriaPivote.localEulerAngles.x, rot, carroseriaPivote.localEulerAngles.z);
			Go.to(carroseriaPivote, 0.4f, new GoTweenConfig().localRotation(rotVector3, true).setEaseType(GoEaseType.SineOut).setIterations(2, GoLoopType.PingPong));
		}
		else if(tipo == 3)
		{
			float rot = 40;
			Vector3 rotVector3 = new Vector3(carroseriaPivote.localEulerAngles.x, rot, carroseriaPivote.localEulerAngles.z);
			Go.to(carroseriaPivote, 0.4f, new GoTweenConfig().localRotation(rotVector3, true).setEaseType(GoEaseType.SineOut).setIterations(2, GoLoopType.PingPong));
		}
		else if(tipo == 8)
		{
			
			// Type 8 slows global time to 0.05, hands the camera the target, and spins the body. A
			// 0.18 s empty tween then calls cambiaScale to restore timeScale 1.
			staticVars.autoFrenoEnSeco = true;
			
			Time.timeScale = 0.05f; 
			
			
			staticVars.carControl.controlaCamara(2, targetFin);
			
			float rot = -270;
			Vector3 rotVector3 = new Vector3(carroseriaPivote.localEulerAngles.x, rot, carroseriaPivote.localEulerAngles.z);
			Go.to(carroseriaPivote, 0.8f, new GoTweenConfig().localRotation(rotVector3, true).setEaseType(GoEaseType.SineOut).setIterations(1, GoLoopType.PingPong));
			
			_tweenFinalChoque = Go.to(carroseriaPivote, 0.18f, new GoTweenConfig().setDelay(0));
				_tweenFinalChoque.setOnCompleteHandler( (c) =>{
				cambiaScale();
			});
				
			
		}
		else
		{
			// Any other type pitches the body 15 degrees with a random ±8 degree yaw, bouncing
			// back over two iterations.
			int numRnd = UnityEngine.Random.Range(0, 2);
			
			float rot = 8; 
			if(numRnd == 1)
			{
				rot *= -1;
			}
			Vector3 rotVector3 = new Vector3(15, rot, carroseriaPivote.localEulerAngles.z);
			Go.to(carroseriaPivote, 0.4f, new GoTweenConfig().localRotation(rotVector3, true).setEaseType(GoEaseType.BounceInOut).setIterations(2, GoLoopType.PingPong));
		}
		
		_tween.setOnCompleteHandler( (c) =>{
				finChoque(tipo);
			});
		
	}
	private void cambiaScale()
		{
			Time.timeScale = 1; 
			
		}
	/// <summary>
	/// Progress jumps by 0.35·avanzeChoque and movement resumes. For type 8, enChoque stays true,
	/// so the car stays stopped.
	/// </summary>
	private void finChoque(int tipo)
	{
		if(tipo != 8)
		{
			porcentaje = porcentaje + (avanzeChoque*0.5f*0.7f);
			enChoque = false;
		}
		
	}
	
	void iniciaAuto()
	{
		enMuerte = 0;
		
		carriles[0] = -8.549326f;
		carriles[1] = -3.29124f;
		carriles[2] = 2.57067f;
		carriles[3] = 7.969512f;
		
		// Range with int arguments excludes the maximum, so the lane is 0 to 3.
		carril = UnityEngine.Random.Range(0, 4);
		
		

		
		carroseriaPivote.localPosition = new Vector3(carriles[carril], carroseriaPivote.localPosition.y, carroseriaPivote.localPosition.z);
		
		muerto = false;
		staticVars.muerteAutos[idAuto] = muerto;
		staticVars.carrilAutos[idAuto] = carril;
		
		auto.position = staticVars.path.getPointOnPath(porcentaje);
		
		
		if(!elMesh.enabled)
		{
			elMesh.enabled = true;
		}
		
		if(!sombra.renderer.enabled)
		{
		
			
			sombra.renderer.enabled = true;
		
		}
		
		// Headlights are turned on only for levels 5 and 6.
		if(staticVars.currentLevel == 5 || staticVars.currentLevel == 6)
		{
			luces.enabled = true;
			conoLuz.enabled = true;
		}
		
		
	}
	
	
	/// <summary>
	/// True when no other registered car, dead or alive, is within 0.002/factorPista of this
	/// progress; this keeps spawns apart.
	/// </summary>
	private bool comparaAutos()
	{
		for (int i = 0; i< staticVars.idAuto; i++)
		{
			if(i != idAuto && Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje) < (0.002f/factorPista ))
			{
				return false;
			}	
		}
		return true;
	}
	
	
	/// <summary>
	/// Returns the id of a slower, living car slightly ahead in the same lane. It returns -2 in a
	/// barrier zone outside a lane change, so the barrier counts as a blocker, and -1 when the way
	/// is clear.
	/// </summary>
	private int BuscaAutoAdelante()
	{
		for (int i = 0; i< staticVars.idAuto; i++)
		{
			// A car counts only when it is strictly ahead, inside the window, alive, in this lane
			// and slower. With factorPista 0.5, the window is 0.004.
			if(i != idAuto && Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje) < (0.002f/factorPista ) && staticVars.porcentajeAutos[i]-porcentaje > 0 && !staticVars.muerteAutos[i] 
			&& carril == staticVars.carrilAutos[i] && !enCambioCarril && velocidad > staticVars.speedAutos[i])
			{
				return i;
			}
		}
		if(enZonaBarrera && !enCambioCarril)
		{
			return -2;
		}
		
		
		return -1;
	}
	
	
	/// <summary>
	/// Same test as BuscaAutoAdelante for the lane at carril-1. It returns -2 when that lane is the
	/// barrier lane.
	/// </summary>
	private int BuscaAutoIzq()
	{
		for (int i = 0; i< staticVars.idAuto; i++)
		{
			if(i != idAuto && Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje) < (0.002f/factorPista ) && staticVars.porcentajeAutos[i]-porcentaje > 0 && !staticVars.muerteAutos[i] 
			&& carril == staticVars.carrilAutos[i]+1 && !enCambioCarril && velocidad > staticVars.speedAutos[i])
			{
				return i;
			}
		}
		
		if(carril-1 == carrilZonaBarrera)
		{
			return -2;
		}
		
		return -1;
	}
	
	/// <summary>
	/// Mirror of BuscaAutoIzq for the lane at carril+1.
	/// </summary>
	private int BuscaAutoDer()
	{
		for (int i = 0; i< staticVars.idAuto; i++)
		{
			if(i != idAuto && Mathf.Abs(staticVars.porcentajeAutos[i]-porcentaje) < (0.002f/factorPista ) && staticVars.porcentajeAutos[i]-porcentaje > 0 && !staticVars.muerteAutos[i] 
			&& carril == staticVars.carrilAutos[i]-1 && !enCambioCarril && velocidad > staticVars.speedAutos[i])
			{
				return i;
			}
		}
		
		if(carril+1 == carrilZonaBarrera)
		{
			return -2;
		}
		
		return -1;
	}
	
	
	
	
	/// <summary>
	/// Hides the car and returns it to state -1, so waitForUpdate respawns it at its current
	/// progress once comparaAutos allows.
	/// </summary>
	public void trasladar()
	{
		cambiaMaterial();
		muerto = true;
		staticVars.muerteAutos[idAuto] = muerto;
		sombra.renderer.enabled = false;
		elMesh.enabled = false;
		enMuerte = -1;
		
		
	}
	
	
	public void cambiaMaterial()
	{
		// Only true when called from finMuerte, which restores the normal material after the fade.
		if(enMuerte == 2)
		{
		
			carroseria.renderer.material = materialN;
		}
	}
	
	
	
	/// <summary>
	/// The facing update runs every frame; movement waits until every car has registered.
	/// </summary>
	private void LateUpdate()
	{
		ajustarCamara();
		if(staticVars.idAuto == staticVars.totalAutos)
		{
			waitForUpdate();
		}
		
	}
	
	
	private void finMsgMC(CEvent e)
	{
		
	}
	
	
	void waitForUpdate() 
	{
		
		if(!muerto && enMuerte != -1 && enMuerte != -2)
		{
			
			// A rival sitting at zero speed starts moving once persecucionFlag reaches 2.
			if (rival && velocidad == 0 && staticVars.persecucionFlag == 2)
			{
				velocidad = velocidadIni;
				velReal = velocidad/100000;
			}
			else if(porcentaje > 1 ) 
			{
					Debug.Log("Voy a cambiar % " + porcentaje);
					// Keeps the overshoot: 1.003 becomes 0.003. State -2 blocks movement until the
					// 0.4 s tween to the new point finishes and finVuelta sets 0.
					porcentaje = (porcentaje - 1 );
					enMuerte = -2;
					Vector3 targetFin = staticVars.path.getPointOnPath(porcentaje);
					_tween = Go.to(auto, 0.4f, new GoTweenConfig().position(targetFin).setEaseType(GoEaseType.Linear));
					
					_tween.setOnCompleteHandler( (c) =>{
						finVuelta();
					});
					
			}
			else 
			{
				//If not already dead or runover or starting, move car

				if(!enChoque)
				{
				
				porcentaje = (porcentaje + velReal*staticVars.deltaTime);
				auto.position = staticVars.path.getPointOnPath(porcentaje);
				staticVars.porcentajeAutos[idAuto]	= porcentaje;
				
				// Any result other than -1 means blocked, including -2 for a barrier.
				int autoAdelante = BuscaAutoAdelante();
				if(autoAdelante != -1)
				{
					
					// Picks a side at random and checks it first. If that side is blocked, it
					// tries the other side, within the lane bounds 0..3.
					int numRnd = UnityEngine.Random.Range(0, 2);
					
					int autoLado = -1;
					string ladoLado = string.Empty;
					
					
					if(numRnd == 0)
					{
						//primero IZQ
						autoLado = BuscaAutoIzq();
						
						if(autoLado != -1)
						{
							autoLado = BuscaAutoDer();
							
							if(autoLado == -1 && carril < 3)
							{
								ladoLado = "der";
							}
							
						}
						else if(carril > 0)
						{
							ladoLado = "izq";
						}
					}
					else
					{
						
						//primero DER
						
						autoLado = BuscaAutoDer();
						
						if(autoLado != -1)
						{
							
							autoLado = BuscaAutoIzq();
							
							if(autoLado == -1 && carril > 0)
							{
								ladoLado = "izq";
							}
							
						}
						else if(carril < 3)
						{
							ladoLado = "der";
						}
					}
					
					
					if(ladoLado != string.Empty)
					{
					enCambioCarril = true;
					cambiaCarril(ladoLado);
					}
					else
					{
						
						// The original rate is saved only once, but the rate halves on every
						// blocked frame; three frames in a row leave 1/8. The saved rate comes
						// back on the first clear frame.
						if(velocidadAux == 0)
						{
							velocidadAux = velReal;
						}
						
						
						velReal = velReal/2;
					}
				}
				else
				{
					if(velocidadAux != 0)
					{
					velReal = velocidadAux;
					velocidadAux = 0;

					}
				}
				}
			}
			
		}
		else if(enMuerte == -1)
		{
			if(comparaAutos())
			{
				iniciaAuto();
			}
		}
		else if(muerto && enMuerte == 0)
		{
				
				// The death path covers the full avanzeChoque, twice the collision shove, while
				// the body spins 180·vueltas degrees and materialT fades to alpha 0.
				Vector3 puntoPre1 = staticVars.path.getPointOnPath(porcentaje-avanzeChoque*0.35f);
				Vector3 puntoPre2 = staticVars.path.getPointOnPath(porcentaje);
				Vector3 puntoPost1 = staticVars.path.getPointOnPath(porcentaje+avanzeChoque*0.35f);
				Vector3 puntoPost2 = staticVars.path.getPointOnPath(porcentaje+avanzeChoque*0.7f);
				Vector3 puntoPost3 = staticVars.path.getPointOnPath(porcentaje+avanzeChoque);
	
				Vector3[] vectores = {puntoPre1,
									  puntoPre2,
									  puntoPost1,
									  puntoPost2,
									  puntoPost3};
		
				// The spline class does the heavy lifting of auto-generating
				// a smooth curve out of our points up there
				GoSpline spline = new GoSpline(vectores);
				
				
				carroseria.renderer.material = materialT;
			
				
				
				Go.to(auto, 1.8f, new GoTweenConfig().positionPath(spline).setEaseType(GoEaseType.SineOut));
				
				Vector3 rotVector3 = new Vector3(carroseriaPivote.localEulerAngles.x, 180*vueltas, carroseriaPivote.localEulerAngles.z);
				Go.to(carroseriaPivote, 1.7f, new GoTweenConfig().localRotation(rotVector3, true).setEaseType(GoEaseType.SineOut));

				_tween = Go.to(materialT, 1.85f, new GoTweenConfig().materialColor(new Color(1,1,1,0), "_Color", false).setEaseType(GoEaseType.SineOut));
					_tween.setOnCompleteHandler( (c) =>{
				finMuerte();
				});
				
				sombra.renderer.enabled = false;
				
				if(luces != null)
				{
					luces.enabled = false;
				}
				
				// State 1 makes this branch run only once; finMuerte advances the state when the
				// fade ends.
				enMuerte = 1;
				
		}
		
	}
	
	
	private void cambiaCarril(string tipoLado)
	{
		int numCarr = 0;
		
		if(tipoLado == "izq")
		{
			numCarr = carril-1;
		}
		else if(tipoLado == "der")
		{
			numCarr = carril+1;
		}

		
		
		Vector3 targetFin = new Vector3(carriles[numCarr], carroseriaPivote.localPosition.y, carroseriaPivote.localPosition.z);
		
		// The lane is committed before the tween starts, so other cars see the new lane straight
		// away.
		carril = numCarr;
		staticVars.carrilAutos[idAuto] = carril;
		
		float tiempoCarril = 0.8f;
		
		if(rival)
		{
			tiempoCarril = 0.45f;
		}
		
		
		// Destroying any running lane tween stops two tweens from driving the pivot at once.
		if (_tweenCambio  != null) 
		{
			_tweenCambio.destroy();
		}
		
		_tweenCambio = Go.to(carroseriaPivote, tiempoCarril, new GoTweenConfig().localPosition(targetFin, false).setEaseType(GoEaseType.Linear));
		
		_tweenCambio.setOnCompleteHandler( (c) =>{
			finCambioCarril();
		});
	}
	
	
	private void finCambioCarril()
	{
		enCambioCarril = false;
	}
	
	private void finMuerte()
	{
		enMuerte = 2;
		elMesh.enabled = false;
		// Restores full alpha on materialT after the fade, so the next death starts opaque.
		materialT.color = new Color(1,1,1,1);
		carroseriaPivote.localEulerAngles = rotacionIni;
		
		trasladar();

		Debug.Log("fin muerte");
	}
	
	private void finVuelta()
	{
		auto.position = staticVars.path.getPointOnPath(porcentaje);
		staticVars.porcentajeAutos[idAuto]	= porcentaje;
		
		enMuerte = 0;
		
	}
	
	
	/// <summary>
	/// Turns the car toward the path point 0.002/factorPista ahead. It snaps while unspawned and
	/// otherwise slerps by deltaTime·factorRotacion, about 0.1 of the gap per frame at 0.016 s and
	/// factor 6.
	/// </summary>
	private void ajustarCamara()
	{
	     if(!muerto && !enChoque)
	     {
		if(enMuerte == -1)
		{
			Debug.Log("entre aqui po!!");
			Quaternion targetRotation = Quaternion.LookRotation(staticVars.path.getPointOnPath(porcentaje+(0.002f/factorPista)) - auto.position);
			auto.rotation = targetRotation;
		}
		else
		{
			Quaternion targetRotation = Quaternion.LookRotation(staticVars.path.getPointOnPath(porcentaje+(0.002f/factorPista)) - auto.position);
			auto.rotation = Quaternion.Slerp(auto.rotation, targetRotation, staticVars.deltaTime*factorRotacion);
			
		}
		 }
	}
	
	
	
	
	/// <summary>
	/// Maps progress 0..1 linearly onto 0..280 for autoMaloMC.x; for example, 0.5 gives 140.
	/// </summary>
	private void controlarAuto()
	{
		float x1 = 0;
		float y1 = 0;
		float x2 = 1;
		float y2 = 280;
		float m = (y2 - y1) / (x2 - x1);
		float b = m*(porcentaje - x1) + y1;
		
	 	staticVars.autoMaloMC.x = b; 
		
	}

}
