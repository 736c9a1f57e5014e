/*
 * Holds an optional position and size with a SetPos flag, plus flags for closing on Return or
 * Escape.
 */
namespace GeneralTools.BOL
{
    public class KeyBoardPoints
    {
        public bool SetPos { get; set; }
        public int XPos { get; set; }
        public int YPos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public bool ReturnClose { get; set; }
        public bool EscapeClose { get; set; }
    }
}
