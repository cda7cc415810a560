using UnityEngine;

public static partial class staticVars
{
	/// <summary>
	/// Blank placeholder for track 04, whose points are missing: a straight run of points 20 units
	/// apart, as long as largoPistas gives level 7 (9140), converted and built like the other tracks.
	/// </summary>
	private static void iniciaPista04()
	{
		pista01p = new Vector3[458];
		for (int i = 0; i < pista01p.Length; i++)
		{
			pista01p[i] = new Vector3(20f * i, 0f, 0f);
		}
		
		float temp = 0f;
		for (int i = 0; i < pista01p.Length; i++)
		{
			pista01p[i].x = -pista01p[i].x;
			temp = pista01p[i].y;
			pista01p[i].y = pista01p[i].z;
			pista01p[i].z = -temp;
		}
		
		path = new GoSpline(pista01p, false);
		path.buildPath();
	}
}
