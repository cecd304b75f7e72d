// Stand-in for the nom.tam.fits library (see README, stubs/Fits), with the members FitsManager
// uses. It writes and reads 2-D images of doubles as FITS: 2880-byte blocks, 80-character header
// cards and big-endian data (BITPIX -64).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using nom.tam.util;

namespace nom.tam.fits
{
    public class Fits
    {
        private const int Block = 2880;
        private readonly List<BasicHDU> hdus = new List<BasicHDU>();
        private readonly string path;

        public Fits()
        {
        }

        public Fits(string path)
        {
            this.path = path;
        }

        public int NumberOfHDUs
        {
            get { return hdus.Count; }
        }

        /// <summary>Wraps a jagged double array, rows first, in an image HDU.</summary>
        public static BasicHDU MakeHDU(object data)
        {
            // Only a jagged array of doubles is taken here, and the cast throws for anything else,
            // whereas the library's MakeHDU builds image HDUs from arrays of the other primitive
            // types too.
            double[][] image = (double[][])data;
            Header header = new Header();
            // Every HDU made here opens with a SIMPLE card, and Write keeps it as it is, so a
            // second HDU is not turned into an XTENSION extension as the library does for HDUs
            // after the primary one.
            header.AddValue("SIMPLE", true, "");
            header.AddValue("BITPIX", -64, "");
            header.AddValue("NAXIS", 2, "");
            header.AddValue("NAXIS1", image.Length == 0 ? 0 : image[0].Length, "");
            header.AddValue("NAXIS2", image.Length, "");
            return new ImageHDU(header, new Data(image));
        }

        public void AddHDU(BasicHDU hdu)
        {
            hdus.Add(hdu);
        }

        public void Write(BufferedFile file)
        {
            foreach (BasicHDU hdu in hdus)
            {
                StringBuilder text = new StringBuilder();
                foreach (string card in hdu.Header.Cards)
                    text.Append(card);
                text.Append("END".PadRight(80));
                Pad(file, Encoding.ASCII.GetBytes(text.ToString()), (byte)' ');

                double[][] image = (double[][])hdu.Data.DataArray;
                MemoryStream data = new MemoryStream();
                foreach (double[] row in image)
                    foreach (double v in row)
                    {
                        byte[] b = BitConverter.GetBytes(v);
                        if (BitConverter.IsLittleEndian)
                            Array.Reverse(b);
                        data.Write(b, 0, 8);
                    }
                Pad(file, data.ToArray(), 0);
            }
        }

        private static void Pad(Stream file, byte[] bytes, byte fill)
        {
            file.Write(bytes, 0, bytes.Length);
            int rest = (Block - bytes.Length % Block) % Block;
            for (int i = 0; i < rest; i++)
                file.WriteByte(fill);
        }

        /// <summary>Reads every HDU of the file.</summary>
        public BasicHDU[] Read()
        {
            hdus.Clear();
            using (FileStream file = File.OpenRead(path))
            {
                byte[] card = new byte[80];
                while (file.Position < file.Length)
                {
                    Header header = new Header();
                    int read = 0;
                    while (true)
                    {
                        if (file.Read(card, 0, 80) != 80)
                            throw new IOException("Truncated FITS header");
                        read += 80;
                        string text = Encoding.ASCII.GetString(card);
                        if (text.StartsWith("END "))
                            break;
                        header.Cards.Add(text);
                    }
                    file.Seek((Block - read % Block) % Block, SeekOrigin.Current);
                    // Any BITPIX but -64, or any number of axes but two, throws here, while the
                    // library also reads the integer and single-precision types, other dimensions
                    // and table extensions.
                    if (header.GetIntValue("BITPIX") != -64 || header.GetIntValue("NAXIS") != 2)
                        throw new IOException("Only 2-D images of doubles are read");
                    int width = header.GetIntValue("NAXIS1"), height = header.GetIntValue("NAXIS2");
                    double[][] image = new double[height][];
                    byte[] b = new byte[8];
                    for (int row = 0; row < height; row++)
                    {
                        image[row] = new double[width];
                        for (int col = 0; col < width; col++)
                        {
                            if (file.Read(b, 0, 8) != 8)
                                throw new IOException("Truncated FITS data");
                            if (BitConverter.IsLittleEndian)
                                Array.Reverse(b);
                            image[row][col] = BitConverter.ToDouble(b, 0);
                        }
                    }
                    file.Seek((Block - (long)width * height * 8 % Block) % Block, SeekOrigin.Current);
                    hdus.Add(new ImageHDU(header, new Data(image)));
                }
            }
            return hdus.ToArray();
        }
    }

    public class BasicHDU
    {
        public Header Header { get; private set; }
        public Data Data { get; private set; }

        public BasicHDU(Header header, Data data)
        {
            Header = header;
            Data = data;
        }
    }

    public class ImageHDU : BasicHDU
    {
        public ImageHDU(Header header, Data data) : base(header, data)
        {
        }
    }

    public class Data
    {
        public object DataArray { get; private set; }

        public Data(object dataArray)
        {
            DataArray = dataArray;
        }
    }

    /// <summary>The header cards, each 80 characters: keyword, "= ", value, " / " comment.</summary>
    public class Header
    {
        internal readonly List<string> Cards = new List<string>();

        public void AddValue(string key, string value, string comment)
        {
            Add(key, ("'" + value + "'").PadRight(20), comment);
        }

        public void AddValue(string key, double value, string comment)
        {
            Add(key, value.ToString("R", CultureInfo.InvariantCulture).PadLeft(20), comment);
        }

        public void AddValue(string key, int value, string comment)
        {
            Add(key, value.ToString(CultureInfo.InvariantCulture).PadLeft(20), comment);
        }

        public void AddValue(string key, bool value, string comment)
        {
            Add(key, (value ? "T" : "F").PadLeft(20), comment);
        }

        private void Add(string key, string value, string comment)
        {
            string card = key.PadRight(8).Substring(0, 8) + "= " + value + (comment.Length > 0 ? " / " + comment : "");
            Cards.Add(card.Length > 80 ? card.Substring(0, 80) : card.PadRight(80));
        }

        private string Value(string key)
        {
            foreach (string card in Cards)
                if (card.Substring(0, 8).TrimEnd() == key && card.Substring(8, 2) == "= ")
                {
                    string v = card.Substring(10).TrimStart();
                    // A quoted value ends at its next quote, so a doubled quote inside a string is
                    // not read back as one quote, as the FITS standard and the library have it.
                    if (v.StartsWith("'"))
                        return v.Substring(1, v.IndexOf('\'', 1) - 1).TrimEnd();
                    int slash = v.IndexOf('/');
                    return (slash < 0 ? v : v.Substring(0, slash)).Trim();
                }
            return null;
        }

        public double GetDoubleValue(string key)
        {
            string v = Value(key);
            return v == null ? 0 : double.Parse(v, CultureInfo.InvariantCulture);
        }

        public int GetIntValue(string key)
        {
            return (int)GetDoubleValue(key);
        }

        public string GetStringValue(string key)
        {
            return Value(key);
        }
    }
}

namespace nom.tam.util
{
    public class BufferedFile : FileStream
    {
        public BufferedFile(string path, FileAccess access, FileShare share) : base(path, FileMode.Create, access, share)
        {
        }
    }
}
