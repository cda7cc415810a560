/// <summary>
/// Two smoothing choices. Lerp is 0, so it is the default value.
/// </summary>
public enum GoSmoothingType
{
	Lerp,
	Slerp
}
