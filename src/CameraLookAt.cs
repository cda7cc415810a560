/*
 * Smoothly turns this object each frame to face target's position.
 */
using UnityEngine;

public class CameraLookAt: MonoBehaviour {
	public Transform target;
	public float factorRotacion=6.0f;

void Update () 
{
	
}

void LateUpdate () 
{
    Vector3 vectorToTarget = target.position;
    Quaternion rotacionDestino = Quaternion.LookRotation(vectorToTarget - transform.position);
    // Each frame turns deltaTime×factorRotacion of the way, e.g. 1/60×6 = 0.1 at 60 fps.
    transform.rotation = Quaternion.Slerp(transform.rotation, rotacionDestino, Time.deltaTime*factorRotacion);
}
}; // end of class
