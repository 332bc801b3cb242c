/*
 * Eight holder safety warnings, numbered 0 to 7; they are not flags, so one value names one
 * warning.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SpecimenHolderSafetyWarning
    {
        HolderNotRetractable,
        HolderTypeNotSupported,
        RaisedSideEntryCryoHolder,
        RaisedSideEntryHeatingHolder,
        RaisedStagePositionA,
        RaisedTilt,
        RaisedVacuumTransferCryoHolder,
        WaitingForTipRetraction
    }
}
