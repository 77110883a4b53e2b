using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

// Application.Current and PictureListBoxItem's picture are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PictureScan.Tests
{
    static class Phone
    {
        // Launches App as the phone does, with a media library of that many pictures, the i-th i pixels wide.
        public static App Launch(int pictures)
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            for (int i = 1; i <= pictures; i++)
                File.WriteAllBytes(Path.Combine(folder, $"p{i}.png"), Png(i, 2));
            Environment.SetEnvironmentVariable("MEDIALIBRARY_PICTURES", folder);
            var app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return app;
        }

        // A black PNG; its chunks' CRCs are left 0, which the decoder does not check.
        static byte[] Png(int width, int height)
        {
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest))
                zlib.Write(new byte[(1 + 3 * width) * height]);
            var png = new MemoryStream();
            png.Write([137, 80, 78, 71, 13, 10, 26, 10]);
            void Chunk(string type, byte[] data)
            {
                png.Write(BigEndian(data.Length));
                png.Write(Encoding.ASCII.GetBytes(type));
                png.Write(data);
                png.Write(new byte[4]);
            }
            Chunk("IHDR", [.. BigEndian(width), .. BigEndian(height), 8, 2, 0, 0, 0]);
            Chunk("IDAT", pixels.ToArray());
            Chunk("IEND", []);
            return png.ToArray();
        }

        static byte[] BigEndian(int value)
        {
            var bytes = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(bytes, value);
            return bytes;
        }
    }
}
