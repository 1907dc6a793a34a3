namespace RingManagerGUI
{
	/// <summary>
	/// The labels of the product that this program is built for
	/// </summary>
	internal class ProductLabel : meXage_RPP.ProductLabel
	{
	}
}
