/*
 * Finds grid cells by counting, for each cell, how many of its eight surrounding cells on the
 * Board hold a Chess whose type is block. getPointHaveMoreThanThreePoint sweeps a width by height
 * range and keeps cells with at least three such neighbours. getEndPoint filters a caller-supplied
 * list down to positions with exactly one. Both share getConsecutivePointCount, which only reads
 * board.m_Board, so the calls can run in any order.
 */
using System.Collections.Generic;
using DllBasicStruct;

namespace DllPointAnalysis
{
    public class PointAnalysis
    {
        // get the points that have at least 3 blocked neighbour points
        public static List<POS> getPointHaveMoreThanThreePoint(Board board, int width, int height)
        {
            List<POS> blockPointList = new List<POS>();
            for (int i = 0; i < width; i++ )
            {
                for( int j = 0; j < height; j++ )
                {
                    // pos1
                    POS pos1 = new POS(i, j, board.boardSizeX, board.boardSizeY);

                    int consecutivePointCount = getConsecutivePointCount(board, pos1);
                    if( consecutivePointCount >= 3 )
                    {
                        blockPointList.Add(pos1);
                    }
                }
            }
            return blockPointList;
        }
        /// <summary>
        /// Keeps, in input order, only positions with exactly one block neighbour on the board
        /// passed in. Duplicates in the input stay duplicated, and an empty input gives an empty
        /// list.
        /// </summary>
        public static List<POS> getEndPoint(Board board, List<POS> blockPointList)
        {
            List<POS> endPointList = new List<POS>();
            for( int i = 0; i < blockPointList.Count; i++ )
            {
                POS pos = blockPointList[i];
                int consecutivePointCount = getConsecutivePointCount(board, pos);
                if( consecutivePointCount == 1 )
                {
                    endPointList.Add(pos);
                }
            }
            return endPointList;
        }
        // get consecutive pos count
        private static int getConsecutivePointCount(Board board, POS pos)
        {
            int count = 0;

            int xindex = pos.iposX;
            int yindex = pos.iposY;
            // chess1
            int xind = xindex + 1;
            int yind = yindex + 1;
            POS pos1 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            // The array is read only when POS reports isValid, so neighbours that POS rejects add
            // nothing and are never used to index m_Board.
            if (pos1.isValid)
            {
                Chess chess1 = board.m_Board[xind, yind];
                if (chess1.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess2
            xind = xindex + 1;
            yind = yindex;
            POS pos2 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos2.isValid)
            {
                Chess chess2 = board.m_Board[xind, yind];
                if (chess2.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess3
            xind = xindex + 1;
            yind = yindex - 1;
            POS pos3 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos3.isValid)
            {
                Chess chess3 = board.m_Board[xind, yind];
                if (chess3.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess4
            xind = xindex;
            yind = yindex - 1;
            POS pos4 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos4.isValid)
            {
                Chess chess4 = board.m_Board[xind, yind];
                if (chess4.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess5
            xind = xindex - 1;
            yind = yindex - 1;
            POS pos5 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos5.isValid)
            {
                Chess chess5 = board.m_Board[xind, yind];
                if (chess5.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess6
            xind = xindex - 1;
            yind = yindex;
            POS pos6 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos6.isValid)
            {
                Chess chess6 = board.m_Board[xind, yind];
                if (chess6.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess7
            xind = xindex - 1;
            yind = yindex + 1;
            POS pos7 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos7.isValid)
            {
                Chess chess7 = board.m_Board[xind, yind];
                if (chess7.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            // chess8
            xind = xindex;
            yind = yindex + 1;
            POS pos8 = new POS(xind, yind, board.boardSizeX, board.boardSizeY);

            if (pos8.isValid)
            {
                Chess chess8 = board.m_Board[xind, yind];
                if (chess8.type == Chess.ChessType.block)
                {
                    count++;
                }
            }

            return count;
        }
    }
}
