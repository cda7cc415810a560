/*
 * Builds and tears down the options overlay: four screen-anchored panels with speed-unit,
 * control-type and mute toggles, a tutorial viewer and, outside the main menu, back and restart
 * buttons. ini must run first: it stores the stage, swaps it into staticVars.stage2dPass while
 * keeping the previous one, and finds the ad component. creaOpciones then builds the panels and
 * wires their listeners. closeOptions calls mataOpciones, which unhooks listeners, removes the
 * panels and restores the saved stage, then either resumes the race or re-enables the ad camera.
 * Settings are written to PlayerPrefs as they change.
 */
using UnityEngine;
using pumpkin.swf;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using pumpkin.text;
using pumpkin.display;
using pumpkin.events;
using pumpkin.geom;

public  class optionsContainer  {
	
	private Stage stage;
	private MovieClip optionsMC;
	private MovieClip topLeftOptMC, centerOptMC, topRightOptMC, botLeftOptMC, botRightOptMC;
	private MovieClip closebMC, speedbMC, controlbMC, mutebMC, backbMC, moreoptbMC, tituloptbMC,restartbMC;	
	private TextField velTypeMC;
	private MovieClip caminoMC;
	private Stage stageAux;	
	private MovieClip tutoMC;
	private UniSwfControl claseUniControl;
	private MovieClip tutorialMC;
	private MovieClip tutoNextb;
	private MovieClip tutoBackb;
	private loadAd adObsadex;
	
	public optionsContainer () {
	
	}
	
	// Use this for initialization
	public void ini(Stage stage){
		// Keeps the stage previously held in staticVars.stage2dPass so that mataOpciones can put
		// it back when the overlay closes.
		this.stage = stage;
		stageAux = staticVars.stage2dPass;
		staticVars.stage2dPass = stage;
		adObsadex = GameObject.Find("AdObsadex").GetComponent<loadAd>();
	}	

	private void  moreGames(CEvent e){
		Application.OpenURL("http://lantavik.com/");
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options more games button");
		}		
	}

	private void options(CEvent e){
		creaOpciones();
	}

	private void lantavik(CEvent e){
	
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options lantavik button");
		}
		
		Application.OpenURL("http://lantavik.com/");
	}

	/// <summary>
	/// All three arguments are optional. velTypeMC and claseUniControl are read by speed and
	/// closeOptions only when faseMenu is 4, and caminoMC is resumed on close only when it is not
	/// null.
	/// </summary>
	public void creaOpciones(TextField velTypeMC = null, MovieClip caminoMC = null, UniSwfControl claseUniControl = null){
		this.velTypeMC = velTypeMC;
		this.caminoMC = caminoMC;
		this.claseUniControl = claseUniControl;
		
		tutorialMC = new MovieClip("swfs/tutorial.swf:mc_tutorial");
		
		// Each axis is scaled separately. On a 2272 by 1280 screen, scaleX and scaleY are both 2;
		// on 1136 by 1280, scaleX is 1 and scaleY is 2.
		tutorialMC.scaleY = Screen.height/640f;
 		tutorialMC.scaleX = Screen.width/1136f;
			
		tutorialMC.x = Screen.width/2f;
		tutorialMC.y = Screen.height/2f;
		
		
		optionsMC = new MovieClip("swfs/main01.swf:mc_main_opt");

		//top right
		topRightOptMC = optionsMC.getChildByName<MovieClip>("topRight");
		topRightOptMC.scaleY = Screen.height/640f;
 		topRightOptMC.scaleX = Screen.width/1136f;
			
		topRightOptMC.x = Screen.width;
		topRightOptMC.y = 0;
		
		closebMC = topRightOptMC.getChildByName<MovieClip>("closeb");		
		closebMC.addEventListener(MouseEvent.MOUSE_DOWN, closeOptions);
		
		//center
		centerOptMC = optionsMC.getChildByName<MovieClip>("center");
		centerOptMC.scaleY = Screen.height/640f;
 		centerOptMC.scaleX = Screen.width/1136f;
			
		centerOptMC.x = Screen.width/2f;
		centerOptMC.y = Screen.height/2f;
		
		tituloptbMC = centerOptMC.getChildByName<MovieClip>("titulo");		
		// The title uses frame 1 in faseMenu 1 and frame 2 in faseMenu 4. Any other phase leaves
		// the clip on its current frame.
		if(staticVars.faseMenu == 1)
		{
			tituloptbMC.gotoAndStop(1);
		}else if(staticVars.faseMenu == 4)
		{
			tituloptbMC.gotoAndStop(2);
		}
		
		//bot left
		botLeftOptMC = optionsMC.getChildByName<MovieClip>("botLeft");
		botLeftOptMC.scaleY = Screen.height/640f;
 		botLeftOptMC.scaleX = Screen.width/1136f;
			
		botLeftOptMC.x = 0;
		botLeftOptMC.y = Screen.height;
				
		speedbMC = botLeftOptMC.getChildByName<MovieClip>("speedb");		
		speedbMC.addEventListener(MouseEvent.MOUSE_DOWN, speed);
		// getSpeed, getControl and getMute set each toggle's frame from the stored setting before
		// any press.
		getSpeed();
		
		controlbMC = botLeftOptMC.getChildByName<MovieClip>("controlb");		
		controlbMC.addEventListener(MouseEvent.MOUSE_DOWN, control);
		getControl();
		
		mutebMC = botLeftOptMC.getChildByName<MovieClip>("muteb");		
		mutebMC.addEventListener(MouseEvent.MOUSE_DOWN, mute);
		getMute();

		backbMC = botLeftOptMC.getChildByName<MovieClip>("backb");
		
		restartbMC = botLeftOptMC.getChildByName<MovieClip>("restartb");
		
		// In faseMenu 1 the back and restart buttons are hidden and get no listeners.
		if(staticVars.faseMenu == 1)
		{
			backbMC.visible = false;
			restartbMC.visible = false;
		}else
		{
			backbMC.addEventListener(MouseEvent.MOUSE_DOWN, backMenu);	
			restartbMC.addEventListener(MouseEvent.MOUSE_DOWN, restartRace);	
		}

		//bot right
		botRightOptMC = optionsMC.getChildByName<MovieClip>("botRight");
		botRightOptMC.scaleY = Screen.height/640f;
 		botRightOptMC.scaleX = Screen.width/1136f;
			
		botRightOptMC.x = Screen.width;
		botRightOptMC.y = Screen.height;
		moreoptbMC = botRightOptMC.getChildByName<MovieClip>("moreb");

		tutoMC = botRightOptMC.getChildByName<MovieClip>("tutob");
		
		if(staticVars.faseMenu == 1)
		{
			// In faseMenu 1 the more-games and tutorial buttons are moved up by 90 units.
			moreoptbMC.y = moreoptbMC.y - 90;	
			tutoMC.y = tutoMC.y - 90;	
		}

		moreoptbMC.addEventListener(MouseEvent.MOUSE_DOWN, moreGames);
		
		tutoMC.addEventListener(MouseEvent.MOUSE_DOWN, tutoClick);

		stage.addChild(centerOptMC);
		stage.addChild(topRightOptMC);
		stage.addChild(botLeftOptMC);
		stage.addChild(botRightOptMC);
	}
	
	void tutoClick(CEvent e){		
		// The clip is kept for the whole options session, so the listeners of an earlier open
		// are taken off before they are added again.
		stage.addChild(tutorialMC);
		tutorialMC.gotoAndStop(1);
		tutorialMC.getChildByName<MovieClip>("nextb").removeEventListener(MouseEvent.CLICK, tutoNextClick);
		tutorialMC.getChildByName<MovieClip>("moreb").removeEventListener(MouseEvent.CLICK, tutoMoreClick);
		tutorialMC.getChildByName<MovieClip>("closeb").removeEventListener(MouseEvent.CLICK, tutoCloseClick);
		tutorialMC.getChildByName<MovieClip>("izqb").removeEventListener(MouseEvent.CLICK, tutoIzqClick);
		tutorialMC.getChildByName<MovieClip>("derb").removeEventListener(MouseEvent.CLICK, tutoDerClick);
		tutorialMC.getChildByName<MovieClip>("nextb").addEventListener(MouseEvent.CLICK, tutoNextClick);
		// The next button is hidden. Pages are flipped with izqb and derb, and closeb closes the
		// tutorial.
		tutorialMC.getChildByName<MovieClip>("nextb").visible = false;
		tutorialMC.getChildByName<MovieClip>("moreb").addEventListener(MouseEvent.CLICK, tutoMoreClick);
		tutorialMC.getChildByName<MovieClip>("closeb").addEventListener(MouseEvent.CLICK, tutoCloseClick);
		tutorialMC.getChildByName<MovieClip>("izqb").addEventListener(MouseEvent.CLICK, tutoIzqClick);
		tutorialMC.getChildByName<MovieClip>("derb").addEventListener(MouseEvent.CLICK, tutoDerClick);
	}
	
	void tutoIzqClick(CEvent e){		
		// Steps back one frame and stops at frame 1, so pressing it on frame 1 stays on frame 1.
		int aux = tutorialMC.currentFrame;
		aux--;
		if(aux < 1)
		{
			aux = 1;	
		}
		tutorialMC.gotoAndStop(aux);		
	}
	void tutoDerClick(CEvent e){		
		// Steps forward one frame, capped at 3, so the tutorial frames run from 1 to 3.
		int aux = tutorialMC.currentFrame;
		aux++;
		if(aux > 3)
		{
			aux = 3;	
		}
		tutorialMC.gotoAndStop(aux);		
	}
	void tutoNextClick(CEvent e){
		Debug.Log("Q MIERDA PASA PO!!! ");
		stage.removeChild(tutorialMC);
	}
	void tutoMoreClick(CEvent e){	
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/In game, Turotiral,more games button");
		}				
		// Opens an external page whose campaign parameters come from staticVars.gameNameLink and
		// the third entry of staticVars.tipoBoton.
		Application.OpenURL("http://www.lantavik.com?utm_medium=brandedgames_external&utm_campaign="+staticVars.gameNameLink+"&utm_source="+staticVars.tipoBoton[2]+"&utm_content=ingame");			
	}
	void tutoCloseClick(CEvent e){		
		stage.removeChild(tutorialMC);
	}
	void backMenu(CEvent e){
		// Time goes back to normal speed before the menu loads. faseMenu 1 and enOptions 0 are
		// also stored in PlayerPrefs.
		Time.timeScale = 1;
		staticVars.faseMenu = 1;
		PlayerPrefs.SetInt("faseMenu",1);
		staticVars.enOptions = false;			
		PlayerPrefs.SetInt("enOptions",0);
		
		stage.addChild(staticVars.loadingMC);
		Application.LoadLevel("menu");
		
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options back to menu button");
		}
	}	
	void restartRace(CEvent e){

		Time.timeScale = 1;
		staticVars.faseMenu = 4;
		PlayerPrefs.SetInt("faseMenu",4);
		
		stage.addChild(staticVars.loadingMC);
		// posCar becomes one more than totalAutos; for example, totalAutos 5 gives posCar 6. The
		// scene name is pista0 followed by currentLevel, so level 2 loads pista02.
		staticVars.posCar = staticVars.totalAutos+1;
		Application.LoadLevel("pista0"+staticVars.currentLevel);
				
		staticVars.iniciaVars();		

		staticVars.enOptions = false;			
		PlayerPrefs.SetInt("enOptions",0);
		
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options restart race button");
		}
	}

	void mataOpciones(){
		// Removes the listeners that creaOpciones added to close, speed, control, mute and
		// more-games, then removes the four panels and hands stage2dPass back to the stage saved
		// by ini.
		closebMC.removeEventListener(MouseEvent.MOUSE_DOWN, closeOptions);		
		speedbMC.removeEventListener(MouseEvent.MOUSE_DOWN, speed);				
		controlbMC.removeEventListener(MouseEvent.MOUSE_DOWN, control);		
		mutebMC.removeEventListener(MouseEvent.MOUSE_DOWN, mute);
		moreoptbMC.removeEventListener(MouseEvent.MOUSE_DOWN, moreGames);		
		stage.removeChild(centerOptMC);		
		stage.removeChild(topRightOptMC);
		stage.removeChild(botLeftOptMC);
		stage.removeChild(botRightOptMC);
		staticVars.stage2dPass = stageAux;
		
		staticVars.enOptions = false;			
		PlayerPrefs.SetInt("enOptions",0);
	}

	void closeOptions(CEvent e){
		mataOpciones();
		// caminoMC is set only when creaOpciones received one, so it is resumed only in that case.
		if(caminoMC != null)
		{
			caminoMC.play();		
		}
		// In a race (faseMenu 4), the chosen control type is applied through claseUniControl and
		// time resumes. Otherwise the ad camera is re-enabled only when an ad is on screen (loaded
		// 2), and adBoton_onTouchDown needs that camera enabled before a tap opens the link.
		if(staticVars.faseMenu == 4)
		{
			claseUniControl.seteaTipoControl();
			Time.timeScale = 1;	
		}else if(adObsadex.loaded == 2)
		{
			GameObject.Find("UICamera").GetComponent<Camera>().enabled = true;
		}
	}

	void control(CEvent e){
		
		// Cycles from 1 to tipoControlesTotales, so with 3 types a press on 3 goes back to 1. The
		// button's frame number equals the control type.
		staticVars.tipoControl ++;
		if(staticVars.tipoControl > staticVars.tipoControlesTotales)
		{
			staticVars.tipoControl = 1;	
		}
		
		controlbMC.gotoAndStop(staticVars.tipoControl);
		PlayerPrefs.SetInt("tipoControl",staticVars.tipoControl);
		Debug.Log("el control es el tipo "+staticVars.tipoControl);
		
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options type control button");
		}
	}

	void mute(CEvent e){
		// Muting pauses AudioListener, which halts all game audio rather than lowering the volume.
		staticVars.sinSonido = !staticVars.sinSonido;
		if(staticVars.sinSonido)
		{
			mutebMC.gotoAndStop(2);	
			AudioListener.pause = true;
		}else{
			mutebMC.gotoAndStop(1);		
			AudioListener.pause = false;
		}
		
		Debug.Log("sin sonido esta "+staticVars.sinSonido);
		
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options mute button");
		}
	}

	void speed(CEvent e){
		// Switches between the two unit strings, and any stored value other than mp/h switches to
		// mp/h. Frame 1 shows mp/h and frame 2 shows km/h.
		if(staticVars.tipoVelocidad == "mp/h")
		{
			staticVars.tipoVelocidad = "km/h";	
			speedbMC.gotoAndStop(2);
		}else{
			staticVars.tipoVelocidad = "mp/h";	
			speedbMC.gotoAndStop(1);
		}
		PlayerPrefs.SetString("tipoVel",staticVars.tipoVelocidad);
		
		if(staticVars.faseMenu == 4)
		{			
			// velTypeMC is only written during a race, where the caller passes the speed label.
			velTypeMC.text = staticVars.tipoVelocidad;	
		}
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(staticVars.gameName+"/options type speed button");
		}
		
	}
	void getSpeed(){
		if(staticVars.tipoVelocidad == "mp/h")
		{
			speedbMC.gotoAndStop(1);	
		}else{
			speedbMC.gotoAndStop(2);	
		}
	}
	
	void getControl(){
		controlbMC.gotoAndStop(staticVars.tipoControl);
	}

	void  getMute(){
		if(staticVars.sinSonido)
		{
			mutebMC.gotoAndStop(2);	
		}else{
			mutebMC.gotoAndStop(1);		
		}		
	}

	void Update () {
	
	}
}
