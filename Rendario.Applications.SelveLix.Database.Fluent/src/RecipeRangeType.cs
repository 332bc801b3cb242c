namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// What each of a recipe's two BSE ranges holds, stored as its number in Range1Type and
    /// Range2Type.
    /// </summary>
    public enum RecipeRangeType
    {
        PersistentMineral = 0,
        CustomCompound = 1,
    }
}
