namespace cydavia.PdfmailerLicensing
{
	/// <summary>
	/// Product ids of a licence that the dialog treats in a special way.
	/// </summary>
	public enum PdfmailerProducts
	{
		None = 0,
		Professional = 2,
		Teams = 3,
		Trial = 9
	}

	/// <summary>
	/// A product as the product list shows it.
	/// </summary>
	public class PdfmailerProduct
	{
		public PdfmailerProduct(int id, string name)
		{
			ID = id;
			Name = name;
		}

		public int ID { get; }
		public string Name { get; }

		public override string ToString() => Name;
	}
}
