namespace Translation
{
	/// <summary>
	/// Call forms of the lookup that callers use besides the (trx) cast; all go through
	/// Translator.CurrentTranslator.
	/// </summary>
	public static class Translate
	{
		public static string Text(string english)
		{
			return Translator.CurrentTranslator.GetTrx(english);
		}

		public static string _(string english)
		{
			return Translator.CurrentTranslator.GetTrx(english);
		}
	}

	public static class Essentials
	{
		public static string trx(string english)
		{
			return Translator.CurrentTranslator.GetTrx(english);
		}
	}

	public static class Strings
	{
		public static string File_0_Has_Invalid_Format
		{
			get { return Translator.CurrentTranslator.GetTrx("File {0} has invalid format."); }
		}
	}
}
