namespace Leadtools.Jpip.Server.Parser
{
	/// <summary>
	/// Data availability callback
	/// </summary>
	internal delegate void DoneCallback();
}
