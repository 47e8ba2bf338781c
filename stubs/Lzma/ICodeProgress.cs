// Stand-in for the LZMA SDK's progress callback interface (SevenZip.ICodeProgress).
namespace SevenZip
{
    public interface ICodeProgress
    {
        /// <summary>Reports how many bytes have been read and written so far.</summary>
        void SetProgress(long inSize, long outSize);
    }
}
