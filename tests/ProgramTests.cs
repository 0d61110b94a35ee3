/*
 * Runs genQR end to end through its entry point and checks what it prints to the console. One test
 * turns the printed SVG's rects back into a grayscale image and decodes it with ZXing.Net, proving
 * the text survives the round trip. The other test checks that running with no argument or with
 * empty text prints a line starting with "!!! ".
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace genQR.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Starts genQR as the runtime does, through its entry point, and returns what it wrote to
        /// the console.
        /// </summary>
        private static string run(params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assembly.Load("genQR").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restored in finally so that a throwing entry point still leaves later tests
                // writing to the real console.
                Console.SetOut(console);
            }
            // Trim drops the trailing newline, which lets the EndsWith check match "</svg>".
            return output.ToString().Trim();
        }

        [Fact]
        public void TextPrintsSVGThatScansBackToIt()
        {
            string svg = run("Hello, QR");
            Assert.StartsWith("<svg", svg);
            Assert.EndsWith("</svg>", svg);

            // Paints each rect as one dark pixel of a white 200 by 200 image.
            byte[] pixels = new byte[200 * 200];
            Array.Fill(pixels, (byte)255);
            // Group 1 is the column and group 2 is the row, so x=10, y=3 lands at index 3*200+10 =
            // 610.
            foreach (Match rect in Regex.Matches(svg, "<rect  x=\"(\\d+)\" y=\"(\\d+)\""))
                pixels[int.Parse(rect.Groups[2].Value) * 200 + int.Parse(rect.Groups[1].Value)] = 0;
            ZXing.BinaryBitmap image = new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(
                new ZXing.RGBLuminanceSource(pixels, 200, 200, ZXing.RGBLuminanceSource.BitmapFormat.Gray8)));
            Assert.Equal("Hello, QR", new ZXing.QrCode.QRCodeReader().decode(image).Text);
        }

        [Theory]
        [InlineData]
        [InlineData("")]
        public void FailurePrintsMarkedLine(params string[] args)
        {
            Assert.StartsWith("!!! ", run(args));
        }
    }
}
