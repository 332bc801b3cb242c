/*
 * Builds a lookup table of the integer offsets (i, j) whose rounded distance from the origin is at
 * most radius, and marks which of `lines` lines through the origin, at angles n*pi/lines, pass
 * through each offset. Each used row holds i, j and one 0/1 flag per line. Rows are written in
 * order of i then j through a pinned pointer. circleN returns how many rows were used, and the
 * later rows stay zero.
 */
using System;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public static class CircleCreator
    {
        private const double M_PI = Math.PI;
        private const double M_PI_2 = (Math.PI / 2.0);

        public static unsafe int[,] DefineCirclePoints(int radius, int lines, out int circleN)
        {
            // For radius 2 the grid is 5x5 and the table gets 26 rows. Offset (1,2) rounds to
            // distance (int)(2.236+0.5)=2 and is kept, while (2,2) rounds to 3 and is dropped,
            // leaving 21 used rows.
            int circleSize = ((2 * radius) + 1);
            var circlePoints = new int[(circleSize * circleSize) + 1, lines + 2];
            circleN = 0;

            int numInRow = circlePoints.GetLength(1);

            // A 2D array is laid out row by row, so index marks the start of the current row and
            // column c sits at index + c.
            fixed (int* ptr = &circlePoints[0, 0])
            {
                var index = 0;
                for (var i = -radius; i <= radius; i++)
                {
                    for (var j = -radius; j <= radius; j++)
                    {
                        if ((int) (Math.Sqrt((i * i) + (j * j)) + 0.5) <= radius)
                        {
                            *(ptr + index) = i;
                            *(ptr + index + 1) = j;
                            for (var n = 0; n < lines; n++)
                            {
                                *(ptr + index + n + 2) = 0;
                                var ang = n * M_PI / lines;
                                // A line at a right angle has no finite tangent, so it is flagged
                                // only for offsets with j equal to zero.
                                if (ang == M_PI_2)
                                {
                                    if (j == 0)
                                    {
                                        *(ptr + index + n + 2) = 1;
                                    }
                                }
                                else
                                {
                                    // At angle 0 this is -0.0, which passes the >= 0 test below,
                                    // so that line flags only offsets with i equal to zero.
                                    var angl = -Math.Tan(ang);
                                    if (angl >= 0.0)
                                    {
                                        if (j * i >= 0)
                                        {
                                            // Shallow slopes derive i from j and steep ones derive
                                            // j from i, giving one rounded pixel per step along
                                            // the longer axis.
                                            if (angl <= 1.0)
                                            {
                                                if ((Math.Abs(i)) == (int) ((Math.Abs(j) * angl) + 0.5))
                                                {
                                                    *(ptr + index + n + 2) = 1;
                                                }
                                            }
                                            else if ((Math.Abs(j)) == (int) ((Math.Abs(i) / angl) + 0.5))
                                            {
                                                *(ptr + index + n + 2) = 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (j * i <= 0)
                                        {
                                            if (angl >= -1.0)
                                            {
                                                if ((Math.Abs(i)) == (int) ((-Math.Abs(j) * angl) + 0.5))
                                                {
                                                    *(ptr + index + n + 2) = 1;
                                                }
                                            }
                                            else if ((Math.Abs(j)) == (int) ((-Math.Abs(i) / angl) + 0.5))
                                            {
                                                *(ptr + index + n + 2) = 1;
                                            }
                                        }
                                    }
                                }
                            }

                            circleN++;
                            index += numInRow;
                        }
                    }
                }

                return circlePoints;
            }
        }
    }
}
