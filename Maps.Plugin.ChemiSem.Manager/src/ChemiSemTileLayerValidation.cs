/*
 * Answers the host's per-tile-set validation queries and raises ValidationRequested when the
 * watched layer's EDS parameters change. The layer manager decides whether a tile set can be
 * acquired, and scan resolutions are filtered only while EDS acquisition is on. The 16-bit and
 * auto-contrast checks always report no restriction. WatchOverTileLayer sets CurrentTileLayer,
 * whose setter fetches that layer's parameters. The EdsParameters setter then moves the
 * PropertyChanged subscription from the old object to the new one, so at most one parameters
 * object is subscribed. UnWatchCurrentTileLayer clears both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public sealed class ChemiSemTileLayerValidation : IChemiSemTileLayerValidation, IExternalTileSetValidation
    {
        private readonly IChemiSemTileLayerManager chemiSemTileLayerManager;
        private readonly IEdsParametersProvider edsParametersProvider;
        private ITileLayer currentTileLayer;
        private IEdsParameters edsParameters;

        public ChemiSemTileLayerValidation(IChemiSemTileLayerManager chemiSemTileLayerManager, IEdsParametersProvider edsParametersProvider)
        {
            this.chemiSemTileLayerManager = chemiSemTileLayerManager;
            this.edsParametersProvider = edsParametersProvider;
        }

        public event EventHandler<Guid> ValidationRequested;

        public bool CanAcquire(Guid tileSetId, out string reasonCannotAcquire)
        {
            return chemiSemTileLayerManager.CanbeAcquired(tileSetId, out reasonCannotAcquire);
        }

        public List<Size> FilterScanResolutionsIfNeeded(Guid tileSetId, List<Size> existingResolutions)
        {
            // Remove square scan resolutions because we can't handle this in our stage-shift policy.
            if (edsParametersProvider.GetEdsParameters(tileSetId)?.PerformEdsAcquisition == true)
            {
                // The caller's list is changed in place and the same instance is returned. For
                // example, with EDS on, {1024x768, 1024x1024} becomes {1024x768}; with null
                // parameters or EDS off the list is untouched.
                existingResolutions.RemoveAll(resolution => resolution.Width == resolution.Height);
            }

            return existingResolutions;
        }

        public bool Is16BitAcquisitionForced(Guid tileSetId, out string reason)
        {
            reason = null;
            return false;
        }

        public bool IsAutoContrastDisabled(Guid tileSetId, out string reason, out Action<Guid> revertChangeAction)
        {
            revertChangeAction = null;
            reason = null;
            return false;
        }

        public void WatchOverTileLayer(ITileLayer tileLayer)
        {
            CurrentTileLayer = tileLayer;
        }

        public void UnWatchCurrentTileLayer()
        {
            CurrentTileLayer = null;
            // Clearing EdsParameters explicitly makes sure the handler is unsubscribed. The
            // CurrentTileLayer setter refetches only when the layer changes, and the provider may
            // return something for a null layer.
            EdsParameters = null;
        }

        private ITileLayer CurrentTileLayer
        {
            get => currentTileLayer;
            set
            {
                if (currentTileLayer != value)
                {
                    currentTileLayer = value;
                    EdsParameters = edsParametersProvider.GetEdsParameters(currentTileLayer);
                }
            }
        }

        private IEdsParameters EdsParameters
        {
            get => edsParameters;
            set
            {
                if (edsParameters != value)
                {
                    if (edsParameters != null)
                    {
                        edsParameters.PropertyChanged -= EdsParameters_PropertyChanged;
                    }

                    edsParameters = value;
                    if (edsParameters != null)
                    {
                        edsParameters.PropertyChanged += EdsParameters_PropertyChanged;
                    }
                }
            }
        }

        private void EdsParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change, whatever its name, requests validation of the layer being
            // watched.
            ValidationRequested?.Invoke(this, CurrentTileLayer.Guid);
        }
    }
}
