namespace cydavia.PdfmailerLicensing
{
	/// <summary>
	/// A country as the country list shows it.
	/// </summary>
	public class CountryElement
	{
		public CountryElement(string iso, string name)
		{
			ISO = iso;
			Name = name;
		}

		public string ISO { get; }
		public string Name { get; }

		public override string ToString() => Name;
	}

	/// <summary>
	/// Results of brief:CheckUstId besides a valid number (0).
	/// </summary>
	public enum Ust
	{
		Erroneous = 1,
		Invalid = 2
	}
}
