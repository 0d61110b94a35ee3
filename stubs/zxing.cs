// Stand-in for the com.google.zxing port that genQR was written against, which no registry
// serves. It holds only the members that genQR calls and hands the QR encoding on to ZXing.Net.
namespace com.google.zxing
{
    public enum BarcodeFormat
    {
        QR_CODE
    }
}

namespace com.google.zxing.common
{
    public class ByteMatrix
    {
        public int Width;
        public int Height;
        /// <summary>
        /// Read as Array[x][y], x the column and y the row; 0 marks a dark cell and 255 a light one.
        /// </summary>
        public byte[][] Array;
    }
}

namespace com.google.zxing.qrcode
{
    public class QRCodeWriter
    {
        public common.ByteMatrix encode(string contents, BarcodeFormat format, int width, int height)
        {
            // ZXing.Net's exceptions (empty text, text too long) reach the caller unchanged.
            ZXing.Common.BitMatrix bits = new ZXing.QrCode.QRCodeWriter().encode(contents, ZXing.BarcodeFormat.QR_CODE, width, height);
            common.ByteMatrix matrix = new common.ByteMatrix();
            matrix.Width = bits.Width;
            matrix.Height = bits.Height;
            matrix.Array = new byte[bits.Width][];
            for (int x = 0; x < bits.Width; x++)
            {
                matrix.Array[x] = new byte[bits.Height];
                for (int y = 0; y < bits.Height; y++)
                {
                    matrix.Array[x][y] = bits[x, y] ? (byte)0 : (byte)255;
                }
            }
            return matrix;
        }
    }
}
