/*
 * A WPF time picker that keeps separate 12-hour hours, minutes, seconds and AM/PM properties in
 * step with a single nullable TimeSpan. Edits to any part go through timeChanged, which rebuilds
 * the TimeSpan; setting the TimeSpan goes through timePropertyChanged, which writes the parts
 * back. The onProcessing flag stops these two callbacks from feeding each other. Template text
 * boxes accept only digits that keep a field within range, and arrow keys, backspace and the
 * repeat buttons move focus between fields or step the focused value with wrap-around.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace DaldeVex.UI
{
	/// <summary>
	/// The template is expected to supply these named parts, because OnApplyTemplate wires handlers
	/// to every one of them without checking for null.
	/// </summary>
	[TemplatePart(Name = "PART_Container", Type = typeof(Border))]
	[TemplatePart(Name = "PART_HoursEditor", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_MinutesEditor", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_SecondsEditor", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_TimeType", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_UpButton", Type = typeof(RepeatButton))]
	[TemplatePart(Name = "PART_DownButton", Type = typeof(RepeatButton))]
	public class TimePicker : Control
	{
		/// <summary>
		/// Points the default style key at this type, so the control takes its look from a theme
		/// style keyed on TimePicker.
		/// </summary>
		static TimePicker()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TimePicker), new FrameworkPropertyMetadata(typeof(TimePicker)));
		}

		#region Template parts

		private Border _container;
		private RepeatButton _upButton, _downButton;
		private TextBox _hoursEditor, _minutesEditor, _secondsEditor, _timeTypeEditor;

		#endregion

		#region Dependency properties

		/// <summary>
		/// Set while timePropertyChanged writes the part properties back, so that timeChanged skips
		/// those writes instead of rebuilding time partway through.
		/// </summary>
		public bool onProcessing { get; protected set; }

		public static readonly DependencyProperty hasTimeProperty = DependencyProperty.Register("hasTime", typeof(bool), typeof(TimePicker),
			new PropertyMetadata(new PropertyChangedCallback(hasTimePropertyChanged)));

		public bool hasTime
		{
			get { return (bool)GetValue(hasTimeProperty); }
			set { SetValue(hasTimeProperty, value); }
		}

		/// <summary>
		/// Turning hasTime off clears time, and clearing time also empties the three part
		/// properties.
		/// </summary>
		static void hasTimePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!((bool)e.NewValue)) d.SetValue(timeProperty, null);
		}

		public static readonly DependencyProperty isReadOnlyProperty = DependencyProperty.Register("isReadOnly", typeof(bool), typeof(TimePicker));

		public bool isReadOnly
		{
			get { return (bool)GetValue(isReadOnlyProperty); }
			set { SetValue(isReadOnlyProperty, value); }
		}

		public static readonly DependencyProperty isClearDisabledProperty = DependencyProperty.Register("isClearDisabled", typeof(bool), typeof(TimePicker));

		public bool isClearDisabled
		{
			get { return (bool)GetValue(isClearDisabledProperty); }
			set { SetValue(isClearDisabledProperty, value); }
		}

		public static readonly DependencyProperty hoursProperty = DependencyProperty.Register("hours", typeof(string), typeof(TimePicker),
			new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultValue = null, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, PropertyChangedCallback = timeChanged });

		public string hours
		{
			get { return (string)GetValue(hoursProperty); }
			set { SetValue(hoursProperty, value); }
		}		

		public static readonly DependencyProperty minutesProperty = DependencyProperty.Register("minutes", typeof(string), typeof(TimePicker),
			new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultValue = null, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, PropertyChangedCallback = timeChanged });

		public string minutes
		{
			get { return (string)GetValue(minutesProperty); }
			set { SetValue(minutesProperty, value); }
		}

		public static readonly DependencyProperty secondsProperty = DependencyProperty.Register("seconds", typeof(string), typeof(TimePicker),
			new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultValue = null, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, PropertyChangedCallback = timeChanged });

		public string seconds
		{
			get { return (string)GetValue(secondsProperty); }
			set { SetValue(secondsProperty, value); }
		}

		public static readonly DependencyProperty isPMProperty = DependencyProperty.Register("isPM", typeof(bool), typeof(TimePicker),
			new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultValue = false, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, PropertyChangedCallback = timeChanged });

		public bool isPM
		{
			get { return (bool)GetValue(isPMProperty); }
			set { SetValue(isPMProperty, value); }
		}

		/// <summary>
		/// Rebuilds time from the parts. hasValue treats "0" like an empty field, so "0", "0", "0"
		/// yields a null time rather than midnight. For example, hours "3" with isPM gives 15, and
		/// hours "12" without isPM gives 0.
		/// </summary>
		static void timeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (((TimePicker)d).onProcessing) return;

			var strHour = (string)d.GetValue(hoursProperty);
			var strMinute = (string)d.GetValue(minutesProperty);
			var strSecond = (string)d.GetValue(secondsProperty);

			if (!hasValue(strHour) && !hasValue(strMinute) && !hasValue(strSecond))
			{
				d.SetValue(timeProperty, null);
				return;
			}

			var isPM = (bool)d.GetValue(isPMProperty);
			var hour = convert(strHour);
			if (isPM)
			{
				// The 12 PM hour stays 12, and a 0 hour entered with PM also stays 0.
				if (hour != 12 && hour != 0) hour += 12;
			}
			else
			{
				if (hour == 12) hour = 0;
			}

			var minute = convert(strMinute);
			var second = convert(strSecond);

			d.SetValue(timeProperty, new TimeSpan(hour, minute, second));
		}

		/// <summary>
		/// Empty or null text counts as 0. Other text must parse as an integer, otherwise Convert
		/// throws.
		/// </summary>
		static int convert(string value)
		{
			return Convert.ToInt32(string.IsNullOrEmpty(value) ? "0" : value);
		}

		static bool hasValue(string value)
		{
			if (string.IsNullOrEmpty(value) ||
				Convert.ToInt32(value) == 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The nullable TimeSpan is the control's single combined value. It binds two-way and
		/// pushes changes on every property change.
		/// </summary>
		public static readonly DependencyProperty timeProperty = DependencyProperty.Register("time", typeof(TimeSpan?), typeof(TimePicker),
			new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true, DefaultValue = null, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, PropertyChangedCallback = timePropertyChanged });

		public TimeSpan? time
		{
			get { return (TimeSpan?)GetValue(timeProperty); }
			set { SetValue(timeProperty, value); }
		}

		/// <summary>
		/// A static field, so one flag is shared by every TimePicker. It is raised only while a
		/// null time clears the parts.
		/// </summary>
		static bool isClear;

		/// <summary>
		/// Converts a TimeSpan into 12-hour parts and also keeps hasTime equal to whether a value
		/// is present.
		/// </summary>
		static void timePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var old = (TimePicker)d;
			d.SetValue(hasTimeProperty, e.NewValue != null);

			if (e.NewValue == null)
			{
				isClear = true;

				// onProcessing is not set here, so each cleared part runs timeChanged. That sees
				// all parts empty and sets time to null, which is already its value.
				d.SetValue(hoursProperty, null);
				d.SetValue(minutesProperty, null);
				d.SetValue(secondsProperty, null);

				isClear = false;
				return;
			}

			old.onProcessing = true;

			var value = (TimeSpan)e.NewValue;
			// For example, 15:05:09 gives hours "3" with PM, and 12:00 gives hours "12" with PM.
			if (value.Hours >= 12)
			{
				if (value.Hours > 12) d.SetValue(hoursProperty, (value.Hours - 12).ToString());
				else d.SetValue(hoursProperty, value.Hours.ToString());
				d.SetValue(isPMProperty, true);
			}
			else
			{
				d.SetValue(isPMProperty, false);
				// While the user is typing in the hours box, an AM hour is left as typed.
				// Otherwise midnight is shown as "12".
				if (old._hoursEditor == null || !old._hoursEditor.IsKeyboardFocused)
				{
					if (value.Hours == 0 && !isClear) d.SetValue(hoursProperty, "12");
					else d.SetValue(hoursProperty, value.Hours.ToString());
				}
			}

			// Unfocused fields are zero-padded, so 5 shows as "05". A focused field gets the bare
			// number so the text being typed is not rewritten under the caret.
			if (old._minutesEditor == null || !old._minutesEditor.IsKeyboardFocused) d.SetValue(minutesProperty, value.Minutes.ToString().PadLeft(2, '0'));
			else d.SetValue(minutesProperty, value.Minutes.ToString());

			if (old._secondsEditor == null || !old._secondsEditor.IsKeyboardFocused) d.SetValue(secondsProperty, value.Seconds.ToString().PadLeft(2, '0'));
			else d.SetValue(secondsProperty, value.Seconds.ToString());

			old.onProcessing = false;
		}

		#endregion

		#region Override methods

		/// <summary>
		/// Looks up each template part by name, then hooks up paste filtering, keystroke filtering,
		/// lost-focus formatting, arrow navigation and the repeat buttons. Minutes and seconds
		/// share the padding handler, while hours gets its own.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			_container = Template.FindName("PART_Container", this) as Border;
			_upButton = Template.FindName("PART_UpButton", this) as RepeatButton;
			_downButton = Template.FindName("PART_DownButton", this) as RepeatButton;
			_hoursEditor = Template.FindName("PART_HoursEditor", this) as TextBox;
			_minutesEditor = Template.FindName("PART_MinutesEditor", this) as TextBox;
			_secondsEditor = Template.FindName("PART_SecondsEditor", this) as TextBox;
			_timeTypeEditor = Template.FindName("PART_TimeType", this) as TextBox;

			DataObject.AddPastingHandler(_hoursEditor, new DataObjectPastingEventHandler(pastingEventHandler));
			DataObject.AddPastingHandler(_minutesEditor, new DataObjectPastingEventHandler(pastingEventHandler));
			DataObject.AddPastingHandler(_secondsEditor, new DataObjectPastingEventHandler(pastingEventHandler));

			_hoursEditor.PreviewTextInput += new TextCompositionEventHandler(previewTextInput);
			_hoursEditor.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(_hoursEditor_LostKeyboardFocus);

			_minutesEditor.PreviewTextInput += new TextCompositionEventHandler(previewTextInput);
			_minutesEditor.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(_editor_LostKeyboardFocus);

			_secondsEditor.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(_editor_LostKeyboardFocus);
			_secondsEditor.PreviewTextInput += new TextCompositionEventHandler(previewTextInput);

			_hoursEditor.PreviewKeyDown += new KeyEventHandler(previewKeyDown);
			_minutesEditor.PreviewKeyDown += new KeyEventHandler(previewKeyDown);
			_secondsEditor.PreviewKeyDown += new KeyEventHandler(previewKeyDown);

			_timeTypeEditor.PreviewKeyDown += new KeyEventHandler(timeTypeEditor_PreviewKeyDown);

			_upButton.Click += new System.Windows.RoutedEventHandler(repeatButton_Click);
			_downButton.Click += new System.Windows.RoutedEventHandler(repeatButton_Click);
		}

		/// <summary>
		/// Once the hours box loses focus, it redisplays time's hour in 12-hour form, because
		/// timePropertyChanged skips that field while it is focused. For example, 0 is shown as
		/// "12" and 14 as "2".
		/// </summary>
		private void _hoursEditor_LostKeyboardFocus(object sender, RoutedEventArgs e)
		{
			if (!time.HasValue) return;
			if (time.Value.Hours > 12) SetValue(hoursProperty, (time.Value.Hours - 12).ToString());
			else if(time.Value.Hours == 0) SetValue(hoursProperty, "12");
			else SetValue(hoursProperty, time.Value.Hours.ToString());
		}

		/// <summary>
		/// Pads a one-digit minute or second to two digits on leaving the field, so "7" becomes
		/// "07".
		/// </summary>
		private void _editor_LostKeyboardFocus(object sender, RoutedEventArgs e)
		{
			var value = ((TextBox)sender).Text;
			if (!string.IsNullOrEmpty(value) && value.Length == 1) ((TextBox)sender).Text = value.PadLeft(2, '0');
		}

		/// <summary>
		/// Up or Down in the AM/PM box flips isPM through repeatValue, and the same key then gets
		/// the normal left and right navigation handling.
		/// </summary>
		private void timeTypeEditor_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Up || e.Key == System.Windows.Input.Key.Down) repeatValue(e.Key == Key.Up);
			previewKeyDown(sender, e);
		}

		/// <summary>
		/// Cancels the paste when the pasted text, placed at the caret, would not leave a valid
		/// number in range.
		/// </summary>
		void pastingEventHandler(object sender, System.Windows.DataObjectPastingEventArgs e)
		{
			if (!validataData((System.Windows.Controls.TextBox)sender, (string)e.DataObject.GetData(typeof(string))))
			{
				e.CancelCommand();
				e.Handled = true;
			}
		}

		void previewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
		{
			if (!validataData((System.Windows.Controls.TextBox)sender, ((System.Windows.Input.TextCompositionEventArgs)e).Text))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Accepts input only if it contains at least one digit. It then builds the text the box
		/// would hold: the selection is removed and the new text inserted at the caret. That result
		/// must parse as 0 to 12 for hours, or 0 to 59 for the other fields. For example, typing
		/// "9" after "5" gives "59", which is accepted, while "0" after "6" gives "60", which is
		/// refused.
		/// </summary>
		bool validataData(TextBox editor, string text)
		{
			if (!text.ToCharArray().Any(e => char.IsNumber(e))) return false;

			var changedText = editor.Text;
			if (!string.IsNullOrEmpty(editor.SelectedText)) changedText = changedText.Remove(editor.SelectionStart, editor.SelectionLength);

			changedText = changedText.Insert(editor.CaretIndex, text);

			int resultValue;
			if (int.TryParse(changedText, out resultValue))
			{
				if (editor.Equals(_hoursEditor))
				{
					if (resultValue >= 0 && resultValue < 13) return true;
				}
				else
				{
					if (resultValue >= 0 && resultValue < 60) return true;
				}
			}

			return false;
		}

		private void repeatButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The up button steps the value up, and any other source steps it down.
			repeatValue(e.Source == _upButton);
		}

		/// <summary>
		/// With the AM/PM box focused, either direction just toggles isPM. Otherwise it steps the
		/// focused minutes or seconds field, and if neither is focused it focuses the hours box and
		/// steps that.
		/// </summary>
		void repeatValue(bool up)
		{
			if (_timeTypeEditor.IsFocused)
			{
				SetValue(isPMProperty, !isPM);
				return;
			}

			DependencyProperty property = null;
			var maxValue = 59;
			var minValue = 0;

			if (_minutesEditor.IsFocused) property = minutesProperty;
			else if (_secondsEditor.IsFocused) property = secondsProperty;
			else
			{
				_hoursEditor.Focus();
				property = hoursProperty;
				// Hours cycle from 1 to 12, so up from 12 gives 1, down from 1 gives 12, and an
				// empty hours field goes up to 1.
				maxValue = 12;
				minValue = 1;
			}

			var value = (string)GetValue(property);
			// An empty field starts at 0, so down on empty minutes wraps to 59.
			var resultValue = Convert.ToInt32(string.IsNullOrEmpty(value) ? "0" : value);

			if (up)
			{
				resultValue++;
				if (resultValue > maxValue) resultValue = minValue;
			}
			else
			{
				resultValue--;
				if (resultValue < minValue) resultValue = maxValue;
			}

			SetValue(property, resultValue.ToString());
		}

		/// <summary>
		/// Moves keyboard focus one step in the given direction. It then asks FocusManager for the
		/// element recorded as focused in the container's scope, gives that element focus, and can
		/// select its text. The selection step casts the element to TextBox.
		/// </summary>
		void setFocus(TextBox editor, FocusNavigationDirection navigation, bool selected)
		{
			editor.MoveFocus(new TraversalRequest(navigation));
			var newFocus = _container == null ? null : System.Windows.Input.FocusManager.GetFocusedElement(_container);
			if (newFocus != null)
			{
				newFocus.Focus();
				if (selected) ((TextBox)newFocus).SelectAll();
			}
		}

		/// <summary>
		/// Right at the end of a field moves to the next field. Left or Backspace at the start
		/// moves to the previous one. In both cases the key is marked handled so the caret does not
		/// also move.
		/// </summary>
		void previewKeyDown(object sender, KeyEventArgs e)
		{
			var editor = e.Source as TextBox;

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

		#endregion
	}
}
