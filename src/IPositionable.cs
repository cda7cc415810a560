using UnityEngine;

/// <summary>
/// Anything with a read-only size, a settable position and anchor data for layout.
/// </summary>
public interface IPositionable
{
	float width
	{
		get;
	}

	float height
	{
		get;
	}

	/// <summary>
	/// must be implemented by any properties that manage a position
	/// </summary>
	/// <value>The position.</value>
	Vector3 position
	{
		get;
		set;
	}

	UIAnchorInfo anchorInfo
	{
		get;
		set;
	}
}
