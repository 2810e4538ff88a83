/// <summary>
/// Shop popup state whose page GoToDiamondPacks sets to the diamond packs page.
/// </summary>
public class ShopPopupState : State
{
	public string page;

	public void GoToDiamondPacks()
	{
		page = "diamond_packs";
	}
}
