/*
 * Names a kind of texture layer, with four predefined static instances. Layers compare by Name
 * rather than by reference, and each layer derives a folder name from a shared prefix.
 */
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class TextureLayer
    {
        /// <summary>
        /// Any other instance with the same Name, such as one returned by GetOrCreate, compares
        /// equal to these through Equals and ==.
        /// </summary>
        public static TextureLayer Density = new TextureLayer("Density");
        public static TextureLayer Bse = new TextureLayer("BSE");
        public static TextureLayer CountRate = new TextureLayer("CountRate"); 
        public static TextureLayer SpectralMatch = new TextureLayer("SpectralMatch"); 

        public string Name { get; private set; }

        /// <summary>
        /// With the default prefix, Bse gives "Texture BSE". FolderPrefix is a public static field,
        /// so changing it changes the FolderName of every layer.
        /// </summary>
        public string FolderName => $"{FolderPrefix}{Name}";

        public static string FolderPrefix = "Texture "; 

        private TextureLayer(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Each access builds a new array of the same three layers. Density is in neither list.
        /// </summary>
        public static IEnumerable<TextureLayer> RequiredLayers => new[] {Bse,  CountRate, SpectralMatch };
         public static IEnumerable<TextureLayer> NonMineralLayers => new[] {Bse, CountRate, SpectralMatch };

         /// <summary>
         /// The static string.Equals is ordinal and case-sensitive, so "bse" does not equal Bse.
         /// GetHashCode hashes the same Name, so equal layers hash alike.
         /// </summary>
         public override bool Equals(object obj)
         {
             var other = obj as TextureLayer;
             return (other != null) && Equals(other);
         }

         protected bool Equals(TextureLayer other)
         {
             return string.Equals(Name, other.Name);
         }

         public override int GetHashCode()
         {
             return Name?.GetHashCode() ?? 0;
         }

         public override string ToString()
         {
             return Name;
         }

        /// <summary>
        /// The casts to object keep the null checks from recursing into this operator. Two nulls or
        /// the same instance give true, a single null gives false, and otherwise the layers compare
        /// by Name.
        /// </summary>
        public static bool operator ==(TextureLayer obj1, TextureLayer obj2)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)obj1 == null) || ((object)obj2 == null))
            {
                return false;
            }

            return obj1.Equals(obj2);
        }

        public static bool operator !=(TextureLayer obj1, TextureLayer obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Always allocates a new layer, even for a predefined name. The result matches Bse and the
        /// others only through Name equality, not identity.
        /// </summary>
        public static TextureLayer GetOrCreate(string name)
        {
            return new TextureLayer(name);
        }
    }
}
