/*
 * Contract for an error holder: a signed-byte number, a name and a message, each readable and
 * writable.
 */
namespace BasicTools.BOL
{
    //Interface to Error: BOError
    //----------------------------
    public interface BIError
    {
        sbyte ErrorNumber { get; set; }
        string ErrorName { get; set; }
        string ErrorMessage { get; set; }
    }
}
