/*
 * Visual control states, numbered from 1, so no member has value 0.
 */
namespace de.syriRia.Common.Controls
{
	public enum States
	{
		Normal   = 1,
		Hot      = 2,
		Pressed  = 3, 
		Disabled = 4
	}
}
