/*
 * Fixed byte widths for text fields in the binary data files.
 */
namespace FMHTool
{
    public static class TextLength
    {
        public const int Long = 101;
        public const int Standard = 51;
        public const int Short = 26;
        public const int Abbreviation = 4;
    }
}
