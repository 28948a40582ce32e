namespace IxviVex.Logging
{
	/// <summary>
	/// The name is prefixed to the message with ": ", for example "Error: disk full".
	/// </summary>
	public enum LogMessageType { Info, Warning, Error}
}
