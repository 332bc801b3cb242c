/*
 * Adapts a COM temperature controller for the application. Dewar presence and refrigerant levels
 * are looked up in the controller's dewar collection, and nitrogen temperature is judged from the
 * controller's current state. Dewar filling is delegated to a separate object built in the
 * constructor.
 */
using Rendario.Applications.Common.Omp.Interface;
using DaldeFen;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using IInstrument = Rendario.Applications.Common.Omp.Interface.IInstrument;
using IDewar = RenleFen.IDewar;
using ILevelDewar = RenleFen.ILevelDewar;
using enDewarId = RenleFen.enDewarId;

namespace TemApp.OneOmp.IOM4.SampleLoading;

public class TemperatureControl : TemperatureControlBase<ITemperatureControl3>
{
	private IFillDewars TemperatureControlFillDewars { get; }

	protected override bool IsAvailable => true;

	protected override IFillDewars FillDewars => TemperatureControlFillDewars;
	
	public TemperatureControl(
		IDisposeStack disposeStack,
		IPlatformAccess platformAccess,
		IInstrument instrument,
		ITemperatureControl3 iomTemperatureControl)
		: base(disposeStack, platformAccess, instrument, iomTemperatureControl)
	{
		// The fill-dewars helper is built once here and returned by FillDewars on every access.
		TemperatureControlFillDewars = new TemperatureControlFillDewars(DisposeStack, PlatformAccess, Instrument, iomTemperatureControl);
	}
	
	protected override bool IsDewarPresent(DewarId dewarId)
	{
		// A dewar counts as present when the collection returns a non-null dewar for the mapped
		// ID.
		return GetDewar(dewarId.ToIomDewarId()) != null;
	}
	
	protected override double GetRefrigerantLevel(RefrigerantLevels levelIndicator)
	{
		return GetRefrigerantLevel(levelIndicator.ToIomDewarId());
	}

	protected override bool IsSystemAtNitrogenTemperature()
	{
		// Only the idle LN2-cycle state counts as nitrogen temperature; every other controller
		// state returns false.
		return IOMTemperatureControl.CurrentState == enTemperatureStateID.TS_Idle_LN2_Cycle;
	}
	
	private IDewar GetDewar(enDewarId dewarId)
	{
		return IOMTemperatureControl.DewarCollection.get_Dewar(dewarId);
	}

	private double GetRefrigerantLevel(enDewarId dewarId)
	{
		IDewar iomDewar = GetDewar(dewarId);

		// A missing dewar (null) also fails this pattern, so it throws the same exception as a
		// dewar that has no level reading.
		if (iomDewar is not ILevelDewar iomILevelDewar)
		{
			throw new TemperatureControlException($"Error while getting the refrigerant level. Cannot cast to {nameof(ILevelDewar)} for {dewarId}");	
		}

		return iomILevelDewar.GetRefrigerantLevel();
	}
}
