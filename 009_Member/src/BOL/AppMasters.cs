namespace GeneralTools.Common
{
    /// <summary>
    /// Image type numbers of the masters whose records keep photos (BOImageStream.StreamTypeNumber).
    /// Transactions file their images under their transaction type numbers (eTransTypes, 1 to 25),
    /// so the masters take numbers above that range.
    /// </summary>
    public enum AppMasters : int
    {
        Member = 101
    }
}
