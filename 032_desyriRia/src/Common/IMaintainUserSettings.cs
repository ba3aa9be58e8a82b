/*
 * Gives access to a UserSettingsContainer holding a component's user settings.
 */
namespace de.syriRia.Common
{
	public interface IMaintainUserSettings
	{
		UserSettingsContainer GetSettingsContainer();
	}
}
