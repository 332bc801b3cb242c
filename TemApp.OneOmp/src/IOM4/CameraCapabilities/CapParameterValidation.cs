/*
 * Exposes the acquisition layer's parameter validation through the base capability: Revise
 * forwards to the wrapped object and returns its result unchanged.
 */
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
  /// <summary>
  /// Cap Parameter Validation
  /// </summary>
  public class CapParameterValidation : CapParameterValidationBase<Iom4AcquisitionRCW.IParameterValidation>
  {
    public CapParameterValidation(Iom4AcquisitionRCW.IParameterValidation iomParameterValidation) : base(iomParameterValidation)
    {
    }
    
    protected override bool Revise()
    {
      return IOMParameterValidation.Revise();
    }
  }
}
