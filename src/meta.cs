/*
 * A finish-line trigger that counts the player car's crossings. After the required number of laps
 * it ends the race and switches to an end camera, which sweeps around the car while the car still
 * has speed.
 */
using UnityEngine;
using pumpkin.swf;

public class meta : MonoBehaviour {
	
	public CarControl car;
	private GameObject cameraEnd;
	private GameObject camaraFin;
	private bool fin = false;
	private int vueltas;
	public int vueltasNecesarias;	
	public UniSwfControl uniControl;	
	public string nombreNivel = string.Empty;	
	
		
	void Start () {
		cameraEnd = GameObject.Find("camaraEnd");	
		camaraFin = GameObject.Find("camaraFinContainer");		
		vueltas = -1;
	}
	
	void Update(){
		if(fin){
			cameraEnd.transform.LookAt(car.transform);
			if(staticVars.velocidadAuto > 0)
			{
				// The camera moves sideways 4 units and forward 1 unit per unit of deltaTime while
				// it keeps looking at the car, and its container is kept on the car.
				cameraEnd.transform.Translate(staticVars.deltaTime*4,0,staticVars.deltaTime);	
				camaraFin.transform.position = car.transform.position;
			}
		}
	}
	
	void OnTriggerEnter (Collider collider) 
	{
		if(collider.tag == "coliderAutoTop"){
					
			vueltas++;
			// Shows the lap being driven: after the start crossing vueltas is 0 and the label
			// reads 1/N. The finishing crossing leaves it at N/N.
			staticVars.lapMC.text = Mathf.Min(vueltas+1, vueltasNecesarias)+"/"+ vueltasNecesarias;
			Debug.Log("las vueltas necesarias!! "+vueltas);	
			// With vueltasNecesarias 3, the fourth crossing makes vueltas 3 and ends the race.
			if(vueltas == vueltasNecesarias)
			{
				fin = true;
				car.ganaste = true;
				cameraEnd.camera.enabled = true;
				GameObject.Find("Camara Ambiente").camera.enabled = false;
				GameObject.Find("Camara Car").camera.enabled = false;
				// A fixed speed is given to the car and copied into staticVars.velocidadAuto,
				// which Update checks to keep the camera moving.
				car.velActual=42.5f;	
				staticVars.velocidadAuto = car.velActual;	
			}
			
		}
	}
	void OnTriggerExit (Collider collider) 
	{
		
	}
}
