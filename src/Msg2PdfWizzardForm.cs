/*
 * Holds the product title, which the About dialog and the window titles use.
 */
namespace Mbox2Pst
{
    public static class Msg2PdfWizzardForm
    {
        public const string AccessText = "Mbox PDF Dönüştürme Sihirbazı";
    }
}
