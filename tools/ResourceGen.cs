// Writes the blank placeholder art of 002_Bratadex (the first commit has none):
//   002_Bratadex/Resources/blank.png|.ico|.gif   (each manifest name in manifest.txt embeds one of them)
//   002_Bratadex/Resources/<set>.resources      (one per line group of form-resources.txt: set, key, Image|Icon|ImageList[, count])
// The .ico has a classic BMP entry (Mono refuses PNG-compressed ones). Mono cannot serialize an
// ImageListStreamer, so its "Data" (MSFt + RLE of an ImageList stream: ILHEAD, a 24-bit BMP strip and its mask)
// (with its 1-bit mask) is built here and written with ResourceWriter.AddResourceData.
// Run once under Mono from the repository root, then commit the output:
//   mcs -r:System.Windows.Forms.dll -r:System.Drawing.dll -out:/tmp/ResourceGen.exe tools/ResourceGen.cs && xvfb-run -a mono /tmp/ResourceGen.exe
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

class ResourceGen
{
    const int Size = 16;
    const string Dir = "002_Bratadex/Resources/";
    static readonly Color Fill = Color.FromArgb(224, 224, 224);

    [Serializable]
    class StreamerData : ISerializable
    {
        public byte[] Data;
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.SetType(typeof(ImageListStreamer));
            info.AddValue("Data", Data);
        }
    }

    static Bitmap Blank()
    {
        Bitmap bmp = new Bitmap(Size, Size);
        using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Fill);
        return bmp;
    }

    static byte[] Ico()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write((short)0); w.Write((short)1); w.Write((short)1);                       // ICONDIR
        w.Write((byte)Size); w.Write((byte)Size); w.Write((byte)0); w.Write((byte)0);
        w.Write((short)1); w.Write((short)32); w.Write(40 + Size * Size * 4 + Size * 4); w.Write(22);
        w.Write(40); w.Write(Size); w.Write(Size * 2); w.Write((short)1); w.Write((short)32); // BITMAPINFOHEADER
        w.Write(0); w.Write(Size * Size * 4 + Size * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
        for (int i = 0; i < Size * Size; i++) w.Write(Fill.ToArgb());                  // XOR (BGRA)
        for (int i = 0; i < Size * 4; i++) w.Write((byte)0);                           // AND mask
        return ms.ToArray();
    }

    // ImageList stream of nImages blank images (4 per row), compressed as MSFt + (count, byte) pairs.
    static byte[] ImageListData(int nImages)
    {
        int rows = (nImages + 3) / 4, width = Size * 4, height = Size * rows;
        int stride = (width * 3 + 3) & ~3, bits = stride * height;
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write((ushort)0x4C49); w.Write((ushort)0x101);                               // ILHEAD
        w.Write((ushort)nImages); w.Write((ushort)(rows * 4)); w.Write((ushort)4);
        w.Write((ushort)Size); w.Write((ushort)Size); w.Write(-1); w.Write((ushort)0x19);
        for (int i = 0; i < 4; i++) w.Write((short)-1);
        w.Write((ushort)0x4D42); w.Write(14 + 40); w.Write(0); w.Write(14 + 40);   // BITMAPFILEHEADER (bfSize: header only)
        w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24);
        w.Write(0); w.Write(bits); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
        for (int y = 0; y < height; y++)
            for (int x = 0; x < stride; x++)
                w.Write(x < width * 3 ? (byte)Fill.R : (byte)0);                      // grey: R = G = B
        int mstride = (width / 8 + 3) & ~3, mbits = mstride * height;                  // mask: 1 bpp, all opaque (0)
        w.Write((ushort)0x4D42); w.Write(14 + 40 + 8); w.Write(0); w.Write(14 + 40 + 8);
        w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)1);
        w.Write(0); w.Write(mbits); w.Write(0); w.Write(0); w.Write(2); w.Write(0);
        w.Write(0); w.Write(0xFFFFFF);
        for (int i = 0; i < mbits; i++) w.Write((byte)0);
        byte[] raw = ms.ToArray();
        MemoryStream z = new MemoryStream();
        z.Write(new byte[] { (byte)'M', (byte)'S', (byte)'F', (byte)'t' }, 0, 4);
        for (int i = 0; i < raw.Length; )
        {
            int n = 1;
            while (i + n < raw.Length && n < 255 && raw[i + n] == raw[i]) n++;
            z.WriteByte((byte)n); z.WriteByte(raw[i]);
            i += n;
        }
        return z.ToArray();
    }

    static void Main()
    {
        Blank().Save(Dir + "blank.png", ImageFormat.Png);
        Blank().Save(Dir + "blank.gif", ImageFormat.Gif);
        File.WriteAllBytes(Dir + "blank.ico", Ico());

        Dictionary<string, ResourceWriter> writers = new Dictionary<string, ResourceWriter>();
        foreach (string line in File.ReadAllLines(Dir + "form-resources.txt"))
        {
            string[] f = line.Split('\t');
            ResourceWriter rw;
            if (!writers.TryGetValue(f[0], out rw)) writers[f[0]] = rw = new ResourceWriter(Dir + f[0] + ".resources");
            if ("Icon" == f[2])
            {
                rw.AddResource(f[1], new Icon(new MemoryStream(Ico())));
            }
            else if ("ImageList" == f[2])
            {
                MemoryStream ms = new MemoryStream();
                new BinaryFormatter().Serialize(ms, new StreamerData { Data = ImageListData(int.Parse(f[3])) });
                rw.AddResourceData(f[1], typeof(ImageListStreamer).AssemblyQualifiedName, ms.ToArray());
            }
            else
            {
                rw.AddResource(f[1], Blank());
            }
        }
        foreach (ResourceWriter rw in writers.Values) rw.Close();
    }
}
