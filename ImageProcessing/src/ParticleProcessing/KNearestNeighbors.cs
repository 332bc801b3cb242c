using System;
using System.Collections.Generic;
using System.Linq;

namespace ImageProcessing.ParticleProcessing
{
    /// <summary>
    /// k-nearest-neighbour classifier on Euclidean distance: each input gets the class most common
    /// among its k nearest training points; a tie goes to the class of the nearest of them.
    /// </summary>
    internal class KNearestNeighbors
    {
        private readonly int k;
        private double[][] inputs;
        private int[] outputs;

        public KNearestNeighbors(int k)
        {
            this.k = k;
        }

        public void Learn(double[][] inputs, int[] outputs)
        {
            this.inputs = inputs;
            this.outputs = outputs;
        }

        public int[] Decide(double[][] points)
        {
            return points.Select(Decide).ToArray();
        }

        private int Decide(double[] point)
        {
            var nearest = Enumerable.Range(0, inputs.Length)
                .OrderBy(i => SquaredDistance(inputs[i], point))
                .Take(Math.Max(1, k))
                .Select(i => outputs[i])
                .ToList();
            var votes = new Dictionary<int, int>();
            foreach (var label in nearest)
                votes[label] = votes.TryGetValue(label, out var n) ? n + 1 : 1;
            int best = votes.Values.Max();
            return nearest.First(label => votes[label] == best);
        }

        private static double SquaredDistance(double[] a, double[] b)
        {
            double sum = 0;
            for (int i = 0; i < a.Length; i++)
                sum += (a[i] - b[i]) * (a[i] - b[i]);
            return sum;
        }
    }
}
