namespace Mbox2Pst
{
    public class CClass
    {
        public string FileName { get; set; }
    }
}
