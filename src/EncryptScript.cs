using System.Text;

/// <summary>
/// Reversible encoding of player names for the ranking server: each UTF-16 character of the name
/// as four upper-case hex digits ("A" gives "0041"), so every name that EntryScript takes gives
/// more than the two characters that RankScript needs to decode it. The output holds only 0-9 and
/// A-F, so it has none of the characters EntryScript.NameCheck forbids (% , ' # $ - and spaces),
/// none of RankScript's reply separators ($ # @ , ;), no "OK" or "NG", and passes a form post
/// unchanged.
/// </summary>
public static class EncryptScript
{
	public static string EncStr(string s)
	{
		StringBuilder sb = new StringBuilder(s.Length * 4);
		for (int i = 0; i < s.Length; i++)
		{
			sb.Append(((int)s[i]).ToString("X4"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Turns EncStr's output back into the name.
	/// </summary>
	public static string DecStr(string s)
	{
		StringBuilder sb = new StringBuilder(s.Length / 4);
		for (int i = 0; i + 4 <= s.Length; i += 4)
		{
			sb.Append((char)System.Convert.ToInt32(s.Substring(i, 4), 16));
		}
		return sb.ToString();
	}
}
