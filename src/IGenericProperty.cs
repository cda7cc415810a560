/// <summary>
/// Contract requiring implementers to expose a read-only propertyName string.
/// </summary>
public interface IGenericProperty
{
	string propertyName
	{
		get;
	}
}
