/*
 * Stand-in for the global Module1 through which the code hides its own strings. SERT returns the
 * hidden text as it is: it decodes nothing, so such texts show garbled, and that is expected.
 */
public static class Module1
{
	public static string SERT(string text, int key)
	{
		return text;
	}
}
