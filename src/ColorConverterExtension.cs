/*
 * Converts between 16-bit ARGB1555 colors and 32-bit System.Drawing colors.
 */
using System.Drawing;

namespace FMHTool
{
    public static class ColorConverterExtension
    {
        public static Color FromARGB1555(this ColorConverter colorConverter, ushort c)
        {
            uint a = (uint)(c & 0x8000);
            uint r = (uint)(c & 0x7c00);
            uint g = (uint)(c & 0x3e0);
            uint b = (uint)(c & 0x1f);
            uint rgb = (r << 9) | (g << 6) | (b << 3);
            // Alpha bit times 0x1FE00 gives 0xFF000000; copying each channel's top three bits low
            // maps 31 to 255.
            return Color.FromArgb
            (
                (int)a * 0x1FE00 |
                (int)rgb |
                (int)((rgb >> 5) & 0x70707)
            );
        }

        public static ushort ToARGB1555(this ColorConverter colorConverter, Color color)
        {
            var argb = color.ToArgb();
            // Drops each channel's low three bits; alpha of 128 or more sets the flag, so
            // 0xFF808080 gives 0xC210.
            return (ushort)(
                ((argb >> (24+7-15)) & 0x0000_8000) |
                ((argb >> (16+3-10)) & 0x0000_7C00) |
                ((argb >> (8 +3- 5)) & 0x0000_03E0) |
                ((argb >> (0 +3- 0)) & 0x0000_001F)
            );
        }
    }
}
