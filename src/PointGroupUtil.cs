/*
 * Clusters pixel points. Each cluster starts from the first unassigned point and absorbs every
 * remaining point within distValve of any member, directly or through a chain. groupPoint drives
 * the loop, findNextNeighbour moves points out of the shared remaining list, and getCenterPoint
 * gives one integer-average center per cluster, in the order the clusters formed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DllPointAnalysis
{
    public class PointGroupUtil
    {
        // distance unit is pixel
        public static List<Point> groupPoint(List<Point> pointList, int distValve)
        {
            List<Point> centerPointList = new List<Point>();

            if (pointList == null || pointList.Count == 0)
            {
                return centerPointList;
            }

            // work on a copy so the caller's list keeps its points
            pointList = new List<Point>(pointList);
            while( pointList.Count > 0 )
            {
                Point firstPoint = pointList[0];
                pointList.Remove(firstPoint);
                List<Point> objGroupList = new List<Point>();
                objGroupList.Add(firstPoint);
                // Absorbed points leave pointList, so the loop ends once every point is grouped.
                // Example with distValve 5: (0,0), (4,0), (8,0), (20,0) first group the first
                // three, since (8,0) is 4 from (4,0), with center (4,0). Then (20,0) forms a group
                // alone.
                findNextNeighbour(ref objGroupList, ref pointList, distValve);

                Point centerPoint = getCenterPoint(objGroupList);
                centerPointList.Add(centerPoint);
                objGroupList.Clear();
            }
            return centerPointList;
        }
        private static void findNextNeighbour(ref List<Point> objGroupList, ref List<Point> searchGroupList, float distValve)
        {
            bool flag = true;
            // Passes repeat until one adds nothing. The for loop re-reads Count, so points added
            // mid-pass are searched too. The test is inclusive, so duplicates at distance 0 always
            // join.
            while (flag)
            {
                flag = false;
                for (int objIndex = 0; objIndex < objGroupList.Count; objIndex++)
                {
                    Point objGroup = objGroupList[objIndex];
                    for (int searchIndex = 0; searchIndex < searchGroupList.Count; searchIndex++)
                    {
                        Point searchGroup = searchGroupList[searchIndex];
                        float dist = getDistance(objGroup, searchGroup);
                        if (dist <= distValve)
                        {
                            flag = true;
                            objGroupList.Add(searchGroup);
                            searchGroupList = removePoint(searchGroupList, searchGroup);
                        }
                    }
                }
            }
        }
        private static float getDistance(Point p1, Point p2)
        {
            return (float)Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
        }
        private static List<Point> removePoint(List<Point> pointList, Point p)
        {
            for (int i = 0; i < pointList.Count; i++)
            {
                Point point = pointList[i];
                if (point.X == p.X && point.Y == p.Y)
                {
                    pointList.Remove(point);
                    return pointList;
                }
            }
            return pointList;
        }
        public static Point getCenterPoint(List<Point> pointList)
        {
            int Sumx = 0;
            int Sumy = 0;
            for (int i = 0; i < pointList.Count; i++)
            {
                Point p = pointList[i];
                Sumx += p.X;
                Sumy += p.Y;
            }
            // An empty list makes this division throw. Integer division truncates, so (1,0) and
            // (2,0) give (1,0).
            Sumx /= pointList.Count;
            Sumy /= pointList.Count;
            return new Point(Sumx, Sumy);
        }
    }
}
