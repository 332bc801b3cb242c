/*
 * Assigns palette colors to integer subjects by weighted random choice. Each pick starts from
 * fresh per-index preference scores and lowers the scores of palette entries near colors already
 * in use. It then draws an index with probability proportional to its score. Recolor redoes every
 * entry, while GenerateSolidColorAssignments keeps existing assignments and colors only the
 * subjects that lack one.
 */
using ChemiSemSal.EdsAnalysis.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChemiSemSal.Utilities
{
    public static class AutoColor
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// Each entry is recolored against the new colors of the entries before it. The first entry
        /// therefore ignores all other colors, and no entry's own old color is considered.
        /// </summary>
        public static List<SolidColorAssignment> Recolor(IEnumerable<SolidColorAssignment> existingColorAssignments)
        {
            var result = existingColorAssignments.ToList();
            for (var i = 0; i < result.Count; i++)
            {
                // Consider existing colors.
                var scores = GetElementPreference();
                for (int j = 0; j < i; j++)
                {
                    ConsiderElementColor(ref scores, result[j].Color);
                }

                result[i] = result[i].SetColor(PickWinner(scores));
            }
            return result;
        }

        public static List<SolidColorAssignment> GenerateSolidColorAssignments(IEnumerable<int> subjects)
        {
            return GenerateSolidColorAssignments(subjects, Enumerable.Empty<SolidColorAssignment>());
        }

        public static SolidColorAssignment GenerateSolidColorAssignment(int subject, IEnumerable<SolidColorAssignment> existingColorAssignments)
        {
            return GenerateSolidColorAssignments(new[] { subject }, existingColorAssignments).Single();
        }

        public static List<SolidColorAssignment> GenerateSolidColorAssignments(IEnumerable<int> subjects, IEnumerable<SolidColorAssignment> existingColorAssignments)
        {
            var existing = existingColorAssignments.ToArray();
            // Existing assignments for requested subjects come first in the result, and new ones
            // follow in subject order. A subject listed twice with no existing assignment gets two
            // new entries.
            var result = new List<SolidColorAssignment>(existing.Where(fa => subjects.Contains(fa.Subject)));
            foreach (var subject in subjects)
            {
                if (existing.All(ea => ea.Subject != subject))
                {
                    // Consider existing colors.
                    var scores = GetElementPreference();
                    // Every existing color counts, even those of subjects not requested. The next
                    // loop adds the colors created earlier in this call.
                    foreach (var assignment in existing)
                    {
                        ConsiderElementColor(ref scores, assignment.Color);
                    }

                    foreach (var assignment in result)
                    {
                        if (!existing.Contains(assignment))
                        {
                            ConsiderElementColor(ref scores, assignment.Color);
                        }
                    }

                    result.Add(new SolidColorAssignment(subject, PickWinner(scores)));
                }
            }
            return result;
        }

        /// <summary>
        /// Walks a random point in [0, sum) down by each score until it reaches zero. For example,
        /// with scores 1 and 3, a draw of 0.5 gives pick 2, then 1, then -2, so index 1 wins. The
        /// score index is used as a palette index, so the array length must match the palette.
        /// </summary>
        private static Color PickWinner(double[] hueScores)
        {
            var csum = hueScores.Sum();
            var pick = _random.NextDouble() * csum;

            for (int pi = 0; pi < hueScores.Length; pi++)
            {
                pick -= hueScores[pi];
                if (pick <= 0)
                {
                    return SolidColorPalette.Colors[pi];
                }
            }

            // Reached if floating-point rounding leaves pick above zero after the last score.
            return SolidColorPalette.Colors[0];
        }

        private static void ConsiderElementColor(ref double[] hueScores, Color color)
        {
            for (int hi = 0; hi < hueScores.Length; hi++)
            {
                double overlap = 0.5;

                // A color not in the palette gives -1, which the modular distance treats like the
                // last palette index.
                var hi2 = GetPaletteIndexFromColor(color);
                var hueDist = GetHueDist(hi, hi2);
                // With overlap fixed at 0.5, the factor is 0.0025 for the same hue, 0.05 for a
                // neighbour and exactly 1 for any other distance. A used color's score of 18
                // therefore falls to 0.045.
                hueScores[hi] *= AdjustmentFactor(hueDist, overlap, 1.0);
            }
        }

        /// <summary>
        /// Distances 0 and 1 return fixed damping factors. Other cases return exp(factor *
        /// concentration * (overlap - 0.5)), which rises above 1 for positive factors only when
        /// overlap exceeds 0.5.
        /// </summary>
        private static double AdjustmentFactor(int hueDist, double overlap, double concentration)
        {
            double factor = 1;

            switch (hueDist)
            {
                case 0:
                    return concentration * 0.0025;
                case 1:
                    return concentration * 0.05;
                case 2:
                    factor = 4;
                    break;
                case 3:
                    factor = 16;
                    break;
                case 4:
                    factor = 8;
                    break;
                case 5:
                    factor = 2;
                    break;
                case 6:
                    factor = -4;
                    break;
                case 7:
                    factor = -8;
                    break;
                case 8:
                    factor = -32;
                    break;
                case 9:
                    factor = -16;
                    break;
                default:
                    factor = 1;
                    break;
            }

            return Math.Exp(factor * concentration * (overlap - 0.5));
        }

        /// <summary>
        /// Measures the shorter way around the circular palette. With 18 colors, indices 1 and 17
        /// give min(2, 16) = 2.
        /// </summary>
        private static int GetHueDist(int c1, int c2)
        {
            int len = SolidColorPalette.Colors.Count;
            return Math.Min((c1 + len - c2) % len, (c2 + len - c1) % len);
        }

        /// <summary>
        /// Returns a new array on each call because ConsiderElementColor scales the scores in
        /// place. Its 18 weights line up with the palette colors by index.
        /// </summary>
        private static double[] GetElementPreference()
        {
            var elementPreference = new[]
            {
                18.0,
                 4.0,
                14.0,
                 8.0,
                16.0,
                10.0,
                 2.0,
                15.0,
                 6.0,
                12.0,
                 3.0,
                17.0,
                 9.0,
                 5.0,
                13.0,
                 1.0,
                11.0,
                 7.0,
            };

            return elementPreference;
        }

        private static int GetPaletteIndexFromColor(Color color)
        {
            for (int i = 0; i < SolidColorPalette.Colors.Count; i++)
            {
                if (SolidColorPalette.Colors[i] == color)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
