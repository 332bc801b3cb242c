using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.Models {
    
    
    /// <summary>
    /// This represents the porosity mask of a filled Fragment.
    /// </summary>
    [Table("ParticleFragmentPorosity")]
    public class ParticleFragmentPorosity : ICompressedXrayMaskSource {
        
        /// <summary>
        /// Used for mapping the database column name of our blob containing the  mask for our global 
        /// bounds.
        /// </summary>
        public const string RepresentedRegionMaskColumnName = "RepresentedRegionMaskBitfieldLZ4";
        
        /// <summary>
        /// Constructor for freshly generated ParticleFragmentPorosity fragments.
        /// </summary>
        public ParticleFragmentPorosity(ParticleFragment pf, byte[,,] maskData) : 
                this() {
            // SetFragment must run before the mask is set, because the mask's represented region
            // reads Fragment.GlobalBounds.
            this.SetFragment(pf);
            this.Mask.RepresentedRegionMask = maskData;
        }
        
        /// <summary>
        /// Creates a new instance of <seealso cref="ParticleFragmentPorosity"/>  using the data passed.
        /// </summary>
        /// <param name="particleFragment">The containing particle fragment.</param>
        /// <param name="porosityMask">The compressed porosity mask for this region.</param>
        /// <returns>A new instance of <seealso cref="ParticleFragmentPorosity"/></returns>
        public static ParticleFragmentPorosity Create(ParticleFragment particleFragment, byte[] porosityMask) {
            // Passing null creates the mask without mask data; the compressed blob is then
            // assigned through the initializer so that no decompression happens on load.
            return new ParticleFragmentPorosity(particleFragment, ((byte[,,])(null))) {
                        _rawMaskData = porosityMask,
                    };
        }
        
        /// <summary>
        /// Protected constructor for Dapper. Provides a default instance of the 
        /// <seealso cref="Rendario.Applications.SelveLix.BasicTypes.Models.XrayMask"/> for the entity.
        /// </summary>
        [Obsolete()]
        protected ParticleFragmentPorosity() {
            // Every constructor path runs through here, so Mask is never null; it uses this
            // instance as its source of raw data and region.
            this.Mask = new XrayMask(this);
        }
        
        /// <summary>
        /// Sets the fragment and ID for this porosity.  Porosity fragments will fail to write if they are not
        /// linked to a valid particle fragment, so required that they be set in order. 
        /// </summary>
        public void SetFragment(ParticleFragment fragment) {
            // Id is taken from the fragment because it serves as both the key and the foreign key;
            // a porosity therefore shares its id with its fragment, one to one.
            this.Fragment = fragment;
            this.Id = fragment.Id;
        }
        
        /// <summary>
        /// Gets or sets the ID guid for this fragment.
        /// </summary>
        [Key()]
        public virtual Guid Id {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets or sets the Fragment that contains this porosity.
        /// </summary>
        [ForeignKey("Id")]
        public virtual ParticleFragment Fragment {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets or sets the raw compressed data for our mask.
        /// This is exposed to the public Mask object, which manages this raw data.
        /// </summary>
        [Column("RepresentedRegionMaskBitfieldLZ4")]
        [Obsolete()]
        public virtual byte[] _rawMaskData {
            get;
            set;
        }
        
        /// <summary>
        /// Represents the region our mask covers, which is the global bounds.
        /// </summary>
        [NotMapped()]
        public System.Drawing.Rectangle RepresentedRegion {
            get {
                // This throws if Fragment has not been set, for example on an instance Dapper has
                // just created before it is linked.
                return this.Fragment.GlobalBounds;
            }
        }
        
        /// <summary>
        /// Gets or sets the xray mask, which does the heavy lifting of compression and decompression for us.
        /// </summary>
        [NotMapped()]
        public XrayMask Mask {
            get;
        }
        
        /// <summary>
        /// Takes the collection of <seealso cref="ParticleFragmentPorosity"/>, sorts it and puts
        /// them into a list in preperation of being bulk inserted into the database.
        /// </summary>
        /// <param name="porosityFragments">The collection of <seealso cref="ParticleFragmentPorosity"/>.</param>
        /// <returns>
        /// The list in the correct order to bulk insert into the database.
        /// </returns>
        public static List<ParticleFragmentPorosity> SortIntoDatabaseOrder(IEnumerable<ParticleFragmentPorosity> porosityFragments) {
            if ((porosityFragments == null)) {
                return null;
            }
            int capacity;
            // The count is used only to size the list up front; an input of unknown length starts
            // at 512 and grows as needed.
            if ((porosityFragments is ICollection<ParticleFragmentPorosity>)) {
                ICollection<ParticleFragmentPorosity> collection = ((ICollection<ParticleFragmentPorosity>)(porosityFragments));
                capacity = collection.Count;
            }
            else {
                IReadOnlyCollection<ParticleFragmentPorosity> readonlyCollection = porosityFragments as IReadOnlyCollection<ParticleFragmentPorosity>;
                capacity = ((readonlyCollection != null) ? readonlyCollection.Count : 512);
            }
            List<ParticleFragmentPorosity> porosityFragmentList = new List<ParticleFragmentPorosity>(capacity);
            // The input is enumerated exactly once, so lazy sequences are safe to pass in; an
            // empty input returns an empty list, while null returns null.
            porosityFragmentList.AddRange(porosityFragments);
            // The sort follows SQL Server's guid ordering rather than Guid.CompareTo, so bulk
            // inserts arrive in clustered-key order.
            porosityFragmentList.Sort(new SqlGuidComparer<ParticleFragmentPorosity>(o => o.Id));
            return porosityFragmentList;
        }
        
        /// <summary>
        /// Returns whether or not the given point is in the porosity.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>Boolean indication.</returns>
        public bool IsPointInPorosity(System.Drawing.Point point) {
            // Global coordinates are shifted to mask-local ones. For example, bounds at (100,50)
            // and the point (103,52) give index [2,3]; points outside the bounds throw
            // IndexOutOfRangeException.
            int localPointY = (point.Y - this.Fragment.GlobalBounds.Y);
            int localPointX = (point.X - this.Fragment.GlobalBounds.X);
            return (this.Mask.RepresentedRegionMask[localPointY, localPointX, 0] != 0);
        }
    }
}
