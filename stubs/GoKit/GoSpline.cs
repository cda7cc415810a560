// Stands in for the GoKit tween library (outside code that no registry serves): the spline that tracks and tweens follow.
using System;
using UnityEngine;

/// <summary>
/// A curve through a list of nodes, walked at even speed: equal steps of t in getPointOnPath
/// cover equal lengths of curve, from the first node at t = 0 to the last node at t = 1.
/// </summary>
public class GoSpline
{
	// Curve samples per Catmull-Rom segment, and for the single segment of a Bézier, when measuring.
	private const int CatmullRomSamplesPerSegment = 16;
	private const int BezierSamples = 64;

	private readonly Vector3[] _nodes;
	private readonly GoSplineType _splineType;
	private readonly int _segmentCount;
	private readonly int _samplesPerSegment;

	// _lengths[k] is the length of curve from the start to sample k; sample k lies in segment
	// k / _samplesPerSegment at the fraction (k % _samplesPerSegment) / _samplesPerSegment.
	private float[] _lengths;

	/// <summary>
	/// Straight lines when useStraightLines is set (or with two nodes); otherwise three nodes make a
	/// quadratic Bézier, four a cubic Bézier and more a Catmull-Rom curve through every node.
	/// </summary>
	public GoSpline(Vector3[] nodes, bool useStraightLines = false)
	{
		_nodes = (Vector3[])nodes.Clone();

		if (useStraightLines || _nodes.Length == 2)
		{
			_splineType = GoSplineType.StraightLine;
		}
		else if (_nodes.Length == 3)
		{
			_splineType = GoSplineType.QuadraticBezier;
		}
		else if (_nodes.Length == 4)
		{
			_splineType = GoSplineType.CubicBezier;
		}
		else
		{
			_splineType = GoSplineType.CatmullRom;
		}

		switch (_splineType)
		{
			case GoSplineType.StraightLine:
				// A straight segment is already walked at even speed, so one sample per segment is exact.
				_segmentCount = _nodes.Length - 1;
				_samplesPerSegment = 1;
				break;
			case GoSplineType.CatmullRom:
				_segmentCount = _nodes.Length - 1;
				_samplesPerSegment = CatmullRomSamplesPerSegment;
				break;
			default:
				_segmentCount = 1;
				_samplesPerSegment = BezierSamples;
				break;
		}
	}

	/// <summary>
	/// Measures the curve: builds the table of arc lengths that getPointOnPath searches.
	/// </summary>
	public void buildPath()
	{
		int sampleCount = _segmentCount * _samplesPerSegment;
		float[] lengths = new float[sampleCount + 1];
		Vector3 previous = _nodes[0];
		double total = 0;
		for (int k = 1; k <= sampleCount; k++)
		{
			int segment = (k - 1) / _samplesPerSegment;
			float fraction = (float)((k - 1) % _samplesPerSegment + 1) / _samplesPerSegment;
			Vector3 point = pointOnSegment(segment, fraction);
			total += Vector3.Distance(previous, point);
			lengths[k] = (float)total;
			previous = point;
		}
		_lengths = lengths;
	}

	/// <summary>
	/// The point at fraction t (clamped to 0..1) of the curve's length. Measures the curve first if
	/// buildPath was not called.
	/// </summary>
	public Vector3 getPointOnPath(float t)
	{
		if (t <= 0f)
		{
			return _nodes[0];
		}
		if (t >= 1f)
		{
			return _nodes[_nodes.Length - 1];
		}
		if (_lengths == null)
		{
			buildPath();
		}

		// Binary search for the last sample whose length is not past the wanted distance.
		float distance = t * _lengths[_lengths.Length - 1];
		int low = 0;
		int high = _lengths.Length - 1;
		while (high - low > 1)
		{
			int middle = (low + high) / 2;
			if (_lengths[middle] <= distance)
			{
				low = middle;
			}
			else
			{
				high = middle;
			}
		}

		float span = _lengths[high] - _lengths[low];
		float between = span > 0f ? Mathf.Clamp01((distance - _lengths[low]) / span) : 0f;
		int segment = low / _samplesPerSegment;
		float fraction = (low % _samplesPerSegment + between) / _samplesPerSegment;
		return pointOnSegment(segment, fraction);
	}

	// The point at curve parameter fraction (0..1) within one segment of the curve.
	private Vector3 pointOnSegment(int segment, float fraction)
	{
		float f = fraction;
		float g = 1f - f;
		switch (_splineType)
		{
			case GoSplineType.StraightLine:
				return Vector3.Lerp(_nodes[segment], _nodes[segment + 1], f);
			case GoSplineType.QuadraticBezier:
				return _nodes[0] * (g * g) + _nodes[1] * (2f * g * f) + _nodes[2] * (f * f);
			case GoSplineType.CubicBezier:
				return _nodes[0] * (g * g * g) + _nodes[1] * (3f * g * g * f) + _nodes[2] * (3f * g * f * f) + _nodes[3] * (f * f * f);
			default:
				return catmullRom(segment, f);
		}
	}

	// Uniform Catmull-Rom between nodes segment and segment + 1; the missing outer neighbours at
	// the two ends are mirrored from the nearest segment.
	private Vector3 catmullRom(int segment, float f)
	{
		Vector3 p1 = _nodes[segment];
		Vector3 p2 = _nodes[segment + 1];
		Vector3 p0 = segment > 0 ? _nodes[segment - 1] : p1 + (p1 - p2);
		Vector3 p3 = segment + 2 < _nodes.Length ? _nodes[segment + 2] : p2 + (p2 - p1);
		float f2 = f * f;
		float f3 = f2 * f;
		return (p1 * 2f
			+ (p2 - p0) * f
			+ (p0 * 2f - p1 * 5f + p2 * 4f - p3) * f2
			+ (p1 * 3f - p0 - p2 * 3f + p3) * f3) * 0.5f;
	}
}
