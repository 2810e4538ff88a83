/*
 * Holds whether a diamond pack can be bought, which balloon availability reads.
 */
namespace IXBERO.Core
{
	public class CIGDiamondPack
	{
		public bool CanPurchase;
	}
}
