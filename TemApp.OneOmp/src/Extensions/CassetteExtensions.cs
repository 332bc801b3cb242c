using Rendario.Applications.Common.Omp.Interface.SampleLoading;

namespace TemApp.OneOmp.Extensions
{
    public static class CassetteExtensions
    {
        /// <summary>
        /// Returns the <see cref="ICassette.Slots"/> index for the given
        /// <paramref name="stageSlot"/> <see cref="IStageSlot.SampleOriginCassetteSlotId"/>.
        /// </summary>
        /// <param name="cassette">The cassette for slot index retrieval.</param>
        /// <param name="stageSlot">The stage slot for <see cref="IStageSlot.SampleOriginCassetteSlotId"/> retrieval.</param>
        /// <param name="slotIndex">the according index or <see cref="int.MinValue"/> if not found.</param>
        /// <returns>true if succeed, otherwise false.</returns>
        public static bool TryGetSampleOriginSlotIndex(this ICassette cassette, IStageSlot stageSlot, out int slotIndex)
        {
            // Null arguments throw, whereas a null or empty slot id only returns false.
            if (cassette == null)
            {
                throw new System.ArgumentNullException(nameof(cassette));
            }

            if (stageSlot == null)
            {
                throw new System.ArgumentNullException(nameof(stageSlot));
            }

            return cassette.TryGetSlotIndexBySlotId(stageSlot.SampleOriginCassetteSlotId, out slotIndex);
        }

        /// <summary>
        /// Returns the <see cref="ICassette.Slots"/> index for the given
        /// <paramref name="cassetteSlot"/>.
        /// </summary>
        /// <param name="cassette">The cassette for slot index retrieval.</param>
        /// <param name="cassetteSlot">The cassette slot.</param>
        /// <param name="slotIndex">the according index or <see cref="int.MinValue"/> if not found.</param>
        /// <returns>true if succeed, otherwise false.</returns>
        public static bool TryGetCassetteSlotIndex(this ICassette cassette, ICassetteSlot cassetteSlot, out int slotIndex)
        {
            if (cassette == null)
            {
                throw new System.ArgumentNullException(nameof(cassette));
            }

            if (cassetteSlot == null)
            {
                throw new System.ArgumentNullException(nameof(cassetteSlot));
            }

            return cassette.TryGetSlotIndexBySlotId(cassetteSlot.Id, out slotIndex);
        }

        /// <summary>
        /// Stores the index of the slot with the given <see cref="ISlot.Id"/> on <paramref name="slotIndex"/>.
        /// </summary>
        /// <param name="cassette">The cassette to search.</param>
        /// <param name="slotId">The slot identifier for index search.</param>
        /// <param name="slotIndex">The result index or <see cref="int.MinValue"/> if not found.</param>
        /// <returns>true if succeed, otherwise false.</returns>
        private static bool TryGetSlotIndexBySlotId(this ICassette cassette, string slotId, out int slotIndex)
        {
            // Set before any early return so callers always get int.MinValue on failure.
            slotIndex = int.MinValue;
            if (string.IsNullOrEmpty(slotId) ||
                cassette.Slots == null ||
                cassette.Slots.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < cassette.Slots.Length; ++i)
            {
                // Ordinal comparison: slot ids are case-sensitive and matched exactly.
                if (slotId.Equals(cassette.Slots[i].Id, System.StringComparison.Ordinal))
                {
                    slotIndex = i;
                    return true;
                }
            }

            return false;
        }
    }
}
