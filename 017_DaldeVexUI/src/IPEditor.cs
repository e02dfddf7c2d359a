/*
 * Edits a dotted address as four text boxes kept in step with one string dependency property,
 * IPAddress. Writing IPAddress splits it into the four chunk properties, and a guard flag stops
 * those setters from writing back. Changing a chunk at any other time rebuilds IPAddress from all
 * four. Typed and pasted text is checked against the value the box would then hold, and keystrokes
 * and text length move focus between boxes. Box handlers are attached only in OnApplyTemplate,
 * which finds the boxes by their part names.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace DaldeVex.UI
{
    /// <summary>
    /// The template is expected to supply a Border and four TextBox boxes under these names, which
    /// OnApplyTemplate looks up.
    /// </summary>
    [TemplatePart(Name = "PART_Container", Type = typeof(Border))]
    [TemplatePart(Name = "PART_Chunk1", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_Chunk2", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_Chunk3", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_Chunk4", Type = typeof(TextBox))]
    public class IPEditor : Control, INotifyPropertyChanged
    {
        /// <summary>
        /// setFocus reads this container's focus state after moving focus between boxes.
        /// </summary>
        private Border _container;

        private TextBox _chunk1Editor;

        private TextBox _chunk2Editor;

        private TextBox _chunk3Editor;

        private TextBox _chunk4Editor;

        /// <summary>
        /// True while addressChanged copies a new address into the chunks, so that
        /// repopulateIPAddress does nothing in the meantime.
        /// </summary>
        public bool onProcessing { get; set; }

        private string _chunk1;

        /// <summary>
        /// Each chunk setter ignores an unchanged value. Otherwise it stores the value, rebuilds
        /// IPAddress and then raises PropertyChanged with the chunk's name.
        /// </summary>
        public string chunk1
        {
            get { return _chunk1; }
            set
            {
                if (_chunk1 == value)
                {
                    return;
                }
                _chunk1 = value;
                repopulateIPAddress();
                onPropertyChanged("chunk1");
            }
        }

        private string _chunk2;

        public string chunk2
        {
            get { return _chunk2; }
            set
            {
                if (_chunk2 == value)
                {
                    return;
                }
                _chunk2 = value;
                repopulateIPAddress();
                onPropertyChanged("chunk2");
            }
        }

        private string _chunk3;

        public string chunk3
        {
            get { return _chunk3; }
            set
            {
                if (_chunk3 == value)
                {
                    return;
                }
                _chunk3 = value;
                repopulateIPAddress();
                onPropertyChanged("chunk3");
            }
        }

        private string _chunk4;

        public string chunk4
        {
            get { return _chunk4; }
            set
            {
                if (_chunk4 == value)
                {
                    return;
                }
                _chunk4 = value;
                repopulateIPAddress();
                onPropertyChanged("chunk4");
            }
        }

        /// <summary>
        /// Registered in the static constructor with a null default and two-way binding.
        /// </summary>
        public static readonly DependencyProperty IPAddressProperty;

        public string IPAddress
        {
            get
            {
                return (string)GetValue(IPAddressProperty);
            }

            set
            {
                SetValue(IPAddressProperty, value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        static IPEditor()
        {
            FrameworkPropertyMetadata ipPropertyMetadata = new FrameworkPropertyMetadata();
            // Two-way by default with PropertyChanged as the update trigger, so a binding writes
            // back to its source on every rebuild rather than on focus loss.
            ipPropertyMetadata.BindsTwoWayByDefault = true;
            ipPropertyMetadata.DefaultValue = null;
            ipPropertyMetadata.DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            ipPropertyMetadata.PropertyChangedCallback = new PropertyChangedCallback(addressChanged);
            IPAddressProperty =
                DependencyProperty.Register(
                    "IPAddress",
                    typeof(string),
                    typeof(IPEditor),
                    ipPropertyMetadata);
            // Makes the control find its default style, and so its template, by the IPEditor type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IPEditor), new FrameworkPropertyMetadata(typeof(IPEditor)));
        }

        /// <summary>
        /// Property-changed callback for IPAddress that copies the new string into the four chunk
        /// properties.
        /// </summary>
        private static void addressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IPEditor ipEditor = d as IPEditor;
            ipEditor.onProcessing = true;
            // An empty string, which repopulateIPAddress writes when every box is blank, clears
            // the boxes the same way as null.
            if (string.IsNullOrEmpty((string)e.NewValue))
            {
                ipEditor.chunk1 = null;
                ipEditor.chunk2 = null;
                ipEditor.chunk3 = null;
                ipEditor.chunk4 = null;
            }
            else
            {
                // Missing dot-separated parts leave their boxes empty.
                // Parts after the fourth are ignored.
                var chunks = ((string)e.NewValue).Split('.');
                ipEditor.chunk1 = chunks[0];
                ipEditor.chunk2 = chunks.Length > 1 ? chunks[1] : null;
                ipEditor.chunk3 = chunks.Length > 2 ? chunks[2] : null;
                ipEditor.chunk4 = chunks.Length > 3 ? chunks[3] : null;
            }
            ipEditor.onProcessing = false;
        }

        /// <summary>
        /// Rebuilds IPAddress from the chunks unless addressChanged is running.
        /// </summary>
        private void repopulateIPAddress()
        {
            if (onProcessing)
            {
                return;
            }
            if (string.IsNullOrEmpty(chunk1) && string.IsNullOrEmpty(chunk2) && string.IsNullOrEmpty(chunk3) && string.IsNullOrEmpty(chunk4))
            {
                IPAddress = string.Empty;
                return;
            }
            IPAddress = string.Format("{0}.{1}.{2}.{3}", chunk1 ?? "0", chunk2 ?? "0", chunk3 ?? "0", chunk4 ?? "0");
        }

        /// <summary>
        /// Decides whether inserting text keeps the box within 0 to 255. It builds the text the box
        /// would hold by removing any selected text and then inserting the new text at the caret.
        /// </summary>
        private bool validataData(TextBox editor, string text)
        {
            string value = editor.Text;
            if (!string.IsNullOrEmpty(editor.SelectedText))
            {
                value = value.Remove(editor.SelectionStart, editor.SelectionLength);
            }
            value = value.Insert(editor.CaretIndex, text);

            // With the caret after a third character the input is refused. Focus moves to the next
            // box without selecting its text, so the keystroke is dropped rather than carried
            // over.
            if (editor.CaretIndex == 3)
            {
                setFocus(editor, FocusNavigationDirection.Next, false);
                return false;
            }

            int chunk;
            // For example "25" with the caret at 2 and input "6" gives 256, which is refused.
            // Values "0" to "255" pass.
            if (int.TryParse(value, out chunk))
            {
                if (chunk >= 0 && chunk <= 255)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Raises PropertyChanged for the chunk properties only. IPAddress changes go through the
        /// dependency property system.
        /// </summary>
        private void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Looks up the template parts by name and hooks the same four handlers onto each box.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _chunk1Editor = Template.FindName("PART_Chunk1", this) as TextBox;
            _chunk2Editor = Template.FindName("PART_Chunk2", this) as TextBox;
            _chunk3Editor = Template.FindName("PART_Chunk3", this) as TextBox;
            _chunk4Editor = Template.FindName("PART_Chunk4", this) as TextBox;
            _container = Template.FindName("PART_Container", this) as Border;

            // Pasting is checked with the same rule as typing, through validataData.
            DataObject.AddPastingHandler(_chunk1Editor, pastingEventHandler);
            DataObject.AddPastingHandler(_chunk2Editor, pastingEventHandler);
            DataObject.AddPastingHandler(_chunk3Editor, pastingEventHandler);
            DataObject.AddPastingHandler(_chunk4Editor, pastingEventHandler);

            _chunk1Editor.PreviewTextInput += previewTextInput;
            _chunk2Editor.PreviewTextInput += previewTextInput;
            _chunk3Editor.PreviewTextInput += previewTextInput;
            _chunk4Editor.PreviewTextInput += previewTextInput;

            _chunk1Editor.TextChanged += textChanged;
            _chunk2Editor.TextChanged += textChanged;
            _chunk3Editor.TextChanged += textChanged;
            _chunk4Editor.TextChanged += textChanged;

            _chunk1Editor.PreviewKeyDown += previewKeyDown;
            _chunk2Editor.PreviewKeyDown += previewKeyDown;
            _chunk3Editor.PreviewKeyDown += previewKeyDown;
            _chunk4Editor.PreviewKeyDown += previewKeyDown;
        }

        /// <summary>
        /// Once a box holds three characters, focus jumps to the next box and selects its text, so
        /// further typing replaces it.
        /// </summary>
        private void textChanged(object sender, TextChangedEventArgs e)
        {
            TextBox editor = e.Source as TextBox;
            if (editor.Text.Length == 3)
            {
                setFocus(editor, FocusNavigationDirection.Next, true);
            }
        }

        /// <summary>
        /// Right at the end of the text moves to the next box, and Left or Backspace at the start
        /// moves to the previous one. Marking the event handled stops the box's own handling of
        /// that key.
        /// </summary>
        private void previewKeyDown(object sender, KeyEventArgs e)
        {
            TextBox editor = e.Source as TextBox;
            if (e.Key == Key.Right)
            {
                if (editor.CaretIndex == editor.Text.Length)
                {
                    e.Handled = true;
                    setFocus(editor, FocusNavigationDirection.Next, false);
                }
            }
            else if (e.Key == Key.Left || e.Key == Key.Back)
            {
                if (editor.CaretIndex == 0)
                {
                    e.Handled = true;
                    setFocus(editor, FocusNavigationDirection.Previous, false);
                }
            }
        }

        /// <summary>
        /// Moves keyboard focus one step in the given direction. It then reads the element the
        /// focus manager reports for the container and focuses it explicitly, selecting all its
        /// text when asked.
        /// </summary>
        private void setFocus(TextBox editor, FocusNavigationDirection navigation, bool selected)
        {
            editor.MoveFocus(new TraversalRequest(navigation));
            IInputElement toFocus = FocusManager.GetFocusedElement(_container);
            if (toFocus != null)
            {
                toFocus.Focus();
                // The cast treats the newly focused element as a TextBox.
                if (selected)
                {
                    ((TextBox)toFocus).SelectAll();
                }
            }
        }

        /// <summary>
        /// Marking the event handled keeps a rejected character out of the box.
        /// </summary>
        private void previewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (!validataData((TextBox)sender, e.Text))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The pasted data is read as a string, and a rejected paste is cancelled so nothing is
        /// inserted.
        /// </summary>
        private void pastingEventHandler(object sender, DataObjectPastingEventArgs e)
        {
            if (!validataData((TextBox)sender, (string)e.DataObject.GetData(typeof(string))))
            {
                e.CancelCommand();
                e.Handled = true;
            }
        }
    }
}
