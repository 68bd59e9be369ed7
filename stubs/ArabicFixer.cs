// Stand-in for the ArabicSupport Unity plug-in (not served as a package): a small working replacement of
// ArabicFixer.Fix, written from what it must do. Arabic letters become their joined presentation forms, and the
// text is put in the visual order that a left-to-right text renderer needs.
using System.Collections.Generic;
using System.Globalization;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// How many presentation forms each letter from U+0621 to U+064A has, in Unicode order: 1 joins neither
		// side, 2 joins only the letter before it, 4 joins both sides, 0 is no letter. The forms stand in the same
		// order from U+FE80, each letter's as isolated, final, initial, medial.
		const string mFormCounts = "12222424244444222244444444000000" + "4444444224";
		const char mLam = '\u0644', mTatweel = '\u0640';
		// Alef with madda, with hamza above, with hamza below, and plain: the lam-alef ligatures from U+FEF5, two
		// forms each (isolated, final).
		const string mAlefs = "\u0622\u0623\u0625\u0627";

		static int FormCount(char c)
		{
			return c >= '\u0621' && c <= '\u064A' ? mFormCounts[c - '\u0621'] - '0' : 0;
		}

		static bool JoinsBefore(char c)
		{
			return c == mTatweel || FormCount(c) >= 2;
		}

		static bool JoinsAfter(char c)
		{
			return c == mTatweel || FormCount(c) == 4;
		}

		static bool IsMark(char c)
		{
			return CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark;
		}

		public static string Fix(string str)
		{
			// One entry a letter with the marks that follow it, so that reversing keeps each mark after its letter.
			List<string> _clusters = new List<string>();
			char _before = ' ';
			for (int i = 0; i < str.Length; i++)
			{
				char c = str[i];
				if (IsMark(c) && _clusters.Count > 0)
				{
					_clusters[_clusters.Count - 1] += c;
					continue;
				}
				int _iAfter = i + 1;
				while (_iAfter < str.Length && IsMark(str[_iAfter]))
				{
					_iAfter++;
				}
				char _after = _iAfter < str.Length ? str[_iAfter] : ' ';
				bool _joinedBefore = JoinsAfter(_before) && JoinsBefore(c);
				if (c == mLam && mAlefs.IndexOf(_after) >= 0)
				{
					_clusters.Add(((char)(0xFEF5 + 2 * mAlefs.IndexOf(_after) + (_joinedBefore ? 1 : 0))).ToString());
					_before = _after;
					i = _iAfter;
					continue;
				}
				int _count = FormCount(c);
				if (_count > 0)
				{
					int _first = 0xFE80;
					for (char _letter = '\u0621'; _letter < c; _letter++)
					{
						_first += FormCount(_letter);
					}
					bool _joinedAfter = JoinsAfter(c) && JoinsBefore(_after);
					_clusters.Add(((char)(_first + (_joinedBefore ? 1 : 0) + (_joinedAfter ? 2 : 0))).ToString());
				}
				else
				{
					_clusters.Add(c.ToString());
				}
				_before = c;
			}
			_clusters.Reverse();
			return string.Concat(_clusters);
		}
	}
}
