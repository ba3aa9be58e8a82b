/*
 * Lets a list be told which index range is currently in view.
 */
namespace de.syriRia.Common.Controls
{
	public interface ICachedList
	{
		void SetViewFrame(uint lowIndex, uint highIndex);
	}
}
