// Stand-in: the iTextSharp 5 spellings that the PDF code uses, handed on to the constants of
// iTextSharp.LGPLv2.Core, which spells them differently.
using iTextSharp.text;

public static class ITextSharpNames
{
    extension(BaseColor)
    {
        public static BaseColor RED => BaseColor.Red;
        public static BaseColor GREEN => BaseColor.Green;
        public static BaseColor ORANGE => BaseColor.Orange;
        public static BaseColor YELLOW => BaseColor.Yellow;
        public static BaseColor WHITE => BaseColor.White;
        public static BaseColor BLACK => BaseColor.Black;
        public static BaseColor LIGHT_GRAY => BaseColor.LightGray;
    }

    extension(PageSize)
    {
        public static iTextSharp.text.Rectangle LEGAL => PageSize.Legal;
        public static iTextSharp.text.Rectangle LETTER => PageSize.Letter;
    }
}
