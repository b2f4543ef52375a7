namespace WELVOLIN.Controls.Forms
{
    /// <summary>Where an anchored tip sits relative to its anchor rectangle. The upper-case names are the same places under the spellings callers also use.</summary>
    public enum AnchorTipsLocation
    {
        /// <summary>Left of the anchor, vertically centered.</summary>
        Left,
        /// <summary>Right of the anchor, vertically centered.</summary>
        Right,
        /// <summary>Above the anchor, horizontally centered.</summary>
        Top,
        /// <summary>Below the anchor, horizontally centered.</summary>
        Bottom,
        /// <summary>Above the anchor, aligned to its left edge.</summary>
        LeftTop,
        /// <summary>Above the anchor, aligned to its right edge.</summary>
        TopRight,
        /// <summary>Below the anchor, aligned to its right edge.</summary>
        BottomRight,
        /// <summary>Over the anchor's right half, vertically centered.</summary>
        CenterRight,
        RIGHT = Right,
        TOP = Top,
        LEFTTOP = LeftTop,
        RIGHTTOP = TopRight,
    }
}
