using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.IO;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("TilesetMetadata")]
    public class TilesetMetadata
    {
        public TilesetMetadata(Guid id, Image thumbnail)
        {
            Id = id;
            ThumbnailImage = thumbnail;
        }

        public TilesetMetadata()
        {
            
        }

        [Key]
        public virtual Guid Id { get; protected set; }

        // Nullable since this will not have a value when this object is not initialized from a DB read (NHibernate).
        [Column("Thumbnail")]
        public virtual byte[] _thumbnail { get; protected set; }

        [NotMapped]
        public Image ThumbnailImage
        {
            get
            {
                try
                {
                    // Any thumbnail that is missing or cannot be decoded reads as null instead of
                    // throwing.
                    if (_thumbnail == null) return null;
                    // The stream stays open, since the image returned by Image.FromStream reads it
                    // when used later.
                    var ms = new MemoryStream(_thumbnail);
                    return Image.FromStream(ms);
                }
                catch (IOException)
                {
                    return null;
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    _thumbnail = null;
                    return;
                }
                // The type converter encodes the image to bytes in whatever format it chooses.
                TypeConverter converter = TypeDescriptor.GetConverter(value);
                _thumbnail = (byte[])converter.ConvertTo(value, typeof(byte[]));
            }
        }
    }
}
