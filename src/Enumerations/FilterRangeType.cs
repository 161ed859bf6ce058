/*
 * Single-letter string constants that tag kinds of filter range, kept in a class with no state.
 */
namespace ZenriLia.Enumerations
{
	public sealed class FilterRangeType
	{
		public const string MCMN = "L";
		public const string Customer = "C";
		public const string Warehouse = "W";
		public const string Equipment = "E";
		public const string Technician = "T";
		public const string Inventory = "I";
		public const string Contract = "N";
		public const string Supplier = "S";
		public const string Month = "Z";

		/// <summary>
		/// Private, so the class of constants can't be instantiated.
		/// </summary>
		private FilterRangeType()
		{
		}
	}
}
