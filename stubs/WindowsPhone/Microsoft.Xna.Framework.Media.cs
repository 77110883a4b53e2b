// Stands in for the phone's media library (Microsoft.Xna.Framework.Media): its pictures are the .jpg, .jpeg
// and .png files of the folder named by the environment variable MEDIALIBRARY_PICTURES, by file name; none
// when it is unset or empty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Xna.Framework.Media
{
    public class MediaLibrary
    {
        public PictureCollection Pictures { get; } = new PictureCollection(Environment.GetEnvironmentVariable("MEDIALIBRARY_PICTURES"));
    }

    public class PictureCollection : IEnumerable<Picture>
    {
        static readonly string[] extensions = { ".jpg", ".jpeg", ".png" };
        readonly List<Picture> pictures = new List<Picture>();

        internal PictureCollection(string folder)
        {
            if (!string.IsNullOrEmpty(folder))
                pictures = Directory.GetFiles(folder)
                    .Where(file => extensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                    .OrderBy(file => Path.GetFileName(file), StringComparer.Ordinal)
                    .Select(file => new Picture(file)).ToList();
        }

        public int Count => pictures.Count;

        public IEnumerator<Picture> GetEnumerator()
        {
            return pictures.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Picture
    {
        readonly string path;

        internal Picture(string path)
        {
            this.path = path;
        }

        public string Name => Path.GetFileName(path);

        public Stream GetImage()
        {
            return File.OpenRead(path);
        }
    }
}
