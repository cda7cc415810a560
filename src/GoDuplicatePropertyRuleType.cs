/// <summary>
/// rules that determine what happens when a special property exists while starting a new tween using the same property
/// </summary>
public enum GoDuplicatePropertyRuleType
{
	/// <summary>
	/// This is the default value 0, so a rule left unset means None.
	/// </summary>
	None,
	RemoveRunningProperty,
	DontAddCurrentProperty
}
