// Stand-ins for the SDKs the game imports: GameAnalytics (GA_User), Unibill (PurchasableItem,
// PurchaseEvent), SmoothMoves (UserTriggerEvent) and the ootii Message Dispatcher (com.ootii.Messages).
// They only declare what the game's scripts name; no SDK work is done here.
public class GA_User
{
    public enum Gender { Unknown, Male, Female }
}

public class PurchasableItem { }

public class PurchaseEvent { }

namespace SmoothMoves
{
    public class UserTriggerEvent { }
}

namespace com.ootii.Messages
{
    public static class MessageDispatcher { }
}
