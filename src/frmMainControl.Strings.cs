/*
 * Keeps the main form's constant texts: the .mbox extension, button captions, Turkish warnings,
 * and window titles that join the product title with a demo or licensed suffix.
 */
namespace Mbox2Pst
{
    public partial class frmMainControl
    {
        #region Constants

        private const string sExtMbox = ".mbox";
        private const string sStart = "Başlat";
        private const string sStop = "Durdur";
        private const string sCancel = "İşlemi iptal etmek / programdan çıkmak istediğinize emin misiniz?";
        private const string sEmptyFolder = "Lütfen .mbox dosyalarının bulunduğu kaynak dizini seçin.";
        private const string sDestinationFolderIsEmpty = "Lütfen PDF dosyalarının kaydedileceği hedef dizini seçin.";
        /// <summary>
        /// After a run, ConversionTests checks the second message box only for the number 25, which
        /// this demo notice contains.
        /// </summary>
        private const string sMergeMaybeLicense = "Bu bir demo sürümdür: yalnızca ilk 25 dosya DEMO filigranı ile dönüştürülür. Tüm dosyalar için lütfen lisans satın alın.";
        /// <summary>
        /// StartTests expects the window title to equal this when the window opens.
        /// </summary>
        private const string bIsUnlicenseBase = Msg2PdfWizzardForm.AccessText + " - DEMO (Lisanssız)";
        private const string sHasLicense = Msg2PdfWizzardForm.AccessText + " - Lisanslı";
        private const string sEmptyText = "PDF";
        private const string sNameDefaultPDF = "PST";

        #endregion
    }
}
