/*
 * Builds and drives a race HUD on a 2D overlay stage. Start loads clips from SWF libraries, scales
 * each from a 1136x640 layout to the screen, anchors it to a screen corner or the centre, wires
 * button listeners, and puts many of the clips in staticVars so other code can update lap,
 * position, score and energy. Each frame, Update calls GenerarTiempo to run the intro, countdown,
 * clock and speedometer until changeHud swaps the HUD for the end-of-race panel. After that,
 * Update steps the panel by hand, plays the star animation, and on the panel's last frame loads
 * either the track or the menu, depending on the button pressed.
 */
using UnityEngine;
using pumpkin.display;
using pumpkin.text;

using pumpkin.events;
using pumpkin.swf;

public class UniSwfControl : MonoBehaviour
{
	
	
	Stage stage;
	MovieClip hudMC;
	MovieClip topLeftMC;
	MovieClip topCenterMC;
	MovieClip topRightMC;
	MovieClip botLeftMC;
	MovieClip botRightMC;
	MovieClip velMC;
	MovieClip velMC2;
	TextField timeMC;
	TextField velTypeMC;
	TextField totalTimeMC;
	TextField speedMC;
	TextField areaMC;
	TextField scoreMC;
	MovieClip shareMC;
	TextField positionMC;
	TextField lapMC;
	MovieClip tutorialMC;
	
	public CarControl car;
	public limiteGiroAuto limiteGiro;
	public bool lose;
	public bool win;
	
	/// <summary>
	/// Marks that the one-time race start in GenerarTiempo (enabling the car and limiteGiro) has
	/// run.
	/// </summary>
	bool hudIniMostrado;
	public AudioSource botonClick;
	public AudioSource sirena;
	float tiempoEscenaF;
	/// <summary>
	/// Time limit in seconds, compared against tiempoEscenaF. The large default keeps the countdown
	/// from running out in normal play; sumaTiempo replaces it after a loss.
	/// </summary>
	int TiempoEscena = 99999999;
	int segundosRestantes;
	int segundosRestantesRedondeados;
	int segundosQuePasanRedondeados;
	float segundosQuePasan;
	int displMilesimas;
	int displSegundos;
	int displMinutos;
	int segundos;
	int minutos;
	/// <summary>
	/// Star animation state on the end panel: 0 idle, 1 waiting to start at frame 49, 2 playing
	/// until the label in playStars is reached.
	/// </summary>
	int empezarStars;
	string playStars = string.Empty;
	string tipoShare;
	
	MovieClip faceAux;
	/// <summary>
	/// Fractional frame cursor shared by the ready clip and the end panel. It advances 30 frames
	/// per second of Time.deltaTime and is cast to int for gotoAndStop.
	/// </summary>
	float readyMCcurrentFrame = 1;
	
	optionsContainer opcionesContenedor;
	MovieClip autoMC;
	MovieClip autoMaloMC;
	MovieClip pauseMC;
	
	bool gameStarted = false;
	MovieClip readyMC;
	
	int stars;
	/// <summary>
	/// 0 until the tutorial overlay has been added once, then 1, so its listeners are attached only
	/// once.
	/// </summary>
	int tutorialFlags;
	float tiempoIni;
	/// <summary>
	/// Nothing in this class sets this false, so the time-out branch in GenerarTiempo never sets
	/// lose by itself.
	/// </summary>
	bool sinTiempo = true;
	MovieClip energiaMC, barraEnergiaMC;
	MovieClip goalMChijo;
	/// <summary>
	/// Set by the end-panel buttons: 1 means retry and reloads the track; any other value returns
	/// to the menu.
	/// </summary>
	int tipoClick;
	/// <summary>
	/// Latched true by changeHud. Update then stops calling GenerarTiempo and steps the end panel
	/// instead.
	/// </summary>
	bool hudChanged;
	int secsToStart = 5;
	MovieClip goalMC;
	/// <summary>
	/// Accumulates staticVars.deltaTime; the clock and the car marker update only once it reaches
	/// one second.
	/// </summary>
	float timeRQ;
	/// <summary>
	/// Runs once. It resets the timers, builds every clip, adds the HUD to the stage and hooks the
	/// inputs. The add order below is also the draw order, so the ready clip, added last, covers
	/// the HUD.
	/// </summary>
	void Start ()
	{
		hudIniMostrado = false;
		empezarStars = 0;
		
		tiempoIni = 0;
		segundos = 0;
		staticVars.indexPassMC=0;
		minutos = 0;
		tiempoEscenaF = 0;
		staticVars.tiempoTotalPista = 0;
		
		// Set which camera should be controlling the stage, this can be the name of any game object
		MovieClipOverlayCameraBehaviour.overlayCameraName = "camara2D";
		
		// Returns before any clip is created, so all the clip fields stay null.
		if (MovieClipOverlayCameraBehaviour.instance == null) {
			
			Debug.LogError ("Failed to get MovieClipOverlayCameraBehaviour, ensure its attached to the MainCamera");
			return;
		}
		
		stage = MovieClipOverlayCameraBehaviour.instance.stage;
		staticVars.stage2dPass = stage;
		opcionesContenedor = new optionsContainer ();
		opcionesContenedor.ini (stage);

				
		
		MovieClipOverlayCameraBehaviour.instance.multitouch = true;
		
		hudMC = new MovieClip ("swfs/main01.swf:mc_hud");
		tutorialMC = new MovieClip ("swfs/tutorial.swf:mc_tutorial");
		// Each clip is scaled from the 1136x640 layout to the screen; for example, on 1920x1080
		// scaleX is about 1.69 and scaleY is 1.6875.
		tutorialMC.scaleY = Screen.height / 640f;
		tutorialMC.scaleX = Screen.width / 1136f;
		tutorialMC.x = Screen.width / 2f;
		tutorialMC.y = Screen.height / 2f;
		
		// Both arrays have room for 10 entries, but only indices 0 to 4 are filled here;
		// detenerPassMC reads the same five.
		staticVars.passMC = new MovieClip[10];
		staticVars.passMCBool = new bool[10];
		for (int i=0; i<5; i++) {
			staticVars.passMC[i] = new MovieClip ("swfs/main01.swf:mc_pass" + (i + 1));
			staticVars.passMC[i].scaleY = Screen.height / 640f;
			staticVars.passMC[i].scaleX = Screen.width / 1136f;
			// Each pass clip sits at the right screen edge, and the clips are stacked 20 pixels
			// apart at y 0, 20, 40, 60, 80, all stopped on frame 1.
			staticVars.passMC[i].x = Screen.width;
			staticVars.passMC[i].y = 20 * i;
		
			staticVars.passMC[i].gotoAndStop (1);
			staticVars.passMCBool[i] = false;
			stage.addChild (staticVars.passMC[i]);
		}
		
		
		
		
		
		topLeftMC = hudMC.getChildByName<MovieClip> ("topLeft");
		topLeftMC.scaleY = Screen.height / 640f;
		topLeftMC.scaleX = Screen.width / 1136f;
		topLeftMC.x = 0;
		topLeftMC.y = 0;
		
		
		
		velMC = topLeftMC.getChildByName<MovieClip> ("velMC");
		velMC.gotoAndStop ("inicio");
		velMC2 = topLeftMC.getChildByName<MovieClip> ("velMC2");
		velMC2.gotoAndStop ("inicio");
		speedMC = topLeftMC.getChildByName<TextField> ("speedt");
		
		velTypeMC	= topLeftMC.getChildByName<TextField> ("tipot");
		totalTimeMC  = topLeftMC.getChildByName<TextField> ("totaltiempot");
		totalTimeMC.text = "00'00''000";
		speedMC.text = "000";
		velTypeMC.text = staticVars.tipoVelocidad;
		pauseMC = topLeftMC.getChildByName<MovieClip> ("pauseb");
		
		
		
		
		topRightMC = hudMC.getChildByName<MovieClip> ("topRight");
		topRightMC.scaleY = Screen.height / 640f;
		topRightMC.scaleX = Screen.width / 1136f;
		topRightMC.x = Screen.width;
		topRightMC.y = 0;
		// The inner "auto" clip is the track-progress marker that controlarAuto slides
		// horizontally.
		autoMC = topRightMC.getChildByName<MovieClip> ("autoMC").getChildByName<MovieClip> ("auto");
	
		autoMaloMC = topRightMC.getChildByName<MovieClip> ("autoMC").getChildByName<MovieClip> ("autoMalo");
		autoMaloMC.visible = false;
		positionMC = topRightMC.getChildByName<TextField> ("positiont");
		lapMC = topRightMC.getChildByName<TextField> ("lapt");
		
		
		// The "th" suffix is appended whatever the position number is.
		positionMC.text = staticVars.posCar + "th";
		staticVars.lapMC = lapMC;
		staticVars.positionMC = positionMC;
		staticVars.autoMaloMC = autoMaloMC;
		
		
		
		
		areaMC = topRightMC.getChildByName<TextField> ("areat");
		areaMC.text = staticVars.currentLevel.ToString ();
		
		scoreMC = topRightMC.getChildByName<TextField> ("scoret");
		staticVars.scoreMC = scoreMC;
		scoreMC.text = "00000000";
		
		
		topCenterMC = hudMC.getChildByName<MovieClip> ("topCenter");
		topCenterMC.scaleY = Screen.height / 640f;
		topCenterMC.scaleX = Screen.width / 1136f;
		topCenterMC.x = Screen.width / 2f;
		topCenterMC.y = 0;
		timeMC	= topCenterMC.getChildByName<TextField> ("timet");
		timeMC.text = TiempoEscena.ToString ();
		
		
		
		
		botLeftMC = hudMC.getChildByName<MovieClip> ("botLeft");
		botLeftMC.scaleY = Screen.height / 640f;
		botLeftMC.scaleX = Screen.width / 1136f;
		botLeftMC.x = 0;
		botLeftMC.y = Screen.height;
		
		
		botRightMC = hudMC.getChildByName<MovieClip> ("botRight");
		botRightMC.scaleY = Screen.height / 640f;
		botRightMC.scaleX = Screen.width / 1136f;
		botRightMC.x = Screen.width;
		botRightMC.y = Screen.height;
		
		energiaMC = botRightMC.getChildByName<MovieClip> ("barra");
		energiaMC.gotoAndStop ("start");
		energiaMC.getChildByName<MovieClip> ("hud_energy").gotoAndStop (staticVars.currentLevel);
		// Both labels run the same callback, so the energy bar holds on whichever end frame it
		// reaches.
		energiaMC.addFrameScript ("end", barraEnergiaEnd);
		energiaMC.addFrameScript ("endEnd", barraEnergiaEnd);
		
		staticVars.energiaMC = energiaMC;
		
		
		barraEnergiaMC = energiaMC.getChildByName<MovieClip> ("hud_energy").getChildByName<MovieClip> ("barra");
		
		
		staticVars.barraEnergiaMC = barraEnergiaMC;
		
		
		
		staticVars.audioGame = GetComponent<AudioListener> ();
		
		
		stage.addChild (topLeftMC);
		stage.addChild (topRightMC);
		stage.addChild (topCenterMC);
		stage.addChild (botLeftMC);
		stage.addChild (botRightMC);
		poneEventosMouse ();
		
		
		readyMC = new MovieClip ("swfs/main01.swf:McReady");
		readyMC.scaleY = Screen.height / 640f;
		readyMC.scaleX = Screen.width / 1136f;
		readyMC.x = Screen.width / 2f;
		
		readyMC.y = Screen.height / 2f;
		staticVars.maloMC = readyMC.getChildByName<MovieClip> ("malo");
		readyMC.getChildByName<MovieClip> ("malo").gotoAndStop (staticVars.currentLevel);
		stage.addChild (readyMC);
		// The ready clip is stopped so that GenerarTiempo can set its frames from
		// readyMCcurrentFrame.
		readyMC.stop ();
		
		staticVars.stage2D = stage;
		
		
		goalMC = new MovieClip ("swfs/main01.swf:goalMC");
		goalMC.scaleY = Screen.height / 640f;
		goalMC.scaleX = Screen.width / 1136f;
		goalMC.x = Screen.width / 2f;
		goalMC.y = Screen.height / 2f;
		goalMChijo = goalMC.getChildByName<MovieClip> ("mc");
		
		// The end panel is built and stopped here, but it only joins the stage in changeHud.
		goalMC.stop ();
		goalMChijo.stop ();
		// Retry and continue both jump the panel to frame 50, past the frame-49 hold in Update, so
		// the stepping runs on to the last frame and acts on tipoClick.
		goalMChijo.getChildByName<MovieClip> ("retryMC").addEventListener (MouseEvent.MOUSE_DOWN, retryStage);
		
		goalMChijo.getChildByName<MovieClip> ("continueMC").addEventListener (MouseEvent.MOUSE_DOWN, continueStage);
		goalMChijo.getChildByName<MovieClip> ("moreGamesMC").addEventListener (MouseEvent.MOUSE_DOWN, moreGames);
		goalMChijo.getChildByName<MovieClip> ("lantavikMC").getChildByName<MovieClip> ("lantavikb").addEventListener (MouseEvent.MOUSE_DOWN, lantavikClick);
		
		
		shareMC = goalMChijo.getChildByName<MovieClip> ("msg").getChildByName<MovieClip> ("faceb");
		faceAux = goalMChijo.getChildByName<MovieClip> ("msg2").getChildByName<MovieClip> ("faceb");
		goalMChijo.getChildByName<MovieClip> ("malo").visible = false;
		goalMChijo.getChildByName<MovieClip> ("paco").visible = false;
		
		
		Debug.Log ("HIZE FALSE ESTA WEA PO!! " + goalMChijo.getChildByName<MovieClip> ("malo"));
		shareMC.addEventListener (MouseEvent.CLICK, staticVars.compartirFace);
		// The share buttons show frame 1 on non-PC builds and frame 2 on PC.
		if (!staticVars.pcVersion) {
			shareMC.gotoAndStop (1);
			faceAux.gotoAndStop (1);
		} else {
			shareMC.gotoAndStop (2);
			faceAux.gotoAndStop (2);
		}
		staticVars.facebookButton = shareMC;
		timeMC.visible = true;
		
		
		seteaTipoControl ();
		// Requests an interstitial ad in advance so that changeHud or Update can show it at the
		// end of the race.
		if (!staticVars.interAdListo ()) {
			staticVars.preparaInterAd ();
			
		}
	}
	
	void barraEnergiaEnd (CEvent e)
	{
		energiaMC.stop ();
	}
	
	/// <summary>
	/// Logs an analytics screen and opens an external page, with campaign parameters built from
	/// staticVars.gameNameLink and tipoBoton[1].
	/// </summary>
	void lantavikClick (CEvent e)
	{
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (staticVars.gameName + "/In game, track over,lantavik button");
		}
		Application.OpenURL ("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign=" + staticVars.gameNameLink + "&utm_source=" + staticVars.tipoBoton [1] + "&utm_content=ingame");
	}
	
	/// <summary>
	/// Sets the opacity of the bottom touch corners. PC builds always get 0; otherwise control type
	/// 2 gives 0.1 and any other type gives fully opaque.
	/// </summary>
	public void seteaTipoControl ()
	{
		
		if (staticVars.tipoControl == 2) {
			if (!staticVars.pcVersion) {
				botLeftMC.alpha = 0.1f;
				botRightMC.alpha = 0.1f;
			} else {
				botLeftMC.alpha = 0f;
				botRightMC.alpha = 0f;
			}
		} else {
			if (!staticVars.pcVersion) {
				botLeftMC.alpha = 1f;
				botRightMC.alpha = 1f;
			} else {
				botLeftMC.alpha = 0f;
				botRightMC.alpha = 0f;
			}
		}
	}
	
	/// <summary>
	/// Runs every Update. It returns any pass clip at frame 30 or later to frame 1. If no clip is
	/// between frames 2 and 29, it resets staticVars.indexPassMC to 0.
	/// </summary>
	private void detenerPassMC ()
	{
		
		bool vivo = false;
		for (int i=0; i<5; i++) {
			if (staticVars.passMC [i].currentFrame >= 30) {
				staticVars.passMC [i].gotoAndStop (1);
			} else if (staticVars.passMC [i].currentFrame != 1) {
				vivo = true;
			}
		}
		if (!vivo) {
			staticVars.indexPassMC =0;
		}
		
	}
	
	private void retryStage (CEvent e)
	{
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (staticVars.gameName + "/In game, retry button");
		}
		tipoClick = 1;
		// Moving the cursor to 50 keeps Update's stepping in line with the jump, instead of
		// pulling the panel back to an earlier frame.
		readyMCcurrentFrame = 50;
		goalMChijo.gotoAndStop (50);
		
	}
	
	private void continueStage (CEvent e)
	{
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (staticVars.gameName + "/In game, continue button");
		}
		tipoClick = 2;
		goalMChijo.gotoAndStop (50);
		readyMCcurrentFrame = 50;
	}
	
	
	private void moreGames (CEvent e)
	{
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (staticVars.gameName + "/In game, track over, more games button");
		}
		Application.OpenURL ("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign=" + staticVars.gameNameLink + "&utm_source=" + staticVars.tipoBoton [2] + "&utm_content=ingame");
		
	}
	
	/// <summary>
	/// Raises the limit by 999999. After a loss, it instead sets the limit to the elapsed time plus
	/// 45 seconds, clears lose and tells the car; either way the countdown text is hidden.
	/// </summary>
	public void sumaTiempo ()
	{
		TiempoEscena += 999999;
		if (lose) {
			TiempoEscena = (int)tiempoEscenaF + 45;
			lose = false;
			car.GanaTiempo ();
		}
		timeMC.visible = false;
	}
	
	/// <summary>
	/// Maps staticVars.velocidadAuto linearly from 0..velMax to 0..velRealMax and rounds up. For
	/// example, velMax 100, velRealMax 200 and speed 50 give 100; in "mp/h" mode that becomes
	/// 62.137 and then 63.
	/// </summary>
	int velocidadRealAuto ()
	{
		
		float x = 0;
		float y = 0;
		float a = staticVars.velMax;
		float b = staticVars.velRealMax;
		float pendiente = (b - y) / (a - x);
		float realVelAux = pendiente * (staticVars.velocidadAuto - x) + y;
		
		if (staticVars.tipoVelocidad == "mp/h") { //1 milla son 1.60934 km
			realVelAux *= 0.6213712f; 
		}
		return Mathf.CeilToInt (realVelAux);
	}
	
	/// <summary>
	/// Maps staticVars.velocidadAuto from 0..maxVel onto frames 1..32, split over two dials. With
	/// maxVel 100 the slope is 0.31: speed 50 gives 16.5, floored to 16, so velMC shows 16 and
	/// velMC2 shows 1; speed 80 gives 25, so velMC shows 16 and velMC2 shows 9.
	/// </summary>
	void velocimetro (int velReal)
	{
		
		float x = 0;
		float y = 1f;
		float a = staticVars.maxVel;
		float b = 32f;
		float pendiente = (b - y) / (a - x);
		float realVelAux = pendiente * (staticVars.velocidadAuto - x) + y;
		
		int realVelAux2 = Mathf.FloorToInt (realVelAux);
		// A result of 0 is raised to 1 because frames start at 1.
		if (realVelAux2 == 0) {
			realVelAux2 = 1;
		}
		if (realVelAux2 <= 16) {
			velMC.gotoAndStop (realVelAux2);
			velMC2.gotoAndStop (1);
		} else if (realVelAux > 0) {
			velMC.gotoAndStop (16);
			velMC2.gotoAndStop (realVelAux2 - 16);
		}
		
	}
	
	
	
	/// <summary>
	/// Runs its body only once per scene. It removes the five HUD corners, adds the end panel and
	/// fills in the score and message. The text "GAME OVER" counts as a loss; any other text counts
	/// as a win, which saves best score and stars and awards coins.
	/// </summary>
	public void changeHud (string text)
	{
		
		if (!hudChanged) {
			hudChanged = true;
			stage.removeChild (topLeftMC);
			stage.removeChild (topRightMC);
			stage.removeChild (topCenterMC);
			stage.removeChild (botLeftMC);
			stage.removeChild (botRightMC);
			stage.addChild (goalMC);
			// Restarts the shared frame cursor so that Update plays the end panel from frame 1.
			readyMCcurrentFrame = 1;
			stage.focus = goalMC;
			goalMChijo.getChildByName<MovieClip> ("malo").visible = false;
			goalMChijo.getChildByName<MovieClip> ("paco").visible = false;
			goalMChijo.getChildByName<MovieClip> ("score").getChildByName<TextField> ("texto").text = staticVars.configScore (staticVars.score.ToString ());
			goalMChijo.getChildByName<MovieClip> ("msg").getChildByName<TextField> ("texto").text = text;
			goalMChijo.getChildByName<MovieClip> ("msg2").getChildByName<TextField> ("texto").text = text;
			tipoShare = text;
			staticVars.tipoShare = tipoShare;
			if (text == "GAME OVER") {
				Debug.Log ("PERDI !!");
				staticVars.tipoRetorno = 1;
				goalMChijo.getChildByName<MovieClip> ("msg").getChildByName<TextField> ("texto").text = "They Got Away!";
				goalMChijo.getChildByName<MovieClip> ("msg2").getChildByName<TextField> ("texto").text = "They Got Away!";
				goalMChijo.getChildByName<MovieClip> ("score").getChildByName<MovieClip> ("starsC").getChildByName<MovieClip> ("stars").gotoAndStop ("finStars0");
				// A loss shows the ad right away. A win shows it in Update only after the stars
				// finish.
				if (staticVars.interAdListo ()) {
					staticVars.muestraInterAd ();
				}
				
			} else { //ganasteitor!!!
				staticVars.tipoRetorno = 2;
				goalMChijo.getChildByName<MovieClip> ("malo").gotoAndStop (staticVars.currentLevel);
				
				goalMChijo.getChildByName<MovieClip> ("malo").visible = true;
				goalMChijo.getChildByName<MovieClip> ("paco").visible = true;
				Debug.Log ("GANE CTM");
				goalMChijo.getChildByName<MovieClip> ("score").getChildByName<MovieClip> ("starsC").getChildByName<MovieClip> ("stars").gotoAndStop ("finStars0");
				empezarStars = 1; 
				int starsAux =0;
				// Levels are 1-based, so index currentLevel-1 is used. The score is saved only if
				// it beats the stored best for that track.
				if (staticVars.scoreLevels [staticVars.currentLevel - 1] < (int)staticVars.score) {
					PlayerPrefs.SetInt ("score_track" + (staticVars.currentLevel - 1), (int)staticVars.score);
					staticVars.scoreLevels [staticVars.currentLevel - 1] = (int)staticVars.score;
				}
				// Stars come from finishing position: 1st gives 5, 2nd-3rd give 4, 4th-5th give 3,
				// 6th-7th give 2, and anything else gives 1. A lower result never overwrites a
				// higher saved count. playStars names the label the star animation stops at.
				if (staticVars.posCar == 1) {
					if (staticVars.starsLevels [staticVars.currentLevel - 1] < 5) {
						PlayerPrefs.SetInt ("stars_track" + (staticVars.currentLevel - 1), 5);
						staticVars.starsLevels [staticVars.currentLevel - 1] = 5;	
					}
					
					playStars = "finStars5";
					starsAux = 5;
				} else if (staticVars.posCar <= 3) {
					
					if (staticVars.starsLevels [staticVars.currentLevel - 1] < 4) {
						PlayerPrefs.SetInt ("stars_track" + (staticVars.currentLevel - 1), 4);
						staticVars.starsLevels [staticVars.currentLevel - 1] = 4;	
					}
					
					playStars = "finStars4";
					starsAux = 4;
				} else if (staticVars.posCar <= 5) {
					
					if (staticVars.starsLevels [staticVars.currentLevel - 1] < 3) {
						PlayerPrefs.SetInt ("stars_track" + (staticVars.currentLevel - 1), 3);
						staticVars.starsLevels [staticVars.currentLevel - 1] = 3;	
					}
					
					playStars = "finStars3";
					starsAux = 3;
				} else if (staticVars.posCar <= 7) {
					if (staticVars.starsLevels [staticVars.currentLevel - 1] < 2) {
						PlayerPrefs.SetInt ("stars_track" + (staticVars.currentLevel - 1), 2);
						staticVars.starsLevels [staticVars.currentLevel - 1] = 2;	
					}
					
					playStars = "finStars2";
					starsAux = 2;
				} else {
					if (staticVars.starsLevels [staticVars.currentLevel - 1] < 1) {
						PlayerPrefs.SetInt ("stars_track" + (staticVars.currentLevel - 1), 1);
						staticVars.starsLevels [staticVars.currentLevel - 1] = 1;	
					}
					
					playStars = "finStars1";
					starsAux = 1;
				}
				staticVars.starsAux = starsAux;
				// Coins go up by the stars earned and are capped at 999; for example, 998 coins
				// plus 3 stars saves 999.
				int coins = (int)(staticVars.coins + starsAux);
				if (coins > 999)
					coins = 999;
                staticVars.coins = coins;
		
				PlayerPrefs.SetInt ("coins", coins);
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Called each frame until changeHud. Before the start, it runs either the intro or, on a first
	/// play with the tutorial not yet shown, the tutorial overlay. During the race, it drives the
	/// camera and the once-per-second clock. The speed readout updates in every state.
	/// </summary>
	void GenerarTiempo ()
	{
		
		if (!gameStarted) {
			if (staticVars.tutorialMostrado || staticVars.numPlays > 1) {
				
				car.inicializaCamara ();
				// The intro is sequenced by staticVars.persecucionFlag: at -1 it waits 0.8 s and
				// then sets 0; at 0 it runs at 0.2 time scale until tiempoIni reaches 0.26; at 1
				// it plays the ready clip at 30 frames per second.
				if (staticVars.persecucionFlag == -1) {
					tiempoIni += Time.deltaTime;
					
					if (tiempoIni >= 0.8f) {
						tiempoIni = 0;
						staticVars.persecucionFlag = 0;

					}
				} else if (staticVars.persecucionFlag == 0) {
					Time.timeScale = 0.2f;
					tiempoIni += Time.deltaTime;
					// Time.deltaTime is scaled, so the 0.26 threshold takes longer in real time
					// while time scale is 0.2.
					if (tiempoIni >= 0.26 && staticVars.persecucionFlag == 0) {
						Time.timeScale = 1f;
					}
				} else if (staticVars.persecucionFlag == 1) {
					
					readyMCcurrentFrame += Time.deltaTime * 30;
					readyMC.gotoAndStop ((int)readyMCcurrentFrame);
				}
				// When the ready clip reaches its last frame, it is removed, the race counts as
				// started and the flag moves to 2.
				if (readyMC.currentFrame == readyMC.totalFrames) {
					
					car.inicializaCamara ();
					stage.removeChild (readyMC);
					gameStarted = true;

					staticVars.tutorialMostrado = false;
                    staticVars.inicioCarrera = false;
					hudIniMostrado = true;
					staticVars.carControl = car;
					staticVars.persecucionFlag = 2;
					staticVars.enInicio = false;
				}
				// Runs on the first intro call, which sets inicioCarrera and enables the car and
				// limiteGiro.
				if (!hudIniMostrado) {
					staticVars.inicioCarrera = true;
					
					
					Debug.Log ("INICIANDO CARRERA");
					timeRQ = 0;
					hudIniMostrado = true;
					car.enabled = true;
					limiteGiro.enabled = true;
					
					
					
				}
				
			} else if (tutorialFlags == 0) {
				Debug.Log ("Q HSUHSA PASSAAA!!");
				stage.addChild (tutorialMC);
               
				
				tutorialMC.gotoAndStop (1);
				tutorialMC.getChildByName<MovieClip> ("nextb").addEventListener (MouseEvent.CLICK, tutoNextClick);
				tutorialMC.getChildByName<MovieClip> ("moreb").addEventListener (MouseEvent.CLICK, tutoMoreClick);
				tutorialMC.getChildByName<MovieClip> ("closeb").addEventListener (MouseEvent.CLICK, tutoCloseClick);
				tutorialMC.getChildByName<MovieClip> ("izqb").addEventListener (MouseEvent.CLICK, tutoIzqClick);
				tutorialMC.getChildByName<MovieClip> ("derb").addEventListener (MouseEvent.CLICK, tutoDerClick);
				
				// Page navigation is bounded to frames 1-3 by tutoIzqClick and tutoDerClick. Next
				// or close removes the overlay and marks the tutorial shown, which lets the intro
				// branch run.
				tutorialFlags = 1;
			}
		} else {
			if (!lose && !win) {
				if (staticVars.persecucionFlag == 1) {
					Debug.Log ("ejhecutando fase 1 persecucion");
					car.controlaCamara (0, default(Vector3));
				} else if (staticVars.persecucionFlag == 0) {
					car.controlaCamara (1, default(Vector3));
				} 
				
				timeRQ += staticVars.deltaTime;
				// The whole accumulated timeRQ, which can slightly exceed 1, is added, so
				// tiempoEscenaF keeps its fraction. The progress marker moves on the same tick.
				if (timeRQ >= 1 && tiempoEscenaF < TiempoEscena) {
					controlarAuto ();
					tiempoEscenaF += timeRQ;
					timeRQ = 0;
					segundosRestantes = TiempoEscena - (int)tiempoEscenaF;
					if (segundosRestantes < 0) {
						segundosRestantes = 0;
					}
					
					segundosQuePasanRedondeados = (int)tiempoEscenaF;
					// For example, 125 elapsed seconds give minutes 2 and seconds 5, shown as
					// "02'05".
					minutos = segundosQuePasanRedondeados / 60;
					segundos = segundosQuePasanRedondeados % 60;
					
					string sublabelA = segundosRestantes.ToString ();
					
					// Pads one-digit remaining seconds, so 7 shows as "07".
					if (segundosRestantes < 10) {
						sublabelA = "0" + (segundosRestantes).ToString ();
					}
					
					string sublabelB = string.Format ("{0:00}'{1:00}", minutos, segundos);
					staticVars.tiempoTotalPista = tiempoEscenaF;
					totalTimeMC.text = sublabelB;
					timeMC.text = sublabelA;
				} else {
					if (TiempoEscena <= tiempoEscenaF && !lose && !sinTiempo) {
						Debug.Log ("PERDISTE");
						lose = true;
						
					}
				}
						
				
			}
		}
		
		
		
		
		
		// Pads the speed to three digits (7 becomes "007", 42 becomes "042") and writes the text
		// only when it changes.
		int speedCarAux = velocidadRealAuto ();
		string speedCar = speedCarAux.ToString ();
		if (speedCarAux < 10) {
			speedCar = "00" + speedCarAux;
		} else if (speedCarAux < 100) {
			speedCar = "0" + speedCarAux;
		}
		if (speedCar != speedMC.text) {
			speedMC.text = speedCar;
		}
		velocimetro (speedCarAux);
	}
	
	private void tutoNextClick (CEvent e)
	{
		Debug.Log ("q m,ierda pasa po!!");
		stage.removeChild (tutorialMC);
		staticVars.tutorialMostrado = true;
	}
	
	private void tutoIzqClick (CEvent e)
	{
		int frameAux = tutorialMC.currentFrame;
		frameAux--;
		if (frameAux < 1) {
			frameAux = 1;
		}
		tutorialMC.gotoAndStop (frameAux);
	}
	
	private void tutoDerClick (CEvent e)
	{
		int frameAux = tutorialMC.currentFrame;
		frameAux++;
		if (frameAux > 3) {
			frameAux = 3;
		}
		tutorialMC.gotoAndStop (frameAux);
	}
	
	private void tutoMoreClick (CEvent e)
	{
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (staticVars.gameName + "/In game, Turotiral,more games button");
		}
		Application.OpenURL ("http://www.lantavik.example?utm_medium=brandedgames_external&utm_campaign=" + staticVars.gameNameLink + "&utm_source=" + staticVars.tipoBoton [2] + "&utm_content=ingame");
	}
	
	
	
	private void tutoCloseClick (CEvent e)
	{
		stage.removeChild (tutorialMC);
		staticVars.tutorialMostrado = true;
		
	}
	
	/// <summary>
	/// Maps staticVars.porcentajeActual from 0..1 to x 0..280 on the marker; for example, 0.5
	/// places it at 140.
	/// </summary>
	void controlarAuto ()
	{
		
		float x = 0;
		float y = 0;
		float a = 1;
		float b = 280;
		float pendiente = (b - y) / (a - x);
		float realVelAux = pendiente * (staticVars.porcentajeActual - x) + y;
		autoMC.x = realVelAux;
		
	}
	
	/// <summary>
	/// The P key opens pause unless options are already open. While the end panel is showing, the
	/// panel is stepped, and detenerPassMC runs every frame in both states.
	/// </summary>
	void Update ()
	{
		
		
		if (Input.GetKeyDown (KeyCode.P)  && !staticVars.enOptions) {
			apretarPauseMetodo ();
		}

		if (!hudChanged) {
			GenerarTiempo ();
		} else {
			// Steps the panel at 30 frames per second, stopping at frame 49 or the last frame.
			// After a loss, the characters and "busted" are hidden on every step.
			if (goalMChijo.currentFrame != 49 && goalMChijo.currentFrame != goalMChijo.totalFrames) {
				readyMCcurrentFrame += Time.deltaTime * 30;
				goalMChijo.gotoAndStop ((int)readyMCcurrentFrame);
				if (lose) {
					goalMChijo.getChildByName<MovieClip> ("malo").visible = false;
					goalMChijo.getChildByName<MovieClip> ("paco").visible = false;
					goalMChijo.getChildByName<MovieClip> ("busted").visible = false;
				}
			} else if (goalMChijo.currentFrame == 49) {
				if (empezarStars == 1) {
					goalMChijo.getChildByName<MovieClip> ("score").getChildByName<MovieClip> ("starsC").getChildByName<MovieClip> ("stars").gotoAndPlay ("finStars0");
					empezarStars = 2;
				} else if (empezarStars == 2) {
					if (goalMChijo.getChildByName<MovieClip> ("score").getChildByName<MovieClip> ("starsC").getChildByName<MovieClip> ("stars").currentLabel == playStars) {
						playStars = string.Empty;
						goalMChijo.getChildByName<MovieClip> ("score").getChildByName<MovieClip> ("starsC").getChildByName<MovieClip> ("stars").stop ();
						empezarStars = 0;
						if (staticVars.interAdListo ()) {
							staticVars.muestraInterAd ();
						}
					}
					
				}
				
			} else if (goalMChijo.currentFrame == goalMChijo.totalFrames) {
				// Retry sets faseMenu to 4 and the position to totalAutos+1, then loads "pista0"
				// plus the level number (level 3 gives "pista03"). Any other choice sets faseMenu
				// to 2 and loads "menu". Both save the options flag as 0.
				if (tipoClick == 1) {
					staticVars.faseMenu = 4;
					PlayerPrefs.SetInt ("faseMenu", 4);
					stage.addChild (staticVars.loadingMC);
					staticVars.enOptions = false;
					PlayerPrefs.SetInt("enOptions",0);
					staticVars.posCar = staticVars.totalAutos + 1;
					Application.LoadLevel ("pista0" + (staticVars.currentLevel));
					staticVars.iniciaVars ();
				} else {
					staticVars.faseMenu = 2;
					PlayerPrefs.SetInt ("faseMenu", 2);
					stage.addChild (staticVars.loadingMC);
					staticVars.enOptions = false;
					PlayerPrefs.SetInt("enOptions",0);
					  
					Application.LoadLevel ("menu");
				}
			}
		}
		detenerPassMC ();
	}
	
	/// <summary>
	/// Press listeners are added here. Each press handler adds release listeners for up and leave,
	/// and each release handler removes them, so every press is paired with one release.
	/// </summary>
	private void poneEventosMouse ()
	{
		
		botLeftMC.getChildByName<MovieClip> ("izqb").addEventListener (MouseEvent.MOUSE_DOWN, apretaIzquierda);
		
		botRightMC.getChildByName<MovieClip> ("derb").addEventListener (MouseEvent.MOUSE_DOWN, apretaDerecha);
		
		botLeftMC.getChildByName<MovieClip> ("frenoizqb").addEventListener (MouseEvent.MOUSE_DOWN, apretaFrenoIzquierda);
		
		botRightMC.getChildByName<MovieClip> ("frenoderb").addEventListener (MouseEvent.MOUSE_DOWN, apretaFrenoDerecha);
		
		pauseMC.addEventListener (MouseEvent.MOUSE_DOWN, apretarPause);
		
	}
	
	
	/// <summary>
	/// Touch codes written to staticVars are 1 on press and 3 on release.
	/// </summary>
	private void apretaIzquierda (CEvent e)
	{
		staticVars.touchIzq = 1;
		botLeftMC.getChildByName<MovieClip> ("izqb").addEventListener (MouseEvent.MOUSE_UP, sueltaIzquierda);
		botLeftMC.getChildByName<MovieClip> ("izqb").addEventListener (MouseEvent.MOUSE_LEAVE, sueltaIzquierda);
		
	}
	
	
	private void apretaDerecha (CEvent e)
	{
		staticVars.touchDer = 1;
		botRightMC.getChildByName<MovieClip> ("derb").addEventListener (MouseEvent.MOUSE_UP, sueltaDerecha);
		botRightMC.getChildByName<MovieClip> ("derb").addEventListener (MouseEvent.MOUSE_LEAVE, sueltaDerecha);
		
	}
	
	private void apretaFrenoIzquierda (CEvent e)
	{
		staticVars.touchFrenoIzq = 1;
		botLeftMC.getChildByName<MovieClip> ("frenoizqb").addEventListener (MouseEvent.MOUSE_UP, sueltaFrenoIzquierda);
		botLeftMC.getChildByName<MovieClip> ("frenoizqb").addEventListener (MouseEvent.MOUSE_LEAVE, sueltaFrenoIzquierda);
		
	}
	
	private void apretaFrenoDerecha (CEvent e)
	{
		staticVars.touchFrenoDer = 1;
		botRightMC.getChildByName<MovieClip> ("frenoderb").addEventListener (MouseEvent.MOUSE_UP, sueltaFrenoDerecha);
		botRightMC.getChildByName<MovieClip> ("frenoderb").addEventListener (MouseEvent.MOUSE_LEAVE, sueltaFrenoDerecha);
		
	}
	
	
	private void sueltaIzquierda (CEvent e)
	{
		Debug.Log ("me ejecute po!! ");
		staticVars.touchIzq = 3;
		botLeftMC.getChildByName<MovieClip> ("izqb").removeEventListener (MouseEvent.MOUSE_UP, sueltaIzquierda);
		botLeftMC.getChildByName<MovieClip> ("izqb").removeEventListener (MouseEvent.MOUSE_LEAVE, sueltaIzquierda);
	}
	
	private void sueltaDerecha (CEvent e)
	{
		staticVars.touchDer = 3;
		botRightMC.getChildByName<MovieClip> ("derb").removeEventListener (MouseEvent.MOUSE_UP, sueltaDerecha);
		botRightMC.getChildByName<MovieClip> ("derb").removeEventListener (MouseEvent.MOUSE_LEAVE, sueltaDerecha);
	}
	
	private void sueltaFrenoIzquierda (CEvent e)
	{
		staticVars.touchFrenoIzq = 3;
		botLeftMC.getChildByName<MovieClip> ("frenoizqb").removeEventListener (MouseEvent.MOUSE_UP, sueltaFrenoIzquierda);
		botLeftMC.getChildByName<MovieClip> ("frenoizqb").removeEventListener (MouseEvent.MOUSE_LEAVE, sueltaFrenoIzquierda);
	}
	
	private void sueltaFrenoDerecha (CEvent e)
	{
		staticVars.touchFrenoDer = 3;
		botRightMC.getChildByName<MovieClip> ("frenoderb").removeEventListener (MouseEvent.MOUSE_LEAVE, sueltaFrenoDerecha);
		
		botRightMC.getChildByName<MovieClip> ("frenoderb").removeEventListener (MouseEvent.MOUSE_UP, sueltaFrenoDerecha);
	}
	
	private void apretarPause (CEvent e)
	{
		apretarPauseMetodo ();
	}

	/// <summary>
	/// Freezes game time, logs an analytics screen, opens the options container with this HUD and
	/// saves the options flag as 1. It always returns true.
	/// </summary>
	public bool apretarPauseMetodo(){
		Time.timeScale = 0;
	
				if (GoogleAnalytics.instance) {
					GoogleAnalytics.instance.LogScreen (staticVars.gameName + "/in Game pause Button");
				}
				opcionesContenedor.creaOpciones (velTypeMC, null, this);
				staticVars.enOptions = true;
				PlayerPrefs.SetInt("enOptions",1);
		return true;
	}
}
