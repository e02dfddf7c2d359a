/*
 * Edits up to three 64-bit masks, shown as rows of toggle boxes under a numbered header row, and
 * passes each mask to and from bound code as a hex string. Setting a BitMask property redraws its
 * row through DisplayBinaryMask. Toggling a box recomputes the hex string through CalculateHexMask
 * and writes it back to that property, which in turn redraws the row. The _internalEvent flag
 * keeps these two paths from triggering each other. All 64 columns are built once in the
 * constructor; MaskLength only collapses leading columns and renumbers the header, and row
 * enabling combines IsMaskEnabled with each row's UsingMask value, where 0xFF locks a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace ParityMaskControl
{
    /// <summary>
    /// Interaction logic for ParityMask.xaml
    /// </summary>
    public partial class ParityMask : UserControl
    {
        #region Constants
        /// <summary>
        /// Number of columns built and bits per mask; the conversion loops assume exactly this many
        /// boxes, giving 16 hex digits per mask.
        /// </summary>
        private const int DEFAULT_MASK_LENGTH = 64;
        /// <summary>
        /// UsingMask value that keeps the matching row disabled even when IsMaskEnabled is true.
        /// </summary>
        private const int FF_PARITY = 0xFF;
        #endregion

        #region Members
        /// <summary>
        /// Boxes of the first row, in the same order as stkMaskOneContainer's children; index 0 is
        /// the leftmost and most significant bit of FirstBitMask.
        /// </summary>
        private List<BitBox> _bitListOne;
        private List<BitBox> _bitListTwo;
        private List<BitBox> _bitListThree;
        /// <summary>
        /// True only while DisplayBinaryMask is writing box states, so the BitSelectionChanged
        /// handlers skip writing the mask back.
        /// </summary>
        private bool _internalEvent;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the fixed 64-column grid before any property callback can run; every callback
        /// that touches columns or lists depends on this.
        /// </summary>
        public ParityMask()
        {
            this.InitializeComponent();

            _bitListOne = new List<BitBox>();
            _bitListTwo = new List<BitBox>();
            _bitListThree = new List<BitBox>();

            // Initial MaskFields
            this.RemoveMaskField();
            // AddMaskField only appends, so the clear before it is what keeps each row at exactly
            // 64 boxes; it also leaves all three rows disabled.
            this.AddMaskField();
            // Hide the third row at start. ThirdMaskVisibility is already false by default, so
            // setting it would run no callback; the row is collapsed directly.
            this.SetThirdMaskVisibility(false);
        }
        #endregion

        #region Dependency Properties
        /// <summary>
        /// When set to true, enables only the rows whose UsingMask has a value other than 0xFF;
        /// when set to false, disables all three rows.
        /// </summary>
        public bool IsMaskEnabled
        {
            get { return (bool)GetValue(IsMaskEnabledProperty); }
            set { SetValue(IsMaskEnabledProperty, value); }
        }
        public static readonly DependencyProperty IsMaskEnabledProperty =
            DependencyProperty.Register(
                "IsMaskEnabled",
                typeof(bool),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnIsMaskEnabledChanged)));


        /// <summary>
        /// Shows or collapses only the third row's two borders; the third mask's bits and property
        /// are unaffected.
        /// </summary>
        public bool ThirdMaskVisibility
        {
            get { return (bool)GetValue(ThirdMaskVisibilityProperty); }
            set { SetValue(ThirdMaskVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ThirdMaskVisibilityProperty =
            DependencyProperty.Register(
                "ThirdMaskVisibility",
                typeof(bool),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnThirdMaskVisibilityChanged)));


        /// <summary>
        /// Number of visible columns, counted from the right; 0 shows all 64, and a value over 64
        /// disables the whole control.
        /// </summary>
        public int MaskLength
        {
            get { return (int)GetValue(MaskLengthProperty); }
            set { SetValue(MaskLengthProperty, value); }
        }
        public static readonly DependencyProperty MaskLengthProperty =
            DependencyProperty.Register(
                "MaskLength",
                typeof(int),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnMaskLengthChanged)));


        /// <summary>
        /// Row setting for mask one: 0xFF disables the row, and any other value enables it, but
        /// only while IsMaskEnabled is true; null changes nothing.
        /// </summary>
        public int? UsingMaskOne
        {
            get { return (int?)GetValue(UsingMaskOneProperty); }
            set { SetValue(UsingMaskOneProperty, value); }
        }
        public static readonly DependencyProperty UsingMaskOneProperty =
            DependencyProperty.Register(
                "UsingMaskOne",
                typeof(int?),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnUsingMaskOneChanged)));


        public int? UsingMaskTwo
        {
            get { return (int?)GetValue(UsingMaskTwoProperty); }
            set { SetValue(UsingMaskTwoProperty, value); }
        }
        public static readonly DependencyProperty UsingMaskTwoProperty =
            DependencyProperty.Register(
                "UsingMaskTwo",
                typeof(int?),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnUsingMaskTwoChanged)));


        public int? UsingMaskThree
        {
            get { return (int?)GetValue(UsingMaskThreeProperty); }
            set { SetValue(UsingMaskThreeProperty, value); }
        }
        public static readonly DependencyProperty UsingMaskThreeProperty =
            DependencyProperty.Register(
                "UsingMaskThree",
                typeof(int?),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnUsingMaskThreeChanged)));


        /// <summary>
        /// Hex string, 16 uppercase digits when produced by the boxes, whose first digit describes
        /// the leftmost four columns.
        /// </summary>
        public string FirstBitMask
        {
            get { return (string)GetValue(FirstBitMaskProperty); }
            set { SetValue(FirstBitMaskProperty, value); }
        }
        public static readonly DependencyProperty FirstBitMaskProperty =
            DependencyProperty.Register(
                "FirstBitMask",
                typeof(string),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnFirstBitMaskChanged)));


        public string SecondBitMask
        {
            get { return (string)GetValue(SecondBitMaskProperty); }
            set { SetValue(SecondBitMaskProperty, value); }
        }
        public static readonly DependencyProperty SecondBitMaskProperty =
            DependencyProperty.Register(
                "SecondBitMask",
                typeof(string),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnSecondBitMaskChanged)));


        /// <summary>
        /// Unlike the first two masks, an empty or null value shows this row with every box
        /// checked.
        /// </summary>
        public string ThirdBitMask
        {
            get { return (string)GetValue(ThirdBitMaskProperty); }
            set { SetValue(ThirdBitMaskProperty, value); }
        }
        public static readonly DependencyProperty ThirdBitMaskProperty =
            DependencyProperty.Register(
                "ThirdBitMask",
                typeof(string),
                typeof(ParityMask),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(OnThirdBitMaskChanged)));
        #endregion

        #region Events
        private static void OnIsMaskEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (bool)e.NewValue;

            if (newValue)
            {
                // A row with a null UsingMask or with 0xFF is not enabled here and keeps its
                // current state.
                if (spObject.UsingMaskOne.HasValue && spObject.UsingMaskOne.Value != ParityMask.FF_PARITY)
                {
                    spObject.stkMaskOneContainer.IsEnabled = true;
                }
                if (spObject.UsingMaskTwo.HasValue && spObject.UsingMaskTwo.Value != ParityMask.FF_PARITY)
                {
                    spObject.stkMaskTwoContainer.IsEnabled = true;
                }
                if (spObject.UsingMaskThree.HasValue && spObject.UsingMaskThree.Value != ParityMask.FF_PARITY)
                {
                    spObject.stkMaskThreeContainer.IsEnabled = true;
                }
            }
            else
            {
                // Always be disabled
                spObject.stkMaskOneContainer.IsEnabled = false;
                spObject.stkMaskTwoContainer.IsEnabled = false;
                spObject.stkMaskThreeContainer.IsEnabled = false;
            }
        }

        private static void OnThirdMaskVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (bool)e.NewValue;

            spObject.SetThirdMaskVisibility(newValue);
        }

        private static void OnMaskLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (int)e.NewValue;

            // Beyond 64 columns nothing can be shown, so the control is disabled and the column
            // layout is left as it was.
            if (newValue > ParityMask.DEFAULT_MASK_LENGTH)
            {
                spObject.IsEnabled = false;
                return;
            }
            else
            {
                // Re-enables the control after an earlier length over 64 had disabled it.
                if (!spObject.IsEnabled)
                {
                    spObject.IsEnabled = true;
                }
            }

            // Reapplying the third row's visibility after the column pass keeps the borders in
            // line with ThirdMaskVisibility.
            spObject.AdjustMaskLength(newValue);

            // ReSet Third Mask Visibility
            spObject.SetThirdMaskVisibility(spObject.ThirdMaskVisibility);
        }

        private static void OnUsingMaskOneChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (int?)e.NewValue;

            // Ignored while the whole mask is disabled or the value is null;
            // OnIsMaskEnabledChanged applies the value later when the mask is enabled.
            if (spObject.IsMaskEnabled && newValue.HasValue)
            {
                spObject.stkMaskOneContainer.IsEnabled = !(newValue.Value == ParityMask.FF_PARITY);
            }
        }

        private static void OnUsingMaskTwoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (int?)e.NewValue;

            if (spObject.IsMaskEnabled && newValue.HasValue)
            {
                spObject.stkMaskTwoContainer.IsEnabled = !(newValue.Value == ParityMask.FF_PARITY);
            }
        }

        private static void OnUsingMaskThreeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (int?)e.NewValue;

            if (spObject.IsMaskEnabled && newValue.HasValue)
            {
                spObject.stkMaskThreeContainer.IsEnabled = !(newValue.Value == ParityMask.FF_PARITY);
            }
        }

        private static void OnFirstBitMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (string)e.NewValue;
            // The number picks the box list in DisplayBinaryMask: 1, 2 and 3 map to the first,
            // second and third rows.
            var maskNo = 1;

            // Update UI
            spObject.DisplayBinaryMask(newValue, maskNo);
        }

        private static void OnSecondBitMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (string)e.NewValue;
            var maskNo = 2;

            // Update UI
            spObject.DisplayBinaryMask(newValue, maskNo);
        }

        private static void OnThirdBitMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spObject = (ParityMask)d;
            var newValue = (string)e.NewValue;
            var maskNo = 3;

            // Update UI
            spObject.DisplayBinaryMask(newValue, maskNo);
        }

        /// <summary>
        /// Empties the header row, all three box rows and their lists together so that list indexes
        /// and container children stay aligned.
        /// </summary>
        private void RemoveMaskField()
        {
            stkHeaderContainer.Children.Clear();

            _bitListOne.Clear();
            stkMaskOneContainer.Children.Clear();

            _bitListTwo.Clear();
            stkMaskTwoContainer.Children.Clear();

            _bitListThree.Clear();
            stkMaskThreeContainer.Children.Clear();
        }

        private void AddMaskField()
        {
            // Each step adds one column: a header numbered from 1 and one box per row, with each
            // box wired to its own row's handler.
            for (var i = 1; i <= ParityMask.DEFAULT_MASK_LENGTH; i++)
            {
                var headerBox = new HeaderBox() { NumberText = i.ToString() };
                stkHeaderContainer.Children.Add(headerBox);

                var bitFirstBox = new BitBox();
                bitFirstBox.BitSelectionChanged += new EventHandler(this.bitBoxFirst_BitSelectionChanged);
                _bitListOne.Add(bitFirstBox);
                stkMaskOneContainer.Children.Add(bitFirstBox);

                var bitSecondBox = new BitBox();
                bitSecondBox.BitSelectionChanged += new EventHandler(this.bitBoxSecond_BitSelectionChanged);
                _bitListTwo.Add(bitSecondBox);
                stkMaskTwoContainer.Children.Add(bitSecondBox);

                var bitThirdBox = new BitBox();
                bitThirdBox.BitSelectionChanged += new EventHandler(this.bitBoxThird_BitSelectionChanged);
                _bitListThree.Add(bitThirdBox);
                stkMaskThreeContainer.Children.Add(bitThirdBox);
            }
            // New rows start disabled; OnIsMaskEnabledChanged and the UsingMask callbacks turn
            // them on.
            stkMaskOneContainer.IsEnabled = false;
            stkMaskTwoContainer.IsEnabled = false;
            stkMaskThreeContainer.IsEnabled = false;
        }

        private void bitBoxFirst_BitSelectionChanged(object sender, EventArgs e)
        {
            // A user toggle stores the whole row as hex. Setting the property then calls
            // DisplayBinaryMask, which rewrites the boxes with this flag raised.
            if (!_internalEvent)
            {
                FirstBitMask = CalculateHexMask(_bitListOne);
            }
        }

        private void bitBoxSecond_BitSelectionChanged(object sender, EventArgs e)
        {
            if (!_internalEvent)
            {
                SecondBitMask = CalculateHexMask(_bitListTwo);
            }
        }

        private void bitBoxThird_BitSelectionChanged(object sender, EventArgs e)
        {
            if (!_internalEvent)
            {
                ThirdBitMask = CalculateHexMask(_bitListThree);
            }
        }

        /// <summary>
        /// Only the two borders around the third row change; its boxes stay in the lists and keep
        /// their values.
        /// </summary>
        private void SetThirdMaskVisibility(bool isVisible)
        {
            if (!isVisible)
            {
                brdLeftThird.Visibility = Visibility.Collapsed;
                brdRightThird.Visibility = Visibility.Collapsed;
            }
            else
            {
                brdLeftThird.Visibility = Visibility.Visible;
                brdRightThird.Visibility = Visibility.Visible;
            }
        }

        private void AdjustMaskLength(int maskLength)
        {
            // Example: maskLength 48 gives hideCount 16, so columns 0 to 15 collapse and 16 to 63
            // stay visible; 0 hides nothing.
            int hideCount = (maskLength == 0) ? 0 : ParityMask.DEFAULT_MASK_LENGTH - maskLength;
            for (var i = 0; i < hideCount; i++)
            {
                stkHeaderContainer.Children[i].Visibility = Visibility.Collapsed;
                stkMaskOneContainer.Children[i].Visibility = Visibility.Collapsed;
                stkMaskTwoContainer.Children[i].Visibility = Visibility.Collapsed;
                stkMaskThreeContainer.Children[i].Visibility = Visibility.Collapsed;
            }
            // Every remaining column is made visible again, so shrinking and then growing the
            // length restores columns that were hidden earlier.
            for (var i = hideCount; i < ParityMask.DEFAULT_MASK_LENGTH; i++)
            {
                stkHeaderContainer.Children[i].Visibility = Visibility.Visible;
                stkMaskOneContainer.Children[i].Visibility = Visibility.Visible;
                stkMaskTwoContainer.Children[i].Visibility = Visibility.Visible;
                stkMaskThreeContainer.Children[i].Visibility = Visibility.Visible;
            }
            // Visible headers are renumbered from 1; with hideCount 16, the header at index 16
            // reads 1 and the one at index 63 reads 48.
            for (var i = hideCount; i < ParityMask.DEFAULT_MASK_LENGTH; i++)
            {
                ((HeaderBox)stkHeaderContainer.Children[i]).NumberText = (i - hideCount + 1).ToString();
            }
        }

        /// <summary>
        /// Turns a row of boxes into hex by building a string of '1' and '0' characters and then
        /// converting it eight characters at a time.
        /// </summary>
        private string CalculateHexMask(IEnumerable<BitBox> parityBoxList)
        {
            var maskBuilder = new StringBuilder();
            foreach (var bit in parityBoxList)
            {
                // A box whose Checked is null adds no character, so only boxes with a value take a
                // position in the string.
                if (bit.Checked.HasValue)
                {
                    maskBuilder.Append(bit.Checked.Value ? 1 : 0);
                }
            }
            string dataValue = maskBuilder.ToString();

            StringBuilder hexOutput = new StringBuilder();
            // Each group of eight characters becomes one byte in two uppercase hex digits; for
            // example, the boxes 10000001 give "81".
            for (int i = 0; i < ParityMask.DEFAULT_MASK_LENGTH; i += 8)
            {
                string nextByte = dataValue.Substring(i, 8); // Get 8 character Bits
                // Format Hex String and append to output
                hexOutput.AppendFormat("{0:X2}", Convert.ToByte(nextByte, 2));
            }
            return hexOutput.ToString();
        }

        private void DisplayBinaryMask(string hexString, int maskNo)
        {
            string binString = null;

            // Convert to 1 or 0 sequence
            if (string.IsNullOrEmpty(hexString))
            {
                // With no hex value, mask three defaults to all ones and the other masks default
                // to all zeros.
                StringBuilder builder = new StringBuilder();
                if (maskNo == 3)
                {
                    for (int i = 0; i < ParityMask.DEFAULT_MASK_LENGTH; i++)
                    {
                        builder.Append("1");
                    }
                }
                else
                {
                    for (int i = 0; i < ParityMask.DEFAULT_MASK_LENGTH; i++)
                    {
                        builder.Append("0");
                    }
                }
                
                binString = builder.ToString();
            }
            else
            {
                // The hex value is parsed as a 64-bit number and padded on the left, so "81" fills
                // only the last eight boxes as 10000001. A full "FFFFFFFFFFFFFFFF" parses as -1,
                // whose binary form is 64 ones.
                binString = Convert.ToString(Convert.ToInt64(hexString, 16), 2).PadLeft(ParityMask.DEFAULT_MASK_LENGTH, '0');
            }

            List<BitBox> bitList = null;
            // Any other mask number leaves bitList null, so no boxes are touched.
            switch (maskNo)
            {
                case 1:
                    bitList = _bitListOne;
                    break;
                case 2:
                    bitList = _bitListTwo;
                    break;
                case 3:
                    bitList = _bitListThree;
                    break;
            }

            // Block Event
            _internalEvent = true;
            // Setting Checked raises BitSelectionChanged; the flag set above makes the handlers
            // skip writing the property that is being displayed.
            if (bitList != null)
            {
                for (var i = 0; i < ParityMask.DEFAULT_MASK_LENGTH; i++)
                {
                    bitList[i].Checked = (binString[i] == '1');
                }
            }
            // Cleared afterwards so that later toggles by the user update the mask properties
            // again.
            _internalEvent = false;
        }
        #endregion
    }
}
