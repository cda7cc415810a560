/// <summary>
/// Four log levels whose implicit values run from 0 (None) to 3 (Error).
/// </summary>
public enum GoLogLevel
{
	None,
	Info,
	Warn,
	Error
}
