// Stand-in for ZXing.Net's Unity binding (zxing.unity.dll, not served as a package): BarcodeWriter renders to
// Color32[] over the real ZXing.Net package's BarcodeWriter<T>.
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Color32[]>
    {
        public BarcodeWriter()
        {
            Renderer = new Color32Renderer();
        }
    }

    public class Color32Renderer : IBarcodeRenderer<Color32[]>
    {
        public Color32 Foreground { get; set; } = new Color32(0, 0, 0, 255);
        public Color32 Background { get; set; } = new Color32(255, 255, 255, 255);

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var result = new Color32[matrix.Width * matrix.Height];
            for (int y = 0; y < matrix.Height; y++)
            {
                for (int x = 0; x < matrix.Width; x++)
                {
                    result[matrix.Width * y + x] = matrix[x, y] ? Foreground : Background;
                }
            }
            return result;
        }
    }
}
