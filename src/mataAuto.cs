/*
 * Counts overtakes. When a collider tagged coliderAutoTop enters this trigger, the first crossing
 * awards points, plays one of two pass sounds, starts the next pass clip and moves the player up
 * one place. The next crossing clears the flag and moves the place back down.
 */
using UnityEngine;

public class mataAuto : MonoBehaviour {
	
	public GameObject auto;	
	private siguePath control;
	private AudioSource[] pass;
	private bool pasado;
	
	void Start () {
		control = auto.GetComponent<siguePath>();	
		
		pass = new AudioSource[2];
		pass[0] = GameObject.Find("pass1").GetComponent<AudioSource>();
		pass[1] = GameObject.Find("pass2").GetComponent<AudioSource>();
		Debug.Log("Q WEAAA "+pass[0]);
	}
	
	void OnTriggerEnter (Collider collider) 
	{
		if(collider.tag == "coliderAutoTop"){
			if(!pasado)
			{
				pasado = true;
				staticVars.score = staticVars.score + staticVars.pasarAutoRival;
				// With integer arguments Random.Range(0,2) returns 0 or 1, so either sound can
				// play.
				pass[UnityEngine.Random.Range(0,2)].Play();
				
				string finalScore = staticVars.configScore(staticVars.score.ToString());
				
				staticVars.scoreMC.text = finalScore;
				staticVars.passMC[staticVars.indexPassMC].gotoAndPlay("ini");
				staticVars.passMCBool[staticVars.indexPassMC] = false;
				// indexPassMC cycles from 0 to 4 over five pass clips and wraps back to 0 after
				// the fifth.
				staticVars.indexPassMC++;
				if(staticVars.indexPassMC > 4)
				{
					staticVars.indexPassMC = 0;
				}
				staticVars.posCar--;
	
				// Picks the ordinal suffix: 5 gives 5th, 3 gives 3rd and 1 gives 1st. A value
				// below 1 leaves the label unchanged.
				if(staticVars.posCar > 3)
				{
					staticVars.positionMC.text = staticVars.posCar+"th";
				}else if(staticVars.posCar == 3){
					staticVars.positionMC.text = staticVars.posCar+"rd";
				}else if(staticVars.posCar == 2){
					staticVars.positionMC.text = staticVars.posCar+"nd";
				}else if(staticVars.posCar == 1){
					staticVars.positionMC.text = staticVars.posCar+"st";
				}
				Debug.Log("voy en la pos "+staticVars.posCar);
			}else{
				Debug.Log("Q MIERDA PASA PO!!!");
				// A second crossing while pasado is set clears the flag and worsens the place by
				// one. The score awarded earlier is not taken back.
				pasado = false;
				staticVars.posCar++;
				if(staticVars.posCar > 3)
				{
					staticVars.positionMC.text = staticVars.posCar+"th";
				}else if(staticVars.posCar == 3){
					staticVars.positionMC.text = staticVars.posCar+"rd";
				}else if(staticVars.posCar == 2){
					staticVars.positionMC.text = staticVars.posCar+"nd";
				}else if(staticVars.posCar == 1){
					staticVars.positionMC.text = staticVars.posCar+"st";
				}
			}
		}
	}
}
