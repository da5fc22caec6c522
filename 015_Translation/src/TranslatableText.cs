using Translation;

/// <summary>
/// Holds English source text and looks up its translation each time it is converted to a string, so
/// a language change takes effect on the next display.
/// </summary>
public class TranslatableText
{
	string english = "";
	public TranslatableText(string t)
	{
		english = t;
	}
	public override string ToString()
	{
		string returned = Translation.Translator.CurrentTranslator.GetTrx(english);

		return returned;
	}

	public static implicit operator TranslatableText(string s)
	{
		return new TranslatableText(s);
	}

	public static implicit operator string(TranslatableText t)
	{
		return t.ToString();
	}

}
