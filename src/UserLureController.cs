/*
 * Places lures: using one takes one lure artikul from the inventory, stores a UserLureData with
 * position and creation time, and raises ADD_LURE. GetActiveLures returns the stored lures still
 * inside the lure lifetime and deletes expired ones from storage. Access is through a lazily
 * created instance, and events go through a static dispatcher.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using engine.events;
using engine.helpers;
using engine.data;

public class UserLureController
{



    #region SINGLETONE

    public class EventData
    {
        /// <summary>
        /// ADD_LURE fills this with the new UserLureData's Id.
        /// </summary>
        public int artikulId { get; set; }
    }

    public enum EventType
    {
        ADD_LURE ,
    }

    private UserLureController()
    {
    }

    private static UserLureController _instance = null;
    private static readonly BaseEvent<EventData> Dispatcher = new BaseEvent<EventData>();

    public static UserLureController Get
    {
        get { return _instance ?? ( _instance = new UserLureController() ); }
    }

    public static void Dispatch<EventType>(EventType evnt, UserLureController.EventData arg = null)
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

    private void Save(UserLureData userLure)
    {
        UserLureStorageData.Get.SaveObject( userLure  );
    }

    public void UseLureAtGeoCoordinates( double latitude, double longitude )
    {
        int lureId = ArtikulController.Get.GetLureData().id;
        // A negative amount takes one lure from the inventory before the placement is stored.
        UserArtikulController.Get.AddUserArtikulByArtikulId( lureId, -1 );

        UserLureData userLureData = UserLureStorageData.Get.NewObject();
        userLureData.artikulId = lureId;
        userLureData.cTime = Utility.Time;
        userLureData.latitude = latitude;
        userLureData.longitude = longitude;
        Save(userLureData);

        Dispatch( EventType.ADD_LURE, new EventData(){artikulId = userLureData.Id });
    }

    /// <summary>
    /// Deletes the stored lure by its Id.
    /// </summary>
    public void RemoveLure(UserLureData userLure)
    {
        UserLureStorageData.Get.RemoveObject( userLure.Id );
    }

    public List< UserLureData> GetActiveLures()
    {
        List< UserLureData > retList = new List< UserLureData >();
        List < UserLureData > allLures = UserLureStorageData.Get.GetValues();
        for( int i = 0; i < allLures.Count; i++ )
        {
            // Every lure uses the same lifetime, because GetLureData takes no argument.
            LureData lureData = ArtikulController.Get.GetLureData();
            // A lure stays active while cTime + lifeTime > now. With cTime 1000 and lifeTime 600
            // it is kept at 1599 and deleted at 1600.
            if( allLures[ i ].cTime + lureData.lifeTime > Utility.Time )
            {
                retList.Add( allLures[ i ] );
            }
            else
            {
                UserLureStorageData.Get.RemoveObject( allLures[ i ].Id );
            }
        }

        return retList;
    }

}
