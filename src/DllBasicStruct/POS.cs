namespace DllBasicStruct
{
    // a cell position; isValid is true only when it lies on a board of the given size
    public struct POS
    {
        public int iposX;
        public int iposY;
        public bool isValid;

        public POS(int x, int y, int boardSizeX, int boardSizeY)
        {
            iposX = x;
            iposY = y;
            isValid = x >= 0 && x < boardSizeX && y >= 0 && y < boardSizeY;
        }
    }
}
