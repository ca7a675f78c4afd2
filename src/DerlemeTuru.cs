namespace Derle
{
    /// <summary>
    /// Derlenecek dosyanın türü: proje (.csproj/.vbproj), solution (.sln) ya da tek kod dosyası (.cs/.vb).
    /// </summary>
    public enum DerlemeTuru
    {
        /// <summary>
        /// Proje comes first, so a default DerlemeTuru value means Proje.
        /// </summary>
        Proje,
        Solution,
        KodDosyasi
    }
}
