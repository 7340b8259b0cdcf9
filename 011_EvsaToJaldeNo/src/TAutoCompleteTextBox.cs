// Text boxes that complete what is typed from a list of values met before (names, referrers,
// suburbs). The lists are TSystemDefaults' sorted, upper-case lists; a suburb list holds TLocation.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.AutocompleteTextBox")]
	public class TAutoCompleteTextBox : TextBox
	{
		private bool FCompleting;
		private bool FDeleting;

		/// <summary>The values typed text is completed from.</summary>
		[Browsable(false)]
		public ArrayList ExistingValues;

		/// <summary>The text of a value, for the comparison with what is typed.</summary>
		protected virtual string ValueText(object aValue)
		{
			return Convert.ToString(aValue);
		}

		/// <summary>The value found for the completed text; the suburb box takes its state and postcode.</summary>
		protected virtual void Completed(object aValue)
		{
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			FDeleting = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete;
			base.OnKeyDown(e);
		}

		/// <summary>
		/// After a typed character the first value beginning with the text (ignoring case) fills the
		/// box, its added part selected so that typing goes on over it.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (!FCompleting)
			{
				object found = null;
				if (!FDeleting && Focused && ExistingValues != null && Text.Length > 0 && SelectionStart == Text.Length)
					foreach (object value in ExistingValues)
						if (ValueText(value).StartsWith(Text, StringComparison.OrdinalIgnoreCase))
						{
							found = value;
							break;
						}
				if (found != null)
				{
					int typed = Text.Length;
					FCompleting = true;
					Text = Text + ValueText(found).Substring(typed);
					FCompleting = false;
					Select(typed, Text.Length - typed);
				}
				Completed(found);
				FDeleting = false;
			}
			base.OnTextChanged(e);
		}
	}

	/// <summary>
	/// Completes a suburb and gives its state and postcode; among suburbs of the same name the one in
	/// DefaultState is taken first.
	/// </summary>
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.AutocompleteSuburbTextBox")]
	public class TAutoCompleteSuburbTextBox : TAutoCompleteTextBox
	{
		public string DefaultState;
		public string Postcode;
		public string State;

		protected override string ValueText(object aValue)
		{
			TLocation location = aValue as TLocation;
			return location != null ? location.Suburb : base.ValueText(aValue);
		}

		protected override void Completed(object aValue)
		{
			TLocation location = aValue as TLocation;
			if (location != null && ExistingValues != null && !string.IsNullOrEmpty(DefaultState))
				foreach (object value in ExistingValues)
				{
					TLocation other = value as TLocation;
					if (other != null && other.Suburb == location.Suburb && string.Equals(other.State, DefaultState, StringComparison.OrdinalIgnoreCase))
					{
						location = other;
						break;
					}
				}
			Postcode = location != null ? location.Postcode : null;
			State = location != null ? location.State : null;
		}
	}
}
