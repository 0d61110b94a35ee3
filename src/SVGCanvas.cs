/*
 * Collects SVG element markup in one growing string as drawing methods are called, and wraps it in
 * an svg root element on toSVG. Each drawing method appends one element and a CRLF. toSVG leaves
 * the buffer intact, so later calls keep adding to the same drawing.
 */
namespace genQR
{
    class SVGCanvas
    {
        /// <summary>
        /// Starts null, and C# concatenation treats null as empty, so toSVG with no shapes returns
        /// only the root tags.
        /// </summary>
        private string builtMarkup;
        private bool blownLoad = false;
        static string svgLeadString = "<svg xmlns=\"http://www.w3.org/2000/svg\" version=\"1.1\">";
        static string svgTrailString = "</svg>";
        static string endTag = "/>";

        public SVGCanvas()
        {
        }

        private string attr(string key, string val)
        {
            return " " + key + "=\"" + val + "\"";
        }
        private string tagHead(string tag)
        {
            return "<" + tag + ' ';
        }

        public void ellipse(int x, int y, int rx, int ry, string strokeColor, string fillColor, int strokeWidth)
        {
            // Radii are scaled down with integer division, so rx 25 becomes 25/10+1 = 3.
            builtMarkup += tagHead("ellipse") +
                attr("cx", "" + x) + attr("cy", "" + y) +
                attr("rx", "" + (rx / 10 + 1)) + attr("ry", "" + (ry / 10 + 1)) +
                endTag + "\r\n";
        }
        public void line(int x1, int y1, int x2, int y2, string strokeColor, string fillColor, int strokeWidth)
        {
            // The end point is shifted by one, so an x2 of 4 is written as 5.
            builtMarkup += tagHead("line") +
                attr("x1", "" + x1) + attr("y1", "" + y1) +
                attr("x2", "" + (x2+1)) + attr("y2", "" + (y2+1)) +
                endTag + "\r\n";
        }
        public void text(int x, int y, string text, string fillColor)
        {
            builtMarkup += tagHead("text") +
                attr("x", "" + x) + attr("y", "" + y) +
                attr("fill", fillColor) + ">"
                + text + "</text>\r\n";
        }

        public void rect(int x, int y, int w, int h)
        {
            builtMarkup += tagHead("rect") +
                attr("x", "" + x) + attr("y", "" + y) +
                attr("width", "" + w) + attr("height", "" + h) +
                endTag + "\r\n";
        }

        public string toSVG()
        {
            return svgLeadString + builtMarkup + svgTrailString;
        }
    }
}
