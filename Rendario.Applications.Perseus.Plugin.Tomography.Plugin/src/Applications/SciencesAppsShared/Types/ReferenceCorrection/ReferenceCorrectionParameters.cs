/*
 * Holds a Matrix correction and the local time it was created. Both are data-contract members with
 * private setters, so only the constructor or deserialization sets them.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace Applications.SciencesAppsShared.Types.ReferenceCorrection;

[DataContract]
public class ReferenceCorrectionParameters
{
    public ReferenceCorrectionParameters(Matrix correction)
    {
        Correction = correction;
        DateTimeCalibrated = DateTime.Now;
    }

    [DataMember]
    public Matrix Correction { get; private set; }

    [DataMember]
    public DateTime DateTimeCalibrated { get; private set; }
}
