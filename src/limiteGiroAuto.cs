using UnityEngine;

/// <summary>
/// Keeps the car on the road: at the road's edge it sets staticVars.sinGiro and staticVars.lado,
/// so CarControl steers no further that way; away from the edges it clears them.
/// </summary>
public class limiteGiroAuto : MonoBehaviour {
	
	// The outer lanes of the traffic cars are about 8.5 units from the centre, plus a margin.
	public float limite = 10f;
	
	void Update () {
		Vector3 centro = staticVars.path.getPointOnPath(staticVars.porcentajeActual);
		float desplazamiento = Vector3.Dot(transform.position - centro, transform.right);
		if (desplazamiento <= -limite) {
			staticVars.sinGiro = 1;
			staticVars.lado = "izq";
		} else if (desplazamiento >= limite) {
			staticVars.sinGiro = 1;
			staticVars.lado = "der";
		} else {
			staticVars.sinGiro = 0;
			staticVars.lado = string.Empty;
		}
	}
}
