/*
 * Holds one file name as a settable property.
 */
namespace Mbox2Pst
{
    public class FileListItem
    {
        public string FileName { get; set; }
    }
}
