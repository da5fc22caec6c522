/*
 * Wraps an English string so that turning it into a string, implicitly or through ToString, yields
 * the current translator's translation.
 */
using Translation;

public class trx
{
	string english = "";
	public trx(string t)
	{
		english = t;
	}
	public override string ToString()
	{
		return Translation.Translator.CurrentTranslator.GetTrx(english);
	}

	public static implicit operator trx(string s)
	{
		return new trx(s);
	}

	public static implicit operator string(trx t)
	{
		return t.ToString();
	}

}
