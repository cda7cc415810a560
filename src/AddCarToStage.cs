/*
 * On scene start, loads the chosen car prefab from Resources, places and turns it for the current
 * level, then hands its CarControl and limiteGiroAuto components to the UniSwfControl on this
 * object and to the meta object. Both components are left disabled.
 */
using UnityEngine;

public class AddCarToStage : MonoBehaviour {
	
	private string pcVersion=string.Empty;
	// Use this for initialization
	void Start () {
		GameObject tmp=null;

		// The prefix goes between the folder and the prefab name, e.g. "cars/PC/CAR RED INGAME".
		if(staticVars.pcVersion)
		   pcVersion="PC/";

		// The start points below come from pista01p, so inicializaPista is called first when
		// pista01p is still null.
		if(staticVars.pista01p==null)
			staticVars.inicializaPista();
		
		    // Values 1–3 pick the red, yellow and blue cars, and 4–6 pick their Turbo versions.
		    // Each case starts at pista01p[2].
		    switch(staticVars.carSelected){
		        case 1:
				    tmp=Instantiate(Resources.Load("cars/"+pcVersion+"CAR RED INGAME")) as GameObject;
			        tmp.transform.position=staticVars.pista01p[2];
			    break;
			    case 2:
				    tmp=Instantiate(Resources.Load("cars/"+pcVersion+"CAR YELLOW INGAME")) as GameObject;
			        tmp.transform.position=staticVars.pista01p[2];
			    break;
			    case 3:
			 	    tmp=Instantiate(Resources.Load("cars/"+pcVersion+"CAR BLUE INGAME")) as GameObject; 
			        tmp.transform.position=staticVars.pista01p[2];
			    break;
			    case 4:
				    tmp=Instantiate(Resources.Load("cars/"+pcVersion+"CAR RED INGAMETurbo")) as GameObject;
			        tmp.transform.position=staticVars.pista01p[2];
			    break;
			    case 5:
				    tmp=Instantiate(Resources.Load("cars/"+pcVersion+"CAR YELLOW INGAMETurbo")) as GameObject;
			        tmp.transform.position=staticVars.pista01p[2];
			    break;
			    case 6:
			 	    tmp=Instantiate(Resources.Load("cars/"+pcVersion+"CAR BLUE INGAMETurbo")) as GameObject; 
			        tmp.transform.position=staticVars.pista01p[2];
			    break;
    		}
			
    		// Rotate adds to the prefab's own Y rotation. Level 3 moves the car to pista01p[0],
    		// and levels 5 and 6 move it to pista01p[1].
    		switch(staticVars.currentLevel){
		        case 1:
			        tmp.transform.Rotate(new Vector3(0,300,0));
			    break;
			    case 2:
			         tmp.transform.Rotate(new Vector3(0,295,0));
			    break;
			    case 3:
				    tmp.transform.Rotate(new Vector3(0,320,0));
			        tmp.transform.position=staticVars.pista01p[0];
			    break;
			    case 4:
			         tmp.transform.Rotate(new Vector3(0,95,0));
			    break;
			     case 5:
				    tmp.transform.Rotate(new Vector3(0,100,0));
			        tmp.transform.position=staticVars.pista01p[1];
			    break;
			    case 6:
				    tmp.transform.Rotate(new Vector3(0,105,0));
			        tmp.transform.position=staticVars.pista01p[1];
			    break;
			    
    		}
    		
    		// GetComponentInChildren searches the car's root object and all of its children.
    		CarControl car = tmp.GetComponentInChildren<CarControl>();
    		
    		this.gameObject.GetComponent<UniSwfControl>().car=car;
    		FindObjectOfType<meta>().car=car;
    		car.enabled=false;
    		
    		limiteGiroAuto glimite=tmp.GetComponentInChildren<limiteGiroAuto>();
    		this.gameObject.GetComponent<UniSwfControl>().limiteGiro=glimite;
    		glimite.enabled=false;
    		
    		// This runs only after the car's final position and rotation are set.
    		car.inicializaCamara();
    		car.perdiste=this.gameObject.GetComponent<UniSwfControl>();
	}
	
}; // end of class
