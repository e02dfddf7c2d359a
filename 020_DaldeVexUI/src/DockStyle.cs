namespace DaldeVex.UI
{
    /// <summary>
    /// Where an MDIWindow is docked in its MDICanvas. None (the default) is a loose window; Fill
    /// fills the canvas and means Maximized; Left stretches to the canvas height; TopLeft marks the
    /// window that MDICanvas.setCascade starts the cascade beside.
    /// </summary>
    public enum DockStyle
    {
        None = 0,
        TopLeft,
        Left,
        Fill
    }
}
