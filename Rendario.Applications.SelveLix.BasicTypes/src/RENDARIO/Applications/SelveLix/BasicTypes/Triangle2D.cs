/*
 * A 2D triangle in float precision that answers two queries: whether a point lies inside it within
 * a small tolerance, and which point of the triangle is nearest to an outside point. The
 * constructor precomputes the barycentric dot products and the edge vectors, lengths and unit
 * directions once, so each query costs only a few dot products. A collinear triangle either throws
 * or is flagged degenerate, and in that case Contains returns false and FindClosestPoint returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class Triangle2D
    {
        public class PointD
        {
            public double X;
            public double Y;

            public PointD(double x, double y)
            {
                X = x;
                Y = y;
            }

            public PointD(float x, float y)
            {
                X = Convert.ToDouble(x);
                Y = Convert.ToDouble(y);
            }
        }

        private readonly Vector2[] _vertices;

        private readonly Vector2[] _edges;
        private readonly Vector2[] _edgeUnitLength;
        private readonly float[] _edgeLength;

        /// <summary>
        /// _v0 runs from vertex 0 to vertex 2 and _v1 from vertex 0 to vertex 1. Contains writes a
        /// point as vertex 0 + u*_v0 + v*_v1.
        /// </summary>
        private readonly Vector2 _v0;

        private readonly Vector2 _v1;

        private readonly float _dot00;

        private readonly float _dot01;

        private readonly float _dot11;
        private readonly float _invDenom;

        /// <summary>
        /// The array from ToArray binds to the more specific ICollection overload, so both
        /// constructors share one body.
        /// </summary>
        public Triangle2D(IEnumerable<PointSingle> points, bool throwExceptionUponDegenerateTriangle = true)
            : this(points.ToArray(), throwExceptionUponDegenerateTriangle)
        {
        }

        public Triangle2D(ICollection<PointSingle> points, bool throwExceptionUponDegenerateTriangle = true)
        {
            if (points == null)
            {
                throw new ArgumentNullException("Cannot be null");
            }

            if (points.Count != 3)
            {
                throw new ArgumentOutOfRangeException(nameof(points),
                    $"There msut be exactly 3 points in the constructor but you supplied ${points.Count}");
            }

            _vertices = points.Select(p => new Vector2(p.X, p.Y)).ToArray();

            _v0 = _vertices[2] - _vertices[0];
            _v1 = _vertices[1] - _vertices[0];
            _dot00 = Vector2.Dot(_v0, _v0);
            _dot01 = Vector2.Dot(_v0, _v1);
            _dot11 = Vector2.Dot(_v1, _v1);

            // dot00*dot11 - dot01^2 equals the squared cross product of _v0 and _v1, so it is zero
            // when the points are collinear or coincident.
            var div = _dot00*_dot11 - _dot01*_dot01;
            if (Math.Abs(div) <= 1.401298464324817e-42)
            {
                if (throwExceptionUponDegenerateTriangle)
                {
                    throw new DivideByZeroException("Cannot create the triangle as the 3 points are colinear");
                }

                IsDegenerate = true;
                _invDenom = float.NaN;
                _edges = null;
                _edgeLength = null;
                _edgeUnitLength = null;
            }
            else
            {
                IsDegenerate = false;

                _invDenom = 1f/div;

                //precomputing these values makes finding the closest point much much faster
                _edges = _vertices.SelectWithIndex((v, i) => _vertices[(i + 1)%_vertices.Length] - v).ToArray();
                // Edge i runs from vertex i to vertex (i + 1) mod 3, so the edges are 0 to 1, 1 to
                // 2 and 2 to 0. FindClosestPoint projects onto these per-edge lengths and unit
                // directions.
                _edgeLength = _edges.Select(e => e.Length()).ToArray();
                _edgeUnitLength = _edges
                    .SelectWithIndex((e, i) => Vector2.Divide(e, new Vector2(_edgeLength[i]))).ToArray();
            }
        }

        public bool IsDegenerate { get; }

        /// <summary>
        /// Example with vertices (0,0), (1,0), (0,1): _v0 = (0,1), _v1 = (1,0) and _invDenom = 1.
        /// The point (0.25, 0.25) gives u = v = 0.25 and is inside. The point (0.51, 0.51) gives u
        /// + v = 1.02 and still passes, because each bound allows 0.02 of slack. Inputs are cast to
        /// float first.
        /// </summary>
        public bool Contains(double x, double y)
        {
            if (IsDegenerate)
            {
                return false;
            }

            if (double.IsNaN(x) || double.IsNaN(y))
            {
                return false;
            }
            var pXy = new Vector2((float) x, (float) y);

            var v2 = pXy - _vertices[0];


            var dot02 = Vector2.Dot(_v0, v2);
            var dot12 = Vector2.Dot(_v1, v2);

            //plane coordinates
            var u = (_dot11*dot02 - _dot01*dot12)*_invDenom;
            var v = (_dot00*dot12 - _dot01*dot02)*_invDenom;

            // Check if point is in triangle
            return (u >= -0.02d) && (v >= -0.02d) && (u + v <= 1.02d);
        }

        /// <summary>
        /// A point that Contains accepts is returned as the same PointD instance, even one lying
        /// just outside within the tolerance. Otherwise, each edge's projection is clamped to its
        /// segment and the nearest of the three results is returned. Example with vertices (0,0),
        /// (1,0), (0,1) and p = (2,-1): edge 0 projects to 2, past its length 1, giving (1,0); edge
        /// 1 projects below 0, giving (1,0); edge 2 gives (0,0). (1,0), at distance sqrt(2), wins.
        /// </summary>
        public PointD FindClosestPoint(PointD p)
        {
            if (IsDegenerate)
            {
                return null;
            }
            if (double.IsNaN(p.X) || double.IsNaN(p.Y))
            {
                return null;
            }

            if (Contains(p.X, p.Y))
            {
                return p;
            }

            //input cartesian point
            var pointVector2 = new Vector2((float) p.X, (float) p.Y);

            //find delta vector between vertices and input point
            _vertices.Select(vertexCoordinate => pointVector2 - vertexCoordinate).ToArray();

            //project vector on edge to get closest point on edge to extrapolated point
            var closestPoints = new Vector2[3];
            for (var index = 0; index < 3; index++)
            {
                var distFromVertex = Vector2.Dot(pointVector2 - _vertices[index], _edgeUnitLength[index]);
                if (distFromVertex < 0)
                {
                    closestPoints[index] = _vertices[index]; //closest point is given vertex
                }
                else if (distFromVertex > _edgeLength[index])
                {
                    closestPoints[index] = _vertices[(index + 1)%3]; //closest point is edge end point
                }
                else
                {
                    //closest point is normal crossing of edge so
                    closestPoints[index] = _vertices[index] + distFromVertex*_edgeUnitLength[index];
                }
            }

            //get closest point of the three closest points
            var closest = closestPoints.MinByReplacement(cp => (pointVector2 - cp).Length()).First();

            return new PointD(closest.X, closest.Y);
        }
    }
}
