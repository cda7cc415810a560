/// <summary>
/// Two loop modes. RestartFromBeginning is 0, so it is the default for unset fields.
/// </summary>
public enum GoLoopType
{
	RestartFromBeginning,
	PingPong
}
