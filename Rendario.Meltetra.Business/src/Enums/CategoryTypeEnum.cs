/*
 * Lists the category levels from broadest to narrowest and steps from one level to the level
 * directly below it.
 */
using System;

namespace Rendario.Meltetra.Business.Enums
{
    /// <summary>
    /// Member order matters, because SubType adds one to the underlying value.
    /// </summary>
    public enum CategoryTypeEnum
    {
        Class,
        Group,
        Mineral,
        Variety
    }

    public static class CategoryTypeEnumExtensions
    {
        public static CategoryTypeEnum SubType(this CategoryTypeEnum categoryType)
        {
            if (categoryType == CategoryTypeEnum.Variety)
                throw new InvalidOperationException($"{nameof(CategoryTypeEnumExtensions)}.{nameof(SubType)}: {nameof(CategoryTypeEnum)}.{nameof(CategoryTypeEnum.Variety)} has no subtype.");

            // Adding one gives the next level down, for example Class (0) becomes Group (1) and
            // Mineral (2) becomes Variety (3).
            return (CategoryTypeEnum)((int)categoryType + 1);
        }
    }
}
