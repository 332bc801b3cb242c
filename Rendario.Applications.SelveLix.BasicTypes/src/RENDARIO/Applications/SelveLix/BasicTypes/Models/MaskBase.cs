/*
 * Keeps a single-band byte mask in two forms: a raw byte array mapped to the "Mask" column and a
 * decoded [y, x, band] array. The decoded array is built from the raw bytes on the first read of
 * Mask and then cached. Setting Mask writes both forms together under one lock, and InsideMask
 * walks the decoded array to list the set pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Welteren.Utils.Common.ArrayHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public abstract class MaskBase 
    {
        protected MaskBase()
        {
            _lockObject = new object();
        }

        /// <summary>
        /// Guards the lazy decode, the paired writes in the Mask setter and the raw read.
        /// </summary>
        private readonly object _lockObject;
        private byte[,,] _maskData;

        // never intended for mass consumption outside rare code, use the 'Mask' property
        [Obsolete]
        public byte[] GetRawMaskDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()
        {
            lock (_lockObject)
            {
                return _rawMaskData;
            }
        }

        [Column("Mask")]
        protected virtual byte[] _rawMaskData { get; set; }

        [NotMapped]
        public IEnumerable<Point> InsideMask
        {
            get
            {
                // Yields (x, y) for every pixel whose first band is non-zero, row by row;
                // dimension 0 is y and dimension 1 is x.
                for (var y = 0; y < Mask.GetLength(0); ++y)
                {
                    for (var x = 0; x < Mask.GetLength(1); ++x)
                    {
                        if (Mask[y, x, 0] != 0)
                        {
                            yield return new Point(x, y);
                        }
                    }
                }
            }
        }

        [NotMapped]
        public byte[,,] Mask
        {
            get
            {
                if (_maskData == null)
                {
                    lock (_lockObject)
                    {
                        // Checked again inside the lock so only one thread decodes; a null raw
                        // array leaves the cache null, so later reads try again.
                        if (_maskData == null)
                        {
                            _maskData = this._rawMaskData?.DeserialseToMultiDimensionalArray() ?? null;
                        }
                    }
                }
                return _maskData;
            }
            protected set
            {
                lock (_lockObject)
                {
                    _maskData = value;
                    _rawMaskData = value.SerialiseToByteArray();
                }
            }
        }
    }
}
