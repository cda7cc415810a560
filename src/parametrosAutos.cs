/*
 * Holds the fixed stats of one car: name, handling, drifting, acceleration, top speed, an unlock
 * flag and a cost. They are filled in by one call to seteaParametros and read back through the
 * getters.
 */
using UnityEngine;

public class parametrosAutos {

	private string name;
	private int handling;
	private int drifting;
	private int acceleration;
	private int topspeed;
	private int unlock;
	private float cost;
	private int color;
	
	public parametrosAutos () {
		
	}

	public void seteaParametros (string nombre, int handling, int drifting, int acceleration, int topspeed, int unlock, float cost) {
		name = nombre;
		this.handling = handling;
		this.drifting = drifting;
		this.acceleration = acceleration;
		this.topspeed = topspeed;
		this.unlock = unlock;
		this.cost = cost;
	}
	public string getNombre () {
		return name;
	}
	public int getHandling () {
		return handling;
	}
	public int getDrifting () {
		return drifting;
	}
	public int getAcceleration () {
		return acceleration;
	}
	public int getTopspeed () {
		return topspeed;
	}
	public int getUnlock () {
		return unlock;
	}	
	public float getCost () {
		return cost;
	}
	/// <summary>
	/// Marks the car as unlocked by setting the flag to 1, and nothing in this class sets it back.
	/// </summary>
	public void setUnlock () {
		unlock = 1;
	}
}
