/*
 * Adapts projection-system control to the IOM column and optics interfaces. The constructor casts
 * the column and its optics to the richer interfaces used here, and every override reads or writes
 * the hardware through them. Column mode is read as a fresh IColumnMode3 and converted to a
 * ColumnMode. It is written back by fetching the live mode, overlaying the requested values and
 * setting it again. Magnification and camera-length lists are produced lazily: a mode object is
 * patched with the requested ColumnMode, the optics are asked for the entries in that mode, and
 * the entries are numbered from a caller-given index.
 */
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class Projection2 : Projection
    {
        protected IomOpticsRCW.IColumn2_6 IOMColumn2_6 { get; }
        protected IomOpticsRCW.IOptics5 IOMOptics5 { get; }
        /// <summary>
        /// Camera length only has meaning in diffraction, so any other mode reports 0 without
        /// querying the optics.
        /// </summary>
        protected override double CameraLength => Mode != ProjectionMode.Diffraction ? 0d : IOMOptics5.GetCameraLength().DisplayValue;
        /// <summary>
        /// XL mode is not stored here. The setter reads the whole column mode, changes only XLMode
        /// and writes the full mode back, so every other field keeps its current hardware value.
        /// </summary>
        protected override bool XLModeOn { get => GetColumnMode().XLMode; 
                                           set {
                                               var mode = GetColumnMode();
                                               mode.XLMode = value;
                                               SetColumnMode(mode);
                                           }
        }

        public Projection2(IDisposeStack disposeStack, IPlatformAccess platformAccess,
                           IInstrument instrument, IomCoreRCW.IColumn3 iomColumn)
            : base(disposeStack, platformAccess, instrument, iomColumn)
        {
            // Both casts are done once at construction, so a column without these interfaces fails
            // while the object is being built rather than on first use.
            IOMColumn2_6 = iomColumn.Column.As<IomOpticsRCW.IColumn2_6>().ThrowWhenNull("IOMIColumn2_6");
            IOMOptics5 = iomColumn.Optics.As<IomOpticsRCW.IOptics5>().ThrowWhenNull("IOMIOptics5");
        }

		protected override ColumnMode GetColumnMode()
		{
			var mode = IOMColumn2_6.GetMode().As<IomOpticsRCW.IColumnMode3>().ThrowWhenNull(nameof(GetColumnMode));
			return mode.ToColumnMode(true);
		}

		protected override void SetColumnMode(ColumnMode columnMode)
		{
			// Starting from the live mode means fields that ColumnMode does not carry keep their
			// present values when SetMode writes the mode back.
			var mode = IOMColumn2_6.GetMode().As<IomOpticsRCW.IColumnMode3>().ThrowWhenNull(nameof(GetColumnMode));
			mode.UpdateIomColumnMode(columnMode);
			IOMColumn2_6.SetMode(mode);
		}

		protected override IEnumerable<Magnification> RetrieveMagnifications(ColumnMode columnMode, int startIndex)
		{
		    var objectiveLensMode = columnMode.ObjectiveLensMode;
            // The mode object is only patched locally to describe the requested ColumnMode.
            // SetMode is never called, so listing magnifications does not change the instrument's
            // mode.
            var iomColumnMode =
                IOMColumn2_6.GetMode().As<IomOpticsRCW.IColumnMode3>().ThrowWhenNull("IOMIColumnMode3");

            iomColumnMode.UpdateIomColumnMode(columnMode);

			// This is an iterator, so nothing here runs until the caller enumerates. Entries
			// rejected by IsMagnificationValid do not consume an index: with startIndex 10 and
			// three valid entries out of five, the valid ones get 10, 11 and 12.
			foreach (IomOpticsRCW.IMagnification iMagnification in IOMOptics5.GetMagnifications(iomColumnMode))
			{
                if (Projection.IsMagnificationValid(iomColumnMode.ColumnOperatingMode, iomColumnMode.ProjectorMode, iMagnification))
                {
                    var magnification = iMagnification.ToOmpMagnification(objectiveLensMode);
                    magnification.Index = (uint)startIndex++;

                    yield return magnification;
                }
            }
		}

        protected override IMagnification GetMagnification(ColumnMode mode)
        {
            var iomMagnification = IOMOptics5.GetMagnification();
            var opticalSubMode = iomMagnification.MagnificationSubMode.ToOmpOpticalSubMode();

			// A zero submode is kept as reported. A non-zero submode is replaced by the objective
			// HM submode when the given mode has XL on.
			if (opticalSubMode != 0 && mode.XLMode)
			{
				opticalSubMode = IOMOptics5.ObjectiveHmSubMode.ToOmpOpticalSubMode();
			}

            // InvalidateBuffers runs for this mode before MagnificationBuffer is searched by
            // objective lens mode, display value and submode.
            InvalidateBuffers(mode);
            return MagnificationBuffer.Find(mode.ObjectiveLensMode, iomMagnification.DisplayValue, opticalSubMode);
        }

        protected override void SetMagnification(IMagnification magnification)
        {
            // Only a magnification whose IOMSource holds an IomOpticsRCW.IMagnification can be
            // applied; a source of another type makes this cast throw InvalidCastException.
            IOMOptics5.SetMagnification((IomOpticsRCW.IMagnification)magnification.IOMSource);
        }

        protected override IEnumerable<CameraLength> RetrieveCameraLengths(ColumnMode columnMode, int startIndex)
		{
		    var objectiveLensMode = columnMode.ObjectiveLensMode;
		    var iomColumnMode =
		        IOMColumn2_6.GetMode().As<IomOpticsRCW.IColumnMode3>().ThrowWhenNull("IOMIColumnMode3");
            
            iomColumnMode.UpdateIomColumnMode(columnMode);

			// Camera lengths are not filtered, so every entry takes an index: with startIndex 0
			// and four entries, they are numbered 0 to 3.
			foreach (IomOpticsRCW.ICameraLength iomCameraLength in IOMOptics5.GetCameraLengths(iomColumnMode))
			{
			    var cameraLength = iomCameraLength.ToOmpCameraLength(objectiveLensMode);
			    cameraLength.Index = (uint) startIndex++;

			    yield return cameraLength;
			}
        }

        protected override void SetCameraLength(ICameraLength cameraLength)
        {
            // As with magnifications, IOMSource must hold an IomOpticsRCW.ICameraLength, or the
            // cast throws.
            IOMOptics5.SetCameraLength((IomOpticsRCW.ICameraLength)cameraLength.IOMSource);
        }
    }
}
