namespace BasicTools.DAL
{
    /// <summary>
    /// Data layer error handling of the basic tools. The DAL files of the parts above name
    /// this namespace and this class (as DOErrorHandling); none of them calls a member yet.
    /// </summary>
    public class DAErrorHandling
    {
    }
}
