/*
 * Carries one autoloader status update, made of an action, a slot index and extra text. It can be
 * built directly from a tuple and prints as a parenthesized triple.
 */
namespace TemApp.OneOmp.Interfaces.SampleLoading
{
    /// <summary>
    /// AutoLoaderStatus detail class
    /// </summary>
    public sealed class AutoLoaderStatusDetail
    {
        public AutoLoaderAction Action { get; set; }
        public int SlotIndex { get; set; }
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// Lets callers pass (action, slot, info) wherever a detail is expected; for example, (a,
        /// 2, null) gives SlotIndex 2 and a null AdditionalInfo.
        /// </summary>
        public static implicit operator AutoLoaderStatusDetail((AutoLoaderAction action, int slotIndex, string additionalInfo) args)
        {
            return new AutoLoaderStatusDetail { Action = args.action, SlotIndex = args.slotIndex, AdditionalInfo = args.additionalInfo };
        }

        /// <summary>
        /// For debugging only
        /// </summary>
        public override string ToString()
        {
            return $"({Action}, {SlotIndex}, {AdditionalInfo})";
        }
    }
}
