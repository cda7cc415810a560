/// <summary>
/// Four spline kinds. StraightLine is 0, so it is the default for unset fields.
/// </summary>
public enum GoSplineType
{
	StraightLine,
	QuadraticBezier,
	CubicBezier,
	CatmullRom
}
