/*
 * Holds a glyph's content together with its name and category, all freely settable.
 */
namespace cymetix.talviza.ViewModel.Project
{
    public class GlyphInfo
    {
        public object GlyphContent { get; set; }
        public string GlyphName { get; set; }
        public string Category { get; set; }

        public GlyphInfo() { }
    }
}
