/*
 * Gives each support module a fixed number, from Icr at 0 to korean at 13, including OMR and the
 * language groups.
 */
namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal enum SupportDll
   {
      korean = 13,
      Japan = 12,
      ChineseTraditional = 11,
      ChineseSimplified = 10,
      Asian = 9,
      GreekGroup = 8,
      BalticGroup = 7,
      TurkishGroup = 6,
      CyrillicGroup = 5,
      Latin2Group = 4,
      Latin1Group = 3,
      Omr = 2,
      Icr2 = 1,
      Icr = 0,
   }
}
