namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// this Interface defines methods, that are needed to create 3d data recosntructions in programs like VoxaIbis und SiarisCore
    /// </summary>
    public interface IVoxar3DDataProvider
    {
        /// <summary>
        /// Saves the current image data for recontstruction.
        /// </summary>
        /// <param name="folder">output folder for the image data</param>
        /// <param name="serieUID">the unique serie identifier for image data selction</param>
        void SaveCurrentSerie(string folder, string serieUID);

        /// <summary>
        /// path to the exe, that reconstructs the 3d images
        /// </summary>
        string ExePath { get; }
    }
}
