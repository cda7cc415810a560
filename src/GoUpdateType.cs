/// <summary>
/// Four update timings. Update is 0, so it is the default for unset fields.
/// </summary>
public enum GoUpdateType
{
	Update,
	LateUpdate,
	FixedUpdate,
	TimeScaleIndependentUpdate
}
