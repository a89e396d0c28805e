/*
 * Checks the two neighbour-counting searches on boards built from text rows, comparing whole lists
 * so result order and each position's validity flag both count.
 */
using System.Collections.Generic;
using DllBasicStruct;
using DllPointAnalysis;
using Xunit;

namespace DllPointAnalysis.Tests
{
    public class PointAnalysisTest
    {
        // rows of text, '#' a blocked cell
        private static Board makeBoard(params string[] rows)
        {
            // The width comes from the first row, so an empty rows array, or a row longer than the
            // first, throws when indexed.
            Board board = new Board(rows[0].Length, rows.Length);
            for (int y = 0; y < rows.Length; y++)
            {
                for (int x = 0; x < rows[y].Length; x++)
                {
                    if (rows[y][x] == '#')
                    {
                        board.m_Board[x, y].type = Chess.ChessType.block;
                    }
                }
            }
            return board;
        }

        private static List<POS> cells(Board board, params int[] xy)
        {
            List<POS> posList = new List<POS>();
            // Coordinates come in x, y pairs; an odd count would read past the array's end.
            for (int i = 0; i < xy.Length; i += 2)
            {
                posList.Add(new POS(xy[i], xy[i + 1], board.boardSizeX, board.boardSizeY));
            }
            return posList;
        }

        [Fact]
        public void getPointHaveMoreThanThreePoint_returnsEmptyEdgeCellWithThreeBlockedNeighbours()
        {
            Board board = makeBoard("#.#", ".#.", "...");

            // The blocked cells are (0,0), (2,0) and (1,1); only the empty (1,0) touches all
            // three.
            Assert.Equal(cells(board, 1, 0), PointAnalysis.getPointHaveMoreThanThreePoint(board, 3, 3));
        }

        [Fact]
        public void getPointHaveMoreThanThreePoint_countsCornersEdgesAndCentreOnlyWithinWidthAndHeight()
        {
            Board board = makeBoard("###", "###", "###");

            // corners have 3 blocked neighbours, edges 5 and the centre 8
            Assert.Equal(cells(board, 0, 0, 0, 1, 0, 2, 1, 0, 1, 1, 1, 2, 2, 0, 2, 1, 2, 2),
                PointAnalysis.getPointHaveMoreThanThreePoint(board, 3, 3));
            // With width 2 and height 1, only the first two cells of row 0 come back, yet (0,0)
            // still qualifies, so its 3 blocked neighbours are counted across the whole board.
            Assert.Equal(cells(board, 0, 0, 1, 0), PointAnalysis.getPointHaveMoreThanThreePoint(board, 2, 1));
        }

        [Fact]
        public void getEndPoint_keepsCellsWithOneBlockedNeighbourInInputOrder()
        {
            Board board = makeBoard("#.#", ".#.", "...");

            // (1,1) touches two blocked cells and is dropped, while the duplicate (2,0) is kept
            // both times.
            Assert.Equal(cells(board, 2, 0, 0, 0, 2, 0),
                PointAnalysis.getEndPoint(board, cells(board, 1, 1, 2, 0, 0, 0, 2, 0)));
        }
    }
}
