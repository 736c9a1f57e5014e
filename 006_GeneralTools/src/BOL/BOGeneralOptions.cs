/*
 * Holds one option as a number and a string value; the second constructor sets just the number.
 */
namespace GeneralTools.BOL
{
    public class BOGeneralOptions
    {
        #region Class Properties

        public int OptionNumber { get; set; }
        public string OptionValue { get; set; }
        #endregion

        #region Constructors
        public BOGeneralOptions()
        {
        }

        public BOGeneralOptions(int intNumber)
        {
            this.OptionNumber = intNumber;
        }

        #endregion

    }
}
