namespace DllBasicStruct
{
    /// <summary>
    /// A board of boardSizeX by boardSizeY cells, indexed m_Board[x, y]; every cell starts empty.
    /// </summary>
    public class Board
    {
        public int boardSizeX;
        public int boardSizeY;
        public Chess[,] m_Board;

        public Board(int sizeX, int sizeY)
        {
            boardSizeX = sizeX;
            boardSizeY = sizeY;
            m_Board = new Chess[sizeX, sizeY];
        }
    }
}
