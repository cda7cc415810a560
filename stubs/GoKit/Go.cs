// Stands in for the GoKit tween library (outside code that no registry serves): Go.to, tween configs, tweens and their runner.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Easing curves a tween can use; each maps 0 to 0 and 1 to 1.
/// </summary>
public enum GoEaseType
{
	Linear,
	SineOut,
	BounceInOut
}

/// <summary>
/// Starts tweens. They are advanced every frame on scaled time by one runner object, made on first use.
/// </summary>
public static class Go
{
	private static GoTweenRunner _runner;

	/// <summary>
	/// Tweens a Transform (position, path, local position, local rotation) or a Material (color)
	/// over duration seconds of scaled time, as the config describes.
	/// </summary>
	public static AbstractGoTween to(object target, float duration, GoTweenConfig config)
	{
		AbstractGoTween tween = new GoTween(target, duration, config);
		if (!_runner)
		{
			GameObject runnerObject = new GameObject("GoKit runner");
			UnityEngine.Object.DontDestroyOnLoad(runnerObject);
			_runner = runnerObject.AddComponent<GoTweenRunner>();
		}
		_runner.add(tween);
		return tween;
	}
}

/// <summary>
/// What a tween animates and how; every setter returns the config so calls can be chained.
/// A config with no property makes a tween that only waits out its duration.
/// </summary>
public class GoTweenConfig
{
	internal Vector3? positionEnd;
	internal GoSpline path;
	internal Vector3? localPositionEnd;
	internal bool localPositionRelative;
	internal Vector3? localRotationEnd;
	internal bool localRotationRelative;
	internal Color? colorEnd;
	internal bool colorRelative;
	internal GoEaseType easeType = GoEaseType.Linear;
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.RestartFromBeginning;
	internal float delay;

	/// <summary>Moves transform.position from its value at the start to end.</summary>
	public GoTweenConfig position(Vector3 end)
	{
		positionEnd = end;
		return this;
	}

	/// <summary>Moves transform.position along the spline from its start to its end.</summary>
	public GoTweenConfig positionPath(GoSpline spline)
	{
		path = spline;
		return this;
	}

	/// <summary>Moves transform.localPosition to end, or by end when relative.</summary>
	public GoTweenConfig localPosition(Vector3 end, bool relative)
	{
		localPositionEnd = end;
		localPositionRelative = relative;
		return this;
	}

	/// <summary>Turns transform.localEulerAngles to euler, or by euler when relative.</summary>
	public GoTweenConfig localRotation(Vector3 euler, bool relative)
	{
		localRotationEnd = euler;
		localRotationRelative = relative;
		return this;
	}

	/// <summary>Fades Material.color to end, or by end when relative.</summary>
	public GoTweenConfig materialColor(Color end, string propertyName, bool relative)
	{
		colorEnd = end;
		colorRelative = relative;
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType ease)
	{
		easeType = ease;
		return this;
	}

	/// <summary>Runs the tween count times; PingPong runs every second iteration backwards.</summary>
	public GoTweenConfig setIterations(int count, GoLoopType loop)
	{
		iterations = count;
		loopType = loop;
		return this;
	}

	/// <summary>Seconds of scaled time to wait before the tween starts.</summary>
	public GoTweenConfig setDelay(float seconds)
	{
		delay = seconds;
		return this;
	}
}

/// <summary>
/// A running tween: its timing, iterations, easing and completion. Start values are read when it
/// starts running, after its delay.
/// </summary>
public abstract class AbstractGoTween
{
	private readonly float _duration;
	private float _elapsed;
	private bool _started;
	private Action<AbstractGoTween> _onComplete;
	private protected readonly GoTweenConfig _config;

	internal AbstractGoTween(float duration, GoTweenConfig config)
	{
		_duration = duration;
		_config = config;
		state = GoTweenState.Running;
	}

	public GoTweenState state { get; private set; }

	/// <summary>Called once, when the last iteration ends (not when the tween is destroyed).</summary>
	public AbstractGoTween setOnCompleteHandler(Action<AbstractGoTween> onComplete)
	{
		_onComplete = onComplete;
		return this;
	}

	/// <summary>Stops the tween at once, leaving its target where it is; the complete handler is not called.</summary>
	public void destroy()
	{
		state = GoTweenState.Destroyed;
	}

	internal abstract bool targetExists { get; }

	// Reads the start values from the target.
	internal abstract void begin();

	// Sets the target to the point eased (0 start, 1 end) between start and end values.
	internal abstract void apply(float eased);

	internal void update(float deltaTime)
	{
		if (state != GoTweenState.Running)
		{
			return;
		}
		if (!targetExists)
		{
			state = GoTweenState.Destroyed;
			return;
		}

		_elapsed += deltaTime;
		if (_elapsed < _config.delay)
		{
			return;
		}
		if (!_started)
		{
			_started = true;
			begin();
		}

		int iterations = _config.iterations;
		float running = _elapsed - _config.delay;
		bool finished = running >= _duration * iterations;
		int iteration;
		float fraction;
		if (finished)
		{
			iteration = iterations - 1;
			fraction = 1f;
		}
		else
		{
			iteration = Math.Min((int)(running / _duration), iterations - 1);
			fraction = Mathf.Clamp01((running - iteration * _duration) / _duration);
		}
		if (_config.loopType == GoLoopType.PingPong && iteration % 2 == 1)
		{
			fraction = 1f - fraction;
		}

		apply(ease(_config.easeType, fraction));

		if (finished)
		{
			state = GoTweenState.Complete;
			_onComplete?.Invoke(this);
		}
	}

	private static float ease(GoEaseType easeType, float t)
	{
		if (t <= 0f)
		{
			return 0f;
		}
		if (t >= 1f)
		{
			return 1f;
		}
		switch (easeType)
		{
			case GoEaseType.SineOut:
				return Mathf.Sin(t * Mathf.PI * 0.5f);
			case GoEaseType.BounceInOut:
				return t < 0.5f ? (1f - bounceOut(1f - 2f * t)) * 0.5f : (1f + bounceOut(2f * t - 1f)) * 0.5f;
			default:
				return t;
		}
	}

	// A ball dropped from 1 that lands at t = 1/2.75 and bounces three more times, each lower and
	// shorter, coming to rest at 1 when t = 1.
	private static float bounceOut(float t)
	{
		const float gravity = 7.5625f;
		const float width = 2.75f;
		if (t < 1f / width)
		{
			return gravity * t * t;
		}
		if (t < 2f / width)
		{
			t -= 1.5f / width;
			return gravity * t * t + 0.75f;
		}
		if (t < 2.5f / width)
		{
			t -= 2.25f / width;
			return gravity * t * t + 0.9375f;
		}
		t -= 2.625f / width;
		return gravity * t * t + 0.984375f;
	}
}

/// <summary>
/// The tween Go.to makes: applies a config's properties to a Transform or a Material.
/// </summary>
internal sealed class GoTween : AbstractGoTween
{
	private readonly object _target;
	private Vector3 _positionStart;
	private Vector3 _localPositionStart;
	private Vector3 _localPositionEnd;
	private Vector3 _eulerStart;
	private Vector3 _eulerEnd;
	private Color _colorStart;
	private Color _colorEnd;

	internal GoTween(object target, float duration, GoTweenConfig config) : base(duration, config)
	{
		_target = target;
	}

	internal override bool targetExists
	{
		get { return !(_target is UnityEngine.Object unityObject) || unityObject; }
	}

	internal override void begin()
	{
		if (_target is Transform transform)
		{
			_positionStart = transform.position;
			_localPositionStart = transform.localPosition;
			_eulerStart = transform.localEulerAngles;
			if (_config.localPositionEnd.HasValue)
			{
				Vector3 end = _config.localPositionEnd.Value;
				_localPositionEnd = _config.localPositionRelative ? _localPositionStart + end : end;
			}
			if (_config.localRotationEnd.HasValue)
			{
				Vector3 end = _config.localRotationEnd.Value;
				_eulerEnd = _config.localRotationRelative ? _eulerStart + end : end;
			}
		}
		else if (_target is Material material && _config.colorEnd.HasValue)
		{
			_colorStart = material.color;
			Color end = _config.colorEnd.Value;
			_colorEnd = _config.colorRelative
				? new Color(_colorStart.r + end.r, _colorStart.g + end.g, _colorStart.b + end.b, _colorStart.a + end.a)
				: end;
		}
	}

	internal override void apply(float eased)
	{
		if (_target is Transform transform)
		{
			if (_config.positionEnd.HasValue)
			{
				transform.position = lerp(_positionStart, _config.positionEnd.Value, eased);
			}
			if (_config.path != null)
			{
				transform.position = _config.path.getPointOnPath(eased);
			}
			if (_config.localPositionEnd.HasValue)
			{
				transform.localPosition = lerp(_localPositionStart, _localPositionEnd, eased);
			}
			if (_config.localRotationEnd.HasValue)
			{
				transform.localEulerAngles = lerp(_eulerStart, _eulerEnd, eased);
			}
		}
		else if (_target is Material material && _config.colorEnd.HasValue)
		{
			material.color = eased >= 1f ? _colorEnd : Color.Lerp(_colorStart, _colorEnd, eased);
		}
	}

	// Like Vector3.Lerp, but lands exactly on end.
	private static Vector3 lerp(Vector3 start, Vector3 end, float t)
	{
		return t >= 1f ? end : Vector3.Lerp(start, end, t);
	}
}

/// <summary>
/// The MonoBehaviour that advances every live tween once a frame and drops the finished ones.
/// </summary>
internal sealed class GoTweenRunner : MonoBehaviour
{
	private readonly List<AbstractGoTween> _tweens = new List<AbstractGoTween>();

	internal void add(AbstractGoTween tween)
	{
		_tweens.Add(tween);
	}

	private void Update()
	{
		// A copy, since complete handlers may start or destroy tweens while this loop runs.
		float deltaTime = Time.deltaTime;
		foreach (AbstractGoTween tween in _tweens.ToArray())
		{
			tween.update(deltaTime);
		}
		_tweens.RemoveAll(tween => tween.state == GoTweenState.Complete || tween.state == GoTweenState.Destroyed);
	}
}
