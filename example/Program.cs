/*
 * Builds a board from the text lines read until end of input, then runs three analyses and prints
 * each result under its heading. The blocked cells gathered while building feed the end-point
 * search. The cells with at least three blocked neighbours are turned into points and grouped with
 * a distance of 2. Empty input gives a 0 by 0 board and prints only the headings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DllBasicStruct;
using DllPointAnalysis;

namespace DllPointAnalysisExample
{
    /// <summary>
    /// Reads a board from standard input, '#' a blocked cell and any other character an empty one,
    /// and prints what the library's jobs find on it.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            List<string> lines = new List<string>();
            int width = 0;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Add(line);
                width = Math.Max(width, line.Length);
            }
            int height = lines.Count;

            Board board = new Board(width, height);
            List<POS> blockPointList = new List<POS>();
            // Columns are the outer loop, so blocked cells are listed column by column, and end
            // points print in that order.
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    // A line shorter than the widest leaves its missing cells empty instead of
                    // being indexed past its end.
                    if (i < lines[j].Length && lines[j][i] == '#')
                    {
                        board.m_Board[i, j].type = Chess.ChessType.block;
                        blockPointList.Add(new POS(i, j, width, height));
                    }
                }
            }

            List<POS> morePointList = PointAnalysis.getPointHaveMoreThanThreePoint(board, width, height);
            List<Point> pointList = new List<Point>();
            Console.WriteLine("Cells with at least 3 blocked neighbours:");
            foreach (POS pos in morePointList)
            {
                Console.WriteLine(pos.iposX + "," + pos.iposY);
                pointList.Add(new Point(pos.iposX, pos.iposY));
            }

            Console.WriteLine("End points:");
            foreach (POS pos in PointAnalysis.getEndPoint(board, blockPointList))
            {
                Console.WriteLine(pos.iposX + "," + pos.iposY);
            }

            Console.WriteLine("Group centres:");
            foreach (Point p in PointGroupUtil.groupPoint(pointList, 2))
            {
                Console.WriteLine(p.X + "," + p.Y);
            }
        }
    }
}
