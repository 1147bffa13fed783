/*
 * Pairs a locale code with a display name; ToString returns the name.
 */
namespace cydavia.OpenPortal
{
	public class Locale
	{
		public Locale(string code, string name)
		{
			Code = code;
			Name = name;
		}

		public string Code { get; }

		public string Name { get; }

		public override string ToString() => Name;
	}
}
