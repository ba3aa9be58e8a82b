/*
 * Exposes the TaskController that a host object holds.
 */
namespace de.syriRia.Common
{
	public interface ITaskControlerHost
	{
		TaskController		TaskControler { get; }
	}
}
