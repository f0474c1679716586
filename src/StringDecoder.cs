// Stand-in: the program hides its own strings behind numbers. This does not decode them; it
// returns the number's digits, so every hidden string shows as its number.
internal static class StringDecoder
{
	public static string Decode(int id)
	{
		return id.ToString();
	}
}
