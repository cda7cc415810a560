/// <summary>
/// Three look-at choices: None, the next path node, or a target transform.
/// </summary>
public enum GoLookAtType
{
	None,
	NextPathNode,
	TargetTransform
}
