/*
 * Encodes the first command-line argument as a 200x200 QR matrix and writes it to standard output
 * as SVG, with one 1x1 rect for each cell whose value is 0. Any exception, including a missing
 * argument, prints as a message prefixed with "!!!".
 */
using System;

namespace genQR
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                SVGCanvas canvas = new SVGCanvas();
                com.google.zxing.qrcode.QRCodeWriter writer = new com.google.zxing.qrcode.QRCodeWriter();
                com.google.zxing.common.ByteMatrix matrix = writer.encode(args[0], com.google.zxing.BarcodeFormat.QR_CODE, 200, 200);
                for (int x = 0; x < matrix.Width; x++)
                {
                    for (int y = 0; y < matrix.Height; y++)
                    {
                        // The outer index is x and the inner index is y.
                        if (matrix.Array[x][y] == 0)
                            canvas.rect(x, y, 1, 1);
                    }
                }

                Console.WriteLine(canvas.toSVG());
            }
            catch (Exception e)
            {
                Console.WriteLine("!!! " + e.Message);
            }
        } // Main()
    } // Program
} // genQR
