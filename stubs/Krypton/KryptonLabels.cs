// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry serves.
// It holds only what ResultForm and ScoreResultForm use: two plain WinForms labels whose
// StateCommon settings set the label's own font, colour and alignment.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteRelativeAlign { Near, Center, Far }

    /// <summary>A Label whose StateCommon.Font and StateCommon.TextColor set its font and colour.</summary>
    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel() { StateCommon = new WrapLabelState(this); }

        public WrapLabelState StateCommon { get; private set; }
    }

    public class WrapLabelState
    {
        private readonly Label _owner;

        public WrapLabelState(Label owner) { _owner = owner; }

        public Font Font { get { return _owner.Font; } set { _owner.Font = value; } }
        public Color TextColor { get { return _owner.ForeColor; } set { _owner.ForeColor = value; } }
    }

    /// <summary>A Label that shows Values.Text, styled by StateCommon.ShortText.</summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new LabelValues(this);
            StateCommon = new LabelState(this);
        }

        public LabelValues Values { get; private set; }
        public LabelState StateCommon { get; private set; }
    }

    public class LabelValues
    {
        private readonly Label _owner;

        public LabelValues(Label owner) { _owner = owner; }

        public string Text { get { return _owner.Text; } set { _owner.Text = value; } }
    }

    public class LabelState
    {
        public LabelState(Label owner) { ShortText = new ShortTextState(owner); }

        public ShortTextState ShortText { get; private set; }
    }

    public class ShortTextState
    {
        private readonly Label _owner;
        private PaletteRelativeAlign _textH, _textV;

        public ShortTextState(Label owner) { _owner = owner; }

        public Color Color1 { get { return _owner.ForeColor; } set { _owner.ForeColor = value; } }
        public Font Font { get { return _owner.Font; } set { _owner.Font = value; } }
        public PaletteRelativeAlign TextH { get { return _textH; } set { _textH = value; Align(); } }
        public PaletteRelativeAlign TextV { get { return _textV; } set { _textV = value; Align(); } }

        // ContentAlignment has one bit per cell: left, centre, right, and a shift of four bits per row.
        private void Align()
        {
            _owner.TextAlign = (ContentAlignment)((1 << (int)_textH) << (4 * (int)_textV));
        }
    }
}
