/*
 * Ways of splitting an exposure into dose fractions, with Unknown as the first value.
 */
namespace TemApp.OneOmp.Interfaces
{
  public enum FractionationType
  {
    Unknown,
    EquidistantFractionation,
    VaridistantFractionation,
    AllFramesFractionation
  }
}
