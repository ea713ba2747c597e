using System;
using System.Windows;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;

namespace Renneno.RnB.WpfGui.DataentryControls
{
	/// <summary>
	/// Tekstvak voor de formule van een aggregatiepost. De gebruiker ziet kostenposten als {naam};
	/// opgeslagen wordt {id}. De omzetting doet AggrFormula, die de kostenposten via de events
	/// KostenPostRequestedByNaam en KostenPostRequestedByGuid bij de eigenaar opvraagt.
	/// </summary>
	public class TextBoxAggr : TextBoxEx
	{
		private static readonly char[] Accolades = { '{', '}' };
		private readonly AggrFormula m_aggrFormula = new AggrFormula();

		/// <summary>The formula was changed; results shown for it are no longer valid.</summary>
		public event EventHandler IsDirtyfied;
		public event KostenPostRequestedByNaamEventHandler KostenPostRequestedByNaam;
		public event KostenPostRequestedByGuidEventHandler KostenPostRequestedByGuid;

		public TextBoxAggr()
		{
			m_aggrFormula.KostenPostRequestedByNaam += naam => KostenPostRequestedByNaam(naam);
			m_aggrFormula.KostenPostRequestedByGuid += id => KostenPostRequestedByGuid(id);
			AcceptsReturn = true;
			TextWrapping = TextWrapping.Wrap;
		}

		/// <summary>The text with every {naam} replaced by {id}; throws on an unknown name.</summary>
		public string GetRawFormulaFromText()
		{
			return m_aggrFormula.GetRawFormulaFromText(Text);
		}

		public void ParseRawFormula(string rawFormula, out string displayText, out string testFormula)
		{
			m_aggrFormula.ParseRawFormula(rawFormula, out displayText, out testFormula);
		}

		public bool CaretIsInsideKostenpostName()
		{
			int start, end;
			return FindMember(CaretIndex, out start, out end);
		}

		/// <summary>Removes the {naam} that holds the given position.</summary>
		public void DeleteAggregatieMemberPost(int caretIndex)
		{
			int start, end;
			if (!FindMember(caretIndex, out start, out end)) return;
			Text = Text.Remove(start, end - start + 1);
			CaretIndex = start;
			OnUserEdit();
		}

		/// <summary>Inserts {naam} of the cost item at the caret and puts the caret after it.</summary>
		public void InsertAggregatiemember(KostenPostEntity kostenPost)
		{
			string member = "{" + kostenPost.Naam + "}";
			int caretIndex = CaretIndex;
			Text = Text.Insert(caretIndex, member);
			CaretIndex = caretIndex + member.Length;
			OnUserEdit();
		}

		/// <summary>True when the nearest brace before the position is '{' and the nearest after it '}'.</summary>
		private bool FindMember(int position, out int start, out int end)
		{
			string text = Text;
			start = position > 0 ? text.LastIndexOfAny(Accolades, position - 1) : -1;
			end = text.IndexOfAny(Accolades, Math.Min(position, text.Length));
			return start >= 0 && text[start] == '{' && end >= 0 && text[end] == '}';
		}

		protected override void OnUserEdit()
		{
			base.OnUserEdit();
			if (IsDirtyfied != null) IsDirtyfied(this, EventArgs.Empty);
		}
	}
}
