namespace GeneralTools.BOL
{
    /// <summary>
    /// Settings of the data import: the package the data comes from (1 reads the Garsatro tables,
    /// as DAImportTransaction's readers do; any other value the Branefen ones).
    /// </summary>
    public class Params
    {
        public enum AppsImport : byte
        {
            Garsatro = 1, Branefen = 2
        }
    }
}
