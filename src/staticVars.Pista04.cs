using UnityEngine;

public static partial class staticVars
{
	/// <summary>
	/// Blank placeholder for track 04, whose points are missing: a straight run of points 20 units
	/// apart, as long as largoPistas gives level 7 (9140), placed in world axes and built
	/// like the other tracks.
	/// </summary>
	private static void iniciaPista04()
	{
		pista01p = new Vector3[458];
		for (int i = 0; i < pista01p.Length; i++)
		{
			pista01p[i] = new Vector3(-20f * i, 0f, 0f);
		}
		
		path = new GoSpline(pista01p, false);
		path.buildPath();
	}
}
