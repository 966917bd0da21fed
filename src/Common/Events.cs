/*
 * Event names for Messenger, used through their ToString text.
 */
namespace HotelHero.Event
{
    public enum CardSystemEvent { GC_CARD_FREE_DEAL, GC_CARD_DEAL, AWAD_CARD_TIPS, BUTTON_ENABLE, ChangeCard }
    public enum ConquestEvent { ConquestInfoChange }
    public enum ResourceTipEvent { Item, Domonds }
}
