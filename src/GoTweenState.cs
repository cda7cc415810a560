/// <summary>
/// Four tween states. Running is value 0, so it is the default state.
/// </summary>
public enum GoTweenState
{
	Running,
	Paused,
	Complete,
	Destroyed
}
