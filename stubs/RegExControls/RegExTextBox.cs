// Stand-in for the RegExControls.dll text box library: only what BelbeVex uses.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RegExControls
{
	/// <summary>A text box that marks its text when it does not match a pattern.</summary>
	public class RegExTextBox : TextBox
	{
		public enum RegexPresets
		{
			None,
			Integer,
		}

		private RegexPresets m_preset = RegexPresets.None;
		private string m_expression;

		public RegexPresets RegexPreset
		{
			get { return m_preset; }
			set { m_preset = value; CheckText(); }
		}

		/// <summary>The pattern used when RegexPreset is None; null or empty matches anything.</summary>
		public string Regular_Expression
		{
			get { return m_expression; }
			set { m_expression = value; CheckText(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			CheckText();
			base.OnTextChanged(e);
		}

		private void CheckText()
		{
			string pattern = m_preset == RegexPresets.Integer ? "^-?[0-9]+$" : m_expression;
			bool valid = string.IsNullOrEmpty(pattern) || TextLength == 0 || Regex.IsMatch(Text ?? "", pattern);
			BackColor = valid ? SystemColors.Window : Color.MistyRose;
		}
	}
}
