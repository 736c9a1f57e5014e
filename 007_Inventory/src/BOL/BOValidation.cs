namespace Inventory.BOL
{
    /// <summary>
    /// Validation categories of an entry row, in rising order as ValidationNumber keeps them (it
    /// only rises): none, warning, strict warning and error. The item grid marks them as plain,
    /// black, blue and red.
    /// </summary>
    public static class BOValidation
    {
        public const byte CATEGORY_NONE = 0;
        public const byte CATEGORY_WARNING = 1;
        public const byte CATEGORY_STRICT = 2;
        public const byte CATEGORY_ERROR = 3;
    }
}
