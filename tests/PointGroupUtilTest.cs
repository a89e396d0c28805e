/*
 * Checks that groupPoint gathers points lying within the given distance of some group member and
 * returns one centre per group, and that getCenterPoint averages with integer arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DllPointAnalysis;
using Xunit;

namespace DllPointAnalysis.Tests
{
    public class PointGroupUtilTest
    {
        [Fact]
        public void groupPoint_givesOneCentrePerGroupOfPointsWithinDist()
        {
            List<Point> pointList = new List<Point> { new Point(0, 0), new Point(10, 10), new Point(2, 0), new Point(10, 12) };

            // (0,0) and (2,0) are 2 apart and average to (1,0); (10,10) and (10,12) give (10,11).
            Assert.Equal(new List<Point> { new Point(1, 0), new Point(10, 11) }, PointGroupUtil.groupPoint(pointList, 2));
            // The input list must come back unchanged in content and order.
            Assert.Equal(new List<Point> { new Point(0, 0), new Point(10, 10), new Point(2, 0), new Point(10, 12) }, pointList);
        }

        [Fact]
        public void groupPoint_joinsAChainWhoseEndsAreFartherApartThanDist()
        {
            // (0,0) is skipped when (4,0) is removed before it and only joins on a later pass
            List<Point> pointList = new List<Point> { new Point(2, 0), new Point(4, 0), new Point(0, 0) };

            // All three join one group whose centre is (6/3, 0/3), that is (2,0).
            Assert.Equal(new List<Point> { new Point(2, 0) }, PointGroupUtil.groupPoint(pointList, 2));
        }

        [Fact]
        public void groupPoint_givesNoGroupsForNullOrEmptyList()
        {
            Assert.Empty(PointGroupUtil.groupPoint(null, 2));
            Assert.Empty(PointGroupUtil.groupPoint(new List<Point>(), 2));
        }

        [Fact]
        public void getCenterPoint_truncatesTheAverage()
        {
            // (1+2)/2 and (1+4)/2 are 1.5 and 2.5, truncated to 1 and 2.
            Assert.Equal(new Point(1, 2), PointGroupUtil.getCenterPoint(new List<Point> { new Point(1, 1), new Point(2, 4) }));
        }

        [Fact]
        public void getCenterPoint_throwsForEmptyList()
        {
            // Averaging over a count of zero divides integers by zero.
            Assert.Throws<DivideByZeroException>(() => PointGroupUtil.getCenterPoint(new List<Point>()));
        }
    }
}
