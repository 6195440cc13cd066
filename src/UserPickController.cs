/*
 * Tracks the common pick, which is the first InstrumentForGame entry: how many pieces the user
 * holds, the durability left on the last piece, and wear one bite at a time. The stack's hp is the
 * combined durability of all pieces, each worth data.durability. Each bite lowers hp by one,
 * saves, raises ON_BITE, and removes one piece whenever hp reaches a multiple of durability.
 */
using System;

using engine.events;



public class UserPickController
{
    public class EventData
    {
        public int artikulId { get; set; }
    }

    public enum EventType
    {
        ON_BITE ,
    }

    #region SINGLETONE

    private UserPickController()
    {
    }

    private static UserPickController _instance = null;
    private static readonly BaseEvent<EventData> Dispatcher = new BaseEvent<EventData>();

    public static UserPickController Get
    {
        get { return _instance ?? ( _instance = new UserPickController() ); }
    }

    public static void Dispatch<EventType>(EventType evnt, UserPickController.EventData arg = null)
    {
        Dispatcher.Dispatch<EventType>(arg, evnt);
    }

    public static void Subscribe<EventType>(EventType eventType, Action<EventData> action)
    {
        if (Dispatcher.Contains<EventType>(action, eventType))
            return;

        Dispatcher.Subscribe<EventType>(action, eventType);
    }

    public static void Unsubscribe<EventType>(EventType eventType, Action<EventData> action)
    {
        if (!Dispatcher.Contains<EventType>(action, eventType))
            return;

        Dispatcher.Unsubscribe<EventType>(action, eventType);
    }

    #endregion

    #region COMMON PICK

    public int GetCommonPickArtikulId
    {
        // The id of the first instrument entry is used both as the artikul id and as the
        // instrument storage key.
        get { return InstrumentForGameStorageData.Get.GetValues()[ 0 ].id; }
    }

    public int GetCommonPickCount
    {
        get
        {
            UserArtikul userPike = UserArtikulController.Get.GetUserArtikulByArtikulId( GetCommonPickArtikulId );
            if( userPike == null )
                return 0;

            return userPike.amount;
        }
    }

    public int GetCommonPickLastDurability
    {
        get
        {
            UserArtikul userPike = UserArtikulController.Get.GetUserArtikulByArtikulId( GetCommonPickArtikulId );
            if( userPike == null )
                return 0;

            if( userPike.amount == 0 )
                return 0;

            if( userPike.amount == 1 )
                return userPike.hp;

            InstrumentForGameData data = InstrumentForGameStorageData.Get.GetObjectByKey( GetCommonPickArtikulId );

            // The full pieces are taken from the combined hp: durability 10, amount 3 and hp 25
            // give 25 - 20 = 5.
            return userPike.hp - ( userPike.amount - 1 ) * data.durability;
        }
    }

    public void BiteWithCommonPike()
    {
        int artikulId = GetCommonPickArtikulId;

        UserArtikul userPike = UserArtikulController.Get.GetUserArtikulByArtikulId(artikulId );
        // Biting without a pick does nothing.
        if (userPike == null  || userPike.amount == 0)
        {
            return;
        }
            
        InstrumentForGameData data = InstrumentForGameStorageData.Get.GetObjectByKey( artikulId );

        userPike.hp--;
        UserArtikulStorageData.Get.SaveObject( userPike );
        // ON_BITE is raised before any piece is removed.
        Dispatch(EventType.ON_BITE, new EventData(){artikulId = artikulId});
        // Durability 10 and hp 21 → 20 gives 20 % 10 == 0, so the stack loses one piece.
        if ( userPike.hp % data.durability  == 0 )
        {
            UserArtikulController.Get.AddUserArtikulByArtikulId( artikulId, -1 );
        }
    }

    #endregion

   
}
