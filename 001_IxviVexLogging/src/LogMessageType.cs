namespace IxviVex.Logging
{
	/// <summary>
	/// The name is prefixed to the message with no separator, for example "Errordisk full".
	/// </summary>
	public enum LogMessageType { Info, Warning, Error}
}
