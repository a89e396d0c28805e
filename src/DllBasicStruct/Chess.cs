namespace DllBasicStruct
{
    // one cell of a board; a new cell is empty
    public struct Chess
    {
        public enum ChessType
        {
            empty,
            block
        }

        public ChessType type;
    }
}
