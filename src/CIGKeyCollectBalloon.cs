/*
 * Speech balloon offered only while its diamond pack can be bought; clicking it opens a
 * key-exchange popup that leads to the shop's diamond packs.
 */
using IXBERO.Core;
using SuperManager;

[System.Serializable]
public abstract class CIGKeyCollectBalloon : CIGSpeechBalloon
{
    protected CIGDiamondPack _diamondPack;

    public override bool IsAvailable
    {
        get
        {
            // The base check runs first, so the pack is read only when the balloon could otherwise
            // show.
            if (!base.IsAvailable)
            {
                return false;
            }

            return _diamondPack.CanPurchase;
        }
    }

    public override void OnIconClicked(CIGFeedbackManager.VehicleWithMission vehicleWithMission)
    {
        base.OnIconClicked(vehicleWithMission);

        feedbackManager.showFeedbackPopup(vehicleWithMission.Mission.SpriteName, "key_exchange_description",
            () =>
            {
                // Open popups are closed before the shop is requested, and the callback then moves
                // it to diamond packs.
                PopupManager.Instance.CloseRecursive(true);
                PopupManager.Instance.RequestFirstPopup<ShopPopupState>((state) =>
                {
                    ((ShopPopupState)state).GoToDiamondPacks();
                });
            }
        );
    }
}
