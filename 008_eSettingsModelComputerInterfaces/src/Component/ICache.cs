namespace eSettings.Model.ComputerInterfaces.Component
{
    public interface ICache
    {
        /// <summary>
        /// True: the L is implemented in the component (target CPU), is not accessible, or does not exist.
        /// False: the L is a separate component, is accessible, and exists.
        /// </summary>
        bool Valid { get; set; }

        /// <summary>
        /// Restricts the L to be associated with the target CPU only.
        /// True: the same cache associates with the target CPU.
        /// False: other CPUs may associate with the same cache.
        /// </summary>
        bool IsShared { get; set; }

        int Level { get; set; }

        /// <summary>
        /// Total size (in bytes).
        /// </summary>
        int Size { get; set; }

        /// <summary>
        /// Same as shownSets? = shownSets&?
        /// </summary>
        int Nways { get; set; }

        /// <summary>
        /// Cache type
        /// </summary>
        CacheTypeEnums Type { get; set; }

        /// <summary>
        /// The bus bytes, the line size represents how many sets can be loaded each time; = shownBits / 8
        /// </summary>
        int LineSize { get; set; }

        /// <summary>
        /// Used by the sectored type, the seperators mean with this setting, some lines or lases in a Sector can be cleared immediately without checking cache content.
        /// </summary>
        int LinesPerSector { get; set; }
    }
}
