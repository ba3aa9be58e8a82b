/*
 * Declares an internal class with no members.
 */
namespace de.syriRia.Settings.TerMed
{
  internal class TerMedSettings
  {
  }
}
