using System.Windows;
using System.Windows.Controls;

namespace ParityMaskControl
{
    /// <summary>
    /// Column heading above the bit boxes, as wide as a BitBox.
    /// </summary>
    public class HeaderBox : UserControl
    {
        private readonly TextBlock _textBlock = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };

        public HeaderBox()
        {
            Width = 20;
            Content = _textBlock;
        }

        public string NumberText
        {
            get { return _textBlock.Text; }
            set { _textBlock.Text = value; }
        }
    }
}
