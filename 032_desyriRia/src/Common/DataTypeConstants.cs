/*
 * Short codes for the kinds of stored data, from Study, Series and Image through settings and the
 * Histo and Extra variants. UserRoot and ProfileRoot are the negatives of User and Profile, -10
 * and -23, so they never collide with the positive codes.
 */
namespace de.syriRia.Common
{
    /// <summary>
    /// Beschreibt den in den Beiträgen hinterlegten Archiv-Weg.
    /// </summary>
    public enum DataTypeConstants : short
    {
        Undefined = 0,
        Study = 1,
        Series = 2,
        Image = 3,
        Meta = 4,
        Pixel = 5,
        Thumb = 6,
        Settings = 7,
        User = 10,
        UserSettings = 11,
        AdditionalLargeData = 22,
        Profile = 23,
        Misc = 24,
        SerieSettings = 25,
        ImageHisto = 26,
        ImageExtra = 27,
        ImageExtraHisto = 28,
        SeriesHisto = 29,
        SeriesExtra = 30,
        SeriesExtraHisto = 31,
        Altdaten = 32,
        VorgangsDaten = 33,
        DeltaMeta=34,

        UserRoot = -User,
        ProfileRoot = -Profile
    }

   
}
