/*
 * Names the split kinds: E, T and F deagglomeration, first pass, or none.
 */
namespace ImageProcessing;

public enum SplitType
{
    E,
    T,
    F,
    FirstPass,
    NONE
}
