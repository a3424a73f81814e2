// Stand-in for the Persian text fixer plug-in: makes Persian text readable on a renderer that draws left
// to right and does not join letters. Each letter becomes its presentation form (isolated, final,
// initial or medial, from whether its neighbours join it), and each line is reversed.
using System.Collections.Generic;
using System.Linq;

namespace PersianFix
{
	public static class Persian
	{
		/// <summary>Each letter's isolated form; final, initial and medial follow it. Right-joining letters have only two.</summary>
		static readonly Dictionary<char, (int isolated, bool dual)> forms = new Dictionary<char, (int, bool)>
		{
			['پ'] = (0xFB56, true), ['چ'] = (0xFB7A, true), ['ژ'] = (0xFB8A, false),
			['ک'] = (0xFB8E, true), ['گ'] = (0xFB92, true), ['ی'] = (0xFBFC, true),
		};

		static Persian()
		{
			// The Arabic letters from alef madda to ghain and from feh to yeh hold their forms in the same order.
			int form = 0xFE81;
			foreach (char c in Enumerable.Range(0x622, 25).Concat(Enumerable.Range(0x641, 10)).Select(i => (char)i))
			{
				bool dual = !"آأؤإاةدذرزوى".Contains(c);
				forms[c] = (form, dual);
				form += dual ? 4 : 2;
			}
		}

		/// <summary>Lines longer than lineLength are broken at a space first; 0 breaks nothing.</summary>
		public static string Fix(string text, int lineLength)
		{
			List<string> lines = new List<string>();
			foreach (string line in text.Split('\n'))
			{
				string rest = line;
				int cut;
				while (lineLength > 0 && rest.Length > lineLength && (cut = rest.LastIndexOf(' ', lineLength)) > 0)
				{
					lines.Add(rest.Substring(0, cut));
					rest = rest.Substring(cut + 1);
				}
				lines.Add(rest);
			}
			return string.Join("\n", lines.Select(l => new string(Join(l).Reverse().ToArray())));
		}

		static IEnumerable<char> Join(string line)
		{
			for (int i = 0; i < line.Length; i++)
			{
				if (!forms.TryGetValue(line[i], out var letter)) { yield return line[i]; continue; }
				bool joinsBefore = i > 0 && forms.TryGetValue(line[i - 1], out var before) && before.dual;
				bool joinsAfter = letter.dual && i + 1 < line.Length && forms.ContainsKey(line[i + 1]);
				yield return (char)(letter.isolated + (joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0)));
			}
		}
	}
}
