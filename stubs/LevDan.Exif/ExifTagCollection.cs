// Stand-in for the LevDan.Exif library, which no registry serves. It reads a file's EXIF tags
// through MetadataExtractor and hands back each tag's raw text by its tag id.
using System.Collections.Generic;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;

namespace LevDan.Exif
{
    public class ExifTag
    {
        private readonly string _value;

        public ExifTag(string value)
        {
            _value = value;
        }

        public string Value { get { return _value; } }
    }

    public class ExifTagCollection
    {
        private readonly Dictionary<int, ExifTag> _tags = new Dictionary<int, ExifTag>();

        /// <summary>
        /// Throws when the file can't be read. Where a tag stands in several EXIF directories
        /// (the picture's and its thumbnail's), the first one read is kept.
        /// </summary>
        public ExifTagCollection(string fileName)
        {
            foreach (Directory directory in ImageMetadataReader.ReadMetadata(fileName))
            {
                if (!(directory is ExifDirectoryBase))
                    continue;
                foreach (Tag tag in directory.Tags)
                {
                    if (!_tags.ContainsKey(tag.Type))
                        _tags.Add(tag.Type, new ExifTag(directory.GetString(tag.Type)));
                }
            }
        }

        /// <summary>
        /// A tag the file doesn't hold throws KeyNotFoundException.
        /// </summary>
        public ExifTag this[int tagId]
        {
            get { return _tags[tagId]; }
        }
    }
}
