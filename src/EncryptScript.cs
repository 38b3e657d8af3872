using System.Text;

/// <summary>
/// Reversible encoding of player names for the ranking server: the UTF-8 bytes of the name as
/// upper-case hex, two digits a byte ("Taro" gives "5461726F"). The output holds only 0-9 and A-F,
/// so it has none of the characters EntryScript.NameCheck forbids (% , ' # $ - and spaces), none of
/// RankScript's reply separators ($ # @ , ;), no "OK" or "NG", and passes a form post unchanged.
/// </summary>
public static class EncryptScript
{
	public static string EncStr(string s)
	{
		byte[] b = Encoding.UTF8.GetBytes(s);
		StringBuilder sb = new StringBuilder(b.Length * 2);
		for (int i = 0; i < b.Length; i++)
		{
			sb.Append(b[i].ToString("X2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Turns EncStr's output back into the name. Text that is not such hex is returned as it is.
	/// </summary>
	public static string DecStr(string s)
	{
		if (s == null || s.Length % 2 != 0)
		{
			return s;
		}
		byte[] b = new byte[s.Length / 2];
		for (int i = 0; i < b.Length; i++)
		{
			int hi = Hex(s[i * 2]);
			int lo = Hex(s[i * 2 + 1]);
			if (hi < 0 || lo < 0)
			{
				return s;
			}
			b[i] = (byte)(hi * 16 + lo);
		}
		return Encoding.UTF8.GetString(b);
	}

	static int Hex(char c)
	{
		if (c >= '0' && c <= '9') return c - '0';
		if (c >= 'A' && c <= 'F') return c - 'A' + 10;
		if (c >= 'a' && c <= 'f') return c - 'a' + 10;
		return -1;
	}
}
